using System.Diagnostics;
using System.IO;
using Xunit;

namespace VDUpgrade.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Puts Bak.ex_ on the card stand-in, with or without its upgrade.ctl, runs the DEL command
        /// as a user runs it, checks that the version file is gone and tells whether Bak.ex_ is left.
        /// </summary>
        private static bool DelLeavesTheOldManager(bool pCardHoldsCtl)
        {
            TestHelpers.ResetCard("06_VDUpgrade=1.0.1");
            if (!pCardHoldsCtl) File.Delete(Path.Combine(TestHelpers.Card, Common.UpgradeCtl));
            string old = Path.Combine(TestHelpers.Card, Common.ApplicationName_Old);
            File.WriteAllText(old, "old manager");
            string version = Path.GetTempFileName();

            using (Process process = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Manager).Assembly.Location + "\" \"DEL|" + version + "\"") { UseShellExecute = false }))
            {
                Assert.True(process.WaitForExit(60000));
            }

            Assert.False(File.Exists(version));
            return File.Exists(old);
        }

        [Fact]
        public void DelRemovesTheOldManagerFromTheCardAndTheVersionFile()
        {
            Assert.False(DelLeavesTheOldManager(true));
        }

        [Fact]
        public void DelWithoutACardDeletesOnlyTheVersionFile()
        {
            Assert.True(DelLeavesTheOldManager(false));
        }
    }
}
