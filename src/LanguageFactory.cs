/*
 * Supplies the upgrade tool's user-visible strings in Korean or English through the ITextCore
 * interface, picking the set from a static language number. Callers set
 * LanguageFactory.KindOfLanguage and then read LanguageFactory.TextCore. TextCore picks Text_Korea
 * or Text_English on its first read and caches that object until the language number is set again.
 * Each text class holds one lazily created instance behind a private constructor, so the factory
 * and any direct callers of GetText share the same object. Messages built from Common.UpgradeCtl
 * are concatenated on every read, so they use that member's value at the moment they are read.
 */
using System;

namespace VDUpgrade
{
    /// <summary>
    /// Korean text set. Most properties return a constant literal; a few prepend Common.UpgradeCtl
    /// or carry a format placeholder.
    /// </summary>
    class Text_Korea : ITextCore
    {

        /// <summary>
        /// Holds the single Korean instance. It stays null until GetText is first read and then
        /// lives for the rest of the process.
        /// </summary>
        private static Text_Korea _Text = null;

        /// <summary>
        /// A private constructor means GetText is the only way to obtain an instance, so no second
        /// copy can be built outside this class.
        /// </summary>
        private Text_Korea()
        {

        }

        /// <summary>
        /// Builds the instance on the first read and returns the same object on every later read.
        /// The factory stores that object in its own cache.
        /// </summary>
        public static Text_Korea GetText
        {
            get
            {
                // The null check is all that separates the first read from later ones. No lock is
                // taken around it.
                if (_Text == null)
                {
                    _Text = new Text_Korea();
                }
                return _Text;
            }
        }

        #region ITextCore 멤버

        public string MainWindowTitle
        {
            get { return "스마트 업그레이드"; }
        }

        public string Yes
        {
            get { return "예"; }
        }

        public string No
        {
            get { return "아니오"; }
        }

        public string Cancel
        {
            get { return "취소"; }
        }

        public string Confirm
        {
            get { return "확인"; }
        }

        public string Continue
        {
            get { return "계속"; }
        }

        public string Retry
        {
            get { return "재시도"; }
        }

        public string Exit
        {
            get { return "종료"; }
        }

        public string Close
        {
            get { return "닫기"; }
        }

        public string Complete
        {
            get { return "완료"; }
        }

        public string ServerConnecting
        {
            get { return "서버 접속중.."; }
        }

        public string ServerConnectingFailed
        {
            get { return "서버 접속 실패.."; }
        }

        public string NewVersionUse
        {
            get { return "최신버전 사용중"; }
        }

        public string NewVersionSearching
        {
            get { return "최신버전 검색중.."; }
        }

        public string NewVersionSearch
        {
            get { return "최신버전 검색"; }
        }

        public string SDcardFindFaild
        {
            get { return "SD카드 탐색 실패"; }
        }

        public string SDcardSpaceShortage
        {
            get { return "SD카드 용량부족"; }
        }

        public string SDcardBackup
        {
            get { return "SD카드 백업중.."; }
        }

        public string SDcardBackupComplete
        {
            get { return "백업 완료"; }
        }

        public string Backup_ing
        {
            get { return "백업 중.."; }
        }

        public string SDcardBackupErr
        {
            get { return "백업 진행 오류"; }
        }

        public string RestoreReady
        {
            get { return "복원 준비"; }
        }

        public string Restore_ing
        {
            get { return "복원 중.."; }
        }

        public string RestoreErr
        {
            get { return "복원 오류"; }
        }

        public string RestoreComplete
        {
            get { return "복원 완료"; }
        }

        public string Downloading
        {
            get { return "다운로드 중.."; }
        }

        public string DownloadComplete
        {
            get { return "다운로드 완료"; }
        }

        public string CopyReady
        {
            get { return "복사 준비"; }
        }

        public string Coping
        {
            get { return "복사 중.."; }
        }

        public string CopyErr
        {
            get { return "복사 오류"; }
        }

        public string CopyComplete
        {
            get { return "복사 완료"; }
        }

