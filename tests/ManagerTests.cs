/*
 * Drives the Manager window end to end against a card directory and a download server whose base
 * URL is the ServerUrl app setting. Each test writes upgrade.ctl through TestHelpers.ResetCard and
 * runs the window through TestHelpers.RunManager, which answers each dialog and returns the
 * messages in the order shown. It then checks those messages and the files left in the card,
 * backup and download folders. Expected file contents come straight from the server, so card files
 * are compared byte for byte.
 */
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using Xunit;

namespace VDUpgrade.Tests
{
    public class ManagerTests
    {
        /// <summary>
        /// Resolves a path under the card root, which TestHelpers reads from the SDCARD environment
        /// variable.
        /// </summary>
        private static string Card(string pPath)
        {
            return Path.Combine(TestHelpers.Card, pPath);
        }

        /// <summary>
        /// Joins ServerUrl and the relative path by plain concatenation, so pPath must not start
        /// with a slash if ServerUrl ends with one.
        /// </summary>
        private static byte[] Server(string pPath)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadData(ConfigurationManager.AppSettings["ServerUrl"] + pPath);
            }
        }

        [Fact]
        public void TitleFollowsTheUiLanguage()
        {
            // Saved so the finally block restores the thread's UI culture; tests share this thread
            // state because they run one at a time.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko-KR");
                using (Manager manager = new Manager()) Assert.Equal("스마트 업그레이드", manager.Text);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                // de-DE is expected to produce the English title.
                using (Manager manager = new Manager()) Assert.Equal("Smart Upgrade", manager.Text);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void LatestVersionsOnTheCardEndAtUseLastVersionWithoutDownloading()
        {
            // Uses CRLF endings and a blank line between entries, and the run must still end at
            // UseLastVersion without any download.
            TestHelpers.ResetCard("01_Firmware=1.0.2\r\n\r\n06_VDUpgrade=1.0.1\r\n");
            // Removing the download root first means the later check proves this run created no
            // download folder.
            if (Directory.Exists(Common.DownLoadFolderPathRoot)) Directory.Delete(Common.DownLoadFolderPathRoot, true);

            Assert.Equal(new[] { LanguageFactory.TextCore.UseLastVersion }, TestHelpers.RunManager());
            Assert.False(Directory.Exists(Common.DownLoadFolderPathDown));
        }

        [Fact]
        public void OlderVersionsAreListedInTheUpgradeQuestion()
        {
            // Entries are listed in reverse order with LF endings; only the firmware entry is
            // outdated.
            TestHelpers.ResetCard("06_VDUpgrade=1.0.1\n01_Firmware=1.0.1\n");

            // Passing true presses No at the upgrade question, so it is the only message.
            string[] messages = TestHelpers.RunManager(true).ToArray();

            // Each outdated entry becomes a CRLF followed by name, old version, arrow and new
            // version, inserted into UseUpdate.
            Assert.Equal(new[] { string.Format(LanguageFactory.TextCore.UseUpdate, "\r\n01_Firmware 1.0.1 -> 1.0.2") }, messages);
        }

        [Fact]
        public void ALineWithoutEqualsEndsAtFileCtlWrong()
        {
            // The second entry separates name and version with a space instead of '='.
            TestHelpers.ResetCard("01_Firmware=1.0.1\n06_VDUpgrade 1.0.1\n");

            Assert.Equal(new[] { LanguageFactory.TextCore.FileCtlWrong }, TestHelpers.RunManager());
        }

        [Fact]
        public void UpgradeCopiesTheNewFilesAndBacksUpTheReplacedOnes()
        {
            TestHelpers.ResetCard("01_Firmware=1.0.1\n06_VDUpgrade=1.0.1\n");
            Directory.CreateDirectory(Card("data"));
            // An existing unpack.sh must be copied into the backup folder before the server's
            // version overwrites it.
            File.WriteAllText(Card("data/unpack.sh"), "old");

            string[] messages = TestHelpers.RunManager().ToArray();

            Assert.Equal(LanguageFactory.TextCore.CompleteUpdateNonFlag, messages[messages.Length - 1]);
            Assert.Equal(Server("01_Firmware/1.0.2.pkg"), File.ReadAllBytes(Card("data/1.0.2.pkg")));
            Assert.Equal(Server("01_Firmware/unpack.sh"), File.ReadAllBytes(Card("data/unpack.sh")));
            // The backup folder keeps the card's relative layout, so the replaced file sits under
            // data there.
            Assert.Equal("old", File.ReadAllText(Path.Combine(Common.DownLoadFolderPathBackup, "data", "unpack.sh")));
            // upgrade.ctl is rewritten with the firmware entry raised to 1.0.2 and the manager
            // entry kept.
            Assert.Equal(new[] { "01_Firmware=1.0.2", "06_VDUpgrade=1.0.1" }, File.ReadAllLines(Card("upgrade.ctl")));
        }

        [Fact]
        public void ACopyErrorRestoresTheBackedUpFiles()
        {
            TestHelpers.ResetCard("01_Firmware=1.0.1\n06_VDUpgrade=1.0.0\n");
            Directory.CreateDirectory(Card("data"));
            File.WriteAllText(Card("data/unpack.sh"), "old");
            //-- Mono's File.Copy copies into a folder that stands at the target, so this one holds a folder of the same name.
            Directory.CreateDirectory(Card(Common.VDUpgradeVer + "/" + Common.VDUpgradeVer));

            string[] messages = TestHelpers.RunManager().ToArray();

            // The third and fourth messages must be the copy error and the restore notice, and no
            // message may follow them.
            Assert.Equal(new[] { LanguageFactory.TextCore.FileCopyErr_SdCardNotFound, LanguageFactory.TextCore.RestoreCompleteMsg }, new[] { messages[2], messages[3] });
            Assert.Equal(4, messages.Length);
            Assert.Equal("old", File.ReadAllText(Card("data/unpack.sh")));
            // The restore brings back the original upgrade.ctl text exactly, LF endings included.
            Assert.Equal("01_Firmware=1.0.1\n06_VDUpgrade=1.0.0\n", File.ReadAllText(Card("upgrade.ctl")));
        }

        [Fact]
        public void TheManagersOwnUpgradeReplacesItAndStartsTheNewOneWithDel()
        {
            TestHelpers.ResetCard("01_Firmware=1.0.2\n06_VDUpgrade=1.0.0\n");
            // A placeholder file in place of the manager, which the upgrade must replace with the
            // server's executable.
            File.WriteAllText(Card(Common.ApplicationName), "old manager");

            string[] messages = TestHelpers.RunManager().ToArray();

            Assert.Equal(LanguageFactory.TextCore.CompleteUpdate, messages[messages.Length - 1]);
            Assert.Equal(Server("06_VDUpgrade/VDUpgrade.exe"), File.ReadAllBytes(Card(Common.ApplicationName)));
            string version = Path.Combine(Common.DownLoadFolderPathDown, "06_VDUpgrade", Common.VDUpgradeVer);
            // The old executable and the version file are removed by a separately started process,
            // so this polls up to 600 times at 100 ms, about a minute, before asserting.
            for (int i = 0; i < 600 && (File.Exists(Card(Common.ApplicationName_Old)) || File.Exists(version)); i++) Thread.Sleep(100);
            Assert.False(File.Exists(Card(Common.ApplicationName_Old)));
            Assert.False(File.Exists(version));
        }
    }
}
