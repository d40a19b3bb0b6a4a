using System;
using System.Windows.Forms;
using Calranex.UnityConnection.RestFunctions;
using Calranex.Utility;

namespace Calranex.UnityConnection.TenantManager
{
    /// <summary>
    /// The start: logs in with SERVER LOGIN PASSWORD, then shows FormViewTenant, or FormDeleteTenant
    /// when "delete" follows. Each form is shown with ShowDialog, so its Cancel button closes it.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] pArgs)
        {
            if (pArgs.Length < 3)
            {
                Console.Error.WriteLine("usage: TenantManager.exe SERVER LOGIN PASSWORD [delete]");
                return 2;
            }

            try
            {
                GlobalItems.CurrentConnectionServerRest = new ConnectionServerRest(pArgs[0], pArgs[1], pArgs[2]);
            }
            catch (Exception ex)
            {
                Logger.Log("(error) logging in to " + pArgs[0] + ":" + ex.Message, true, true, false, false, true);
                return 1;
            }

            Application.EnableVisualStyles();
            using (Form form = pArgs.Length > 3 && pArgs[3] == "delete" ? (Form)new FormDeleteTenant() : new FormViewTenant())
            {
                form.ShowDialog();
            }

            return 0;
        }
    }
}
