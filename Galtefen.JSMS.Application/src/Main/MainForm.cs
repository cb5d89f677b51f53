/*
 * The main window builds its tab strip when the form loads. It reads the store name and skin from
 * settings, then adds one page per tab view resolved from the service locator. A view is skipped
 * when its security check fails or when its licence or setting flag is off. Each page's Tag holds
 * its view, which lets the page-changing handler call OnTabHiding on the old view and OnTabShowing
 * on the new one. Views that request logoff close the form through DoLogOff, and a Ctrl+Alt key
 * sequence collected in _keys opens a wiki tools dialog.
 */
namespace Galtefen.JSMS.Application.Main
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;

    using Galtefen.JSMS.Application.Admin.Tools;
    using Galtefen.JSMS.Application.Annotations;
    using Galtefen.JSMS.Application.Controls.BaseForms;
    using Galtefen.JSMS.Application.Framework.WinApplication;
    using Galtefen.JSMS.Application.Tab;
    using Galtefen.JSMS.Application.TabControls;
    using Galtefen.JSMS.Application.TabControls.ManagementTab;
    using Galtefen.JSMS.Business;
    using Galtefen.JSMS.Business.Constants;
    using Galtefen.JSMS.Business.Services.Framework.Services;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;
    using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

    /// <summary>
    ///     This the system header form where we launch all required
    ///     system tabs to control the system functions.
    /// </summary>
    public class MainForm : BaseForm
    {
        #region Constants

        public const bool ActivateTabsWhenCreated = false;

        #endregion

        #region Static Fields and Constants

        private readonly ISettingsCoordinator _settings;

        /// <summary>
        /// Held as the concrete AppSession because Load and the tab helpers read its settings, user
        /// and secCheck members; the as cast yields null for any other IAppSession implementation.
        /// </summary>
        private readonly AppSession _was;

        /// <summary>
        /// Rolling buffer of key names typed while Ctrl and Alt are held, kept to at most four
        /// characters and compared against "wiki" in the KeyUp handler.
        /// </summary>
        private string _keys = "";

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="MainForm" /> class.
        /// </summary>
        public MainForm(IAppSession appSession, ISettingsCoordinator settings)
        {
            _was = appSession as AppSession;
            _settings = settings;

            InitializeComponent();

            // Lets the form's KeyUp handler see keystrokes before the focused child control does,
            // so the Ctrl+Alt sequence works whichever tab has focus.
            KeyPreview = true;

            // The status bar shows the machine name, so each terminal can be told apart on screen.
            lbComputerName.Caption = "Terminal Id: " + Environment.MachineName;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        protected override FormShowMode ShowMode => FormShowMode.AfterInitialization;

        /// <summary>
        ///     Gets or sets a value indicating whether why the app view was closed
        /// </summary>
        public MainViewCloseReason AppCloseReason { get; set; }

        #endregion

        #region Public Events

        /// <summary>
        ///     The initialization progress update.
        /// </summary>
        public event EventHandler<InitializationProgressEventArgs> initializationProgressUpdate;

        #endregion

        #region Methods

        /// <summary>
        ///     Called by the form's Load event.
        /// </summary>
        /// <param name="sender">The form.</param>
        /// <param name="e">Data associated with the corresponding event.</param>
        private void MainIceView_Load(object sender, EventArgs e)
        {
            // The title defaults to "Charm"; a non-empty store name replaces it with the resource
            // format string filled with that name.
            string storeName = _settings.system[SettingKeys.skSystemStoreName];
            Text = "Charm";

            if (!string.IsNullOrEmpty(storeName))
            {
                Text = string.Format(Properties.Resources.MainForm_MainIceView_Load_Charm____0_, storeName);
            }

            // The only progress report raised here, at 0 percent, before any tab is built.
            onInitializationProgressUpdate(0, "Initializing");

            // Just in case.
            // Clear the tabs
            mainTabControl.TabPages.Clear();

            // Set up the style of the application.
            var skinStyle = _was.settings.system.getSettingAsString("system.styles.stylename", "Blue");

            // The skin is applied both to the global default look and to this form's look-and-feel
            // component, falling back to "Blue" when the setting is absent.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(skinStyle);
            defaultLookAndFeel.LookAndFeel.SkinName = skinStyle;

            // Batches all page additions so the tab control redraws once, at the EndUpdate call
            // below.
            mainTabControl.BeginUpdate();

            // Load the my tab
            AddControlToMainTab<MyTabView>();

            // Load the appropriate tabs
            AddControlToMainTab<CustomerTabView>(SecDefs.JSMS_MAINSCREENTABS_CUSTOMER);

            AddControlToMainTab<ProductTabView>(SecDefs.JSMS_MAINSCREENTABS_INVENTORY);

            // The Orders tab needs both the CustomerOrders licence and the orders security right.
            if (ServiceLocator.License().CustomerOrders)
            {
                AddControlToMainTab<TabControls.OrdersTabView>(SecDefs.JSMS_MAINSCREENTABS_ORDERS);
            }

            AddControlToMainTab<TabControls.SalesTabView>(SecDefs.JSMS_MAINSCREENTABS_SALES);

            // The e-commerce tab appears if either the e-commerce feature setting or the
            // click-and-collect setting is on, and it has no security check.
            if (_was.settings.system.getSettingAsBool("system.feature.ecom", false) ||
                _was.settings.system.getSettingAsBool(SettingKeys.skCharmSysCloudExtSiteApiAcceptClickAndCollect, false))
            {
                AddControlToMainTab<TabControls.EcomTabView>();
            }

            if (ServiceLocator.License().WebSync)
            {
                AddControlToMainTab<WebTabView>(SecDefs.JSMS_MAINSCREENTABS_WEB);
            }

            AddControlToMainTab<ReportsTabView>(SecDefs.JSMS_MAINSCREENTABS_REPORTS);
            AddControlToMainTab<SystemTabView>(SecDefs.JSMS_MAINSCREENTABS_SYSTEM);

            // The management tab reuses the system-tabs security definition, so when its flag is
            // on a user sees either both the System and Management tabs or neither.
            if (_was.settings.system.getSettingAsBool("system.freatureflags.newmanagementtab", false))
            {
                AddControlToMainTab<ManagementTabView>(SecDefs.JSMS_MAINSCREENTABS_SYSTEM);
            }
            
            // Widget to show contact information about the logged in user
            lblLoggedInAs.Caption += " " + _was.user.Name;

            // Index 0 is the My tab: the designer pages were cleared, and that tab is added first
            // with no security check.
            mainTabControl.SelectedTabPage = mainTabControl.TabPages[0];
            mainTabControl.EndUpdate();
        }

        /// <summary>
        ///     Adds the control to main tab without a security check
        /// </summary>
        private TControl AddControlToMainTab<TControl>()
            where TControl : BaseTabControlView 
            => AddControlToMainTab<TControl>(null);

        /// <summary>
        ///     Adds the control to main tab and ensures sec check passes
        /// </summary>
        /// <param name="secCheckPath">
        ///     The security check required to show this tab control
        ///     If null, no security check needed
        /// </param>
        private TControl AddControlToMainTab<TControl>([CanBeNull] SecFunctionDef secCheckPath)
            where TControl : BaseTabControlView
        {
            var timer = Stopwatch.StartNew();

            // A null path short-circuits the check, so secCheck is never called for ungated tabs.
            if (secCheckPath == null || _was.secCheck(secCheckPath))
            {
                var newControl = ServiceLocator.Resolve<TControl>();
                newControl.Dock = DockStyle.Fill;

                // The page caption comes from the view's title. Tag stores the view because
                // mainTabControl_SelectedPageChanging reads it back.
                var xtraPage = mainTabControl.TabPages.Add(newControl.title);
                xtraPage.Padding = new Padding(10);
                xtraPage.Controls.Add(newControl);
                xtraPage.Tag = newControl;
                xtraPage.Image = newControl.tabImage;

                // Only views implementing IRequestsLogoff get wired. Their logoff request closes
                // this form with the Logoff reason.
                if (newControl is IRequestsLogoff logoffControl)
                {
                    logoffControl.OnLogoffRequested += (sender, args) =>
                    {
                        DoLogOff();
                    };
                }

                Trace.WriteLine($"Added {newControl.Name} in {timer.ElapsedMilliseconds}ms");
                return newControl;
            }

            // A denied tab returns null; Load ignores every return value.
            Trace.WriteLine($"Skipped Control in {timer.ElapsedMilliseconds}");
            return null;
        }


        /// <summary>
        /// Places an already constructed view on a new page with the same padding, tag and image as
        /// the generic overload, but with no security check and no logoff wiring.
        /// </summary>
        private void AddControlToMainTab(BaseTabControlView ctl)
        {
            var timer = Stopwatch.StartNew();

            ctl.Dock = DockStyle.Fill;

            var xtraPage = mainTabControl.TabPages.Add(ctl.title);
            xtraPage.Padding = new Padding(10);
            xtraPage.Controls.Add(ctl);
            xtraPage.Tag = ctl;
            xtraPage.Image = ctl.tabImage;

            Trace.WriteLine($"Added {ctl.Name} in {timer.ElapsedMilliseconds}ms");
        }

        /// <summary>Executed when [progress complete].</summary>
        /// <param name="percentComplete">The percent complete.</param>
        /// <param name="statusText">The text.</param>
        private void onInitializationProgressUpdate(int percentComplete, string statusText)
        {
            // With no subscribers the null-conditional call raises nothing.
            initializationProgressUpdate?.Invoke(this, new InitializationProgressEventArgs(percentComplete, statusText));
        }

        /// <summary>
        /// Because this handler is async void, the page switch does not wait for the views. Once
        /// OnTabHiding yields, the change completes, and OnTabShowing runs only after the hiding
        /// task finishes. Pages whose Tag is not a BaseTabControlView, such as designer pages, are
        /// skipped.
        /// </summary>
        private async void mainTabControl_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.PrevPage != null)
            {
                if (e.PrevPage.Tag is BaseTabControlView prevControlView)
                {
                    await prevControlView.OnTabHiding();
                }
            }

            if (e.Page != null)
            {
                if (e.Page.Tag is BaseTabControlView controlView)
                {
                    await controlView.OnTabShowing();
                }
            }
        }

        public void DoLogOff()
        {
            // The reason is set before Close so that code reading AppCloseReason after the form
            // closes sees Logoff.
            AppCloseReason = MainViewCloseReason.Logoff;
            Close();
        }

        private void MainIceView_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void MainIceView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Alt)
            {
                _keys += e.KeyCode.ToString();
                if (_keys.Length > 4)
                {
                    _keys = _keys.Substring(1, 4);
                }
            }

            // This comparison runs on every key release, but only Ctrl+Alt releases change the
            // buffer; the match ignores case.
            if (_keys.ToLower() == "wiki")
            {
                _keys = "";
                // The buffer is cleared first, so reopening needs the whole sequence again. The
                // dialog is modal and disposed once it closes.
                using (var wikiTools = new WikiToolsForm(_was))
                {
                    wikiTools.ShowDialog();
                }
            }
        }

        /// <summary> Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> Required method for designer support. </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.barManager1 = new BarManager(this.components);
            this.barMainMenu = new Bar();
            this.bbiLogOff = new BarButtonItem();
            this.barStatusBar = new Bar();
            this.lbComputerName = new DevExpress.XtraBars.BarStaticItem();
            this.lblLoggedInAs = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.mainTabControl = new XtraTabControl();
            this.xtraTabPage1 = new XtraTabPage();
            this.xtraTabPage2 = new XtraTabPage();
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new Bar[] { this.barMainMenu, this.barStatusBar });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] { this.bbiLogOff, this.lblLoggedInAs, this.lbComputerName });
            this.barManager1.MainMenu = this.barMainMenu;
            this.barManager1.MaxItemId = 3;
            this.barManager1.StatusBar = this.barStatusBar;
            // 
            // barMainMenu
            // 
            resources.ApplyResources(this.barMainMenu, "barMainMenu");
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.bbiLogOff) });
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DisableClose = true;
            this.barMainMenu.OptionsBar.DisableCustomization = true;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Visible = false;
            // 
            // bbiLogOff
            // 
            resources.ApplyResources(this.bbiLogOff, "bbiLogOff");
            this.bbiLogOff.Id = 0;
            this.bbiLogOff.ImageOptions.ImageIndex = ((int)(resources.GetObject("bbiLogOff.ImageOptions.ImageIndex")));
            this.bbiLogOff.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("bbiLogOff.ImageOptions.LargeImageIndex")));
            this.bbiLogOff.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiLogOff.ImageOptions.SvgImage")));
            this.bbiLogOff.Name = "bbiLogOff";
            // 
            // barStatusBar
            // 
            resources.ApplyResources(this.barStatusBar, "barStatusBar");
            this.barStatusBar.BarName = "Status bar";
            this.barStatusBar.CanDockStyle = BarCanDockStyle.Bottom;
            this.barStatusBar.DockCol = 0;
            this.barStatusBar.DockRow = 0;
            this.barStatusBar.DockStyle = BarDockStyle.Bottom;
            this.barStatusBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.lbComputerName), new LinkPersistInfo(this.lblLoggedInAs) });
            this.barStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.barStatusBar.OptionsBar.AllowRename = true;
            this.barStatusBar.OptionsBar.DisableClose = true;
            this.barStatusBar.OptionsBar.DisableCustomization = true;
            this.barStatusBar.OptionsBar.DrawDragBorder = false;
            this.barStatusBar.OptionsBar.UseWholeRow = true;
            // 
            // lbComputerName
            // 
            resources.ApplyResources(this.lbComputerName, "lbComputerName");
            this.lbComputerName.Id = 2;
            this.lbComputerName.ImageOptions.ImageIndex = ((int)(resources.GetObject("lbComputerName.ImageOptions.ImageIndex")));
            this.lbComputerName.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("lbComputerName.ImageOptions.LargeImageIndex")));
            this.lbComputerName.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("lbComputerName.ImageOptions.SvgImage")));
            this.lbComputerName.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("lbComputerName.ItemAppearance.Normal.Font")));
            this.lbComputerName.ItemAppearance.Normal.Options.UseFont = true;
            this.lbComputerName.Name = "lbComputerName";
            // 
            // lblLoggedInAs
            // 
            resources.ApplyResources(this.lblLoggedInAs, "lblLoggedInAs");
            this.lblLoggedInAs.Alignment = BarItemLinkAlignment.Right;
            this.lblLoggedInAs.Id = 1;
            this.lblLoggedInAs.ImageOptions.ImageIndex = ((int)(resources.GetObject("lblLoggedInAs.ImageOptions.ImageIndex")));
            this.lblLoggedInAs.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("lblLoggedInAs.ImageOptions.LargeImageIndex")));
            this.lblLoggedInAs.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("lblLoggedInAs.ImageOptions.SvgImage")));
            this.lblLoggedInAs.ItemAppearance.Normal.Font = ((System.Drawing.Font)(resources.GetObject("lblLoggedInAs.ItemAppearance.Normal.Font")));
            this.lblLoggedInAs.ItemAppearance.Normal.Options.UseFont = true;
            this.lblLoggedInAs.Name = "lblLoggedInAs";
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // mainTabControl
            // 
            resources.ApplyResources(this.mainTabControl, "mainTabControl");
            this.mainTabControl.Appearance.Options.UseTextOptions = true;
            this.mainTabControl.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.mainTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("mainTabControl.AppearancePage.Header.Font")));
            this.mainTabControl.AppearancePage.Header.Options.UseFont = true;
            this.mainTabControl.AppearancePage.Header.Options.UseTextOptions = true;
            this.mainTabControl.AppearancePage.Header.TextOptions.HAlignment = HorzAlignment.Near;
            this.mainTabControl.Cursor = Cursors.Default;
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedTabPage = this.xtraTabPage1;
            this.mainTabControl.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2 });
            this.mainTabControl.SelectedPageChanging += new TabPageChangingEventHandler(this.mainTabControl_SelectedPageChanging);
            // 
            // xtraTabPage1
            // 
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MainIceView.IconOptions.Icon")));
            this.Name = "MainForm";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.MainIceView_Load);
            this.KeyPress += new KeyPressEventHandler(this.MainIceView_KeyPress);
            this.KeyUp += new KeyEventHandler(this.MainIceView_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private XtraTabControl mainTabControl;

        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components;

        private BarManager barManager1;
        private Bar barMainMenu;
        private Bar barStatusBar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Designer placeholder pages, removed by the TabPages.Clear call during Load.
        /// </summary>
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private BarButtonItem bbiLogOff;
        public DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private DevExpress.XtraBars.BarStaticItem lblLoggedInAs;
        private DevExpress.XtraBars.BarStaticItem lbComputerName;

        #endregion
    }

    /// <summary>
    /// Carries a percentage and a status text to subscribers of initializationProgressUpdate; both
    /// properties stay settable after construction.
    /// </summary>
    public class InitializationProgressEventArgs : EventArgs
        {
            public InitializationProgressEventArgs(int percentComplete, string statusText)
            {
                this.percentComplete = percentComplete;
                this.statusText = statusText;
            }

            public int percentComplete { get; set; }

            public string statusText { get; set; }
        }
}