        public string DrivenotFound
        {
            // Returns a two-language message, Korean then English, split by CRLF.
            // Text_English.DrivenotFound returns the identical string, so this message looks the
            // same whichever language is selected.
            get { return "JalraVia SD 카드를 찾을 수 없거나 손상되어 버전 정보를 읽을 수 없습니다.\r\nThe JalraVia SD card is not ready or broken. Please check and try again."; }
        }

        public string SdCardNotReady
        {
            get { return "SD카드가 준비되지 않았습니다."; }
        }

        public string FileCtlNotExistsOrFWNotFound
        {
            // Common.UpgradeCtl is read on every call and placed directly before the Korean text
            // with no separator added here. The same prefixing is used by FileCtlNotExists and
            // FileCtlWrong.
            get { return Common.UpgradeCtl + "파일이 없거나 F/W가 설치된 SD카드를 찾을수 없습니다."; }
        }

        public string FileCtlNotExists
        {
            get { return Common.UpgradeCtl + "파일이 존재하지 않습니다."; }
        }

        public string FileCtlWrong
        {
            get { return Common.UpgradeCtl + "파일이 잘못되었습니다."; }
        }

        public string ServerFileWrong
        {
            get { return "서버 파일 정보가 잘못되었습니다."; }
        }

        public string UseLastVersion
        {
            get { return "최신 버전을 사용하고 있습니다. 업그레이드 할 내용이 없습니다."; }
        }

        public string LoadCheckWrong
        {
            get { return "서버 접속에 실패하였습니다.\r\n인터넷이 연결되어 있지 않거나 서버파일 정보가 잘못되었습니다."; }
        }

        public string UnusableNetwork
        {
            get { return "네트워크가 준비되지 않았습니다."; }
        }

        public string UseUpdate
        {
            // This is a composite format string: {0} must be filled, for example by string.Format,
            // with the list of components found. For example, a value of "\r\nF/W" puts that entry
            // right after the first sentence, before the CRLF and the question.
            get { return "다음 항목의 최신 버전이 발견되었습니다.{0}\r\n최신 버전으로 업그레이드 하시겠습니까?"; }
        }

        public string UpgradeWarning
        {
            // Returned as one line with no CRLF, unlike the longer multi-line messages around it.
            get { return "업그레이드 도중에 SD Card를 제거하면 복구할 수 없는 심각한 오류가 발생하니 절대로 SD Card를 제거하지 마시기 바랍니다."; }
        }

        public string NetworkError
        {
            get { return "서버에서 파일을 다운로드할 수 없습니다.\r\n통신 상태를 확인하십시오."; }
        }

        public string LocalDriveLackFreeSize
        {
            get { return "백업하기 위한 로컬드라이브(C:\\)에 남은 용량이 부족합니다."; }
        }

        public string SdCardBackupErr
        {
            get { return "SD카드의 데이터를 백업중 에러가 발생하였습니다.\r\n지속적인 문제가 발생되면 서비스센터에 문의하십시오."; }
        }

        public string SdcardLackFreeSize
        {
            get { return "업그레이드하기 위한 SD카드에 남은 용량이 부족합니다."; }
        }

        public string FileCopyErr_SdCardNotFound
        {
            get { return "업그레이드 파일 복사중 에러가 발생하였습니다.\r\n파일을 복원합니다.\r\n복원중 에러가 발생시 SD카드가 분리되었는지 확인하십시오."; }
        }

        public string RestoreFileNotExists
        {
            get { return "복원할 파일이 없습니다."; }
        }

        public string RestoreFileErr
        {
            get { return "파일 복원중 에러가 발생하였습니다.\r\n프로그램 재실행시 문제가 발생하면 서비스센터에 문의하십시오."; }
        }

        public string RestoreCompleteMsg
        {
            get { return "SD Card의 오류로 업그레이드를 진행할 수 없습니다.\r\n오류가 반복되면 서비스센타로 문의하시기 바랍니다.\r\n감사합니다."; }
        }

