/*
 * Declares the read-only display strings the UI needs: button labels, progress messages for
 * backup, restore, download and copy, and error and completion messages. Code reads them through
 * LanguageFactory.TextCore, as SDDriveInfo does for DrivenotFound, so an implementation decides
 * the wording of every text.
 */
namespace VDUpgrade
{
    public interface ITextCore
    {
        /// <summary>
        /// Main Title
        /// </summary>
        string MainWindowTitle { get; }

        /// <summary>
        /// Yes through Exit match members of DialogResult_Enum by name; Close and Complete have no
        /// such member.
        /// </summary>
        string Yes { get; }

        string No { get; }

        string Cancel { get; }

        string Confirm { get; }

        string Continue { get; }

        string Retry { get; }

        string Exit { get; }

        string Close { get; }

        string Complete { get; }

        string ServerConnecting { get; }
        string ServerConnectingFailed { get; }
        string NewVersionUse { get; }
        string NewVersionSearching { get; }
        string NewVersionSearch { get; }
        string SDcardFindFaild { get; }
        string SDcardSpaceShortage { get; }
        string SDcardBackup { get; }
        string SDcardBackupComplete { get; }
        string Backup_ing { get; }
        /// <summary>
        /// Distinct from SdCardBackupErr, which differs only in letter case, so an implementation
        /// must supply both.
        /// </summary>
        string SDcardBackupErr { get; }
        string RestoreReady { get; }
        string Restore_ing { get; }
        string RestoreErr { get; }
        string RestoreComplete { get; }
        string Downloading { get; }
        string DownloadComplete { get; }
        string CopyReady { get; }
        string Coping { get; }
        string CopyErr { get; }
        string CopyComplete { get; }
        /// <summary>
        /// SearchSDDrive shows this in a one-row Confirm box, both when no ready removable drive
        /// exists and when none of them holds the searched file.
        /// </summary>
        string DrivenotFound { get; }

        string SdCardNotReady { get;  }
        string FileCtlNotExistsOrFWNotFound { get; }
        string FileCtlNotExists { get; }
        string FileCtlWrong { get; }
        string ServerFileWrong { get; }
        string UseLastVersion { get; }
        string LoadCheckWrong { get; }
        string UnusableNetwork { get; }
        string UseUpdate { get;}
        string UpgradeWarning { get; }
        string NetworkError { get; }
        string LocalDriveLackFreeSize { get; }
        string SdCardBackupErr { get; }

        string SdcardLackFreeSize { get; }

        string FileCopyErr_SdCardNotFound { get;  }
        string RestoreFileNotExists { get;}
        string RestoreFileErr { get; }
        string RestoreCompleteMsg { get; }
        string CompleteUpdate { get;  }
        string CompleteUpdateNonFlag { get; }
        string CancelUpdate { get;}

        string MsgCaption { get; }
        string CopyCancelWarning { get; }

    }
}
