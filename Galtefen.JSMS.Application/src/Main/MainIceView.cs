/*
 * Hosts the application's main window. When a session is assigned, it clears the tab control and
 * builds one tab for each view that the user's rights, the license flags and the system settings
 * allow, raising a progress event with a percent and a caption before most tabs are added. Each
 * added view is kept in its page's Tag, and the page-changing handler uses it to tell the leaving
 * view it is hidden and the entering view it is shown. An idle monitor, when enabled in the
 * constructor, ends the session through doLogOff, which records the close reason before closing.
 * Holding Ctrl and Alt while typing a short key sequence opens a modal tools dialog for the
 * current session.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Galtefen.JSMS.Application.Tab;
using Galtefen.JSMS.Application.TabControls;
using Galtefen.Framework.Business;
using Galtefen.JSMS.Business;
using DevExpress.Utils;
using Galtefen.Framework.Application;
using DevExpress.XtraGrid;
using Galtefen.Framework.ActivityMonitor;
using Galtefen.JSMS.Application.Admin.Tools;

namespace Galtefen.JSMS.Application.Main
    {
    public class MainIceView : DevExpress.XtraEditors.XtraForm
        {
        /// <summary>
        /// Backing field for the was property. Its setter assigns it and then rebuilds the tabs,
        /// and every tab view is constructed with this same session.
        /// </summary>
        AppSession _was;
        /// <summary>
        /// Only doLogOff sets this in the code here, to Logoff just before closing. If the form
        /// closes any other way, the property keeps whatever value it already had.
        /// </summary>
        public MainViewCloseReason appCloseReason { get; set; }
        /// <summary>
        /// Concatenated names of keys released while Ctrl and Alt were held. KeyUp trims it and
        /// compares it to the tool-dialog sequence.
        /// </summary>
        private string _keys = "";

        /// <summary>
        /// Subscribers receive the form as sender. The percents arrive in the order 0, 45, 5, 15,
        /// 20, 25, 35, 55, 65, so they do not rise steadily, and some are skipped when their tab is
        /// not allowed.
        /// </summary>
        public event EventHandler<InitializationProgressEventArgs> initializationProgressUpdate;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Created with every form but only wired to am_Idle when auto logout is on. Either am_Idle
        /// or Dispose disposes it and sets it to null.
        /// </summary>
        ActivityMonitor _am = new ActivityMonitor();

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTab.XtraTabControl mainTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraBars.Bar barStatusBar;
        private DevExpress.XtraBars.BarButtonItem bbiLogOff;
        public DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private DevExpress.XtraBars.BarStaticItem lblLoggedInAs;
        private DevExpress.XtraBars.BarStaticItem lbComputerName;

        /// <summary>
        /// An empty or null name gives the default window title. Idle logoff needs useAutoLogout
        /// true and disableLogout false. For example, true and true leaves the monitor without an
        /// Idle handler, so the form never logs off on its own.
        /// </summary>
        public MainIceView(double warningMin, double maxIdleMin, bool useAutoLogout, bool disableLogout, string name = null)
            {
            InitializeComponent();
            // Without KeyPreview, the form's KeyUp would not fire while a child control inside a
            // tab has focus, so the key sequence could not be typed.
            this.KeyPreview = true;
            if (string.IsNullOrEmpty(name))
                {
                this.Text = "Charm - Synevo.com";
                }
            else
                {
                this.Text = "Charm - " + name;
                }

            // Shows the local machine name in the status bar so the terminal can be identified.
            lbComputerName.Caption = "Terminal Id: " + Environment.MachineName.ToString();

            //Configure idle monitoring
            if (useAutoLogout && !disableLogout)
                {
                _am.WarningMinutes = warningMin;
                _am.MaxMinutesIdle = maxIdleMin;
                _am.Idle += new EventHandler(am_Idle);
                }
            }



        #region Properties

        public AppSession was
            {
            get { return _was; }
            set
                {
                // The tabs are rebuilt only when a different session reference is assigned.
                // Assigning the same session again does nothing.
                if (_was != value)
                    {
                    _was = value;
                    onAppSessionSet();
                    }
                }
            }

        /// <summary>
        /// Public, so it can rebuild the tabs without a new session being assigned. It reads
        /// settings and the user from _was, so a session must already be set when it runs.
        /// </summary>
        public void onAppSessionSet()
            {
            string tempLanguage = "en";
            // An empty or missing language setting falls back to "en". Any value starting with
            // "es", such as "es-MX", is treated as Spanish. All other values get the English
            // captions.
            if (!string.IsNullOrEmpty(_was.settings.system["system.language"]))
                {
                tempLanguage = Convert.ToString(_was.settings.system["system.language"]);
                }     

            if (tempLanguage.StartsWith("es"))
                { tempLanguage = "es"; }


            // The initial status is always English and is reported before any language choice
            // takes effect.
            onInitializationProgressUpdate(0, "Initializing");
            // Clear the pages first, including the two designer placeholder pages, so that only
            // the views added below remain.
            mainTabControl.TabPages.Clear();

            // Falls back to the "Blue" skin when the skin setting is absent.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(was.settings.system.getSettingAsString("system.skin.name", "Blue"));

            if (tempLanguage == "es")
                { onInitializationProgressUpdate(45, "Mi lista"); }
            else
                { onInitializationProgressUpdate(45, "My Store View"); }
            
            // The store view is always added first and is not gated by any security right.
            MyTabView an = new MyTabView(_was, this);
            addControlToMainTab(an);
            //load the tabs

            if (was.secCheck(SecDefs.JSMS_MAINSCREENTABS_CUSTOMER))
                {
                if (tempLanguage == "es")
                    { onInitializationProgressUpdate(5, "Listado de Clientes"); }
                else
                    { onInitializationProgressUpdate(5, "Customer View"); }
                // Tabs appear on screen in the order of these calls, because each page is appended
                // at the end.
                addControlToMainTab(new CustomerTabView(_was));
                }

            if (was.secCheck(SecDefs.JSMS_MAINSCREENTABS_INVENTORY))
                {
                if (tempLanguage == "es")
                    { onInitializationProgressUpdate(15, "Lista de Productos"); }
                else
                    { onInitializationProgressUpdate(15, "Products View"); }
                addControlToMainTab(new ProductTabView(_was, this));
                }

            // This tab needs both the CustomerOrders license flag and the user's right.
            if (Galtefen.JSMS.Business.ServiceLocator.License().CustomerOrders && was.secCheck(SecDefs.JSMS_MAINSCREENTABS_ORDERS))
                {
                if (tempLanguage == "es")
                    { onInitializationProgressUpdate(20, "Lista de Órdenes"); }
                else
                    { onInitializationProgressUpdate(20, "Orders view"); }
                addControlToMainTab(new OrdersTabView(_was, this));
                }

            if (was.secCheck(SecDefs.JSMS_MAINSCREENTABS_SALES))
                {
                if (tempLanguage == "es")
                    { onInitializationProgressUpdate(25, "Lista de Ventas"); }
                else
                    { onInitializationProgressUpdate(25, "Sales View"); }
                addControlToMainTab(new SalesTabView(_was));
                }

            // Either setting alone shows this tab. No right is checked and no progress is reported
            // for it.
            if (was.settings.system.getSettingAsBool("system.feature.ecom", false) || was.settings.system.getSettingAsBool(Constants.SettingKeys.skCharmSysCloudExtSiteApiAcceptClickAndCollect, false))
                {
                addControlToMainTab(new EcomTabView(_was));
                }

            // This tab needs both the WebSync license flag and the user's right.
            if (Galtefen.JSMS.Business.ServiceLocator.License().WebSync && was.secCheck(SecDefs.JSMS_MAINSCREENTABS_WEB))
                {
                if (tempLanguage == "es")
                    { onInitializationProgressUpdate(35, "Lista de Ventas Web"); }
                else
                    { onInitializationProgressUpdate(35, "Web View"); }
                addControlToMainTab(new WebTabView(_was));
                }

            if (was.secCheck(SecDefs.JSMS_MAINSCREENTABS_REPORTS))
                {
                if (tempLanguage == "es")
                    { onInitializationProgressUpdate(55, "Lista de Informes"); }
                else
                    { onInitializationProgressUpdate(55, "Reports View"); }
                addControlToMainTab(new ReportsTabView(_was));
                }

            if (was.secCheck(SecDefs.JSMS_MAINSCREENTABS_SYSTEM))
                {
                if (tempLanguage == "es")
                    { onInitializationProgressUpdate(65, "Lista de ajustes del sistema"); }
                else
                    { onInitializationProgressUpdate(65, "System View"); }
                addControlToMainTab(new SystemTabView(_was));
                }

            // This runs after the skin set above, so this style name is the one left in effect.
            defaultLookAndFeel.LookAndFeel.SkinName = was.settings.system["system.styles.stylename"];
            // The user name is appended to the current caption, so each new session adds to
            // whatever text is already there.
            lblLoggedInAs.Caption = lblLoggedInAs.Caption + " " + was.user.name;
            }

        /// <summary>
        /// Wraps a view in a new tab page. The view fills the page inside a 10-pixel padding, and
        /// the page takes its caption from the view's title and its icon from the view's tabImage.
        /// </summary>
        private void addControlToMainTab(BaseTabControlView ctl)
            {
            ctl.Dock = DockStyle.Fill;
            XtraTabPage p = mainTabControl.TabPages.Add(ctl.title);
            p.Padding = new System.Windows.Forms.Padding(10);
            p.Controls.Add(ctl);
            // The view is stored in Tag so that page-change handling can find it and call its hide
            // and show hooks.
            p.Tag = ctl;
            p.Image = ctl.tabImage;
            }

        //support method
        private void onInitializationProgressUpdate(int percentComplete, string statusText)
            {
            // With no subscribers, progress updates are silently dropped.
            if (initializationProgressUpdate != null)
                {
                // Raised synchronously, so the handlers run before tab building continues.
                initializationProgressUpdate(this, new InitializationProgressEventArgs(percentComplete, statusText));
                }
            }

        //event handler
        private void mainTabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
            {
            // The page being left is notified before the page being entered. Either page may be
            // null, and pages without a view in Tag are skipped.
            if (e.PrevPage != null)
                {
                BaseTabControlView ctl = e.PrevPage.Tag as BaseTabControlView;
                if (ctl != null)
                    {
                    ctl.onTabHiding();
                    }
                }
            if (e.Page != null)
                {
                BaseTabControlView ctl = e.Page.Tag as BaseTabControlView;
                if (ctl != null)
                    {
                    ctl.onTabShowing();
                    }
                }
            }

        #endregion



        #region Methods

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
            {
            }

        /// <summary>
        /// Used both by idle logoff and by callers outside the form. The caller decides what to do
        /// next by reading appCloseReason after the form closes.
        /// </summary>
        public void doLogOff()
            {
            // Set the reason before Close so that code reading appCloseReason after the form
            // closes sees Logoff.
            this.appCloseReason = MainViewCloseReason.Logoff;
            this.Close();
            }


        /// <summary>
        /// Raised by the monitor only when it was wired in the constructor, so this never runs
        /// while auto logout is off.
        /// </summary>
        private void am_Idle(object sender, EventArgs e)
            {
            // Dispose the monitor before logging off so it cannot raise Idle again. Setting it to
            // null keeps Dispose from disposing it a second time.
            _am.Dispose();
            _am = null;
            doLogOff();
            }

        #endregion

        #region EventHandlers
        private void MainIceView_KeyPress(object sender, KeyPressEventArgs e)
            {
            }

        private void MainIceView_KeyUp(object sender, KeyEventArgs e)
            {
            // The modifier flags are read at the moment of release, so the key must come up while
            // both Ctrl and Alt are still down to be recorded.
            if (e.Control && e.Alt)
                {
                // KeyCode names are single letters only for letter keys. Other keys add longer
                // names such as "D1" or "ControlKey", which fill the buffer faster.
                _keys += e.KeyCode.ToString();
                // The trim keeps the four characters starting at index 1. For example, "WIK" plus
                // "D1" gives "WIKD1", which becomes "IKD1". And "WI" plus "ControlKey" gives
                // "WIControlKey", which becomes "ICon".
                if (_keys.Length > 4)
                    {
                    // Keep only the last four key names so the buffer works as a rolling window.
                    // For example, "WIKIX" becomes "IKIX".
                    _keys = _keys.Substring(1, 4);
                    }
                }
            // This check runs on every key release, including ones without Ctrl+Alt. The match
            // ignores case, and the buffer is cleared before the dialog opens so the sequence must
            // be typed again.
            if (_keys.ToLower() == "wiki")
                {
                _keys = "";
                // The dialog gets the current session. The using block disposes it once the modal
                // call returns.
                using (WikiToolsForm frm = new WikiToolsForm(_was))
                    {
                    // Modal, so the main window takes no input until the dialog is closed.
                    frm.ShowDialog();
                    }
                }
            }

        #endregion



        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            // The container owns the bar manager and the look-and-feel component, so disposing it
            // releases both.
            if (disposing && components != null)
                {
                components.Dispose();   
                }
            // The monitor is disposed whatever the value of disposing, unless idle logoff has
            // already disposed it and set it to null.
            if (_am != null)
                {
                _am.Dispose();
                _am = null;
                }
            
            // Called last, after the form's own components and monitor have been released.
            base.Dispose(disposing);
            }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainIceView));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.bbiLogOff = new DevExpress.XtraBars.BarButtonItem();
            this.barStatusBar = new DevExpress.XtraBars.Bar();
            this.lbComputerName = new DevExpress.XtraBars.BarStaticItem();
            this.lblLoggedInAs = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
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
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu,
            this.barStatusBar});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiLogOff,
            this.lblLoggedInAs,
            this.lbComputerName});
            this.barManager1.MainMenu = this.barMainMenu;
            this.barManager1.MaxItemId = 3;
            this.barManager1.StatusBar = this.barStatusBar;
            //
            // barMainMenu
            //
            this.barMainMenu.BarName = "Main menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiLogOff)});
            this.barMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMainMenu.OptionsBar.DisableClose = true;
            this.barMainMenu.OptionsBar.DisableCustomization = true;
            this.barMainMenu.OptionsBar.DrawDragBorder = false;
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barMainMenu, "barMainMenu");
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
            this.bbiLogOff.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            //
            // barStatusBar
            //
            this.barStatusBar.BarName = "Status bar";
            this.barStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatusBar.DockCol = 0;
            this.barStatusBar.DockRow = 0;
            this.barStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.lbComputerName),
            new DevExpress.XtraBars.LinkPersistInfo(this.lblLoggedInAs)});
            this.barStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.barStatusBar.OptionsBar.AllowRename = true;
            this.barStatusBar.OptionsBar.DisableClose = true;
            this.barStatusBar.OptionsBar.DisableCustomization = true;
            this.barStatusBar.OptionsBar.DrawDragBorder = false;
            this.barStatusBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barStatusBar, "barStatusBar");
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
            this.lblLoggedInAs.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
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
            this.mainTabControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mainTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("mainTabControl.AppearancePage.Header.Font")));
            this.mainTabControl.AppearancePage.Header.Options.UseFont = true;
            this.mainTabControl.AppearancePage.Header.Options.UseTextOptions = true;
            this.mainTabControl.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mainTabControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedTabPage = this.xtraTabPage1;
            this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.mainTabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.mainTabControl_SelectedPageChanging);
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
            // MainIceView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MainIceView";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainIceView_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainIceView_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            }
        #endregion
        }
    }
