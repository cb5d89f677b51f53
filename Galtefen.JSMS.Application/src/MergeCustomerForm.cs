/*
 * Loads two customers by id from a unit of work supplied by the caller and shows their names, then
 * merges one into the other once the user confirms. The constructor builds the controls first and
 * then fills them from the two loaded records. The merge button calls Merge on the record to keep,
 * passing the other, then commits and closes. Cancel just closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using Galtefen.Charm.Objects;
using Galtefen.Charm.Common;
using System.Linq;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application {
	/// <summary>
	/// Confirms and merges one customer into another, using the unit of work passed in by the
	/// caller; this form never disposes it.
	/// </summary>
	public class MergeCustomerForm : DevExpress.XtraEditors.XtraForm {
		private bool _canSave = true;
		private UnitOfWork _uow;
		private int _mergeId;
		private int _currentCustomer;
		/// <summary>
		/// Loaded through _uow, so the Merge and commit in the click handler work on the same unit
		/// of work as these records.
		/// </summary>
		private Business.Model.Customer toDelete;
		private Business.Model.Customer toKeep;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox textBox1;
		private DevExpress.XtraEditors.SimpleButton sbUpdate;
		private DevExpress.XtraEditors.SimpleButton sbCancel;
		private DevExpress.XtraLayout.LayoutControl ClockEntryDetailFormConvertedLayout;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraEditors.TextEdit txtToKeep;
		private DevExpress.XtraEditors.TextEdit txtToDelete;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

		public MergeCustomerForm(UnitOfWork uow, int customerToMergeId, int customerId) {
			_uow = uow;
			_mergeId = customerToMergeId;
			_currentCustomer = customerId;
			// Must come before the lines below, because it creates emptySpaceItem2 and both
			// editors and loads the caption format string from resources.
			InitializeComponent();

			// Both ids must match a customer; otherwise the lookup yields null and the lines below
			// throw.
			toDelete = _uow.Query<Business.Model.Customer>().FirstOrDefault(c => c.id == _mergeId);
			toKeep = _uow.Query<Business.Model.Customer>().FirstOrDefault(c => c.id == _currentCustomer);

			// The caption loaded from resources is a format string: {0} takes the name of the
			// record to remove, {1} the name of the record to keep.
			emptySpaceItem2.Text = string.Format(emptySpaceItem2.Text, toDelete.fullName, toKeep.fullName);
			txtToDelete.Text = toDelete.fullName;
			txtToKeep.Text = toKeep.fullName;
		}

		private void sbUpdate_Click(object sender, EventArgs e) {
			// Only OK goes ahead; Cancel returns to the form with nothing changed.
			if(XtraMessageBox.Show("This Merge Cannot Be Undone, are you sure you want to continue?","Merge Customer?",MessageBoxButtons.OKCancel)==System.Windows.Forms.DialogResult.OK) {
				toKeep.Merge(toDelete);
				// Merge only changes objects in the unit of work; nothing is saved until this
				// commit.
				_uow.CommitChanges();
				// Reached only if the commit returns without throwing; an exception leaves the
				// form open.
				this.Close();

			}
		}
		/// <summary>
		/// Closing without committing leaves both records unchanged.
		/// </summary>
		private void sbCancel_Click(object sender, EventArgs e) {
			this.Close();
		}

		protected override void Dispose(bool disposing) {
			// Disposes only the designer's components; _uow stays with the caller.
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// textBox1's layout item is in HiddenItems, so it is not shown. Visible rows: caption at y
		/// 0, record to remove at 51, record to keep at 75, buttons at 151.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeCustomerForm));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.ClockEntryDetailFormConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
			this.txtToKeep = new DevExpress.XtraEditors.TextEdit();
			this.txtToDelete = new DevExpress.XtraEditors.TextEdit();
			this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
			this.sbUpdate = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.ClockEntryDetailFormConvertedLayout)).BeginInit();
			this.ClockEntryDetailFormConvertedLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtToKeep.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtToDelete.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			// 
			// ClockEntryDetailFormConvertedLayout
			// 
			resources.ApplyResources(this.ClockEntryDetailFormConvertedLayout, "ClockEntryDetailFormConvertedLayout");
			this.ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutGroupCaption.FontSizeDelta = ((int)(resources.GetObject("ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutGroupCaption.FontSizeDelta")));
			this.ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutGroupCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutGroupCaption.FontStyleDelta")));
			this.ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutGroupCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutGroupCaption.GradientMode")));
			this.ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutGroupCaption.Image = ((System.Drawing.Image)(resources.GetObject("ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutGroupCaption.Image")));
			this.ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutItem.FontSizeDelta = ((int)(resources.GetObject("ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutItem.FontSizeDelta")));
			this.ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutItem.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutItem.FontStyleDelta")));
			this.ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutItem.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutItem.GradientMode")));
			this.ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutItem.Image = ((System.Drawing.Image)(resources.GetObject("ClockEntryDetailFormConvertedLayout.Appearance.DisabledLayoutItem.Image")));
			this.ClockEntryDetailFormConvertedLayout.Controls.Add(this.txtToKeep);
			this.ClockEntryDetailFormConvertedLayout.Controls.Add(this.txtToDelete);
			this.ClockEntryDetailFormConvertedLayout.Controls.Add(this.sbCancel);
			this.ClockEntryDetailFormConvertedLayout.Controls.Add(this.textBox1);
			this.ClockEntryDetailFormConvertedLayout.Controls.Add(this.sbUpdate);
			this.ClockEntryDetailFormConvertedLayout.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem3});
			this.ClockEntryDetailFormConvertedLayout.Name = "ClockEntryDetailFormConvertedLayout";
			this.ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceGroupCaption.FontSizeDelta = ((int)(resources.GetObject("ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceGroupCaption.FontSizeDelta")));
			this.ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceGroupCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceGroupCaption.FontStyleDelta")));
			this.ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceGroupCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceGroupCaption.GradientMode")));
			this.ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceGroupCaption.Image = ((System.Drawing.Image)(resources.GetObject("ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceGroupCaption.Image")));
			this.ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceItemCaption.FontSizeDelta = ((int)(resources.GetObject("ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceItemCaption.FontSizeDelta")));
			this.ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceItemCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceItemCaption.FontStyleDelta")));
			this.ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceItemCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceItemCaption.GradientMode")));
			this.ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceItemCaption.Image = ((System.Drawing.Image)(resources.GetObject("ClockEntryDetailFormConvertedLayout.OptionsPrint.AppearanceItemCaption.Image")));
			this.ClockEntryDetailFormConvertedLayout.Root = this.layoutControlGroup1;
			// 
			// txtToKeep
			// 
			resources.ApplyResources(this.txtToKeep, "txtToKeep");
			this.txtToKeep.Name = "txtToKeep";
			this.txtToKeep.Properties.AccessibleDescription = resources.GetString("txtToKeep.Properties.AccessibleDescription");
			this.txtToKeep.Properties.AccessibleName = resources.GetString("txtToKeep.Properties.AccessibleName");
			this.txtToKeep.Properties.AutoHeight = ((bool)(resources.GetObject("txtToKeep.Properties.AutoHeight")));
			this.txtToKeep.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtToKeep.Properties.Mask.AutoComplete")));
			this.txtToKeep.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtToKeep.Properties.Mask.BeepOnError")));
			this.txtToKeep.Properties.Mask.EditMask = resources.GetString("txtToKeep.Properties.Mask.EditMask");
			this.txtToKeep.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtToKeep.Properties.Mask.IgnoreMaskBlank")));
			this.txtToKeep.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtToKeep.Properties.Mask.MaskType")));
			this.txtToKeep.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtToKeep.Properties.Mask.PlaceHolder")));
			this.txtToKeep.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtToKeep.Properties.Mask.SaveLiteral")));
			this.txtToKeep.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtToKeep.Properties.Mask.ShowPlaceHolders")));
			this.txtToKeep.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtToKeep.Properties.Mask.UseMaskAsDisplayFormat")));
			this.txtToKeep.Properties.NullValuePrompt = resources.GetString("txtToKeep.Properties.NullValuePrompt");
			this.txtToKeep.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtToKeep.Properties.NullValuePromptShowForEmptyValue")));
			this.txtToKeep.StyleController = this.ClockEntryDetailFormConvertedLayout;
			// 
			// txtToDelete
			// 
			resources.ApplyResources(this.txtToDelete, "txtToDelete");
			this.txtToDelete.Name = "txtToDelete";
			this.txtToDelete.Properties.AccessibleDescription = resources.GetString("txtToDelete.Properties.AccessibleDescription");
			this.txtToDelete.Properties.AccessibleName = resources.GetString("txtToDelete.Properties.AccessibleName");
			this.txtToDelete.Properties.AutoHeight = ((bool)(resources.GetObject("txtToDelete.Properties.AutoHeight")));
			this.txtToDelete.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtToDelete.Properties.Mask.AutoComplete")));
			this.txtToDelete.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtToDelete.Properties.Mask.BeepOnError")));
			this.txtToDelete.Properties.Mask.EditMask = resources.GetString("txtToDelete.Properties.Mask.EditMask");
			this.txtToDelete.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtToDelete.Properties.Mask.IgnoreMaskBlank")));
			this.txtToDelete.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtToDelete.Properties.Mask.MaskType")));
			this.txtToDelete.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtToDelete.Properties.Mask.PlaceHolder")));
			this.txtToDelete.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtToDelete.Properties.Mask.SaveLiteral")));
			this.txtToDelete.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtToDelete.Properties.Mask.ShowPlaceHolders")));
			this.txtToDelete.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtToDelete.Properties.Mask.UseMaskAsDisplayFormat")));
			this.txtToDelete.Properties.NullValuePrompt = resources.GetString("txtToDelete.Properties.NullValuePrompt");
			this.txtToDelete.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtToDelete.Properties.NullValuePromptShowForEmptyValue")));
			this.txtToDelete.StyleController = this.ClockEntryDetailFormConvertedLayout;
			// 
			// sbCancel
			// 
			resources.ApplyResources(this.sbCancel, "sbCancel");
			this.sbCancel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cancel_12;
			this.sbCancel.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbCancel.ImageOptions.ImageIndex")));
			this.sbCancel.Name = "sbCancel";
			this.sbCancel.StyleController = this.ClockEntryDetailFormConvertedLayout;
			this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
			// 
			// sbUpdate
			// 
			resources.ApplyResources(this.sbUpdate, "sbUpdate");
			this.sbUpdate.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_16;
			this.sbUpdate.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbUpdate.ImageOptions.ImageIndex")));
			this.sbUpdate.Name = "sbUpdate";
			this.sbUpdate.StyleController = this.ClockEntryDetailFormConvertedLayout;
			this.sbUpdate.Click += new System.EventHandler(this.sbUpdate_Click);
			// 
			// layoutControlItem3
			// 
			resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
			this.layoutControlItem3.Control = this.textBox1;
			this.layoutControlItem3.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem3.ImageOptions.ImageIndex")));
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem3.Name = "textBox1item";
			this.layoutControlItem3.Size = new System.Drawing.Size(222, 40);
			this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem3.TextSize = new System.Drawing.Size(50, 20);
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.BackgroundImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup1.BackgroundImageOptions.ImageIndex")));
			this.layoutControlGroup1.CaptionImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.ImageIndex")));
			this.layoutControlGroup1.ContentImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlGroup1.ContentImageOptions.ImageIndex")));
			resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem4,
			this.emptySpaceItem1,
			this.emptySpaceItem3,
			this.emptySpaceItem2,
			this.layoutControlItem2,
			this.layoutControlItem5});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(404, 197);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			this.layoutControlItem1.Control = this.sbCancel;
			this.layoutControlItem1.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem1.ImageOptions.ImageIndex")));
			this.layoutControlItem1.Location = new System.Drawing.Point(236, 151);
			this.layoutControlItem1.Name = "sbCancelitem";
			this.layoutControlItem1.Size = new System.Drawing.Size(74, 26);
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
			this.layoutControlItem4.Control = this.sbUpdate;
			this.layoutControlItem4.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem4.ImageOptions.ImageIndex")));
			this.layoutControlItem4.Location = new System.Drawing.Point(310, 151);
			this.layoutControlItem4.Name = "sbUpdateitem";
			this.layoutControlItem4.Size = new System.Drawing.Size(74, 26);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 151);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(239, 26);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
			this.emptySpaceItem3.Location = new System.Drawing.Point(0, 99);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(384, 52);
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("emptySpaceItem2.AppearanceItemCaption.Font")));
			this.emptySpaceItem2.AppearanceItemCaption.FontSizeDelta = ((int)(resources.GetObject("emptySpaceItem2.AppearanceItemCaption.FontSizeDelta")));
			this.emptySpaceItem2.AppearanceItemCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("emptySpaceItem2.AppearanceItemCaption.FontStyleDelta")));
			this.emptySpaceItem2.AppearanceItemCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("emptySpaceItem2.AppearanceItemCaption.GradientMode")));
			this.emptySpaceItem2.AppearanceItemCaption.Image = ((System.Drawing.Image)(resources.GetObject("emptySpaceItem2.AppearanceItemCaption.Image")));
			this.emptySpaceItem2.AppearanceItemCaption.Options.UseFont = true;
			this.emptySpaceItem2.AppearanceItemCaption.Options.UseTextOptions = true;
			this.emptySpaceItem2.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.emptySpaceItem2.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
			this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(384, 51);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(126, 0);
			this.emptySpaceItem2.TextVisible = true;
			// 
			// layoutControlItem2
			// 
			resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
			this.layoutControlItem2.Control = this.txtToDelete;
			this.layoutControlItem2.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem2.ImageOptions.ImageIndex")));
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 51);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(384, 24);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(126, 13);
			// 
			// layoutControlItem5
			// 
			resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
			this.layoutControlItem5.Control = this.txtToKeep;
			this.layoutControlItem5.ImageOptions.ImageIndex = ((int)(resources.GetObject("layoutControlItem5.ImageOptions.ImageIndex")));
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 75);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(384, 24);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(126, 13);
			// 
			// MergeCustomerForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ClockEntryDetailFormConvertedLayout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "MergeCustomerForm";
			((System.ComponentModel.ISupportInitialize)(this.ClockEntryDetailFormConvertedLayout)).EndInit();
			this.ClockEntryDetailFormConvertedLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtToKeep.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtToDelete.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			this.ResumeLayout(false);

		}

	}
}
