/*
 * Runs a card upgrade as a chain of steps on the UI thread. RunSteps loops on RunStep, and each
 * step method returns the StepEnum to run next, until Exit closes the form. Data passes between
 * steps through the fields: the server's latest version text, the card's upgrade.ctl, the packages
 * that differ, and the file list built at download time, which is then backed up, copied onto the
 * card and recorded back in upgrade.ctl. Later steps rely on _SdDrive, _Packages and _UpgradeFiles
 * set by earlier ones, so the step order matters. A Cancel is checked before each step and after
 * each file in the download, backup and copy loops.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace VDUpgrade
{
    /// <summary>
    /// The main window. Once shown it runs the StepEnum steps in order by itself, and closes at
    /// StepEnum.Exit.
    /// </summary>
    public partial class Manager : Form
    {
        #region - Field Define -

        /// <summary>
        /// Current step: None until RunSteps starts. The Cancel handler reads it to pick its
        /// warning text.
        /// </summary>
        private StepEnum _Step = StepEnum.None;

        //-- Set by a confirmed Cancel; the steps then go to Exit.
        private bool _Canceled = false;

        //-- Set after the manager's own upgrade: Exit then starts the card's new manager with DEL.
        private bool _StartManagerAtExit = false;

        /// <summary>
        /// Server file names and paths are added to this value with no separator in between, so any
        /// separator must be in the setting or in the path.
        /// </summary>
        private string _ServerUrl = ConfigurationManager.AppSettings["ServerUrl"];
        /// <summary>
        /// Root of the drive holding upgrade.ctl, or "" when none is found. CheckUpgradeFile sets
        /// it and SearchSdCard sets it again; card paths are built from the later value.
        /// </summary>
        private string _SdDrive = "";

        //-- latest.txt as read from the server at NetworkConnectionCheck.
        private string _LatestVersions = "";

        //-- upgrade.ctl of the card; written back with the new versions after the copy.
        private Dictionary<string, string> _InstalledVersions = null;

        /// <summary>
        /// One entry per key of the server's latest list, built in CheckUpgradeFile.
        /// </summary>
        private List<UpgradePackages> _Packages = new List<UpgradePackages>();
        /// <summary>
        /// Files of every package that needs an upgrade, built in DownloadFiles. Its count is also
        /// the progress bar maximum.
        /// </summary>
        private List<UpgradeFile> _UpgradeFiles = new List<UpgradeFile>();
        /// <summary>
        /// The files whose card copy existed and was backed up. RestoreFiles copies back only
        /// these.
        /// </summary>
        private List<UpgradeFile> _BackupFiles = new List<UpgradeFile>();
        #endregion - Field Define -

        #region - Constructor -

        public Manager()
        {
            //-- The language is chosen before any text is read.
            LanguageFactory.KindOfLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ko" ? (int)KindOfLanguageEnum.Korea : (int)KindOfLanguageEnum.English;

            // Runs after the language is chosen, so the texts set below come from the chosen
            // language.
            InitializeComponent();

            Text = LanguageFactory.TextCore.MainWindowTitle;
            _CancelButton.Text = LanguageFactory.TextCore.Cancel;
            // Set before any step runs, because every step may show a message.
            MsgBox.ParentForm = this;
        }
        #endregion - Constructor -

        #region - Event Handlers -

        private void Manager_Shown(object sender, EventArgs e)
        {
            // Posts RunSteps so that it runs after Shown returns. It then blocks the UI thread, so
            // Cancel clicks are handled only while messages are pumped, as in ShowProgress's
            // Application.DoEvents.
            BeginInvoke(new MethodInvoker(RunSteps));
        }

        private void _CancelButton_Click(object sender, EventArgs e)
        {
            // During FileBackup, which both backs up and copies onto the card, a different warning
            // is shown.
            string message = _Step == StepEnum.FileBackup ? LanguageFactory.TextCore.CopyCancelWarning : LanguageFactory.TextCore.CancelUpdate;
            // Only Yes sets the flag. The running step sees it at its next ShowProgress, and
            // RunSteps sees it before the next step.
            if (MsgBox.Msg(MsgType_Enum.YesNo, message) == DialogResult_Enum.Yes)
                _Canceled = true;
        }
        #endregion - Event Handlers -

        #region - Steps -

        private void RunSteps()
        {
            _Step = StepEnum.NetworkConnectionCheck;
            while (_Step != StepEnum.Exit)
            {
                // A confirmed Cancel replaces whatever step comes next with Exit, so no further
                // step method runs.
                _Step = _Canceled ? StepEnum.Exit : RunStep(_Step);
            }

            if (_StartManagerAtExit)
            {
                // Set only after a successful copy with HasUpgradeManager true, so some upgrade
                // file has the manager's name.
                UpgradeFile manager = _UpgradeFiles.Find(f => Path.GetFileName(f.CardPath) == Common.ApplicationName);
                UpgradeFile version = _UpgradeFiles.Find(f => Path.GetFileName(f.CardPath) == Common.VDUpgradeVer);
                // The argument is "DEL|" followed by the downloaded path of the version file, or
                // by nothing when there is none, all inside quotes so it stays one argument.
                new TargetDriveParameterOperation(manager.CardPath, "\"DEL|" + (version == null ? "" : version.DownPath) + "\"").Execute();
            }
            Close();
        }

        /// <summary>
        /// Maps each step to its handler. Each handler returns the step that follows, and Retry
        /// works by returning the same step again.
        /// </summary>
        private StepEnum RunStep(StepEnum pStep)
        {
            switch (pStep)
            {
                case StepEnum.NetworkConnectionCheck:
                    return CheckNetworkConnection();
                case StepEnum.PromotionImageLoad:
                    return LoadPromotionImage();
                case StepEnum.UpgradeFileExistcheck:
                    return CheckUpgradeFile();
                case StepEnum.DownLoadFolderCreate:
                    return CreateDownLoadFolders();
                case StepEnum.UseUpgradeYN:
                    return AskUpgrade();
                case StepEnum.SdCardSearch:
                    return SearchSdCard();
                // Shows the warning and always goes on to FileDownload, whatever is pressed.
                case StepEnum.SdCardRemoveAlert:
                    MsgBox.Msg(MsgType_Enum.Confirm, LanguageFactory.TextCore.UpgradeWarning);
                    return StepEnum.FileDownload;
                case StepEnum.FileDownload:
                    return DownloadFiles();
                case StepEnum.FileBackup:
                    return BackupAndCopyFiles();
                case StepEnum.ManagerupgradeCheck:
                    // HasUpgradeManager was set in DownloadFiles when a downloaded file carries
                    // the manager's name.
                    _StartManagerAtExit = Common.HasUpgradeManager;
                    return StepEnum.Complete;
                case StepEnum.Complete:
                    SetStatus(LanguageFactory.TextCore.Complete);
                    MsgBox.Msg(MsgType_Enum.Confirm, Common.HasUpgradeManager ? LanguageFactory.TextCore.CompleteUpdate : LanguageFactory.TextCore.CompleteUpdateNonFlag);
                    return StepEnum.Exit;
                // None, Exit and any other value end the run.
                default:
                    return StepEnum.Exit;
            }
        }

        private StepEnum CheckNetworkConnection()
        {
            SetStatus(LanguageFactory.TextCore.ServerConnecting);
            // With no network available the run ends at once, with no retry offered.
            if (!NetworkInterface.GetIsNetworkAvailable())
                return ShowAndExit(LanguageFactory.TextCore.UnusableNetwork);

            try
            {
                // Only stored here. CheckUpgradeFile parses it later.
                _LatestVersions = DownloadServerText(Common.ServerPakgVer_FileName);
                return StepEnum.PromotionImageLoad;
            }
            catch (Exception)
            {
                SetStatus(LanguageFactory.TextCore.ServerConnectingFailed);
                // Retry returns this same step, so RunSteps calls this method again. Any other
                // answer exits.
                if (MsgBox.Msg(MsgType_Enum.RetryExit, LanguageFactory.TextCore.LoadCheckWrong) == DialogResult_Enum.Retry)
                    return StepEnum.NetworkConnectionCheck;
                return StepEnum.Exit;
            }
        }

        private StepEnum LoadPromotionImage()
        {
            // "" means no drive holds the image, and then no image is shown.
            string drive = SDDriveInfo.Info.SearchSDDriveAndFile(Common.SDDefaultImage);
            if (drive != "")
            {
                try
                {
                    _PictureBox.Image = Image.FromFile(Path.Combine(drive, Common.SDDefaultImage));
                }
                catch (Exception)
                {
                    //-- An image that cannot be read is not shown.
                }
            }
            // A missing or unreadable image never stops the run.
            return StepEnum.UpgradeFileExistcheck;
        }

        private StepEnum CheckUpgradeFile()
        {
            SetStatus(LanguageFactory.TextCore.NewVersionSearching);
            // The card is recognised by holding upgrade.ctl.
            _SdDrive = SDDriveInfo.Info.SearchSDDrive(Common.UpgradeCtl);
            if (_SdDrive == "")
            {
                SetStatus(LanguageFactory.TextCore.SDcardFindFaild);
                return StepEnum.Exit;
            }

            string installed;
            try
            {
                installed = File.ReadAllText(Path.Combine(_SdDrive, Common.UpgradeCtl));
            }
            catch (Exception)
            {
                return ShowAndExit(LanguageFactory.TextCore.FileCtlNotExists);
            }
            // Null means the file has a non-blank line with no '='.
            _InstalledVersions = ReadKeyValues(installed);
            if (_InstalledVersions == null)
                return ShowAndExit(LanguageFactory.TextCore.FileCtlWrong);
            Dictionary<string, string> latest = ReadKeyValues(_LatestVersions);
            if (latest == null)
                return ShowAndExit(LanguageFactory.TextCore.ServerFileWrong);

            _Packages.Clear();
            // Example: installed "A=1.0", latest "A=1.1" and "B=2.0" give A from 1.0 to 1.1 and B
            // from "" to 2.0, both needing an upgrade. Versions are compared as exact strings, so
            // "1.0" and "1.00" count as different. Keys found only on the card make no package.
            foreach (KeyValuePair<string, string> item in latest)
            {
                UpgradePackages package = new UpgradePackages();
                package.PackageType = item.Key;
                package.FileNewVer = item.Value;
                package.FileVer = _InstalledVersions.ContainsKey(item.Key) ? _InstalledVersions[item.Key] : "";
                package.NeedForUpgrade = package.FileNewVer != package.FileVer;
                _Packages.Add(package);
            }
            Common.HasUpgradeFile = _Packages.Exists(p => p.NeedForUpgrade);

            SetStatus(LanguageFactory.TextCore.NewVersionSearch);
            // When every version matches, the run ends with a message.
            if (!Common.HasUpgradeFile)
            {
                SetStatus(LanguageFactory.TextCore.NewVersionUse);
                return ShowAndExit(LanguageFactory.TextCore.UseLastVersion);
            }
            return StepEnum.DownLoadFolderCreate;
        }

        private StepEnum CreateDownLoadFolders()
        {
            // Deletes these folders with their contents so files from an earlier run don't mix in.
            // The root folder is kept.
            foreach (string folder in new string[] { Common.DownLoadFolderPathDown, Common.DownLoadFolderPathBackup, Common.DownLoadFolderPathTemp })
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
            foreach (string folder in new string[] { Common.DownLoadFolderPathRoot, Common.DownLoadFolderPathDown, Common.DownLoadFolderPathBackup, Common.DownLoadFolderPathTemp })
            {
                // Directory.CreateDirectory does nothing for a folder that already exists, so the
                // kept root is fine.
                Directory.CreateDirectory(folder);
            }
            return StepEnum.UseUpgradeYN;
        }

        private StepEnum AskUpgrade()
        {
            StringBuilder list = new StringBuilder();
            // The count starts at 2 and grows by one for each listed package, and MsgBox gets it
            // as the row count. Example: two packages to upgrade give 4.
            int rows = 2;
            foreach (UpgradePackages package in _Packages)
            {
                if (package.NeedForUpgrade)
                {
                    list.Append("\r\n" + package.PackageType + " " + package.FileVer + " -> " + package.FileNewVer);
                    rows++;
                }
            }
            // The list becomes the format argument of the UseUpdate text. Any answer but Yes ends
            // the run.
            if (MsgBox.Msg(MsgType_Enum.YesNo, string.Format(LanguageFactory.TextCore.UseUpdate, list), rows) != DialogResult_Enum.Yes)
                return StepEnum.Exit;
            return StepEnum.SdCardSearch;
        }

        private StepEnum SearchSdCard()
        {
            // Looked up again. The card paths built in DownloadFiles use this result.
            _SdDrive = SDDriveInfo.Info.SearchSDDrive(Common.UpgradeCtl);
            if (_SdDrive == "")
                return StepEnum.Exit;

            // Shows the drive with its free space in MB.
            _SdCardLabel.Text = _SdDrive + " (" + Common.GetChangeBiteForKB_MB_GB(new DriveInfo(_SdDrive).AvailableFreeSpace, DriveSize.MB) + ")";
            return StepEnum.SdCardRemoveAlert;
        }

        private StepEnum DownloadFiles()
        {
            SetStatus(LanguageFactory.TextCore.Downloading);
            Dictionary<string, string> serverFiles;
            try
            {
                // The server list maps each package type to its Files string. Any download error
                // ends the run with a network message.
                serverFiles = ReadKeyValues(DownloadServerText(Common.ServerUpgradeFiles_FileName));
            }
            catch (Exception)
            {
                return ShowAndExit(LanguageFactory.TextCore.NetworkError);
            }

            _UpgradeFiles.Clear();
            // Reset, then OR-ed over every package that needs an upgrade.
            Common.HasUpgradeManager = false;
            foreach (UpgradePackages package in _Packages)
            {
                if (!package.NeedForUpgrade)
                    continue;
                // A package missing from the list, or a list that cannot be parsed, ends the run.
                if (serverFiles == null || !serverFiles.ContainsKey(package.PackageType))
                    return ShowAndExit(LanguageFactory.TextCore.ServerFileWrong);

                package.Files = serverFiles[package.PackageType];
                List<UpgradeFile> files = GetUpgradeFiles(package.Files);
                if (files == null)
                    return ShowAndExit(LanguageFactory.TextCore.ServerFileWrong);
                package.IsUpgradeManager = files.Exists(f => Path.GetFileName(f.CardPath) == Common.ApplicationName);
                Common.HasUpgradeManager |= package.IsUpgradeManager;
                _UpgradeFiles.AddRange(files);
            }

            // Must come after _UpgradeFiles is built, since its count sets the maximum.
            StartProgress();
            try
            {
                using (WebClient client = new WebClient())
                {
                    foreach (UpgradeFile file in _UpgradeFiles)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(file.DownPath));
                        // One WebClient is used for every file. A server path that splits into
                        // folders keeps them under the download folder.
                        client.DownloadFile(_ServerUrl + file.ServerPath, file.DownPath);
                        // A Cancel ends the run with no message. Files downloaded so far stay in
                        // the download folder.
                        if (!ShowProgress())
                            return StepEnum.Exit;
                    }
                }
            }
            catch (Exception)
            {
                return ShowAndExit(LanguageFactory.TextCore.NetworkError);
            }
            SetStatus(LanguageFactory.TextCore.DownloadComplete);
            return StepEnum.FileBackup;
        }

        /// <summary>
        /// Backs up the card files that will be replaced, then copies the downloaded files onto the
        /// card and writes upgrade.ctl with the new versions. A copy error restores the backup.
        /// </summary>
        private StepEnum BackupAndCopyFiles()
        {
            // Example: downloads of 3 MB and 2 MB where only the second has a 1 MB card copy need
            // at least 5 MB free on the card and 1 MB on the local drive. The space freed by
            // replaced files isn't counted.
            long downloadBytes = 0;
            long backupBytes = 0;
            foreach (UpgradeFile file in _UpgradeFiles)
            {
                downloadBytes += new FileInfo(file.DownPath).Length;
                if (File.Exists(file.CardPath))
                    backupBytes += new FileInfo(file.CardPath).Length;
            }
            if (new DriveInfo(_SdDrive).AvailableFreeSpace < downloadBytes)
            {
                SetStatus(LanguageFactory.TextCore.SDcardSpaceShortage);
                return ShowAndExit(LanguageFactory.TextCore.SdcardLackFreeSize);
            }
            // Backups go under the download root, so the free space of that root's drive is
            // checked.
            if (new DriveInfo(Path.GetPathRoot(Common.DownLoadFolderPathRoot)).AvailableFreeSpace < backupBytes)
                return ShowAndExit(LanguageFactory.TextCore.LocalDriveLackFreeSize);

            SetStatus(LanguageFactory.TextCore.SDcardBackup);
            _BackupFiles.Clear();
            StartProgress();
            SetStatus(LanguageFactory.TextCore.Backup_ing);
            try
            {
                foreach (UpgradeFile file in _UpgradeFiles)
                {
                    // Only files already on the card are backed up and recorded for RestoreFiles.
                    if (File.Exists(file.CardPath))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(file.BackupPath));
                        File.Copy(file.CardPath, file.BackupPath, true);
                        _BackupFiles.Add(file);
                    }
                    // A Cancel here ends the run before anything on the card has changed.
                    if (!ShowProgress())
                        return StepEnum.Exit;
                }
            }
            catch (Exception)
            {
                SetStatus(LanguageFactory.TextCore.SDcardBackupErr);
                return ShowAndExit(LanguageFactory.TextCore.SdCardBackupErr);
            }
            SetStatus(LanguageFactory.TextCore.SDcardBackupComplete);

            SetStatus(LanguageFactory.TextCore.CopyReady);
            // Second pass over the same files, so the bar starts again from zero.
            StartProgress();
            SetStatus(LanguageFactory.TextCore.Coping);
            try
            {
                foreach (UpgradeFile file in _UpgradeFiles)
                {
                    string folder = Path.GetDirectoryName(file.CardPath);
                    Directory.CreateDirectory(folder);
                    //-- A running manager cannot be overwritten: it is moved aside, and DEL deletes it later.
                    if (Path.GetFileName(file.CardPath) == Common.ApplicationName && File.Exists(file.CardPath))
                    {
                        // File.Delete raises no error when no old copy exists, while File.Move
                        // fails if its target exists; the delete comes first for that reason.
                        File.Delete(Path.Combine(folder, Common.ApplicationName_Old));
                        File.Move(file.CardPath, Path.Combine(folder, Common.ApplicationName_Old));
                    }
                    File.Copy(file.DownPath, file.CardPath, true);
                    // A Cancel here leaves the files copied so far on the card, with no restore
                    // and upgrade.ctl left as it was.
                    if (!ShowProgress())
                        return StepEnum.Exit;
                }

                foreach (UpgradePackages package in _Packages)
                {
                    // Every package gets its server version, including those already equal. Keys
                    // found only on the card keep their values.
                    _InstalledVersions[package.PackageType] = package.FileNewVer;
                }
                List<string> lines = new List<string>();
                foreach (KeyValuePair<string, string> item in _InstalledVersions)
                {
                    lines.Add(item.Key + "=" + item.Value);
                }
                // Written as key=value lines, the form ReadKeyValues reads.
                File.WriteAllLines(Path.Combine(_SdDrive, Common.UpgradeCtl), lines.ToArray());
            }
            catch (Exception)
            {
                SetStatus(LanguageFactory.TextCore.CopyErr);
                MsgBox.Msg(MsgType_Enum.Confirm, LanguageFactory.TextCore.FileCopyErr_SdCardNotFound);
                // Any failure while copying or writing upgrade.ctl puts the backed-up files back.
                RestoreFiles();
                return StepEnum.Exit;
            }
            SetStatus(LanguageFactory.TextCore.CopyComplete);
            return StepEnum.ManagerupgradeCheck;
        }

        /// <summary>
        /// Copies every backed-up file back to its place on the card.
        /// </summary>
        private void RestoreFiles()
        {
            SetStatus(LanguageFactory.TextCore.RestoreReady);
            // With nothing backed up there is nothing to copy back, and only a message is shown.
            if (_BackupFiles.Count == 0)
            {
                MsgBox.Msg(MsgType_Enum.Confirm, LanguageFactory.TextCore.RestoreFileNotExists);
                return;
            }

            SetStatus(LanguageFactory.TextCore.Restore_ing);
            try
            {
                // Stops at the first failing copy. Files after it are not restored.
                foreach (UpgradeFile file in _BackupFiles)
                {
                    File.Copy(file.BackupPath, file.CardPath, true);
                }
            }
            catch (Exception)
            {
                SetStatus(LanguageFactory.TextCore.RestoreErr);
                MsgBox.Msg(MsgType_Enum.Confirm, LanguageFactory.TextCore.RestoreFileErr);
                return;
            }
            SetStatus(LanguageFactory.TextCore.RestoreComplete);
            MsgBox.Msg(MsgType_Enum.Confirm, LanguageFactory.TextCore.RestoreCompleteMsg);
        }
        #endregion - Steps -

        #region - Private Methods -

        private StepEnum ShowAndExit(string pMessage)
        {
            MsgBox.Msg(MsgType_Enum.Confirm, pMessage);
            return StepEnum.Exit;
        }

        private void SetStatus(string pStatus)
        {
            _StatusLabel.Text = pStatus;
            // Repaints at once, because the step loop keeps the UI thread busy and would otherwise
            // delay the paint.
            _StatusLabel.Refresh();
        }

        private void StartProgress()
        {
            _ProgressBar.Value = 0;
            _ProgressBar.Maximum = _UpgradeFiles.Count;
        }

        /// <summary>
        /// Moves the progress bar one file on and lets the window answer. False after a Cancel.
        /// </summary>
        private bool ShowProgress()
        {
            // Called once for each file in each pass after StartProgress, so it reaches Maximum
            // and never passes it.
            _ProgressBar.Value++;
            // Lets a waiting Cancel click run and set _Canceled before it is checked.
            Application.DoEvents();
            return !_Canceled;
        }

        private string DownloadServerText(string pFileName)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                // Errors are not caught here. The callers catch them and show their own messages.
                return client.DownloadString(_ServerUrl + pFileName);
            }
        }

        /// <summary>
        /// Reads lines of key=value. Blank lines are skipped; null when a line has no '='.
        /// </summary>
        private static Dictionary<string, string> ReadKeyValues(string pText)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            // A trailing '\r' is removed by Trim. Example: "A = 1.0\r\n" gives key "A" with value
            // "1.0". Empty text gives an empty dictionary, not null.
            foreach (string line in pText.Split('\n'))
            {
                if (line.Trim() == "")
                    continue;
                int index = line.IndexOf('=');
                if (index < 0)
                    return null;
                // Splits at the first '=', so a value may contain '='. With duplicate keys the
                // last one wins.
                values[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
            }
            return values;
        }

        /// <summary>
        /// Splits UpgradePackages.Files into its entries, "folder\file,path=target/" joined by '|'.
        /// Null when an entry has no path.
        /// </summary>
        private List<UpgradeFile> GetUpgradeFiles(string pFiles)
        {
            List<UpgradeFile> files = new List<UpgradeFile>();
            // Example: "pkg\bin\a.exe,path=/app/" gives ServerPath "pkg/bin/a.exe", DownPath down
            // folder\pkg\bin\a.exe, BackupPath backup folder\app\a.exe and CardPath
            // card\app\a.exe. A path of "/" puts the file at the card root.
            foreach (string entry in pFiles.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int index = entry.IndexOf(",path=");
                if (index < 0)
                    return null;
                string[] source = entry.Substring(0, index).Trim().Split('\\', '/');
                // 6 is the length of ",path=". Only the file name of the source is kept on the
                // card.
                string target = Path.Combine(entry.Substring(index + 6).Trim().Trim('/').Split('/'));
                string fileName = source[source.Length - 1];

                UpgradeFile file = new UpgradeFile();
                file.ServerPath = string.Join("/", source);
                file.DownPath = Path.Combine(Common.DownLoadFolderPathDown, Path.Combine(source));
                file.BackupPath = Path.Combine(Common.DownLoadFolderPathBackup, target, fileName);
                file.CardPath = Path.Combine(_SdDrive, target, fileName);
                files.Add(file);
            }
            return files;
        }
        #endregion - Private Methods -

        /// <summary>
        /// One entry of UpgradePackages.Files, with the places it goes to.
        /// </summary>
        private class UpgradeFile
        {
            /// <summary>
            /// Relative to _ServerUrl, joined with '/'.
            /// </summary>
            public string ServerPath { get; set; }

            /// <summary>
            /// Under the download folder, keeping the source's folders.
            /// </summary>
            public string DownPath { get; set; }

            /// <summary>
            /// Under the backup folder, in the same target folders as on the card.
            /// </summary>
            public string BackupPath { get; set; }

            /// <summary>
            /// Built from _SdDrive as it stood when DownloadFiles ran.
            /// </summary>
            public string CardPath { get; set; }
        }
    }
}
