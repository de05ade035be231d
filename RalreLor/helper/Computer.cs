/*
 * Gathers identity details of the local machine, the computer name and a system ID, into a lazily
 * created shared instance. Instance() builds the object on its first call. The constructor then
 * reads ComputerName from the environment and gets SysID by running the Windows slmgr script
 * through cmd and parsing its output. That call blocks until the process exits. Each lookup falls
 * back to unknow on an exception. The other properties are only set through their setters.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Windows.Forms;
namespace RalreLor.helper
{
    public class Computer
    {
        private string cpuID;
        private string macAddress;
        private string diskID;
        private string ipAddress;
        private string loginUserName;
        private string computerName;
        private string systemType;
        private string totalPhysicalMemory;
        private string sysID;//系统ID
        private string smBisoUUID;//主板id

        public string MyProperty { get; set; }

        public string CpuID { get => cpuID; set => cpuID = value; }

        public string MacAddress { get => macAddress; set => macAddress = value; }

        public string DiskID { get => diskID; set => diskID = value; }

        public string IpAddress { get => ipAddress; set => ipAddress = value; }

        public string LoginUserName { get => loginUserName; set => loginUserName = value; }

        public string ComputerName { get => computerName; set => computerName = value; }

        public string SystemType { get => systemType; set => systemType = value; }

        public string TotalPhysicalMemory { get => totalPhysicalMemory; set => totalPhysicalMemory = value; }

        public static Computer Instance1 { get => _instance; set => _instance = value; }
        public string SysID { get => sysID; set => sysID = value; }
        public string SmBisoUUID { get => smBisoUUID; set => smBisoUUID = value; }
        /// <summary>
        /// Returns the shared instance and creates it on the first call. Later calls reuse it
        /// unless Instance1 is assigned again.
        /// </summary>
        public static Computer Instance()
        {
            if (Instance1 == null)
                Instance1 = new Computer();
            return Instance1;
        }
        public Computer()
        {
            ComputerName = GetComputerName();
            SysID = GetSysIDMethod();
        }
        private static Computer _instance;

        private string GetSysIDMethod()
        {
            try
            {
                string sid = "";
                Process P = new Process();
                P.StartInfo.FileName = "cmd.exe";
                P.StartInfo.Arguments = "/k cscript %WINDIR%\\SYSTEM32\\SLMGR.VBS /DTI";
                P.StartInfo.UseShellExecute = false;       //是否使用操作系统shell启动
                P.StartInfo.RedirectStandardInput = true;
                P.StartInfo.RedirectStandardOutput = true; //接受来自调用程序的输出信息
                P.StartInfo.RedirectStandardError = true;//重定向标准错误输出
                P.StartInfo.CreateNoWindow = true;//不显示程序窗口
                P.Start();
                // The /k switch keeps cmd open after the script ends. Writing exit to its input
                // lets the shell end, so ReadToEnd and WaitForExit can return.
                P.StandardInput.WriteLine("exit");

                string strInfo = P.StandardOutput.ReadToEnd();
                P.WaitForExit();
                P.Close();
                // Blank lines are dropped and the third remaining line is taken. The text between
                // its first colon and the next one, trimmed, becomes the ID. Output with fewer
                // than three lines, or a third line with no colon, throws and lands in the catch.
                string[] strInfos = strInfo.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                //获取第三行安装ID的信息
                sid = strInfos[2].Split(':')[1].Trim();
                return sid;
            }
            catch (Exception)
            {
                string path = Application.StartupPath + "\\SysteamLog\\GetSysIdError.log";
                return "unknow";
            }
        }
        /// <summary>
        /// 获取计算机名
        /// </summary>
        /// <returns></returns>
        private string GetComputerName()
        {
            try
            {
                // An unset ComputerName variable gives null, not unknow.
                return System.Environment.GetEnvironmentVariable("ComputerName");
            }
            catch
            {
                return "unknow";
            }
        }
    }
}
