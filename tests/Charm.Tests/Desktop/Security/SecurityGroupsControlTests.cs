/*
 * Saves two groups, hosts the security groups control on a shown form, and checks that its Delete
 * button is enabled whichever of the first two grid rows has focus.
 */
using System.Linq;
using System.Windows.Forms;
using Charm.Tests.Business;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Framework.AppSecurity;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Xunit;

namespace Charm.Tests.Desktop.Security
{
    /// <summary>
    /// The security groups control as the System tab's Groups window opens it: the groups of the database
    /// in its grid, with Delete for the group row focused.
    /// </summary>
    [Collection("Business")]
    public class SecurityGroupsControlTests
    {
        private readonly BusinessFixture _fixture;

        public SecurityGroupsControlTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        [Fact]
        public void DeleteIsOfferedForEachGroupRowFocused()
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                new Group(uow) { Name = "Cashiers" };
                new Group(uow) { Name = "Managers" };
                uow.CommitChanges();
            }

            // Showing the form creates the control's window handles, so the grid and the button
            // behave as they do on screen rather than as unshown controls.
            using (var form = new Form())
            using (var control = new SecurityGroupsControl { Dock = DockStyle.Fill, session = Session })
            {
                control.initControls(Session);
                form.Controls.Add(control);
                form.Show();
                var view = (GridView)((GridControl)control.Controls.Find("gcSecurityGroups", true).Single()).MainView;
                var delete = control.Controls.Find("sbDelete", true).Single();

                // Moving focus to row 1 and then back to row 0 checks the button after each change
                // of focused row, not only for the row focused when the grid first loaded.
                view.FocusedRowHandle = 1;
                Assert.True(delete.Enabled);
                view.FocusedRowHandle = 0;
                Assert.True(delete.Enabled);
                form.Close();
            }
        }
    }
}
