using System;
using System.IO;
using System.Windows.Forms;

namespace VDUpgrade
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            String[] statusInfo;

            #region - [CtlSatus] 명령이 들어 온 경우..
            //-- VDUpgrade.exe CtlStatus 명령어 로 실행한 경우(Manager 에서의 기존 법칙을 깨는 것은 아님)
            //-- [CtlSatus] 명령이 들어 온 경우..
            if (args.Length > 0)
            {
                // The argument has the form "DEL|path". The first field selects the card cleanup,
                // and the optional second field names a version file to delete.
                statusInfo = args[0].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                if (statusInfo[0].Equals("DEL"))
                {
                    // If no card is found this returns an empty string, and nothing is deleted.
                    String drive = SDDriveInfo.Info.SearchSDDrive(Common.UpgradeCtl);

                    //-- SD Card 에 .. 가 있을 경우 삭제한다..
                    String oldApplicationPath = drive + @"\" + Common.SdCardFolderName + @"\" + Common.ApplicationName_Old;

                    if (!drive.Equals("") && File.Exists(oldApplicationPath))
                        File.Delete(oldApplicationPath);
                }
                //-- VDUpgradeVer 텍스트 파일 삭제..
                if ((statusInfo.Length > 1) && File.Exists(statusInfo[1]))
                    File.Delete(statusInfo[1]);

                Application.Exit();
                return;

            }
            #endregion - [CtlSatus] 명령이 들어 온 경우..

            // Exits without showing a window if another process already shows a window with this
            // exact title.
            System.Diagnostics.Process[] processCol = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process pro in processCol)
            {
                if (pro.MainWindowTitle == "JalraVia Upgrade Manager")
                {
                    Application.Exit();
                    return;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Manager());

        }
    }
}
