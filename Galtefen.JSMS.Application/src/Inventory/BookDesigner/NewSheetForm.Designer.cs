namespace Galtefen.JSMS.Application.Inventory.BookDesigner
{
    partial class NewSheetForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewSheetForm));
            this.txtPageName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtColumns = new DevExpress.XtraEditors.SpinEdit();
            this.txtRows = new DevExpress.XtraEditors.SpinEdit();
            this.sbAdd = new System.Windows.Forms.Button();
            this.sbCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtPageName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColumns.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPageName
            // 
            resources.ApplyResources(this.txtPageName, "txtPageName");
            this.txtPageName.Name = "txtPageName";
            this.txtPageName.Properties.AccessibleDescription = resources.GetString("txtPageName.Properties.AccessibleDescription");
            this.txtPageName.Properties.AccessibleName = resources.GetString("txtPageName.Properties.AccessibleName");
            this.txtPageName.Properties.AutoHeight = ((bool)(resources.GetObject("txtPageName.Properties.AutoHeight")));
            this.txtPageName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPageName.Properties.Mask.AutoComplete")));
            this.txtPageName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPageName.Properties.Mask.BeepOnError")));
            this.txtPageName.Properties.Mask.EditMask = resources.GetString("txtPageName.Properties.Mask.EditMask");
            this.txtPageName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPageName.Properties.Mask.IgnoreMaskBlank")));
            this.txtPageName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPageName.Properties.Mask.MaskType")));
            this.txtPageName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPageName.Properties.Mask.PlaceHolder")));
            this.txtPageName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPageName.Properties.Mask.SaveLiteral")));
            this.txtPageName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPageName.Properties.Mask.ShowPlaceHolders")));
            this.txtPageName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPageName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPageName.Properties.NullValuePrompt = resources.GetString("txtPageName.Properties.NullValuePrompt");
            this.txtPageName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPageName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // txtColumns
            // 
            resources.ApplyResources(this.txtColumns, "txtColumns");
            this.txtColumns.Name = "txtColumns";
            this.txtColumns.Properties.AccessibleDescription = resources.GetString("txtColumns.Properties.AccessibleDescription");
            this.txtColumns.Properties.AccessibleName = resources.GetString("txtColumns.Properties.AccessibleName");
            this.txtColumns.Properties.AutoHeight = ((bool)(resources.GetObject("txtColumns.Properties.AutoHeight")));
            this.txtColumns.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtColumns.Properties.Buttons"))))});
            this.txtColumns.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.txtColumns.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtColumns.Properties.Mask.AutoComplete")));
            this.txtColumns.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtColumns.Properties.Mask.BeepOnError")));
            this.txtColumns.Properties.Mask.EditMask = resources.GetString("txtColumns.Properties.Mask.EditMask");
            this.txtColumns.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtColumns.Properties.Mask.IgnoreMaskBlank")));
            this.txtColumns.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtColumns.Properties.Mask.MaskType")));
            this.txtColumns.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtColumns.Properties.Mask.PlaceHolder")));
            this.txtColumns.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtColumns.Properties.Mask.SaveLiteral")));
            this.txtColumns.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtColumns.Properties.Mask.ShowPlaceHolders")));
            this.txtColumns.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtColumns.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtColumns.Properties.MaxValue = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.txtColumns.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtColumns.Properties.NullValuePrompt = resources.GetString("txtColumns.Properties.NullValuePrompt");
            this.txtColumns.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtColumns.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtRows
            // 
            resources.ApplyResources(this.txtRows, "txtRows");
            this.txtRows.Name = "txtRows";
            this.txtRows.Properties.AccessibleDescription = resources.GetString("txtRows.Properties.AccessibleDescription");
            this.txtRows.Properties.AccessibleName = resources.GetString("txtRows.Properties.AccessibleName");
            this.txtRows.Properties.AutoHeight = ((bool)(resources.GetObject("txtRows.Properties.AutoHeight")));
            this.txtRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtRows.Properties.Buttons"))))});
            this.txtRows.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.txtRows.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtRows.Properties.Mask.AutoComplete")));
            this.txtRows.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtRows.Properties.Mask.BeepOnError")));
            this.txtRows.Properties.Mask.EditMask = resources.GetString("txtRows.Properties.Mask.EditMask");
            this.txtRows.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtRows.Properties.Mask.IgnoreMaskBlank")));
            this.txtRows.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRows.Properties.Mask.MaskType")));
            this.txtRows.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtRows.Properties.Mask.PlaceHolder")));
            this.txtRows.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtRows.Properties.Mask.SaveLiteral")));
            this.txtRows.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtRows.Properties.Mask.ShowPlaceHolders")));
            this.txtRows.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtRows.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtRows.Properties.MaxValue = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.txtRows.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtRows.Properties.NullValuePrompt = resources.GetString("txtRows.Properties.NullValuePrompt");
            this.txtRows.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtRows.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // sbAdd
            // 
            resources.ApplyResources(this.sbAdd, "sbAdd");
            this.sbAdd.Name = "sbAdd";
            this.sbAdd.UseVisualStyleBackColor = true;
            this.sbAdd.Click += new System.EventHandler(this.sbAdd_Click);
            // 
            // sbCancel
            // 
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.UseVisualStyleBackColor = true;
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // NewSheetForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.sbAdd);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtPageName);
            this.Controls.Add(this.txtColumns);
            this.Controls.Add(this.txtRows);
            this.Name = "NewSheetForm";
            ((System.ComponentModel.ISupportInitialize)(this.txtPageName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColumns.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit txtPageName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit txtColumns;
        private DevExpress.XtraEditors.SpinEdit txtRows;
        private System.Windows.Forms.Button sbAdd;
        private System.Windows.Forms.Button sbCancel;
    }
}
