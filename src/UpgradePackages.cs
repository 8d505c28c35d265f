/*
 * Data holder for one upgrade package: its type, file name, current and new version strings,
 * whether it needs an upgrade, and a Files string. Per the Files example, entries are separated by
 * '|' and each is a source path followed by ',path=' and a destination. The version strings are
 * kept as text, so any comparison is left to callers.
 */
using System.ComponentModel;

namespace VDUpgrade
{
    public class UpgradePackages
    {
        #region - Public Properties -
        public string PackageType { get; set; }

        public string FileName { get; set; }

        public string FileVer { get; set; }

        public string FileNewVer { get; set; }

        public bool NeedForUpgrade { get; set; }
        /// <summary>
        /// 06_VDUpgrade\0.0.0.2.pkg,path=data/|06_VDUpgrade\unpack.sh,path=/data/|06_VDUpgrade\VDUpgrade.exe,path=data/|06_VDUpgrade\VDUpgrade.ver,path=data/
        /// </summary>
        public string Files { get; set; }

        /// <summary>
        /// Indicates whether the package is the Upgrade Manager package.
        /// </summary>
        [DefaultValue(false)]
        public bool IsUpgradeManager { get; set; }
        #endregion - Public Properties -

        #region - Public Methods -
        #endregion - Public Methods -

        #region - Private Methods -
        #endregion - Private Methods -

    }
}
