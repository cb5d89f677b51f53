/*
 * A WinForms settings page edits one settings record and one status record through XPO. Its Load
 * handler fetches or creates each record in the page's UnitOfWork and adds it to its own
 * XPCollection. The editors bind to those collections and write each change straight into the
 * objects as it is made.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Xpo.Helpers;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Mask;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Interfaces;
using Galtefen.JSMS.Business.Model.Interface.Clutch;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Interfaces
{
  public class ClutchInterfacePropertyPage : BaseSystemSettingPropertyPage
  {
    private IContainer components;
    /// <summary>
    /// Holds only the settings object; the schedule, enable flag and SFTP editors bind to it.
    /// </summary>
    private XPCollection xpCollection1;
    private LabelControl labelControl5;
    private LabelControl labelControl2;
    /// <summary>
    /// Bound to TimeOfDayToRunTimeSpan; day and second parts cannot be edited, so only hours and
    /// minutes are entered, for example 02:30.
    /// </summary>
    private TimeSpanEdit timeSpanEdit2;
    /// <summary>
    /// A SpinEdit despite its name, bound to RunFrequencyDays and limited to whole numbers from 1
    /// to 30.
    /// </summary>
    private SpinEdit textEdit2;
    private CheckEdit checkEdit1;
    private LabelControl labelControl1;
    private TextEdit textEdit1;
    private GroupControl groupControl1;
    private GroupControl groupControl2;
    private LabelControl labelControl6;
    private TextEdit textEdit5;
    private LabelControl labelControl4;
    private TextEdit textEdit4;
    private LabelControl labelControl3;
    private TextEdit textEdit3;
    /// <summary>
    /// Holds only the status object; the three date editors bind to it.
    /// </summary>
    private XPCollection xpCollection2;
    private GroupControl groupControl3;
    private LabelControl labelControl9;
    private LabelControl labelControl8;
    private LabelControl labelControl7;
    private DateEdit dateEdit3;
    private DateEdit dateEdit2;
    private DateEdit dateEdit1;

    /// <summary>
    /// Only builds the controls; no data reaches the bindings until the Load event runs.
    /// </summary>
    public ClutchInterfacePropertyPage(IAppSession appSession) : base(appSession) => this.InitializeComponent();

    /// <summary>
    /// Both collections use this handler, so bound objects share the UnitOfWork used by the queries
    /// in Load.
    /// </summary>
    private void xpCollection1_ResolveSession(object sender, ResolveSessionEventArgs e) => e.Session = (ISessionProvider) this.UnitOfWork;

    private void ClutchInterfacePropertyPage_Load(object sender, EventArgs e)
    {
      // Takes the lowest-id row so the choice stays stable if several exist; with none, a new
      // object is created in the unit of work, so the bindings never see null.
      ClutchInterfaceSettings clutchInterfaceSettings = new XPQuery<ClutchInterfaceSettings>(this.UnitOfWork).OrderBy<ClutchInterfaceSettings, int>((i => i.id)).FirstOrDefault<ClutchInterfaceSettings>() ?? new ClutchInterfaceSettings(this.UnitOfWork);
      // Loading is disabled on this collection, so this object is the only row its bindings show.
      this.xpCollection1.Add((object) clutchInterfaceSettings);
      // The status row follows the same lowest-id-or-new rule.
      ClutchInterfaceStatus clutchInterfaceStatus = new XPQuery<ClutchInterfaceStatus>(this.UnitOfWork).OrderBy<ClutchInterfaceStatus, int>((i => i.id)).FirstOrDefault<ClutchInterfaceStatus>() ?? new ClutchInterfaceStatus(this.UnitOfWork);
      this.xpCollection2.Add((object) clutchInterfaceStatus);
    }

    protected override void Dispose(bool disposing)
    {
      // The container owns both collections, so disposing it also releases them.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Each BeginInit or SuspendLayout call is paired with an EndInit or ResumeLayout at the end,
    /// so any new editor needs both calls.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ClutchInterfacePropertyPage));
      this.xpCollection1 = new XPCollection(this.components);
      this.labelControl5 = new LabelControl();
      this.labelControl2 = new LabelControl();
      this.timeSpanEdit2 = new TimeSpanEdit();
      this.textEdit2 = new SpinEdit();
      this.checkEdit1 = new CheckEdit();
      this.labelControl1 = new LabelControl();
      this.textEdit1 = new TextEdit();
      this.groupControl1 = new GroupControl();
      this.groupControl2 = new GroupControl();
      this.labelControl6 = new LabelControl();
      this.textEdit5 = new TextEdit();
      this.labelControl4 = new LabelControl();
      this.textEdit4 = new TextEdit();
      this.labelControl3 = new LabelControl();
      this.textEdit3 = new TextEdit();
      this.xpCollection2 = new XPCollection(this.components);
      this.groupControl3 = new GroupControl();
      this.labelControl9 = new LabelControl();
      this.labelControl8 = new LabelControl();
      this.labelControl7 = new LabelControl();
      this.dateEdit3 = new DateEdit();
      this.dateEdit2 = new DateEdit();
      this.dateEdit1 = new DateEdit();
      this.panelControl2.BeginInit();
      this.xpCollection1.BeginInit();
      this.timeSpanEdit2.Properties.BeginInit();
      this.textEdit2.Properties.BeginInit();
      this.checkEdit1.Properties.BeginInit();
      this.textEdit1.Properties.BeginInit();
      this.groupControl1.BeginInit();
      this.groupControl1.SuspendLayout();
      this.groupControl2.BeginInit();
      this.groupControl2.SuspendLayout();
      this.textEdit5.Properties.BeginInit();
      this.textEdit4.Properties.BeginInit();
      this.textEdit3.Properties.BeginInit();
      this.xpCollection2.BeginInit();
      this.groupControl3.BeginInit();
      this.groupControl3.SuspendLayout();
      this.dateEdit3.Properties.CalendarTimeProperties.BeginInit();
      this.dateEdit3.Properties.BeginInit();
      this.dateEdit2.Properties.CalendarTimeProperties.BeginInit();
      this.dateEdit2.Properties.BeginInit();
      this.dateEdit1.Properties.CalendarTimeProperties.BeginInit();
      this.dateEdit1.Properties.BeginInit();
      this.SuspendLayout();
      resources.ApplyResources((object) this.panelControl2, "panelControl2");
      this.xpCollection1.LoadingEnabled = false;
      this.xpCollection1.ObjectType = typeof (ClutchInterfaceSettings);
      this.xpCollection1.ResolveSession += new ResolveSessionEventHandler(this.xpCollection1_ResolveSession);
      resources.ApplyResources((object) this.labelControl5, "labelControl5");
      this.labelControl5.Name = "labelControl5";
      resources.ApplyResources((object) this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      resources.ApplyResources((object) this.timeSpanEdit2, "timeSpanEdit2");
      this.timeSpanEdit2.DataBindings.Add(new Binding("EditValue", (object) this.xpCollection1, "TimeOfDayToRunTimeSpan", true, DataSourceUpdateMode.OnPropertyChanged));
      this.timeSpanEdit2.Name = "timeSpanEdit2";
      this.timeSpanEdit2.Properties.AllowEditDays = false;
      this.timeSpanEdit2.Properties.AllowEditSeconds = false;
      this.timeSpanEdit2.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) resources.GetObject("timeSpanEdit2.Properties.Buttons"))
      });
      this.timeSpanEdit2.Properties.Mask.EditMask = resources.GetString("timeSpanEdit2.Properties.Mask.EditMask");
      this.timeSpanEdit2.Properties.Mask.MaskType = (MaskType) resources.GetObject("timeSpanEdit2.Properties.Mask.MaskType");
      this.timeSpanEdit2.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      resources.ApplyResources((object) this.textEdit2, "textEdit2");
      this.textEdit2.DataBindings.Add(new Binding("EditValue", (object) this.xpCollection1, "RunFrequencyDays", true, DataSourceUpdateMode.OnPropertyChanged));
      this.textEdit2.Name = "textEdit2";
      this.textEdit2.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) resources.GetObject("textEdit2.Properties.Buttons"))
      });
      this.textEdit2.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
      this.textEdit2.Properties.IsFloatValue = false;
      this.textEdit2.Properties.Mask.EditMask = resources.GetString("textEdit2.Properties.Mask.EditMask");
      this.textEdit2.Properties.Mask.MaskType = (MaskType) resources.GetObject("textEdit2.Properties.Mask.MaskType");
      this.textEdit2.Properties.MaxValue = new Decimal(30);
      this.textEdit2.Properties.MinValue = new Decimal(1);
      this.textEdit2.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      resources.ApplyResources((object) this.checkEdit1, "checkEdit1");
      this.checkEdit1.DataBindings.Add(new Binding("EditValue", (object) this.xpCollection1, "Enabled", true, DataSourceUpdateMode.OnPropertyChanged));
      this.checkEdit1.Name = "checkEdit1";
      this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
      this.checkEdit1.Properties.DisplayValueChecked = resources.GetString("checkEdit1.Properties.DisplayValueChecked");
      this.checkEdit1.Properties.DisplayValueGrayed = resources.GetString("checkEdit1.Properties.DisplayValueGrayed");
      this.checkEdit1.Properties.DisplayValueUnchecked = resources.GetString("checkEdit1.Properties.DisplayValueUnchecked");
      this.checkEdit1.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment) resources.GetObject("checkEdit1.Properties.GlyphVerticalAlignment");
      resources.ApplyResources((object) this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      resources.ApplyResources((object) this.textEdit1, "textEdit1");
      this.textEdit1.DataBindings.Add(new Binding("EditValue", (object) this.xpCollection1, "SftpSite", true, DataSourceUpdateMode.OnPropertyChanged));
      this.textEdit1.Name = "textEdit1";
      this.textEdit1.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      resources.ApplyResources((object) this.groupControl1, "groupControl1");
      this.groupControl1.Controls.Add((Control) this.checkEdit1);
      this.groupControl1.Controls.Add((Control) this.textEdit2);
      this.groupControl1.Controls.Add((Control) this.timeSpanEdit2);
      this.groupControl1.Controls.Add((Control) this.labelControl2);
      this.groupControl1.Controls.Add((Control) this.labelControl5);
      this.groupControl1.Name = "groupControl1";
      resources.ApplyResources((object) this.groupControl2, "groupControl2");
      this.groupControl2.Controls.Add((Control) this.labelControl6);
      this.groupControl2.Controls.Add((Control) this.textEdit5);
      this.groupControl2.Controls.Add((Control) this.labelControl4);
      this.groupControl2.Controls.Add((Control) this.textEdit4);
      this.groupControl2.Controls.Add((Control) this.labelControl3);
      this.groupControl2.Controls.Add((Control) this.textEdit3);
      this.groupControl2.Controls.Add((Control) this.labelControl1);
      this.groupControl2.Controls.Add((Control) this.textEdit1);
      this.groupControl2.Name = "groupControl2";
      resources.ApplyResources((object) this.labelControl6, "labelControl6");
      this.labelControl6.Name = "labelControl6";
      resources.ApplyResources((object) this.textEdit5, "textEdit5");
      this.textEdit5.DataBindings.Add(new Binding("EditValue", (object) this.xpCollection1, "SftpFolder", true, DataSourceUpdateMode.OnPropertyChanged));
      this.textEdit5.Name = "textEdit5";
      this.textEdit5.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      resources.ApplyResources((object) this.labelControl4, "labelControl4");
      this.labelControl4.Name = "labelControl4";
      resources.ApplyResources((object) this.textEdit4, "textEdit4");
      this.textEdit4.DataBindings.Add(new Binding("EditValue", (object) this.xpCollection1, "SftpPassword", true, DataSourceUpdateMode.OnPropertyChanged));
      this.textEdit4.Name = "textEdit4";
      this.textEdit4.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      resources.ApplyResources((object) this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      resources.ApplyResources((object) this.textEdit3, "textEdit3");
      this.textEdit3.DataBindings.Add(new Binding("EditValue", (object) this.xpCollection1, "SftpUser", true, DataSourceUpdateMode.OnPropertyChanged));
      this.textEdit3.Name = "textEdit3";
      this.textEdit3.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      this.xpCollection2.LoadingEnabled = false;
      this.xpCollection2.ObjectType = typeof (ClutchInterfaceStatus);
      this.xpCollection2.ResolveSession += new ResolveSessionEventHandler(this.xpCollection1_ResolveSession);
      resources.ApplyResources((object) this.groupControl3, "groupControl3");
      this.groupControl3.Controls.Add((Control) this.labelControl9);
      this.groupControl3.Controls.Add((Control) this.labelControl8);
      this.groupControl3.Controls.Add((Control) this.labelControl7);
      this.groupControl3.Controls.Add((Control) this.dateEdit3);
      this.groupControl3.Controls.Add((Control) this.dateEdit2);
      this.groupControl3.Controls.Add((Control) this.dateEdit1);
      this.groupControl3.Name = "groupControl3";
      resources.ApplyResources((object) this.labelControl9, "labelControl9");
      this.labelControl9.Name = "labelControl9";
      resources.ApplyResources((object) this.labelControl8, "labelControl8");
      this.labelControl8.Name = "labelControl8";
      resources.ApplyResources((object) this.labelControl7, "labelControl7");
      this.labelControl7.Name = "labelControl7";
      resources.ApplyResources((object) this.dateEdit3, "dateEdit3");
      this.dateEdit3.DataBindings.Add(new Binding("EditValue", (object) this.xpCollection2, "ToReportDate", true, DataSourceUpdateMode.OnPropertyChanged));
      this.dateEdit3.Name = "dateEdit3";
      this.dateEdit3.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) resources.GetObject("dateEdit3.Properties.Buttons"))
      });
      this.dateEdit3.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) resources.GetObject("dateEdit3.Properties.CalendarTimeProperties.Buttons"))
      });
      this.dateEdit3.Properties.CalendarTimeProperties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      this.dateEdit3.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      resources.ApplyResources((object) this.dateEdit2, "dateEdit2");
      this.dateEdit2.DataBindings.Add(new Binding("EditValue", (object) this.xpCollection2, "FromReportDate", true, DataSourceUpdateMode.OnPropertyChanged));
      this.dateEdit2.Name = "dateEdit2";
      this.dateEdit2.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) resources.GetObject("dateEdit2.Properties.Buttons"))
      });
      this.dateEdit2.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) resources.GetObject("dateEdit2.Properties.CalendarTimeProperties.Buttons"))
      });
      this.dateEdit2.Properties.CalendarTimeProperties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      this.dateEdit2.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      resources.ApplyResources((object) this.dateEdit1, "dateEdit1");
      this.dateEdit1.DataBindings.Add(new Binding("EditValue", (object) this.xpCollection2, "LastRunTime", true, DataSourceUpdateMode.OnPropertyChanged));
      this.dateEdit1.Name = "dateEdit1";
      this.dateEdit1.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) resources.GetObject("dateEdit1.Properties.Buttons"))
      });
      this.dateEdit1.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton((ButtonPredefines) resources.GetObject("dateEdit1.Properties.CalendarTimeProperties.Buttons"))
      });
      this.dateEdit1.Properties.CalendarTimeProperties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      this.dateEdit1.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
      resources.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.groupControl3);
      this.Controls.Add((Control) this.groupControl2);
      this.Controls.Add((Control) this.groupControl1);
      this.Name = nameof (ClutchInterfacePropertyPage);
      this.Load += new EventHandler(this.ClutchInterfacePropertyPage_Load);
      this.Controls.SetChildIndex((Control) this.panelControl2, 0);
      this.Controls.SetChildIndex((Control) this.groupControl1, 0);
      this.Controls.SetChildIndex((Control) this.groupControl2, 0);
      this.Controls.SetChildIndex((Control) this.groupControl3, 0);
      this.panelControl2.EndInit();
      this.xpCollection1.EndInit();
      this.timeSpanEdit2.Properties.EndInit();
      this.textEdit2.Properties.EndInit();
      this.checkEdit1.Properties.EndInit();
      this.textEdit1.Properties.EndInit();
      this.groupControl1.EndInit();
      this.groupControl1.ResumeLayout(false);
      this.groupControl1.PerformLayout();
      this.groupControl2.EndInit();
      this.groupControl2.ResumeLayout(false);
      this.groupControl2.PerformLayout();
      this.textEdit5.Properties.EndInit();
      this.textEdit4.Properties.EndInit();
      this.textEdit3.Properties.EndInit();
      this.xpCollection2.EndInit();
      this.groupControl3.EndInit();
      this.groupControl3.ResumeLayout(false);
      this.groupControl3.PerformLayout();
      this.dateEdit3.Properties.CalendarTimeProperties.EndInit();
      this.dateEdit3.Properties.EndInit();
      this.dateEdit2.Properties.CalendarTimeProperties.EndInit();
      this.dateEdit2.Properties.EndInit();
      this.dateEdit1.Properties.CalendarTimeProperties.EndInit();
      this.dateEdit1.Properties.EndInit();
      this.ResumeLayout(false);
    }
  }
}