        public string CompleteUpdate
        {
            // Differs from CompleteUpdateNonFlag only by its middle line, which tells the user not
            // to remove the SD card because work continues after exit. The caller decides which of
            // the two to show.
            get { return "최신버전의 다운로드 및 복사가 완료되었습니다.\r\n일부 과정은 업그레이드 매니저 종료 후에 계속 진행되므로 SD Card를 제거하지 마시기 바랍니다.\r\n펌웨어의 경우 SD Card를 제품에 장착하고 전원을 인가하면 자동으로 업그레이드가 진행됩니다.\r\n감사합니다."; }
        }

        public string CompleteUpdateNonFlag
        {
            get { return "최신버전의 다운로드 및 복사가 완료되었습니다.\r\n펌웨어의 경우 SD Card를 제품에 장착하고 전원을 인가하면 자동으로 업그레이드가 진행됩니다.\r\n감사합니다."; }
        }

        public string CancelUpdate
        {
            get { return "업그레이드를 취소하시겠습니까?"; }
        }
        
        public string MsgCaption
        {
            get { return "알림"; }
        }

        public string CopyCancelWarning
        {
            get { return "파일을 백업 또는 복사중 작업을 취소할 경우, 이후 프로그램이 정상적으로 동작하지 않을 수 있습니다.\r\n취소하시겠습니까?"; }
        }

        #endregion
    }

    /// <summary>
    /// English text set with the same members and the same lazy single-instance pattern as
    /// Text_Korea. Adding a member to ITextCore means adding it to both classes.
    /// </summary>
    class Text_English : ITextCore
    {

        /// <summary>
        /// Holds the single English instance. It is created on the first read of GetText and never
        /// reset, even when LanguageFactory clears its own cache.
        /// </summary>
        private static Text_English _Text = null;

        private Text_English()
        {

        }

        /// <summary>
        /// Builds the instance on the first read and returns that same object on every later read.
        /// A language switch in the factory therefore reuses this object instead of making a new
        /// one.
        /// </summary>
        public static Text_English GetText
        {
            get
            {
                if (_Text == null)
                {
                    _Text = new Text_English();
                }
                return _Text;
            }
        }


        #region ITextCore 멤버

        public string MainWindowTitle
        {
            get { return "Smart Upgrade"; }
        }

        public string Yes
        {
            get { return "Yes"; }
        }

        public string No
        {
            get { return "No"; }
        }

        public string Cancel
        {
            get { return "Cancel"; }
        }

        public string Confirm
        {
            get { return "Confirm"; }
        }

        public string Continue
        {
            get { return "Continue"; }
        }

        public string Retry
        {
            get { return "Retry"; }
        }

        public string Exit
        {
            get { return "Exit"; }
        }

        public string Close
        {
            get { return "Close"; }
        }

        public string Complete
        {
            get { return "Done"; }
        }

        public string ServerConnecting
        {
            get { return "Connecting to Server ..."; }
        }

        public string ServerConnectingFailed
        {
            get { return "Connecting to Server ... failed"; }
        }

        public string NewVersionUse
        {
            get { return "The current SD Card is up-to-date one."; }
        }

        public string NewVersionSearching
        {
            get { return "Finding newer version ..."; }
        }

        public string NewVersionSearch
        {
            get { return "Finding newer version ... finished"; }
        }

        public string SDcardFindFaild
        {
            get { return "No SD Card was found"; }
        }

        public string SDcardSpaceShortage
        {
            get { return "Insufficient space in SD Card"; }
        }

        public string SDcardBackup
        {
            get { return "Back-up SD Card ..."; }
        }

        public string SDcardBackupComplete
        {
            get { return "Back-up SD Card ... finished"; }
        }

        public string Backup_ing
        {
            get { return "Back-up files ..."; }
        }

        public string SDcardBackupErr
        {
            get { return "Error during back-up files"; }
        }

        public string RestoreReady
        {
            get { return "Preparing restore ..."; }
        }

