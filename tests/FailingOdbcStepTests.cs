using System.IO;
using Xunit;

namespace Calranex.UnityConnection.TenantManager.Tests
{
    /// <summary>
    /// An ODBC step that cannot run (no 'operator' to hand the users' references on to) is logged,
    /// the later steps still run, and the dialog reports that errors were logged.
    /// </summary>
    public class FailingOdbcStepTests : IClassFixture<ServerFixture>
    {
        public FailingOdbcStepTests(ServerFixture pServer)
        {
        }

        [Fact]
        public void OdbcStepsGoOnPastAFailedStepAndReportIt()
        {
            Assert.Equal(1, ServerFixture.Odbc().ExecuteNonQuery("UPDATE tbl_subscriber SET alias=? WHERE alias=?", "operator.gone", "operator"));
            var form = new FormDeleteTenant();

            var script = new UiScript()
                .Then(() => UiScript.SelectTenant(form, "BOLT"))
                .Then(() => form.buttonDelete.PerformClick())
                .Answer("Yes")
                .Answer("OK")
                .Then(() =>
                {
                    UiScript.Field<System.Windows.Forms.CheckBox>(form, "checkManualRemoveViaOdbc").Checked = true;
                    form.buttonDelete.PerformClick();
                })
                .Answer("Yes")
                .Answer("OK");
            script.Run(form);

            Assert.StartsWith("(error) One or more errors or warnings were logged", script.MessageBoxTexts[3]);
            Assert.Equal("2,0,0,0,0,0,0", DeleteTenantTests.CountInPartition("20000000-0000-0000-0002-000000000001"));
            Assert.Contains("(error) could not find 'operator' as a replacement user", File.ReadAllText(ServerFixture.LogFile));
        }
    }
}
