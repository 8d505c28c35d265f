/*
 * Holds the program's shared static state and fixed names, plus a byte-size formatter. Mutable
 * flags such as MouseDownUp are written from other classes, and MsgBox clears it before every
 * dialog it shows. The folder paths are built once from the current user's application data folder
 * when the class is first used. GetChangeBiteForKB_MB_GB divides by 1024 through
 * GetValueInNextUnit and counts the steps to pick a unit name from _SizeInfo.
 */
using System;
using System.Windows.Forms;

namespace VDUpgrade
{
    public static class Common
    {

        #region - Field Define -

        //-- Mouse click down up init
        public static Boolean MouseDownUp = false;

        //-- Sd Card find app exe error continue
        public static string SdCardFolderName = "";

        public static bool HasUpgradeFile = false;

        public static bool HasUpgradeManager = false;
        #endregion - Field Define -

        #region - File Name Define -

        //-- Main
        public static string MainTitle = "VDUpgrade";
        public static string ApplicationName = "VDUpgrade.exe";
        /// <summary>
        /// Program deletes a file of this name from the card on a DEL command, at the drive, then
        /// SdCardFolderName, then this name.
        /// </summary>
        public static string ApplicationName_Old = "Bak.ex_";
        public static string VDUpgradeVer = "VDUpgrade.ver";
        #region - Folder -

        /// <summary>
        /// Down, Backup and temp are subfolders of this root, and all four are joined with
        /// backslashes.
        /// </summary>
        public static string DownLoadFolderPathRoot = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\VisionDrive Upgrade Manager";
        public static string DownLoadFolderPathDown = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\VisionDrive Upgrade Manager\Down";
        public static string DownLoadFolderPathBackup = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\VisionDrive Upgrade Manager\Backup";
        public static string DownLoadFolderPathTemp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\VisionDrive Upgrade Manager\temp";
        #endregion - Folder -

        //-- Common
        public static string UpgradeCtl = "upgrade.ctl";
        public static string ServerUpgradeFiles_FileName = "upgrade_files.txt";
        public static string ServerPakgVer_FileName = "latest.txt";

        //-- Default
        public static string SDDefaultImage = "VDUpgrade.gif";
        #endregion - File Name Define -

        #region - Common String Method -

        /// <summary>
        /// Divides until the requested unit is reached or the value drops below 1024, whichever
        /// comes first. For example, 5,242,880 with MB gives 5120 at index 1, then 5 at index 2,
        /// and returns "5MB" with no space; 2000 with MB falls below 1024 first and ends as
        /// "1.953KB".
        /// </summary>
        public static string GetChangeBiteForKB_MB_GB(decimal value, DriveSize pSize)
        {
            int index = 0;
            while (value >= 1024)
            {
                value = GetValueInNextUnit(value);
                index++;

                switch (pSize)
                {
                    case DriveSize.KB:
                        if (index == 1)
                            return value.ToString("###,##0.###") + _SizeInfo[index];
                        break;

                    case DriveSize.MB:
                        if (index == 2)
                            return value.ToString("###,##0.###") + _SizeInfo[index];
                        break;

                    case DriveSize.GB:
                        if (index == 3)
                            return value.ToString("###,##0.###") + _SizeInfo[index];
                        break;

                    case DriveSize.TB:
                        if (index == 4)
                            return value.ToString("###,##0.###") + _SizeInfo[index];
                        break;

                }
            }
            // Reached when the value falls below 1024 before the requested unit, or at once for
            // inputs under 1024, which end in "Byte". DriveSize.Byte has no case in the switch, so
            // it always ends here.
            return value.ToString("###,##0.###") + _SizeInfo[index];
        }

        public static decimal GetValueInNextUnit(decimal value)
        {
            if (value != 0)
                return value / 1024;
            else
                return 0;
        }

        static String[] _SizeInfo = new String[] { "Byte", "KB", "MB", "GB", "TB" };
        #endregion - Common String Method -
    }
}