        public string Restore_ing
        {
            get { return "Restoring ..."; }
        }

        public string RestoreErr
        {
            get { return "Restoring ... failed"; }
        }

        public string RestoreComplete
        {
            get { return "Restoring ... finished"; }
        }

        public string Downloading
        {
            get { return "Downloading ..."; }
        }

        public string DownloadComplete
        {
            get { return "Downloading ... finished."; }
        }

        public string CopyReady
        {
            get { return "Preparing copy files ..."; }
        }

        public string Coping
        {
            get { return "Copying files ..."; }
        }

        public string CopyErr
        {
            get { return "Copy error"; }
        }

        public string CopyComplete
        {
            get { return "Copying files ... finished"; }
        }

        public string DrivenotFound
        {
            get { return "JalraVia SD 카드를 찾을 수 없거나 손상되어 버전 정보를 읽을 수 없습니다.\r\nThe JalraVia SD card is not ready or broken. Please check and try again."; }
        }

        public string SdCardNotReady
        {
            get { return "SD Card is not ready."; }
        }

        public string FileCtlNotExistsOrFWNotFound
        {
            // Starts with a space so the text reads as a sentence after the Common.UpgradeCtl
            // value. FileCtlWrong follows the same pattern.
            get { return Common.UpgradeCtl + " file does not exist, or no SD card with the F/W installed was found."; }
        }

        public string FileCtlNotExists
        {
            get { return Common.UpgradeCtl + "No file(s)"; }
        }

        public string FileCtlWrong
        {
            get { return Common.UpgradeCtl + " file is not correct."; }
        }

        public string ServerFileWrong
        {
            get { return "The server information is not correct."; }
        }

        public string UseLastVersion
        {
            get { return "The current SD Card is up-to-date. No newer version was found."; }
        }

        public string LoadCheckWrong
        {
            get { return "Connection to server was failed.\r\nThe upgrade server or Internet connection is not ready."; }
        }

        public string UnusableNetwork
        {
            get { return "Network is not available."; }
        }

        public string UseUpdate
        {
            // The {0} slot takes the list of newer items. Without a formatting call the braces
            // would appear literally in the message.
            get { return "The below newer version is available.{0}\r\nContinue to upgrade ?"; }
        }

        public string UpgradeWarning
        {
            get { return "Warning ! : Please do not remove the SD Card while upgrading. It can seriously damage SD Card."; }
        }

        public string NetworkError
        {
            get { return "Downloading files was failed.\r\nPlease check the Internet connection."; }
        }

        public string LocalDriveLackFreeSize
        {
            get { return "Not enough space for back-up is available in C: drive."; }
        }

        public string SdCardBackupErr
        {
            get { return "An error has occurred while back-up the contents of SD Card.\r\nPlease contact A/S center in case of repeated problems."; }
        }

        public string SdcardLackFreeSize
        {
            get { return "Not enough space for upgrading is available in SD Card."; }
        }

        public string FileCopyErr_SdCardNotFound
        {
            get { return "An error has occurred during copying files to SD Card.\r\nPlease check the SD Card."; }
        }

        public string RestoreFileNotExists
        {
            get { return "No file(s) to restore."; }
        }

        public string RestoreFileErr
        {
            get { return "An error has occurred during restoring files to SD Card.\r\nPlease check the SD Card and try again, or contact A/S center in case of repeated problems."; }
        }

        public string RestoreCompleteMsg
        {
            get { return "An error has occurred in SD Card. Upgrading could not be finished.\r\nPlease contact A/S center in case of repeated problems."; }
        }

        public string CompleteUpdate
        {
            // The CRLF pairs inside the literal give the message four separate lines in any
            // control that honours them.
            get { return "The upgrading was successfully finished.\r\nFurther installation procedure shall be continued after exit of this program. So please do not remove the SD Card now !!!\r\nThe new firmware will be automatically applied to the BlackBox during boot-up period after inserting SD card and power ON.\r\nThank you."; }
        }

