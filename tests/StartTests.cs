/*
 * Starts the program through Program.Main with command-line arguments, each call inside a UiScript
 * run that waits for and handles the windows it opens. Each test then checks the exit code that
 * Main returns. The tests run one at a time, because the assembly turns off parallel test runs.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Calranex.UnityConnection.TenantManager.Tests
{
    /// <summary>
    /// The start as the README gives it: SERVER LOGIN PASSWORD [delete].
    /// </summary>
    public class StartTests : IClassFixture<ServerFixture>
    {
        public StartTests(ServerFixture pServer)
        {
        }

        [Fact]
        public void StartOpensEachScreenAndItsCancelButtonEndsIt()
        {
            int viewExit = -1, deleteExit = -1;

            // The condition holds off until the view form is on screen, since Main shows it only
            // after logging in; Exit then ends Main with 0.
            new UiScript()
                .Then(() => Application.OpenForms.OfType<FormViewTenant>().Any(f => f.Visible), () => Application.OpenForms.OfType<FormViewTenant>().First().buttonExit.PerformClick())
                .Run(() => viewExit = Program.Main(new[] { "localhost", "tenantadmin", "tenantpass" }));
            new UiScript()
                .Then(() => Application.OpenForms.OfType<FormDeleteTenant>().Any(f => f.Visible), () => Application.OpenForms.OfType<FormDeleteTenant>().First().buttonCancel.PerformClick())
                .Run(() => deleteExit = Program.Main(new[] { "localhost", "tenantadmin", "tenantpass", "delete" }));

            Assert.Equal(0, viewExit);
            Assert.Equal(0, deleteExit);
        }

        [Fact]
        public void StartRefusesAWrongPassword()
        {
            int exit = -1;
            var script = new UiScript().Answer("OK");
            // The failed login shows one box, which is answered OK, and Main returns 1 without
            // opening the view form.
            script.Run(() => exit = Program.Main(new[] { "localhost", "tenantadmin", "wrong" }));

            Assert.Equal(1, exit);
            Assert.Contains("password authentication failed", script.MessageBoxTexts.Single());
            Assert.False(Application.OpenForms.OfType<FormViewTenant>().Any());
        }
    }
}
