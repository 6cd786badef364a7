using System;
using System.Configuration;
using System.Windows.Forms;
using RENVALOR;
using RENVALOR.OSS;
using SeldeVo.Root;

namespace SeldeVo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            TempVar.initType();
            // No window handle is handed on: the main window drains the event queue with a timer.
            AsyncTaskManager.Instance().InitFromMainHandle(3, 0x0400 + 1, IntPtr.Zero, ConfigurationManager.AppSettings["ApiBaseUrl"]);
            MiniOSS.OSS_HOST = ConfigurationManager.AppSettings["OssHost"];
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SeldeVo.Main());
            AsyncTaskManager.Instance().Shutdown(true);
        }
    }
}
