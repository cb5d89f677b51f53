/*
 * Management tab with four buttons in a flow panel, each opening a modal window that is disposed
 * when it closes. The session constructor enables Users and Groups only when the session is an
 * AppSession and passes the matching security check. The Settings and New Promotion buttons are
 * never disabled by this code. The users and groups windows get the session, but the settings and
 * promotion forms are built without it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Admin.SystemSettings;
using Galtefen.JSMS.Application.Framework.AppSecurity;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.TabControls;
using Galtefen.JSMS.Application.TabControls.SystemTab.Promotions;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Tab
{
    /// <summary>
    /// The system tab of the main window: it opens the settings tree, the users and the groups (with the session's user
    /// rights) and a new promotion.
    /// </summary>
    public class SystemTabView : BaseTabControlView
    {
        private readonly AppSession was;
        private FlowLayoutPanel buttons;
        private SimpleButton sbSettings;
        private SimpleButton sbUsers;
        private SimpleButton sbGroups;
        private SimpleButton sbNewPromotion;

        public SystemTabView()
        {
            title = Resources.SystemTabView_SystemTabView__Management;
            tabImage = Resources.SystemSettings_32;
            InitializeComponent();
        }

        /// <summary>
        /// A session that is not an AppSession becomes null here, which leaves Users and Groups
        /// disabled.
        /// </summary>
        public SystemTabView(IAppSession was) : this()
        {
            this.was = was as AppSession;
            sbUsers.Enabled = this.was != null && this.was.secCheck(SecDefs.SYSTEM_USERS);
            sbGroups.Enabled = this.was != null && this.was.secCheck(SecDefs.SYSTEM_GROUPS);
        }

        private void sbSettings_Click(object sender, EventArgs e)
        {
            // The settings form takes no session.
            using (var form = new SystemSettingsForm())
            {
                form.ShowDialog(this);
            }
        }

        private void sbUsers_Click(object sender, EventArgs e)
        {
            using (var form = new frmUsers(was))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>The security groups (SecurityGroupsControl) in a window of their own.</summary>
        private void sbGroups_Click(object sender, EventArgs e)
        {
            // The groups window is built here rather than in a designer form. Disposing it also
            // disposes the groups control added to it.
            using (var form = new XtraForm { Text = "Groups", ClientSize = new System.Drawing.Size(500, 400), StartPosition = FormStartPosition.CenterParent })
            {
                // The session is both assigned and passed to initControls before the control is
                // shown.
                var groups = new SecurityGroupsControl { Dock = DockStyle.Fill, session = was };
                groups.initControls(was);
                form.Controls.Add(groups);
                form.ShowDialog(this);
            }
        }

        private void sbNewPromotion_Click(object sender, EventArgs e)
        {
            using (var form = new PromotionsPanelDetailForm())
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// The buttons flow in the order they are added, because the flow panel fills the whole
        /// tab.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttons = new FlowLayoutPanel();
            this.sbSettings = new SimpleButton();
            this.sbUsers = new SimpleButton();
            this.sbGroups = new SimpleButton();
            this.sbNewPromotion = new SimpleButton();
            this.SuspendLayout();
            this.buttons.Dock = DockStyle.Fill;
            this.buttons.Controls.AddRange(new Control[] { this.sbSettings, this.sbUsers, this.sbGroups, this.sbNewPromotion });
            this.sbSettings.Name = "sbSettings";
            this.sbSettings.Text = "System Settings";
            this.sbSettings.Size = new System.Drawing.Size(160, 40);
            this.sbSettings.Click += new EventHandler(this.sbSettings_Click);
            this.sbUsers.Name = "sbUsers";
            this.sbUsers.Text = "Users";
            this.sbUsers.Size = new System.Drawing.Size(160, 40);
            this.sbUsers.Click += new EventHandler(this.sbUsers_Click);
            this.sbGroups.Name = "sbGroups";
            this.sbGroups.Text = "Groups";
            this.sbGroups.Size = new System.Drawing.Size(160, 40);
            this.sbGroups.Click += new EventHandler(this.sbGroups_Click);
            this.sbNewPromotion.Name = "sbNewPromotion";
            this.sbNewPromotion.Text = "New Promotion";
            this.sbNewPromotion.Size = new System.Drawing.Size(160, 40);
            this.sbNewPromotion.Click += new EventHandler(this.sbNewPromotion_Click);
            this.Controls.Add(this.buttons);
            this.Name = "SystemTabView";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
