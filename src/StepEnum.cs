namespace VDUpgrade
{
    /// <summary>
    /// The ordered stages of the upgrade flow. The numeric order follows the sequence the stages
    /// run in.
    /// </summary>
    public enum StepEnum
    {
        None = 0,

        /// <summary>UI에 DB URL이 있는지 확인후 어찌할 것인가 체크</summary>
        NetworkConnectionCheck = 1,

        /// <summary>Flash에 저장된 그림 파일 보이기(하드에러 일경우 사용하지 않으므로 control을 include 하지 않는다.</summary>
        PromotionImageLoad = 2,

        /// <summary>Upgrade하기 위한 파일이 존재하는지 체크</summary>
        UpgradeFileExistcheck = 3,

        /// <summary>
        /// 쓰기 금지된 영역에 다운로드 하지 못하게 할것. C:\Program Files 폴더 밑이 defalut
        /// </summary>
        DownLoadFolderCreate = 4,

        /// <summary>업그레이드 파일 체크 OK! 이후에 후속 작업 진행 할것인가?</summary>
        UseUpgradeYN = 5,
        /// <summary>SD Card 검색(Upgrade Program path RootDir 지정)</summary>
        SdCardSearch = 6,
        /// <summary>SD Card 제거(Upgrade Program path RootDir 지정)</summary>
        SdCardRemoveAlert = 7,

        /// <summary>Upgrade에 필요한 파일을 DB에서 DownLoad 함</summary>
        FileDownload = 8,

        /// <summary>update에 필요한 파일 SD Card에 copy함</summary>
        FileBackup = 9,
        /// <summary>Manager Update check</summary>
        ManagerupgradeCheck = 10,

        /// <summary>작업 종료 후 완료 object 처리</summary>
        Complete = 11,
        /// <summary>SW프로그램 종료</summary>
        Exit = 12,
    }
}
