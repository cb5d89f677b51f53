/*
 * A modal dialog that records a manual inventory adjustment for one product. The constructor opens
 * a nested unit of work on the product's session. It creates an adjustment and a log entry tied to
 * that adjustment and to the product, then shows the style number read-only. Adjust checks the
 * location and reason, copies the four quantities into the log, computes totals and commits the
 * nested unit of work before closing with OK. Cancel closes with no commit. The location lookup
 * reads through the same nested unit of work, and Dispose releases it.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Inventory
{
    using Product = Galtefen.JSMS.Business.Model.Product;
    public class InventoryAdjustmentDetail : Controls.BaseForms.DetailViewBaseForm
    {
        /// <summary>
        /// Owned by this form: Dispose disposes it and sets it to null.
        /// </summary>
        NestedUnitOfWork _uow;
        Product _product;
        ProductInventoryAdjustment _pia;
        /// <summary>
        /// Created once per dialog, so a single Adjust commit writes exactly one log entry and one
        /// adjustment.
        /// </summary>
        ProductInventoryLog _log;

        private System.ComponentModel.IContainer components;
        private LabelControl labelControl1;
        private ButtonEdit txtStyleNumber;
        private SpinEdit txtQtyOnHand;
        private SpinEdit txtQtyOnHandReserved;
        private SpinEdit txtQtyOnOrder;
        private SpinEdit txtQtyOnOrderReserved;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private TextEdit txtReason;
        private LabelControl labelControl2;
        private SimpleButton sbAdjust;
        private SimpleButton sbCancel;
        private XPCollection xpcLocation;
        private LookUpEdit lookUpEdit1;

        public InventoryAdjustmentDetail(Product product)
        {
            // Edits go into a nested unit of work, so nothing reaches the product's own session
            // until CommitChanges runs. Cancel leaves the new log and adjustment uncommitted.
            _uow = product.Session.BeginNestedUnitOfWork();
            
            // XPO objects from different sessions cannot be linked, so the product is re-fetched
            // into the nested unit of work before the log refers to it.
            _product = _uow.GetNestedObject<Product>(product);

            _pia = new ProductInventoryAdjustment(_uow);

            _log = new ProductInventoryLog(_uow);

            _log.adjustmentType = ProductInventoryLog.InventoryAdjustmentType.manualAdjustment;
            _log.productInventoryAdjustment = _pia;
            
            _log.product = _product;
            // The log joins the product's collection as soon as the dialog opens, before any
            // quantities are entered.
            _product.productInventoryLog.Add(_log);


            InitializeComponent();

            // These lines must follow InitializeComponent, which creates the editor and adds its
            // button. Clearing the buttons here means the ButtonClick handler has no button left
            // to raise it.
            txtStyleNumber.Text = _product.styleNumber;
            txtStyleNumber.Properties.ReadOnly = true;
            txtStyleNumber.Properties.Buttons.Clear();
        }

        private void txtStyleNumber_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

        }

        /// <summary>
        /// Returns true only after Adjust has committed the changes and closed the dialog with OK.
        /// </summary>
        public static bool showAdjustmentForProduct(Product product)
        {
            // The using block disposes the form, and with it the nested unit of work, on both the
            // OK and the Cancel path.
            using (InventoryAdjustmentDetail fa = new InventoryAdjustmentDetail(product))
            {
                if(fa.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public object Product { get; set; }

        private void sbAdjust_Click(object sender, EventArgs e)
        {
            if (_log.product == null)
            {
                XtraMessageBox.Show("Product is requred");
                return;
            }

            // EditValue stays null until a location is picked; the lookup shows its NullText
            // meanwhile.
            if (lookUpEdit1.EditValue == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Product Location Is Required");
                return;
            }

            // Only null or empty text is rejected, so a reason made of spaces passes. The checks
            // stop at the first failure, and nothing has been written to the log or adjustment by
            // then.
            if (String.IsNullOrEmpty(txtReason.Text))
            {
                XtraMessageBox.Show("Reason is Required");
                return;
            }


            _pia.comments = txtReason.Text;
            // ValueMember "This" makes EditValue the ProductLocation object itself, which is why
            // it can be cast directly.
            _log.productLocation = (ProductLocation)lookUpEdit1.EditValue;
            // Decimal.ToInt32 drops any fraction toward zero and throws OverflowException for
            // values outside the int range.
            _log.qtyOnHand = Decimal.ToInt32(txtQtyOnHand.Value);
            _log.qtyOnHandReserved = Decimal.ToInt32(txtQtyOnHandReserved.Value);
            _log.qtyOnOrder = Decimal.ToInt32(txtQtyOnOrder.Value); 
            _log.qtyOnOrderReserved = Decimal.ToInt32(txtQtyOnOrderReserved.Value);
            // The log is marked posted and stamped with the local time of the Adjust click, just
            // before the commit.
            _log.posted = true;
            _log.createdTime = DateTime.Now;

                 
            // Totals are computed before the commit so they are saved in the same commit.
            _pia.CalculateTotals();
            // Committing the nested unit of work moves its changes into the session the product
            // came from. If this throws, DialogResult is never set and the dialog stays open.
            _uow.CommitChanges();

            // Setting DialogResult on a modal form closes it, which makes showAdjustmentForProduct
            // return true.
            this.DialogResult = DialogResult.OK;
        }

        private void xpcLocation_ResolveSession(object sender, DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            // Locations load from the same nested unit of work as the log, so the chosen location
            // can be assigned to it.
            e.Session = _uow;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Setting the field to null makes a repeated Dispose call skip the unit of work
            // instead of disposing it twice.
            if (disposing && _uow != null)
            {
                _uow.Dispose();
                _uow = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each column reads nine consecutive resource keys, and key index 0 has no numeric suffix.
        /// With firstKey 0 it reads "Columns", "Columns1" through "Columns8". With firstKey 9 it
        /// reads "Columns9" through "Columns17".
        /// </summary>
        private static DevExpress.XtraEditors.Controls.LookUpColumnInfo CreateLocationColumn(System.ComponentModel.ComponentResourceManager resources, int firstKey)
        {
            string Key(int offset)
            {
                int n = firstKey + offset;
                return "lookUpEdit1.Properties.Columns" + (n == 0 ? string.Empty : n.ToString(CultureInfo.InvariantCulture));
            }

            // The nine keys are passed by position, so their order in the resources must match the
            // constructor's parameters. Each cast throws if a resource holds a value of another
            // type.
            return new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                resources.GetString(Key(0)),
                resources.GetString(Key(1)),
                (int)resources.GetObject(Key(2)),
                (DevExpress.Utils.FormatType)resources.GetObject(Key(3)),
                resources.GetString(Key(4)),
                (bool)resources.GetObject(Key(5)),
                (DevExpress.Utils.HorzAlignment)resources.GetObject(Key(6)),
                (DevExpress.Data.ColumnSortOrder)resources.GetObject(Key(7)),
                (DevExpress.Utils.DefaultBoolean)resources.GetObject(Key(8)));
        }

        /// <summary>
        /// The lookup gets 13 columns of nine keys each, and column i starts at key 9 × i. The last
        /// column, i = 12, reads keys 108 through 116, so the resources need "Columns" through
        /// "Columns116". The Cancel button closes the dialog through its DialogResult alone, with
        /// no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryAdjustmentDetail));
            this.labelControl1 = new LabelControl();
            this.txtStyleNumber = new ButtonEdit();
            this.txtQtyOnHand = new SpinEdit();
            this.txtQtyOnHandReserved = new SpinEdit();
            this.txtQtyOnOrder = new SpinEdit();
            this.txtQtyOnOrderReserved = new SpinEdit();
            this.xpcLocation = new XPCollection(this.components);
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.labelControl8 = new LabelControl();
            this.labelControl9 = new LabelControl();
            this.txtReason = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.sbAdjust = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.lookUpEdit1 = new LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStyleNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyOnHand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyOnHandReserved.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyOnOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyOnOrderReserved.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";

            resources.ApplyResources(this.txtStyleNumber, "txtStyleNumber");
            this.txtStyleNumber.Name = "txtStyleNumber";
            this.txtStyleNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtStyleNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtStyleNumber_ButtonClick);

            resources.ApplyResources(this.txtQtyOnHand, "txtQtyOnHand");
            this.txtQtyOnHand.Name = "txtQtyOnHand";
            this.txtQtyOnHand.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQtyOnHand.Properties.IsFloatValue = false;
            this.txtQtyOnHand.Properties.Mask.EditMask = resources.GetString("txtQtyOnHand.Properties.Mask.EditMask");

            resources.ApplyResources(this.txtQtyOnHandReserved, "txtQtyOnHandReserved");
            this.txtQtyOnHandReserved.Name = "txtQtyOnHandReserved";
            this.txtQtyOnHandReserved.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQtyOnHandReserved.Properties.IsFloatValue = false;
            this.txtQtyOnHandReserved.Properties.Mask.EditMask = resources.GetString("txtQtyOnHandReserved.Properties.Mask.EditMask");

            resources.ApplyResources(this.txtQtyOnOrder, "txtQtyOnOrder");
            this.txtQtyOnOrder.Name = "txtQtyOnOrder";
            this.txtQtyOnOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQtyOnOrder.Properties.IsFloatValue = false;
            this.txtQtyOnOrder.Properties.Mask.EditMask = resources.GetString("txtQtyOnOrder.Properties.Mask.EditMask");

            resources.ApplyResources(this.txtQtyOnOrderReserved, "txtQtyOnOrderReserved");
            this.txtQtyOnOrderReserved.Name = "txtQtyOnOrderReserved";
            this.txtQtyOnOrderReserved.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQtyOnOrderReserved.Properties.IsFloatValue = false;
            this.txtQtyOnOrderReserved.Properties.Mask.EditMask = resources.GetString("txtQtyOnOrderReserved.Properties.Mask.EditMask");

            this.xpcLocation.ObjectType = typeof(ProductLocation);
            this.xpcLocation.ResolveSession += new ResolveSessionEventHandler(this.xpcLocation_ResolveSession);

            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";

            resources.ApplyResources(this.txtReason, "txtReason");
            this.txtReason.Name = "txtReason";

            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";

            this.sbAdjust.ImageOptions.Image = Properties.Resources.Accept_16;
            resources.ApplyResources(this.sbAdjust, "sbAdjust");
            this.sbAdjust.Name = "sbAdjust";
            this.sbAdjust.Click += new EventHandler(this.sbAdjust_Click);

            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.ImageOptions.Image = Properties.Resources.Cancel_12;
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.Name = "sbCancel";

            resources.ApplyResources(this.lookUpEdit1, "lookUpEdit1");
            this.lookUpEdit1.Name = "lookUpEdit1";
            this.lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpEdit1.Properties.Buttons"))});
            DevExpress.XtraEditors.Controls.LookUpColumnInfo[] locationColumns = new DevExpress.XtraEditors.Controls.LookUpColumnInfo[13];
            for (int i = 0; i < locationColumns.Length; i++)
            {
                locationColumns[i] = CreateLocationColumn(resources, i * 9);
            }
            this.lookUpEdit1.Properties.Columns.AddRange(locationColumns);
            this.lookUpEdit1.Properties.DataSource = this.xpcLocation;
            this.lookUpEdit1.Properties.DisplayMember = "description";
            this.lookUpEdit1.Properties.NullText = resources.GetString("lookUpEdit1.Properties.NullText");
            this.lookUpEdit1.Properties.ValueMember = "This";

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lookUpEdit1);
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.sbAdjust);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtReason);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtQtyOnOrderReserved);
            this.Controls.Add(this.txtQtyOnOrder);
            this.Controls.Add(this.txtQtyOnHandReserved);
            this.Controls.Add(this.txtQtyOnHand);
            this.Controls.Add(this.txtStyleNumber);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InventoryAdjustmentDetail";
            this.SizeGripStyle = SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.txtStyleNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyOnHand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyOnHandReserved.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyOnOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyOnOrderReserved.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
