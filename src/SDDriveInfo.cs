/*
 * Finds the first ready removable drive whose root holds a given file, through one shared
 * instance. Both searches list drives with GetDrives, ask GetTargetDrive about each in order and
 * stop at the first match. GetTargetDrive reads the root listing from GetFileList. SearchSDDrive
 * shows the DrivenotFound message when it fails, while SearchSDDriveAndFile returns the empty
 * string without a message.
 */
using System.Collections;
using System.IO;

namespace VDUpgrade
{
    public class SDDriveInfo
    {
        /// <summary>
        /// Created on the first read of Info and reused after that; the constructor is private, so
        /// Info is the only way to get an instance.
        /// </summary>
        private static SDDriveInfo _DInfo = null;

        private SDDriveInfo()
        {
        }

        public static SDDriveInfo Info
        {
            get
            {
                if (_DInfo == null)
                {
                    _DInfo = new SDDriveInfo();
                }
                return _DInfo;
            }
        }

        /// <summary>
        /// If drive found then return drive path, otherwise return empty string
        /// </summary>
        /// <param name="pFileName"></param>
        /// <returns></returns>
        public string SearchSDDrive(string pFileName)
        {
            ArrayList drivesList = GetDrives();
            if (drivesList.Count == 0)
            {
                // The same message and empty result come here and after a failed search, so
                // callers cannot tell a missing drive from a missing file.
                MsgBox.Msg(MsgType_Enum.Confirm, LanguageFactory.TextCore.DrivenotFound, 1);
                return "";
            }

            string confirmFile = "";
            for (int i = 0; i < drivesList.Count; i++)
            {
                // Drives are tried in the order DriveInfo.GetDrives lists them. With D:\ lacking
                // the file and E:\ holding UPGRADE.CTL, a search for upgrade.ctl returns "E:\".
                confirmFile = GetTargetDrive(drivesList[i].ToString(), pFileName);
                if (!confirmFile.Equals(""))
                {
                    break;
                }
            }
            if (confirmFile.Equals(""))
            {
                MsgBox.Msg(MsgType_Enum.Confirm, LanguageFactory.TextCore.DrivenotFound, 1);
                return "";
            }

            // The result is the drive's root name as DriveInfo reports it, ending in a backslash,
            // and not the path of the file.
            return confirmFile;
        }

        /// <summary>
        /// If drive and file found then return drive path, otherwise return empty string
        /// </summary>
        /// <param name="pFileName"></param>
        /// <returns></returns>
        public string SearchSDDriveAndFile(string pFileName)
        {
            ArrayList drivesList = GetDrives();
            if (drivesList.Count == 0)
                return "";

            string confirmFile = "";
            for (int i = 0; i < drivesList.Count; i++)
            {
                confirmFile = GetTargetDrive(drivesList[i].ToString(), pFileName);
                if (!confirmFile.Equals(""))
                {
                    break;
                }
            }
            if (confirmFile.Equals(""))
                return "";

            return confirmFile;
        }

        /// <summary>
        /// 전체 제거 가능한 드라이브의 리스트를 가져온다..
        /// </summary>
        /// <returns></returns>
        private ArrayList GetDrives()
        {
            ArrayList removableDrives = new ArrayList();
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            for (int i = 0; i < allDrives.Length; i++)
            {
                // Drives that are not ready, such as an empty card reader, are skipped before
                // their type is read.
                if (allDrives[i].IsReady)
                {
                    // Unknown drives count as removable too; fixed, network, optical and RAM
                    // drives are left out.
                    if (allDrives[i].DriveType == DriveType.Removable || allDrives[i].DriveType == DriveType.Unknown)
                    {
                        removableDrives.Add(allDrives[i].Name);
                    }
                }
            }
            return removableDrives;
        }

        /// <summary>
        /// 현재 해당 드라이브의 디렉토리 하나 하나 탐색 하여 파일이 존재하는지 확인 한다..
        /// </summary>
        /// <param name="pDrivePath"></param>
        /// <param name="pFindFileName"></param>
        /// <returns></returns>
        private string GetTargetDrive(string pDrivePath, string pFindFileName)
        {
            // Only the root listing is checked, and subfolders are not searched.
            FileSystemInfo[] fileList = GetFileList(pDrivePath);
            // A missing or unreadable drive is treated the same as one without the file.
            if (fileList == null)
            {
                return "";
            }

            for (int i = 0; i < fileList.Length; i++)
            {
                // Skips directories, whatever other attributes they have. The name comparison
                // ignores case.
                if (((fileList[i].Attributes & FileAttributes.Directory) != FileAttributes.Directory) && (string.Compare(fileList[i].Name, pFindFileName, true) == 0))
                {
                    return pDrivePath;
                }
            }

            return "";
        }

        private string[] GetPathInDirectories(string pPath)
        {
            try
            {
                return Directory.GetDirectories(pPath);
            }
            catch
            {
                // Any failure while listing subfolders yields null instead of an exception.
                return null;
            }
        }

        /// <summary>
        /// 해당 디렉토릴 내 파일 을 리턴 한다..
        /// </summary>
        /// <param name="pDirectoryPath"></param>
        /// <returns></returns>
        public FileSystemInfo[] GetFileList(string pDirectoryPath)
        {
            DirectoryInfo dInfo = new DirectoryInfo(pDirectoryPath);
            if (!dInfo.Exists)
            {
                return null;
            }

            try
            {
                // Returns files and folders together, and the caller filters out the folders.
                return dInfo.GetFileSystemInfos();
            }
            catch
            {
                return null;
            }
        }
    }
}
