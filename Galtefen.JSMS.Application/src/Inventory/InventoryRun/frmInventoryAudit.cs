/*
 * Window for creating an inventory audit or editing an existing one. Each constructor opens a
 * long-lived unit of work, fills two lookup editors from it, and binds a view model to the text
 * box, check box and lookups. The accept button validates the model. It then rebuilds the audit
 * inside a fresh unit of work through InventoryAudit.Initialize, passing the location and manager
 * as ids, and commits. While Initialize runs, a progress panel replaces the input layout, and the
 * form closes with DialogResult Yes once the commit succeeds.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InventoryRun
{
  /// <summary>
  /// Edit mode differs from create mode in the loaded values and in the run count box being
  /// read-only; both share the same save path.
  /// </summary>
  public class frmInventoryAudit : BaseForm
  {
    /// <summary>
    /// True when the form was opened to create an audit and false when editing; only assigned in
    /// the code shown.
    /// </summary>
    private bool _createTasks;
    private IContainer components;
    /// <summary>
    /// Owns the catalog objects held in pl and usr and shown by the lookups, so it lives as long as
    /// the form and is disposed in Dispose.
    /// </summary>
    private UnitOfWork _uow;
    private AppSession _appSession;
    /// <summary>
    /// Binding target for every input control; LoadAuditory replaces it with a fresh instance.
    /// </summary>
    private InventoryAuditViewModel _model;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private BindingSource InventoryAuditBinding;
    private DevExpress.XtraEditors.LookUpEdit lookPl;
    /// <summary>
    /// Discrepancy locations offered by lookPl, kept so LoadAuditory can pick the exact listed
    /// instance.
    /// </summary>
    private System.Collections.Generic.List<Business.Model.ProductLocation> pl;
    /// <summary>
    /// Permitted managers offered by lookuser, kept for the same instance match.
    /// </summary>
    private System.Collections.Generic.List<Business.Model.Admin.Security.User> usr;
    private TextBox textBox1;
    private TextBox textBox2;
    private CheckBox checkBox1;
    private DevExpress.XtraEditors.LookUpEdit lookuser;
    private Label label1;
    private DevExpress.XtraEditors.PanelControl pnlProgress;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
    private DevExpress.XtraEditors.LabelControl labelControl1;

    public frmInventoryAudit(AppSession s)
    {
      this._appSession = s;
      this._uow = s.BeginUnitOfWork();
      this._model = new InventoryAuditViewModel();
      // Defaults a new audit to one counting run, the lowest valid value.
      this._model.NumberofRunsperLocation = 1;
      this.InitializeComponent();
      // Catalogs load after InitializeComponent because they fill the lookup editors it creates.
      this.LoadCatalogs();
      // Replaces the design-time type given to the binding source in InitializeComponent with the
      // live model, so edits flow into _model.
      this.InventoryAuditBinding.DataSource = (object) this._model;
      this._createTasks = true;
    }

    /// <summary>
    /// Edit mode skips the run count default because LoadAuditory copies the stored value instead.
    /// </summary>
    public frmInventoryAudit(AppSession s, int inventoryAuditId)
    {
      this._appSession = s;
      this._uow = s.BeginUnitOfWork();
      this.InitializeComponent();
      // Must follow InitializeComponent, since LoadAuditory sets textBox2 and the binding source
      // that it creates.
      this.LoadAuditory(inventoryAuditId);
      this._createTasks = false;
    }

    protected void LoadAuditory(int inventoryAuditId)
    {
      // An existing audit's run count cannot be changed after creation.
      this.textBox2.ReadOnly = true;
      this._model = new InventoryAuditViewModel();
      // Bound before the fields are copied from the stored audit below.
      this.InventoryAuditBinding.DataSource = (object) this._model;
      this.LoadCatalogs();
      // A separate unit of work is used for the read, while the catalog lists come from _uow;
      // matching is by id, never by instance across sessions.
      using (UnitOfWork unitOfWork = this._appSession.BeginUnitOfWork())
      {
        InventoryAudit auditory = unitOfWork.Query<InventoryAudit>().FirstOrDefault<InventoryAudit>((Expression<System.Func<InventoryAudit, bool>>) (i => i.id == inventoryAuditId));
        // A missing audit leaves the fresh model unfilled, so the form opens with empty fields.
        if (auditory != null && auditory.id > 0)
        {
          this._model.id = auditory.id;
          this._model.AuditName = auditory.Name;
          this._model.NumberofRunsperLocation = auditory.NumberOfRunsPerLocation;
          this._model.EmployeeOnce = auditory.CanCountLocationMoreThanOnce;
          // The lookup is matched against the cached pl list rather than the loaded object so the
          // bound value is the same instance the editor lists; a location not flagged as
          // discrepancy, or an inactive or unpermitted manager, leaves the field null.
          this._model.DiscrepancyLocation = pl.FirstOrDefault<ProductLocation>((l => l.id == auditory.DiscrepancyLocation.id));
          this._model.AuditManager = usr.FirstOrDefault<Business.Model.Admin.Security.User>((aa => aa.id == auditory.AuditManager.id));
        }
      }
    }

    private void simpleButton1_Click(object sender, EventArgs e) => this.SaveInventoryAudit();

    /// <summary>
    /// Virtual so a derived form can replace the save step; the button always routes here.
    /// </summary>
    protected virtual void SaveInventoryAudit()
    {
      // Runs per location must be 1 to 4; checks run in this order and stop at the first failure,
      // showing one message.
      if (this._model.NumberofRunsperLocation < 1 || this._model.NumberofRunsperLocation > 4)
      {
        // On any validation failure the form stays open with the entered values kept, so the user
        // can correct and press the button again.
        XtraMessageBox.Show(InventoryRunResources.InvenotryAuditNumberOfRunsPerLocation);
      }
      else if (string.IsNullOrEmpty(this._model.AuditName))
      {
        XtraMessageBox.Show(InventoryRunResources.InventoryAuditName);
      }
      else if (this._model.AuditManager == null)
      {
        XtraMessageBox.Show(InventoryRunResources.InventoryAuditAuditManager);
      }
      else if (this._model.DiscrepancyLocation == null)
      {
        XtraMessageBox.Show(InventoryRunResources.InventoryAuditDiscrepancyLocation);
      }
      else
      {
        // Saving uses its own unit of work, so nothing loaded in _uow is committed, and Initialize
        // receives only ids, keeping _uow objects out of this session. For example, a model id of
        // 0 creates a new audit, while an id of 7 reloads audit 7 and re-initializes it.
        using (UnitOfWork unitOfWork = this._appSession.BeginUnitOfWork())
        {
          // A model id of zero or less means a new audit; otherwise Single throws if the audit no
          // longer exists.
          InventoryAudit obj = this._model.id <= 0 ? new InventoryAudit((Session) unitOfWork) : unitOfWork.Query<InventoryAudit>().Single<InventoryAudit>((Expression<System.Func<InventoryAudit, bool>>) (p => p.id == this._model.id));
          // The input layout is hidden and never shown again, because the form closes after the
          // commit.
          this.tableLayoutPanel1.Visible = false;
          this.pnlProgress.BringToFront();
          this.pnlProgress.Dock = DockStyle.Fill;
          this.progressBarControl1.Properties.Minimum = 0;
          this.progressBarControl1.Properties.Maximum = 100;
          this.progressBarControl1.Properties.Step = 1;
          this.progressBarControl1.EditValue = (object) 0;
          // Update repaints before the long Initialize call, which runs on the UI thread, so the
          // progress panel shows at 0.
          this.Update();
          // The callback receives a value on the 0 to 100 scale set above; each call repaints the
          // bar directly since no message loop runs meanwhile.
          obj.Initialize(this._model.AuditName, this._model.NumberofRunsperLocation, this._model.EmployeeOnce, this._model.DiscrepancyLocation.id, this._model.AuditManager.id, (Action<int>) (i =>
          {
            this.progressBarControl1.EditValue = (object) i;
            this.progressBarControl1.Update();
          }));
          // DialogResult Yes tells the caller the audit was saved; it is set only after a
          // successful commit.
          unitOfWork.CommitChanges();
          this.DialogResult = DialogResult.Yes;
          // Closing disposes the form, which also disposes _uow through Dispose.
          this.Close();
        }
      }
    }

    protected void LoadCatalogs()
    {
      // Built from the current session so each candidate user can be tested for the audit-manager
      // permission.
      SecurityAccessManager sam = new SecurityAccessManager((IAppSession) this._appSession);
      // Only locations flagged IsDiscrepancies are offered; this list also backs the match in
      // LoadAuditory, so the two must stay in step.
      var list = this._uow.Query<ProductLocation>().Where<ProductLocation>((Expression<System.Func<ProductLocation, bool>>) (p => p.IsDiscrepancies)).ToList<ProductLocation>();
      // The permission check runs in memory after ToList because SecCheckForUser cannot be
      // translated into the query; only active users are fetched first to keep that list small.
      var listUser = this._uow.Query<Business.Model.Admin.Security.User>().Where<Business.Model.Admin.Security.User>((Expression<System.Func<Business.Model.Admin.Security.User, bool>>)(i=>!i.InActive))
                                       .ToList().Where(l =>
                                                         sam.SecCheckForUser(
                                                                             SecDefs
                                                                               .JSMS_INVENTORY_GROUP_INVENTORYAUDIT_CAN_BE_MANAGER, l)).OrderBy(u => u.Name).ToList();
      this.pl = list;
      this.usr = listUser;
      this.lookPl.Properties.DataSource = (object) list;
      // The lookup shows each location's description property and uses the location object itself
      // as the edit value.
      this.lookPl.Properties.DisplayMember = "description";
      this.lookuser.Properties.DataSource = (object) listUser;
      this.lookuser.Properties.DisplayMember = "Name";
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      // The save and load units of work are disposed by their using blocks; only the form-lifetime
      // _uow is released here.
      if (disposing && this._uow != null)
        this._uow.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Every lookup binds EditValue to an object property of the model, so the bound value must be
    /// an instance from the editor's own DataSource list.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (frmInventoryAudit));
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.textBox1 = new TextBox();
      this.InventoryAuditBinding = new BindingSource(this.components);
      this.textBox2 = new TextBox();
      this.checkBox1 = new CheckBox();
      this.lookuser = new DevExpress.XtraEditors.LookUpEdit();
      this.label1 = new Label();
      this.label2 = new Label();
      this.label3 = new Label();
      this.label4 = new Label();
      this.label5 = new Label();
      this.lookPl = new DevExpress.XtraEditors.LookUpEdit();
      this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
      this.pnlProgress = new DevExpress.XtraEditors.PanelControl();
      this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.tableLayoutPanel1.SuspendLayout();
      ((ISupportInitialize) this.InventoryAuditBinding).BeginInit();
      ((ISupportInitialize) this.lookuser.Properties).BeginInit();
      ((ISupportInitialize) this.lookPl.Properties).BeginInit();
      ((ISupportInitialize) this.pnlProgress).BeginInit();
      this.pnlProgress.SuspendLayout();
      ((ISupportInitialize) this.progressBarControl1.Properties).BeginInit();
      this.SuspendLayout();
      componentResourceManager.ApplyResources((object) this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add((Control) this.textBox1, 1, 1);
      this.tableLayoutPanel1.Controls.Add((Control) this.textBox2, 1, 3);
      this.tableLayoutPanel1.Controls.Add((Control) this.checkBox1, 1, 4);
      this.tableLayoutPanel1.Controls.Add((Control) this.lookuser, 1, 5);
      this.tableLayoutPanel1.Controls.Add((Control) this.label1, 0, 2);
      this.tableLayoutPanel1.Controls.Add((Control) this.label2, 0, 1);
      this.tableLayoutPanel1.Controls.Add((Control) this.label3, 0, 3);
      this.tableLayoutPanel1.Controls.Add((Control) this.label4, 0, 4);
      this.tableLayoutPanel1.Controls.Add((Control) this.label5, 0, 5);
      this.tableLayoutPanel1.Controls.Add((Control) this.lookPl, 1, 2);
      this.tableLayoutPanel1.Controls.Add((Control) this.simpleButton1, 1, 6);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      componentResourceManager.ApplyResources((object) this.textBox1, "textBox1");
      this.textBox1.DataBindings.Add(new Binding("Text", (object) this.InventoryAuditBinding, "AuditName", true));
      this.textBox1.Name = "textBox1";
      this.InventoryAuditBinding.AllowNew = false;
      this.InventoryAuditBinding.DataSource = (object) typeof (InventoryAuditViewModel);
      componentResourceManager.ApplyResources((object) this.textBox2, "textBox2");
      this.textBox2.DataBindings.Add(new Binding("Text", (object) this.InventoryAuditBinding, "NumberofRunsperLocation", true));
      this.textBox2.Name = "textBox2";
      componentResourceManager.ApplyResources((object) this.checkBox1, "checkBox1");
      this.checkBox1.DataBindings.Add(new Binding("CheckState", (object) this.InventoryAuditBinding, "EmployeeOnce", true));
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources((object) this.lookuser, "lookuser");
      this.lookuser.DataBindings.Add(new Binding("EditValue", (object) this.InventoryAuditBinding, "AuditManager", true));
      this.lookuser.Name = "lookuser";
      this.lookuser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) componentResourceManager.GetObject("lookuser.Properties.Buttons"))
      });
      this.lookuser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
      {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(componentResourceManager.GetString("lookuser.Properties.Columns"), componentResourceManager.GetString("lookuser.Properties.Columns1"))
      });
      this.lookuser.Properties.NullText = componentResourceManager.GetString("lookuser.Properties.NullText");
      componentResourceManager.ApplyResources((object) this.label1, "label1");
      this.label1.Name = "label1";
      componentResourceManager.ApplyResources((object) this.label2, "label2");
      this.label2.Name = "label2";
      componentResourceManager.ApplyResources((object) this.label3, "label3");
      this.label3.Name = "label3";
      componentResourceManager.ApplyResources((object) this.label4, "label4");
      this.label4.Name = "label4";
      componentResourceManager.ApplyResources((object) this.label5, "label5");
      this.label5.Name = "label5";
      componentResourceManager.ApplyResources((object) this.lookPl, "lookPl");
      this.lookPl.DataBindings.Add(new Binding("EditValue", (object) this.InventoryAuditBinding, "DiscrepancyLocation", true));
      this.lookPl.Name = "lookPl";
      this.lookPl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines) componentResourceManager.GetObject("lookPl.Properties.Buttons"))
      });
      this.lookPl.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[1]
      {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(componentResourceManager.GetString("lookPl.Properties.Columns"), componentResourceManager.GetString("lookPl.Properties.Columns1"))
      });
      this.lookPl.Properties.NullText = componentResourceManager.GetString("lookPl.Properties.NullText");
      componentResourceManager.ApplyResources((object) this.simpleButton1, "simpleButton1");
      this.simpleButton1.ImageOptions.Image = (System.Drawing.Image) Properties.Resources.Accept_16;
      this.simpleButton1.Name = "simpleButton1";
      this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
      componentResourceManager.ApplyResources((object) this.pnlProgress, "pnlProgress");
      this.pnlProgress.Controls.Add((Control) this.progressBarControl1);
      this.pnlProgress.Controls.Add((Control) this.labelControl1);
      this.pnlProgress.Name = "pnlProgress";
      componentResourceManager.ApplyResources((object) this.progressBarControl1, "progressBarControl1");
      this.progressBarControl1.Name = "progressBarControl1";
      this.progressBarControl1.Properties.AutoHeight = (bool) componentResourceManager.GetObject("progressBarControl1.Properties.AutoHeight");
      this.progressBarControl1.Properties.ShowTitle = true;
      this.progressBarControl1.Properties.Step = 1;
      componentResourceManager.ApplyResources((object) this.labelControl1, "labelControl1");
      this.labelControl1.Appearance.Options.UseTextOptions = true;
      this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelControl1.Name = "labelControl1";
      componentResourceManager.ApplyResources((object) this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.tableLayoutPanel1);
      this.Controls.Add((Control) this.pnlProgress);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.IconOptions.Icon = (System.Drawing.Icon) componentResourceManager.GetObject("frmInventoryAudit.IconOptions.Icon");
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (frmInventoryAudit);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      ((ISupportInitialize) this.InventoryAuditBinding).EndInit();
      ((ISupportInitialize) this.lookuser.Properties).EndInit();
      ((ISupportInitialize) this.lookPl.Properties).EndInit();
      ((ISupportInitialize) this.pnlProgress).EndInit();
      this.pnlProgress.ResumeLayout(false);
      ((ISupportInitialize) this.progressBarControl1.Properties).EndInit();
      this.ResumeLayout(false);
    }
  }
}
