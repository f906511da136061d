/*
 * Checks how UtilityFunction finds and edits the MySQL server settings. The constructor builds a
 * private base folder holding MySQL\MySQL Server 5.6. It writes the my.ini beside the program to
 * point there, and removes any MySQLPath.xml marker. Dispose removes all three. The tests cover
 * finding the server folder, inserting the marker line with a backup, and CheckandRunMysql's
 * result when the service lookup fails.
 */
using System.IO;
using System.Windows.Forms;
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    // MySQLPath reads my.ini beside the program: the runner runs from the test output folder.
    public class MySqlTests : System.IDisposable
    {
        private readonly string SettingsFile = Path.Combine(Application.StartupPath, "my.ini");
        private readonly string MarkerFile = Path.Combine(Application.StartupPath, "MySQLPath.xml");
        /// <summary>
        /// A random folder name keeps runs from seeing each other's files.
        /// </summary>
        private readonly string BaseDir = Path.Combine(Path.GetTempPath(), "wgst-mysql-" + Path.GetRandomFileName());
        private readonly string ServerDir;

        public MySqlTests()
        {
            ServerDir = Path.Combine(BaseDir, "MySQL", "MySQL Server 5.6");
            Directory.CreateDirectory(ServerDir);
            // The settings are written as XML with a basedir element, the form MySQLPath is
            // expected to read.
            File.WriteAllText(SettingsFile, "<mysqld><basedir>" + BaseDir + "</basedir></mysqld>");
            File.Delete(MarkerFile);
        }

        public void Dispose()
        {
            File.Delete(SettingsFile);
            File.Delete(MarkerFile);
            Directory.Delete(BaseDir, true);
        }

        [Fact]
        public void MySQLPathFindsTheServerUnderTheBaseDirectory()
        {
            // Before the server folder holds its own my.ini, no path is reported.
            Assert.Equal("", UtilityFunction.MySQLPath());

            File.WriteAllText(Path.Combine(ServerDir, "my.ini"), "[mysqld]\n");

            // The expected path is joined with backslashes, whatever the platform's separator.
            Assert.Equal(BaseDir + "\\MySQL\\MySQL Server 5.6", UtilityFunction.MySQLPath());
        }

        [Fact]
        public void UpdateMysqlDriveAddsTheMarkerAfterMoreTools()
        {
            string vmIni = Path.Combine(ServerDir, "my.ini");
            const string vmOriginal = "# MySQL settings\n# More tools\n[mysqld]\nport=3306\n";
            File.WriteAllText(vmIni, vmOriginal);

            UtilityFunction.UpdateMysqlDrive();

            string vmNl = System.Environment.NewLine;
            // The marker line goes right after the "# More tools" line, wrapped in
            // Environment.NewLine, while the original lines keep their \n endings.
            Assert.Equal("# MySQL settings\n# More tools\n" + vmNl + "LANROREX_UTILITY_SETTING_MARKER_LINE" + vmNl + "[mysqld]\nport=3306\n", File.ReadAllText(vmIni));
            Assert.Equal(vmOriginal, File.ReadAllText(Path.Combine(ServerDir, "my_backup.ini")));
            Assert.True(File.Exists(MarkerFile));
        }

        [Fact]
        public void CheckandRunMysqlLeavesTheServiceAloneWhenTheLookUpFails()
        {
            // This first confirms that the lookup fails here, so the second assertion covers that
            // case.
            Assert.Equal(ServiceStatus.Exception, new WinServiceHelper("Lanrorex_Utility", ".").GetServiceStatus());
            Assert.True(UtilityFunction.CheckandRunMysql());
        }
    }
}
