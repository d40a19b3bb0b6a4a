using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Calranex.UnityConnection.OdbcSdk;
using Calranex.UnityConnection.RestFunctions;
using Xunit;

namespace Calranex.UnityConnection.TenantManager.Tests
{
    /// <summary>
    /// The Delete Tenant dialog: BOLT's call handler is the target of the system Opening Greeting,
    /// so the server refuses to delete BOLT until the ODBC steps hand that reference on.
    /// </summary>
    public class DeleteTenantTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh form and a script
        /// with no steps.
        /// </summary>
        private readonly FormDeleteTenant _form = new FormDeleteTenant();
        private readonly UiScript _script = new UiScript();

        /// <summary>
        /// Takes the fixture only so that xUnit loads the samples and logs in before the first test
        /// runs; the body has nothing to do.
        /// </summary>
        public DeleteTenantTests(ServerFixture pServer)
        {
        }

        internal static List<string> TenantAliases()
        {
            List<Tenant> tenants;
            Tenant.GetTenants(GlobalItems.CurrentConnectionServerRest, out tenants);
            return tenants.Select(t => t.Alias).ToList();
        }

        /// <summary>How many objects of each kind are left in the tenant's partition.</summary>
        internal static string CountInPartition(string pPartitionObjectId)
        {
            UnityConnectionServerOdbcSdk odbc = ServerFixture.Odbc();
            // The counts come back in the order the views are listed, joined by commas. So
            // "0,0,0,0,0,0,0" means nothing is left in any view, and "2,0,0,0,0,0,0" means two
            // subscribers remain.
            return string.Join(",", new[] { "vw_subscriber", "vw_callhandlernonprimary", "vw_interviewhandler", "vw_directoryhandler", "vw_usertemplate", "vw_callhandlertemplate", "vw_distributionlist" }
                .Select(v => odbc.GetSingleValueFromQuery("SELECT count(*) FROM " + v + " WHERE partitionobjectid=?", false, "", pPartitionObjectId)));
        }

        [Fact]
        public void DeletesACleanTenantThroughTheServerOnceItIsBack()
        {
            _script.Then(() => UiScript.SelectTenant(_form, "CEDAR"))
                .Then(() =>
                {
                    // With the server gone each try fails at once; a second try fails before its
                    // splash screen is shown.
                    ServerFixture.Cluster("stop");
                    _form.buttonDelete.PerformClick();
                })
                .Answer("Yes")
                .Answer("OK")
                .Then(() => _form.buttonDelete.PerformClick())
                .Answer("Yes")
                .Answer("OK")
                .Then(() =>
                {
                    // No OK follows this try: with the server back, the delete succeeds and closes
                    // the dialog with OK, and that ends Run.
                    ServerFixture.Cluster("start");
                    _form.buttonDelete.PerformClick();
                })
                .Answer("Yes")
                .Run(_form);

            // Index 3 is the result box of the second try. Boxes 0 and 2 are the Yes
            // confirmations, box 1 is the first failure's result, and box 4 is the last
            // confirmation.
            Assert.StartsWith("(error) failed deleting tenant:", _script.MessageBoxTexts[3]);
            Assert.Equal(DialogResult.OK, _form.DialogResult);
            Assert.DoesNotContain("CEDAR", TenantAliases());
            Assert.Contains("ACME", TenantAliases());
            Assert.Equal("0,0,0,0,0,0,0", CountInPartition("20000000-0000-0000-0003-000000000001"));
        }

        [Fact]
        public void FallsBackToOdbcStepsWhenTheServerRefuses()
        {
            bool boxShown = false;

            _script.Then(() => UiScript.SelectTenant(_form, "BOLT"))
                .Then(() => _form.buttonDelete.PerformClick())
                .Answer("Yes")
                .Answer("OK")
                .Then(() =>
                {
                    CheckBox odbc = UiScript.Field<CheckBox>(_form, "checkManualRemoveViaOdbc");
                    // Read before ticking, to show that after the server's refusal the ODBC
                    // fallback is offered and Delete stays usable.
                    boxShown = odbc.Visible && _form.buttonDelete.Enabled;
                    odbc.Checked = true;
                    _form.buttonDelete.PerformClick();
                })
                .Answer("Yes")
                .Run(_form);

            Assert.StartsWith("(error) failed deleting tenant:", _script.MessageBoxTexts[1]);
            Assert.True(boxShown);
            Assert.Equal(DialogResult.OK, _form.DialogResult);
            Assert.DoesNotContain("BOLT", TenantAliases());
            Assert.Contains("ACME", TenantAliases());
            Assert.Equal("0,0,0,0,0,0,0", CountInPartition("20000000-0000-0000-0002-000000000001"));
            // The fixture deleted the log before this class ran, so these lines come from this
            // class's deletes.
            string log = File.ReadAllText(ServerFixture.LogFile);
            Assert.Contains("Removing 2 user instances", log);
            Assert.Contains("Tenant attributes removed", log);
        }

        [Fact]
        public void RefusesToDeleteWithoutASelectedTenant()
        {
            int tenants = TenantAliases().Count;
            // With no tenant selected, the confirmation is still asked (box 0) before the lookup
            // fails with box 1. Cancel then ends the dialog.
            _script.Then(() => _form.buttonDelete.PerformClick())
                .Answer("Yes")
                .Answer("OK")
                .Then(() => _form.buttonCancel.PerformClick())
                .Run(_form);

            Assert.Equal("Could not fetch tenant from combobox", _script.MessageBoxTexts[1]);
            Assert.Equal(DialogResult.Cancel, _form.DialogResult);
            Assert.Equal(tenants, TenantAliases().Count);
        }
    }
}
