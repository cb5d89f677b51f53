/*
 * Displays one compliance event as a bordered row. The row shows the reason and action text, one
 * of three status icons, and the resolve controls, chosen from the event's action type and
 * resolved state. Setting ComplianceEvent stores the event and calls RefreshFromEvent, which sets
 * label text and control visibility. The resolve button opens ComplianceItemResolveForm through
 * the service locator with the current event. After that dialog closes, the handler reloads the
 * event and redraws the row. Positions, sizes and initial texts come from the type's resource
 * file, applied in InitializeComponent.
 */
using Galtefen.Charm.Objects.Specs.Store.Compliance;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model.Compliance;
using System.ComponentModel;
using DevExpress.XtraRichEdit.API.Native;
using Galtefen.JSMS.Application.Properties;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Compliance;

/// <summary>
/// One row showing a single compliance event: blocked, open warning, or resolved warning.
/// </summary>
public class ComplianceItemGridLine : UserControl
{
    #region Public Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ComplianceItemGridLine" /> class.
    /// </summary>
    public ComplianceItemGridLine()
    {
        InitializeComponent();
    }

    #endregion Public Constructors

    #region Public Properties

    /// <summary>
    /// Gets or sets the compliance event.
    /// </summary>
    /// <value>
    /// The compliance event.
    /// </value>
    public ComplianceEvent ComplianceEvent
    {
        // Reading returns the stored field as is; no reload or refresh happens on get.
        get => complianceEvent;
        set
        {
            // Assigning the event redraws the row at once, so callers need no separate refresh.
            complianceEvent = value;
            RefreshFromEvent();
        }
    }

    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// Refreshes from event.
    /// </summary>
    public void RefreshFromEvent()
    {
        // A null event leaves every control as it was; clearing the property does not blank the
        // row.
        if (ComplianceEvent != null)
        {
            lblReasonText.Text = ComplianceEvent.TriggerReason;
            lblActionText.Text = ComplianceEvent.ActionSummaryText;
            // Any action type other than these two changes only the reason and action labels.
            if (ComplianceEvent.ActionType == TriggerActionTypes.InformationMustResolve)
            {
                // A blocked event shows only the blocked icon and hides the resolve button and
                // resolved-by labels, so a blocked row offers no way to open the resolve dialog.
                peBlocked.Visible = true;
                peWarning.Visible = false;
                peCheckBox.Visible = false;
                // Replaces the event's action summary set above with a fixed resource text.
                lblActionText.Text = Resources.ComplianceItemGridLineLblActionText;
                sbResolve.Visible = false;
                lblResolvedBy.Visible = false;
                lblResolveTitle.Visible = false;
            }
            else if (ComplianceEvent.ActionType == TriggerActionTypes.Warning)
            {
                if (ComplianceEvent.IsResolved)
                {
                    peCheckBox.Visible = true;
                    peBlocked.Visible = false;
                    peWarning.Visible = false;
                    // Throws if a resolved event has no ResolvedBy, unlike the resolve form, which
                    // checks with ?.
                    lblResolvedBy.Text = ComplianceEvent.ResolvedBy.Name;
                    // In both warning states the button keeps its visibility and only its caption
                    // changes; the click handler opens the same dialog either way.
                    sbResolve.Text = "View Resolution";
                    lblResolvedBy.Visible = true;
                    lblResolveTitle.Visible = true;
                }
                else
                {
                    // An unresolved warning shows only the warning icon and takes the button
                    // caption from resources.
                    peCheckBox.Visible = false;
                    peBlocked.Visible = false;
                    peWarning.Visible = true;
                    lblResolvedBy.Visible = false;
                    lblResolveTitle.Visible = false;
                    sbResolve.Text = Resources.ComplianceItemGridLinesbResolve;
                }
            }

        }
    }

    #endregion Public Methods

    #region Private Fields

    /// <summary>
    /// Backing field for ComplianceEvent. SbResolve_Click also reads it, passing it to the dialog
    /// and reloading it.
    /// </summary>
    private ComplianceEvent complianceEvent;
    private IContainer components;
    private SimpleButton sbResolve;
    private PictureEdit peCheckBox;
    private LabelControl lblReasonTitle;
    private LabelControl lblReasonText;
    private LabelControl lblActionTitle;
    private LabelControl lblActionText;
    private PictureEdit peWarning;
    private PictureEdit peBlocked;
    private SimpleButton sbDetails;
    private LabelControl lblResolvedBy;
    private LabelControl lblResolveTitle;

    #endregion Private Fields

    #region Private Methods

