using System;
using System.Diagnostics;
using System.IO;
using Calranex.UnityConnection.OdbcSdk;
using Calranex.UnityConnection.RestFunctions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calranex.UnityConnection.TenantManager.Tests
{
    /// <summary>
    /// Loads the stand-in server's samples afresh for each test class and logs in as the start
    /// does. A stand-in xdg-open on PATH records the URLs that the program opens.
    /// </summary>
    public class ServerFixture
    {
        /// <summary>The program's log, beside it.</summary>
        public static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TenantManager.log");

        public readonly string OpenedUrlsFile = Path.Combine(Path.GetTempPath(), "tenantmanager-opened-urls.txt");

        public ServerFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs/server/start.sh")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));

            using (Process start = Process.Start(new ProcessStartInfo("bash", "stubs/server/start.sh") { WorkingDirectory = root, UseShellExecute = false }))
            {
                start.WaitForExit();
                Assert.Equal(0, start.ExitCode);
            }

            string bin = Path.Combine(Path.GetTempPath(), "tenantmanager-bin");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + OpenedUrlsFile + "\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            File.Delete(OpenedUrlsFile);
            File.Delete(LogFile);

            GlobalItems.CurrentConnectionServerRest = new ConnectionServerRest("localhost", "tenantadmin", "tenantpass");
        }

        /// <summary>Stops or starts the stand-in server's PostgreSQL, so that its calls fail at once.</summary>
        public static void Cluster(string pAction)
        {
            Process.Start("pg_ctlcluster", "15 main " + pAction).WaitForExit();
        }

        /// <summary>A direct line to the stand-in server, for a test's own data and checks.</summary>
        public static UnityConnectionServerOdbcSdk Odbc()
        {
            var odbc = new UnityConnectionServerOdbcSdk("Tests", null);
            odbc.LoginDatabaseBlocking("localhost", "tenantadmin", "tenantpass");
            return odbc;
        }
    }
}
