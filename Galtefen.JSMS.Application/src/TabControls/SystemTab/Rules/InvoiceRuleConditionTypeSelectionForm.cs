/*
 * A modal dialog for picking one invoice rule condition type. On Load, the lookup is filled from
 * InvoiceRuleConditionTypeDefinition.Conditions. Each change to the lookup's value enables OK only
 * while a value is present, and stores that value, parsed as an int Id, in SelectedConditionType.
 * ShowAndGetConditionType shows the dialog and returns that Id only when the dialog ends with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.Rules.Invoices;

namespace Galtefen.JSMS.Application.TabControls.SystemTab.Rules;

public class InvoiceRuleConditionTypeSelectionForm : BaseForm
{
    private IContainer components;
    private LookUpEdit lookUpEdit1;
    private LabelControl labelControl1;
    private SimpleButton OkButton;
    private SimpleButton simpleButton2;

    public InvoiceRuleConditionTypeSelectionForm()
    {
        InitializeComponent();
    }

    public int? SelectedConditionType { get; set; }

    /// <summary>
    /// Blocks until the dialog closes and returns the type last picked in the lookup, or null if
    /// none is picked or the dialog is not confirmed with OK.
    /// </summary>
    public int? ShowAndGetConditionType(IWin32Window owner)
    {
        if (ShowDialog(owner) != DialogResult.OK)
        {
            return null;
        }
        return SelectedConditionType;
    }

    /// <summary>
    /// On a modal form, setting DialogResult closes it, so ShowDialog returns OK here without an
    /// explicit Close.
    /// </summary>
    private void simpleButton1_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
    }

    private void simpleButton2_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void InvoiceRuleConditionTypeSelectionForm_Load(object sender, EventArgs e)
    {
        // OK stays disabled until the lookup holds a value; EditValueChanged re-enables it.
        OkButton.Enabled = false;

        lookUpEdit1.Properties.DataSource = InvoiceRuleConditionTypeDefinition.Conditions;
        // The edit value is the definition's Id, while only its Name is shown as a column.
        lookUpEdit1.Properties.ValueMember = nameof(InvoiceRuleConditionTypeDefinition.Id);
        lookUpEdit1.Properties.DisplayMember = nameof(InvoiceRuleConditionTypeDefinition.Name);
        // Clearing first leaves Name as the dropdown's only column.
        lookUpEdit1.Properties.Columns.Clear();
        lookUpEdit1.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(nameof(InvoiceRuleConditionTypeDefinition.Name)));
        // Empty NullText keeps the editor blank until a type is picked.
        lookUpEdit1.Properties.NullText = "";
    }

    private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
    {
        // OK is enabled for any non-null value, so a value that fails to parse still allows OK and
        // then returns null.
        OkButton.Enabled = lookUpEdit1.EditValue != null;
        // Parsing the text form accepts the Id however it is boxed; anything non-numeric clears
        // the selection.
        if (int.TryParse(lookUpEdit1.EditValue?.ToString(), out int id))
        {
            SelectedConditionType = id;
        }
        else
        {
            SelectedConditionType = null;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Most settings come from the form's resources; BeginInit/EndInit and
    /// SuspendLayout/ResumeLayout defer the lookup's property processing and layout until setup
    /// ends.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(InvoiceRuleConditionTypeSelectionForm));
        lookUpEdit1 = new LookUpEdit();
        labelControl1 = new LabelControl();
        OkButton = new SimpleButton();
        simpleButton2 = new SimpleButton();
        ((ISupportInitialize)lookUpEdit1.Properties).BeginInit();
        SuspendLayout();

        resources.ApplyResources(lookUpEdit1, "lookUpEdit1");
        lookUpEdit1.Name = "lookUpEdit1";
        lookUpEdit1.Properties.AccessibleDescription = resources.GetString("lookUpEdit1.Properties.AccessibleDescription");
        lookUpEdit1.Properties.AccessibleName = resources.GetString("lookUpEdit1.Properties.AccessibleName");
        lookUpEdit1.Properties.AutoHeight = (bool)resources.GetObject("lookUpEdit1.Properties.AutoHeight");
        lookUpEdit1.Properties.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton((ButtonPredefines)resources.GetObject("lookUpEdit1.Properties.Buttons"))
        });
        lookUpEdit1.Properties.NullValuePrompt = resources.GetString("lookUpEdit1.Properties.NullValuePrompt");
        lookUpEdit1.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("lookUpEdit1.Properties.NullValuePromptShowForEmptyValue");
        lookUpEdit1.EditValueChanged += lookUpEdit1_EditValueChanged;

        resources.ApplyResources(labelControl1, "labelControl1");
        labelControl1.Name = "labelControl1";

        resources.ApplyResources(OkButton, "OkButton");
        OkButton.ImageOptions.ImageIndex = (int)resources.GetObject("OkButton.ImageOptions.ImageIndex");
        OkButton.Name = "OkButton";
        OkButton.Click += simpleButton1_Click;

        resources.ApplyResources(simpleButton2, "simpleButton2");
        simpleButton2.ImageOptions.ImageIndex = (int)resources.GetObject("simpleButton2.ImageOptions.ImageIndex");
        simpleButton2.Name = "simpleButton2";
        simpleButton2.Click += simpleButton2_Click;

        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(simpleButton2);
        Controls.Add(OkButton);
        Controls.Add(labelControl1);
        Controls.Add(lookUpEdit1);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "InvoiceRuleConditionTypeSelectionForm";
        ShowInTaskbar = false;
        Load += InvoiceRuleConditionTypeSelectionForm_Load;
        ((ISupportInitialize)lookUpEdit1.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