    private void PictureEdit3_EditValueChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Reloads and redraws after the dialog closes whatever the outcome, so a resolution saved by
    /// the dialog appears on this row.
    /// </summary>
    private void SbResolve_Click(object sender, EventArgs e)
    {
        // The string names the form constructor's complianceEvent parameter, which receives the
        // current event. The using declaration disposes the form when this handler returns.
        using var f = ServiceLocator.ResolveWithParameter<ComplianceItemResolveForm>("complianceEvent", ComplianceEvent);
        f.ShowDialog();
        // ComplianceEvent must be set before the button is clicked, because both the dialog's Load
        // handler and this Reload call dereference it.
        ComplianceEvent.Reload();
        RefreshFromEvent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // Only the designer component container is released here; child controls held in Controls
        // are disposed by the base control's Dispose.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The BeginInit/EndInit pairs and SuspendLayout/ResumeLayout bracket the setup, so the picture
    /// editors and the layout settle once after all resources are applied. Only sbResolve's Click
    /// and peBlocked's EditValueChanged are wired here.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new(typeof(ComplianceItemGridLine));
        sbResolve = new SimpleButton();
        peCheckBox = new PictureEdit();
        lblReasonTitle = new LabelControl();
        lblReasonText = new LabelControl();
        lblActionTitle = new LabelControl();
        lblActionText = new LabelControl();
        peWarning = new PictureEdit();
        peBlocked = new PictureEdit();
        sbDetails = new SimpleButton();
        lblResolvedBy = new LabelControl();
        lblResolveTitle = new LabelControl();
        ((System.ComponentModel.ISupportInitialize)(peCheckBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(peWarning.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(peBlocked.Properties)).BeginInit();
        SuspendLayout();
        // 
        // sbResolve
        // 
        resources.ApplyResources(sbResolve, "sbResolve");
        sbResolve.Name = "sbResolve";
        sbResolve.Click += SbResolve_Click;
        // 
        // peCheckBox
        // 
        resources.ApplyResources(peCheckBox, "peCheckBox");
        peCheckBox.Name = "peCheckBox";
        peCheckBox.Properties.Appearance.BackColor = Color.Transparent;
        peCheckBox.Properties.Appearance.Options.UseBackColor = true;
        peCheckBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        peCheckBox.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        // 
        // lblReasonTitle
        // 
        lblReasonTitle.Appearance.Font = (Font)resources.GetObject("lblReasonTitle.Appearance.Font");
        lblReasonTitle.Appearance.Options.UseFont = true;
        resources.ApplyResources(lblReasonTitle, "lblReasonTitle");
        lblReasonTitle.Name = "lblReasonTitle";
        // 
        // lblReasonText
        // 
        resources.ApplyResources(lblReasonText, "lblReasonText");
        lblReasonText.Name = "lblReasonText";
        // 
        // lblActionTitle
        // 
        lblActionTitle.Appearance.Font = (Font)resources.GetObject("lblActionTitle.Appearance.Font");
        lblActionTitle.Appearance.Options.UseFont = true;
        resources.ApplyResources(lblActionTitle, "lblActionTitle");
        lblActionTitle.Name = "lblActionTitle";
        // 
        // lblActionText
        // 
        resources.ApplyResources(lblActionText, "lblActionText");
        lblActionText.Name = "lblActionText";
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
        // peBlocked
        // 
        resources.ApplyResources(peBlocked, "peBlocked");
        peBlocked.Name = "peBlocked";
        peBlocked.Properties.Appearance.BackColor = Color.Transparent;
        peBlocked.Properties.Appearance.Options.UseBackColor = true;
        peBlocked.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        peBlocked.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
        peBlocked.EditValueChanged += PictureEdit3_EditValueChanged;
        // 
        // sbDetails
        // 
        resources.ApplyResources(sbDetails, "sbDetails");
        sbDetails.Name = "sbDetails";
        // 
        // lblResolvedBy
        // 
        resources.ApplyResources(lblResolvedBy, "lblResolvedBy");
        lblResolvedBy.Name = "lblResolvedBy";
        // 
        // lblResolveTitle
        // 
        lblResolveTitle.Appearance.Font = (Font)resources.GetObject("lblResolveTitle.Appearance.Font");
        lblResolveTitle.Appearance.Options.UseFont = true;
        resources.ApplyResources(lblResolveTitle, "lblResolveTitle");
        lblResolveTitle.Name = "lblResolveTitle";
        // 
        // ComplianceItemGridLine
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        BorderStyle = BorderStyle.FixedSingle;
        Controls.Add(lblResolveTitle);
        Controls.Add(sbResolve);
        Controls.Add(lblResolvedBy);
        Controls.Add(sbDetails);
        Controls.Add(lblActionText);
        Controls.Add(lblActionTitle);
        Controls.Add(lblReasonText);
        Controls.Add(lblReasonTitle);
        Controls.Add(peCheckBox);
        Controls.Add(peBlocked);
        Controls.Add(peWarning);
        Name = "ComplianceItemGridLine";
        ((System.ComponentModel.ISupportInitialize)(peCheckBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(peWarning.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(peBlocked.Properties)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion Private Methods
}