        public string CompleteUpdateNonFlag
        {
            get { return "The upgrading was successfully finished.\r\nThe new firmware will be automatically applied to the BlackBox during boot-up period after inserting SD card and power ON.\r\nThank you."; }
        }
        
        public string CancelUpdate
        {
            get { return "Cancel upgrading ?"; }
        }
        
        public string MsgCaption
        {
            get { return "Notice"; }
        }

        public string CopyCancelWarning
        {
            get { return "Canceling while back-up or copying files might cause an problem on the further proceeding.\r\nCancel, anyway ?"; }
        }

        #endregion
    }


    /// <summary>
    /// Static entry point for text lookup. A private constructor blocks instances, and all state
    /// sits in two static fields: the language number and the cached text object.
    /// </summary>
    public class LanguageFactory
    {

        /// <summary>
        /// Starts at 0. Which language that means depends on how KindOfLanguageEnum numbers its
        /// members, and the lookups below treat it like any other value.
        /// </summary>
        private static int _KindOfLanguage = 0;


        private LanguageFactory()
        {

        }


        /// <summary>
        /// The setter accepts any integer with no range check. An unsupported value only shows up
        /// later, when TextCore throws.
        /// </summary>
        public static int KindOfLanguage
        {
            get
            {
                return _KindOfLanguage;
            }
            set
            {
                _KindOfLanguage = value;
                // Clearing the cache here forces the next TextCore read to choose again. Without
                // this line, switching from Korea to English would keep returning the Korean
                // object.
                _TextCore = null;
            }
        }

        /// <summary>
        /// Converts the stored number back to the enum for callers that need it. Japan and China
        /// come back as themselves even though TextCore has no text set for them.
        /// </summary>
        public static KindOfLanguageEnum KindOfLanguageEnum
        {
            get
            {
                switch (_KindOfLanguage)
                {
                    case (int)KindOfLanguageEnum.Korea:
                        return KindOfLanguageEnum.Korea;
                    case (int)KindOfLanguageEnum.English:
                        return KindOfLanguageEnum.English;
                    case (int)KindOfLanguageEnum.Japan:
                        return KindOfLanguageEnum.Japan;
                    case (int)KindOfLanguageEnum.China:
                        return KindOfLanguageEnum.China;
                    // Default is reported as English here, while TextCore serves Korean text for
                    // Default. The two members answer differently for that value.
                    case (int)KindOfLanguageEnum.Default:
                        return KindOfLanguageEnum.English;
                    // Any number outside the enum's listed members also reads back as English. For
                    // example, KindOfLanguage = 99 gives English here, but TextCore throws for it.
                    default:
                        return KindOfLanguageEnum.English;
                }
            }
        }

        /// <summary>
        /// Caches the text object chosen for the current language. It is null at start and after
        /// every KindOfLanguage assignment.
        /// </summary>
        private static ITextCore _TextCore = null;

        /// <summary>
        /// Chooses the text object from _KindOfLanguage only when the cache is empty, then returns
        /// the cached object. For example, setting English and reading gives Text_English; setting
        /// Korea clears the cache, and the next read gives Text_Korea.
        /// </summary>
        public static ITextCore TextCore
        {
            get
            {
                if (_TextCore == null)
                {
                    switch (_KindOfLanguage)
                    {
                        case (int)KindOfLanguageEnum.Korea:
                            _TextCore = Text_Korea.GetText;
                            break;
                        case (int)KindOfLanguageEnum.English:
                            _TextCore = Text_English.GetText;
                            break;
                        // Default maps to the Korean text set, matching the Korea case rather than
                        // the English one.
                        case (int)KindOfLanguageEnum.Default:
                            _TextCore = Text_Korea.GetText;
                            break;
                        // Japan, China and unlisted numbers reach this line. The cache stays null
                        // after the throw, so every later read throws again until KindOfLanguage
                        // is set to a supported value.
                        default :
                            throw new Exception("Language Error");
                    }
                }
                // Returns the cached object, which is one of the two GetText instances.
                return _TextCore;
            }
        }
    }
}
