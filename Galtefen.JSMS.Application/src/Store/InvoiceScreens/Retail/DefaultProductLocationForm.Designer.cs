namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class DefaultProductLocationForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultProductLocationForm));
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.lbProductOption = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.lkProductLocation = new DevExpress.XtraEditors.LookUpEdit();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lkProductLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbProductOption
            // 
            resources.ApplyResources(this.lbProductOption, "lbProductOption");
            this.lbProductOption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbProductOption.Appearance.Font")));
            this.lbProductOption.Appearance.FontSizeDelta = ((int)(resources.GetObject("lbProductOption.Appearance.FontSizeDelta")));
            this.lbProductOption.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("lbProductOption.Appearance.FontStyleDelta")));
            this.lbProductOption.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lbProductOption.Appearance.GradientMode")));
            this.lbProductOption.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lbProductOption.Appearance.Image")));
            this.lbProductOption.Appearance.Options.UseFont = true;
            this.lbProductOption.Name = "lbProductOption";
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_16;
            this.simpleButton1.ImageOptions.ImageIndex = ((int)(resources.GetObject("simpleButton1.ImageOptions.ImageIndex")));
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // lkProductLocation
            // 
            resources.ApplyResources(this.lkProductLocation, "lkProductLocation");
            this.lkProductLocation.Name = "lkProductLocation";
            this.lkProductLocation.Properties.AccessibleDescription = resources.GetString("lkProductLocation.Properties.AccessibleDescription");
            this.lkProductLocation.Properties.AccessibleName = resources.GetString("lkProductLocation.Properties.AccessibleName");
            this.lkProductLocation.Properties.AutoHeight = ((bool)(resources.GetObject("lkProductLocation.Properties.AutoHeight")));
            this.lkProductLocation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkProductLocation.Properties.Buttons"))))});
            this.lkProductLocation.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns"), resources.GetString("lkProductLocation.Properties.Columns1"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns3"))), resources.GetString("lkProductLocation.Properties.Columns4"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns9"), resources.GetString("lkProductLocation.Properties.Columns10"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns12"))), resources.GetString("lkProductLocation.Properties.Columns13"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns18"), resources.GetString("lkProductLocation.Properties.Columns19"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns20"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns21"))), resources.GetString("lkProductLocation.Properties.Columns22"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns23"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns24"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns25"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns26")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns27"), resources.GetString("lkProductLocation.Properties.Columns28"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns29"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns30"))), resources.GetString("lkProductLocation.Properties.Columns31"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns32"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns33"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns34"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns35")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns36"), resources.GetString("lkProductLocation.Properties.Columns37"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns38"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns39"))), resources.GetString("lkProductLocation.Properties.Columns40"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns41"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns42"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns43"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns44")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns45"), resources.GetString("lkProductLocation.Properties.Columns46"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns47"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns48"))), resources.GetString("lkProductLocation.Properties.Columns49"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns50"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns51"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns52"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns53")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns54"), resources.GetString("lkProductLocation.Properties.Columns55"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns56"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns57"))), resources.GetString("lkProductLocation.Properties.Columns58"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns59"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns60"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns61"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns62")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns63"), resources.GetString("lkProductLocation.Properties.Columns64"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns65"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns66"))), resources.GetString("lkProductLocation.Properties.Columns67"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns68"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns69"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns70"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns71")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns72"), resources.GetString("lkProductLocation.Properties.Columns73"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns74"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns75"))), resources.GetString("lkProductLocation.Properties.Columns76"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns77"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns78"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns79"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns80")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns81"), resources.GetString("lkProductLocation.Properties.Columns82"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns83"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns84"))), resources.GetString("lkProductLocation.Properties.Columns85"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns86"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns87"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns88"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns89")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns90"), resources.GetString("lkProductLocation.Properties.Columns91"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns92"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns93"))), resources.GetString("lkProductLocation.Properties.Columns94"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns95"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns96"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns97"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns98")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns99"), resources.GetString("lkProductLocation.Properties.Columns100"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns101"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns102"))), resources.GetString("lkProductLocation.Properties.Columns103"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns104"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns105"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns106"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns107")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns108"), resources.GetString("lkProductLocation.Properties.Columns109"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns110"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns111"))), resources.GetString("lkProductLocation.Properties.Columns112"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns113"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns114"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns115"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns116")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns117"), resources.GetString("lkProductLocation.Properties.Columns118"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns119"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns120"))), resources.GetString("lkProductLocation.Properties.Columns121"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns122"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns123"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns124"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns125")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns126"), resources.GetString("lkProductLocation.Properties.Columns127"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns128"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns129"))), resources.GetString("lkProductLocation.Properties.Columns130"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns131"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns132"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns133"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns134")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns135"), resources.GetString("lkProductLocation.Properties.Columns136"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns137"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns138"))), resources.GetString("lkProductLocation.Properties.Columns139"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns140"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns141"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns142"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns143")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns144"), resources.GetString("lkProductLocation.Properties.Columns145"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns146"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns147"))), resources.GetString("lkProductLocation.Properties.Columns148"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns149"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns150"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns151"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns152")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkProductLocation.Properties.Columns153"), resources.GetString("lkProductLocation.Properties.Columns154"), ((int)(resources.GetObject("lkProductLocation.Properties.Columns155"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkProductLocation.Properties.Columns156"))), resources.GetString("lkProductLocation.Properties.Columns157"), ((bool)(resources.GetObject("lkProductLocation.Properties.Columns158"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkProductLocation.Properties.Columns159"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkProductLocation.Properties.Columns160"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkProductLocation.Properties.Columns161"))))});
            this.lkProductLocation.Properties.DisplayMember = "description";
            this.lkProductLocation.Properties.NullText = resources.GetString("lkProductLocation.Properties.NullText");
            this.lkProductLocation.Properties.NullValuePrompt = resources.GetString("lkProductLocation.Properties.NullValuePrompt");
            this.lkProductLocation.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("lkProductLocation.Properties.NullValuePromptShowForEmptyValue")));
            this.lkProductLocation.Properties.ValueMember = "id";
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "This value is not valid";
            this.dxValidationProvider1.SetValidationRule(this.lkProductLocation, conditionValidationRule1);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl1.Appearance.FontStyleDelta")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // DefaultProductLocationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lkProductLocation);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.lbProductOption);
            this.Name = "DefaultProductLocationForm";
            ((System.ComponentModel.ISupportInitialize)(this.lkProductLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lbProductOption;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LookUpEdit lkProductLocation;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
