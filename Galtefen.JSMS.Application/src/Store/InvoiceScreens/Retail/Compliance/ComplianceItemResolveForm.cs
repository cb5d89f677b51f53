/*
 * A modal dialog that shows one compliance event: its reason, its action details as HTML, and its
 * resolution notes. For an unresolved event it also lets staff resolve it. The event, session and
 * compliance service arrive through the constructor, and Load fills the controls and picks the
 * resolved or unresolved layout. The notes editor caps length: its ContentChanged handler saves
 * the caret and calls Undo, which rebuilds the editor's RTF from the first maxPos positions. The
 * resolve button confirms with a message box, calls the service with the event id and note text,
 * reloads the event and closes. The caller can then read the updated state from the same event
 * object.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit.API.Native;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Compliance;
using Galtefen.JSMS.Business.Services.Compliance;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Compliance;

/// <summary>
/// Dialog showing one compliance event; for an unresolved one, it lets staff enter notes of up to
/// maxPos characters and resolve it.
/// </summary>
public class ComplianceItemResolveForm : BaseForm
{
    #region Public Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ComplianceItemResolveForm"/> class.
    /// </summary>
    /// <param name="appSession">The application session.</param>
    /// <param name="service">The service.</param>
    /// <param name="complianceEvent">The compliance event.</param>
    public ComplianceItemResolveForm(IAppSession appSession,
        IComplianceTriggerCheckService service,
        ComplianceEvent complianceEvent)
    {
        // The fields are set before InitializeComponent, and Load later reads _event, so the event
        // must be non-null by the time the form is shown.
        _event = complianceEvent;
        _appSession = appSession;
        _service = service;
        InitializeComponent();
    }

    #endregion Public Constructors

    #region Public Methods

    /// <summary>
    /// Undoes this instance.
    /// </summary>
    public void Undo()
    {
        // Cuts the notes back to their first maxPos positions and puts the caret back where it was
        // captured before the edit.
        recResolutionNOtes.SuspendLayout();
        // Undo takes its restore point from pos, which the ContentChanged handler captures just
        // before the call. For example, a caret at 260 gives an offset of 250.
        int offset = Math.Min(pos.ToInt(), maxPos);
        // Copying the RTF of range 0 to maxPos back into the editor keeps the formatting of the
        // kept text and drops everything after it.
        recResolutionNOtes.RtfText = recResolutionNOtes.Document.GetRtfText(
            recResolutionNOtes.Document.CreateRange(0, maxPos));

        // The offset is clamped again to the rebuilt document's end, so CreatePosition never gets
        // a position past it. For example, 260 becomes 250 and then min(250, end).
        offset = Math.Min(offset, recResolutionNOtes.Document.Range.End.ToInt());
        recResolutionNOtes.Document.CaretPosition = recResolutionNOtes.Document.CreatePosition(offset);
        // Pairs with the SuspendLayout at the top of Undo, so the editor redraws once after both
        // the text and the caret have changed.
        recResolutionNOtes.ResumeLayout();
    }

    #endregion Public Methods

    #region Private Fields

    private IAppSession _appSession;
    private DevExpress.Xpo.UnitOfWork _uow;
    private ComplianceEvent _event;
    private IComplianceTriggerCheckService _service;
    /// <summary>
    /// Caret position captured by ContentChanged before Undo rewrites the document; Undo uses it to
    /// put the caret back.
    /// </summary>
    private DocumentPosition pos;

    /// <summary>
    /// Limit on resolution note length, checked against the control's plain text.
    /// </summary>
    private const int maxPos = 250;
    private System.ComponentModel.IContainer components;
    private LabelControl lblActionTitle;
    private LabelControl lblReasonText;
    private LabelControl lblReasonTitle;
    private PictureEdit peResolved;
    private DevExpress.XtraRichEdit.RichEditControl recActionRequired;
    private DevExpress.XtraRichEdit.RichEditControl recResolutionNOtes;
    private LabelControl labelControl1;
    private SimpleButton sbResolved;
    private SimpleButton sbClose;
    private LabelControl lblResolved;
    private LabelControl lblUser;
    private LabelControl lblResolveTime;
    private PictureEdit peWarning;

    #endregion Private Fields

    #region Private Methods

    private void ComplianceItemResolveForm_Load(object sender, EventArgs e)
    {
        lblReasonText.Text = _event.TriggerReason;
      
        // The action details are loaded as HTML into an editor that InitializeComponent makes
        // read-only.
        recActionRequired.HtmlText = _event.ActionDetailHtml;
        // The notes are set as plain text before the branch, so an unresolved event also shows any
        // notes already stored on it.
        recResolutionNOtes.Text = _event.ResolutionNotes;
        // A resolved event shows read-only notes and hides the resolve button; resolving again is
        // not possible here.
        if (_event.IsResolved)
        {
            peResolved.Visible = true;
            peWarning.Visible = false;
            lblResolveTime.Text = "";
            lblResolved.Visible = true;
            lblUser.Text = _event.ResolvedBy?.UserName;
            recResolutionNOtes.ReadOnly = true;
            sbResolved.Visible = false;
        }
        else
        {
            peResolved.Visible = false;
            peWarning.Visible = true;
            lblResolveTime.Text = "";
            lblResolved.Visible = false;
            lblUser.Text = "";
            sbResolved.Visible = true;
            recResolutionNOtes.ReadOnly = false;
        }
    }

    /// <summary>
    /// Controls are disabled before the answer is tested, so choosing No also ends with the form
    /// closing.
    /// </summary>
    private async void SbResolved_Click(object sender, EventArgs e)
    {
        try
        {
            // The answer is captured first, then the controls are locked for both outcomes.
            var title = Resources.ComplianceItemResolveFormTitle;
            var res = XtraMessageBox.Show(Resources.ComplianceItemResolveFormBody,
                title, MessageBoxButtons.YesNo);
            Cursor = Cursors.WaitCursor;
            sbClose.Enabled = false;
            sbResolved.Enabled = false;
            recResolutionNOtes.Enabled = false;
            if (res == DialogResult.Yes)
            {
                // The form closes only after the service call finishes and the event reloads; if
                // either throws, the catch turns the controls back on so the user can retry.
                await _service.ResolveEvent(_event.id, recResolutionNOtes.Text);
                _event.Reload();
            }
            // Close runs after both Yes and No. After No nothing was sent to the service, so the
            // row's reload finds the event unchanged.
            Close();
        }
        catch (Exception ex)
        {
            // The exception message is shown, and the form stays open with its controls restored.
            XtraMessageBox.Show(ex.Message, Resources.ComplianceItemResolveFormTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            Cursor = Cursors.Default;
            sbClose.Enabled = true;
            sbResolved.Enabled = true;
            recResolutionNOtes.Enabled = true;
        }
    }

    private void recResolutionNOtes_ContentChanged(object sender, EventArgs e)
    {
        // Text longer than maxPos, e.g. 251 characters after a paste, is trimmed back to 250.
        if (((DevExpress.XtraRichEdit.RichEditControl)sender).Text.Length > maxPos)
        {
            // The caret must be saved before Undo, which rewrites RtfText and resets the document.
            pos = recResolutionNOtes.Document.CaretPosition;
            // Undo needs pos, so this call must follow the caret capture just above it.
            Undo();
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // Only the designer component container is released here; child controls are disposed by
        // the base form.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Wires Load, the notes editor's ContentChanged and the resolve button's Click. Both rich
    /// editors use the Simple view with pixel layout units, and only the action editor is read-only
    /// from the start.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new(typeof(ComplianceItemResolveForm));
        lblActionTitle = new LabelControl();
        lblReasonText = new LabelControl();
        lblReasonTitle = new LabelControl();
        peResolved = new PictureEdit();
        recActionRequired = new DevExpress.XtraRichEdit.RichEditControl();
        recResolutionNOtes = new DevExpress.XtraRichEdit.RichEditControl();
        labelControl1 = new LabelControl();
        sbResolved = new SimpleButton();
        sbClose = new SimpleButton();
        lblResolved = new LabelControl();
        lblUser = new LabelControl();
        lblResolveTime = new LabelControl();
        peWarning = new PictureEdit();
        ((System.ComponentModel.ISupportInitialize)(peResolved.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(peWarning.Properties)).BeginInit();
        SuspendLayout();
        // 
        // lblActionTitle
        // 
        lblActionTitle.Appearance.Font = (Font)resources.GetObject("lblActionTitle.Appearance.Font");
        lblActionTitle.Appearance.Options.UseFont = true;
        resources.ApplyResources(lblActionTitle, "lblActionTitle");
        lblActionTitle.Name = "lblActionTitle";
        // 
        // lblReasonText
        // 
        resources.ApplyResources(lblReasonText, "lblReasonText");
        lblReasonText.Name = "lblReasonText";
        // 
        // lblReasonTitle
        // 
        lblReasonTitle.Appearance.Font = (Font)resources.GetObject("lblReasonTitle.Appearance.Font");
        lblReasonTitle.Appearance.Options.UseFont = true;
        resources.ApplyResources(lblReasonTitle, "lblReasonTitle");
        lblReasonTitle.Name = "lblReasonTitle";
        // 
        // peResolved
        // 
        resources.ApplyResources(peResolved, "peResolved");
        peResolved.Name = "peResolved";
        peResolved.Properties.Appearance.BackColor = Color.Transparent;
        peResolved.Properties.Appearance.Options.UseBackColor = true;
        peResolved.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        peResolved.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        // 
        // recActionRequired
        // 
        recActionRequired.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        resources.ApplyResources(recActionRequired, "recActionRequired");
        recActionRequired.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        recActionRequired.Name = "recActionRequired";
        recActionRequired.ReadOnly = true;
        // 
        // recResolutionNOtes
        // 
        recResolutionNOtes.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        resources.ApplyResources(recResolutionNOtes, "recResolutionNOtes");
        recResolutionNOtes.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        recResolutionNOtes.Name = "recResolutionNOtes";
        recResolutionNOtes.ContentChanged += recResolutionNOtes_ContentChanged;
        // 
        // labelControl1
        // 
        resources.ApplyResources(labelControl1, "labelControl1");
        labelControl1.Appearance.Font = (Font)resources.GetObject("labelControl1.Appearance.Font");
        labelControl1.Appearance.Options.UseFont = true;
        labelControl1.Name = "labelControl1";
        // 
        // sbResolved
        // 
        resources.ApplyResources(sbResolved, "sbResolved");
        sbResolved.ImageOptions.Image = (Image)resources.GetObject("sbResolved.ImageOptions.Image");
        sbResolved.Name = "sbResolved";
        sbResolved.Click += SbResolved_Click;
        // 
        // sbClose
        // 
        resources.ApplyResources(sbClose, "sbClose");
        sbClose.Name = "sbClose";
        // 
        // lblResolved
        // 
        resources.ApplyResources(lblResolved, "lblResolved");
        lblResolved.Appearance.Font = (Font)resources.GetObject("lblResolved.Appearance.Font");
        lblResolved.Appearance.Options.UseFont = true;
        lblResolved.Name = "lblResolved";
        // 
        // lblUser
        // 
        resources.ApplyResources(lblUser, "lblUser");
        lblUser.Name = "lblUser";
        // 
        // lblResolveTime
        // 
        resources.ApplyResources(lblResolveTime, "lblResolveTime");
        lblResolveTime.Name = "lblResolveTime";
        // 
        // peWarning
        // 
        resources.ApplyResources(peWarning, "peWarning");
        peWarning.Name = "peWarning";
        peWarning.Properties.Appearance.BackColor = Color.Transparent;
        peWarning.Properties.Appearance.Options.UseBackColor = true;
        peWarning.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        peWarning.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        // 
        // ComplianceItemResolveForm
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(peWarning);
        Controls.Add(lblResolveTime);
        Controls.Add(lblUser);
        Controls.Add(lblResolved);
        Controls.Add(sbClose);
        Controls.Add(sbResolved);
        Controls.Add(recResolutionNOtes);
        Controls.Add(labelControl1);
        Controls.Add(recActionRequired);
        Controls.Add(lblActionTitle);
        Controls.Add(lblReasonText);
        Controls.Add(lblReasonTitle);
        Controls.Add(peResolved);
        IconOptions.Icon = (Icon)resources.GetObject("ComplianceItemResolveForm.IconOptions.Icon");
        Name = "ComplianceItemResolveForm";
        Load += ComplianceItemResolveForm_Load;
        ((System.ComponentModel.ISupportInitialize)(peResolved.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(peWarning.Properties)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion Private Methods
}
