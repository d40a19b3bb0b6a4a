using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Calranex.UnityConnection.TenantManager.Tests
{
    /// <summary>
    /// Both screens, started as the program starts them, on a server with no tenant. This class's
    /// own fixture reloads the samples that it empties.
    /// </summary>
    public class NoTenantsTests : IClassFixture<ServerFixture>
    {
        public NoTenantsTests(ServerFixture pServer)
        {
        }

        [Fact]
        public void EachScreenSaysThereAreNoTenantsAndCloses()
        {
            int viewExit = -1, deleteExit = -1;
            var view = new UiScript().Answer("OK");
            var delete = new UiScript().Answer("OK");
            ServerFixture.Odbc().ExecuteNonQuery("TRUNCATE tbl_tenant CASCADE");

            // A form that stayed open would stop the script at its time limit and fail the test.
            view.Run(() => viewExit = Program.Main(new[] { "localhost", "tenantadmin", "tenantpass" }));
            delete.Run(() => deleteExit = Program.Main(new[] { "localhost", "tenantadmin", "tenantpass", "delete" }));

            Assert.Equal("There are no tenants to be viewed", view.MessageBoxTexts.Single());
            Assert.Equal("There are no tenants defined in the database", delete.MessageBoxTexts.Single());
            Assert.Equal(0, viewExit);
            Assert.Equal(0, deleteExit);
            Assert.Empty(Application.OpenForms);
        }
    }
}
