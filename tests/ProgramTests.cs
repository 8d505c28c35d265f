using System.Diagnostics;
using System.IO;
using Xunit;

namespace VDUpgrade.Tests
{
    public class ProgramTests
    {
        private static void RunDel(string pVersionFile)
        {
            using (Process process = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(Manager).Assembly.Location + "\" \"DEL|" + pVersionFile + "\"") { UseShellExecute = false }))
            {
                Assert.True(process.WaitForExit(60000));
            }
        }

        [Fact]
        public void DelRemovesTheOldManagerFromTheCardAndTheVersionFile()
        {
            TestHelpers.ResetCard("06_VDUpgrade=1.0.1");
            string old = Path.Combine(TestHelpers.Card, Common.ApplicationName_Old);
            File.WriteAllText(old, "old manager");
            string version = Path.GetTempFileName();

            RunDel(version);

            Assert.False(File.Exists(old));
            Assert.False(File.Exists(version));
        }

        [Fact]
        public void DelWithoutACardDeletesOnlyTheVersionFile()
        {
            TestHelpers.ResetCard("");
            File.Delete(Path.Combine(TestHelpers.Card, Common.UpgradeCtl));
            string old = Path.Combine(TestHelpers.Card, Common.ApplicationName_Old);
            File.WriteAllText(old, "old manager");
            string version = Path.GetTempFileName();

            RunDel(version);

            Assert.True(File.Exists(old));
            Assert.False(File.Exists(version));
        }
    }
}
