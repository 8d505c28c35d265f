/*
 * Checks byte-count formatting: 5242880 asked in MB gives 5MB, while 2048 asked in GB comes back
 * as 2KB.
 */
using Xunit;

namespace VDUpgrade.Tests
{
    public class CommonTests
    {
        [Fact]
        public void SizeIsShownInTheUnitAskedForOrInTheDivisionsMade()
        {
            Assert.Equal("5MB", Common.GetChangeBiteForKB_MB_GB(5242880, DriveSize.MB));
            Assert.Equal("2KB", Common.GetChangeBiteForKB_MB_GB(2048, DriveSize.GB));
        }
    }
}
