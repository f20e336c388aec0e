using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.IO;

namespace HDM9000Downloader
{
    static class DebugModule
    {
        public const string log_dir = "C:\\hdm_log";
        public const string DebugLog = "HDM9000DL.LOG";
        public const bool DebugMode = false;

        public static void PrintLog(string pMsg)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
        static bool create_logdir()
        {
            var ret = true;

            try
            {
                if (!Directory.Exists(log_dir))
                    Directory.CreateDirectory(log_dir);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ret = false;
                ProjectData.ClearProjectError();
            }

            return ret;
        }
    }
}
