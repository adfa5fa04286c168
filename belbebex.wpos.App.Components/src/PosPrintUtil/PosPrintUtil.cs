/*
 * Reads and changes the state of Windows printers through WMI Win32_Printer queries and
 * winspool.drv imports, and defines a SYSTEMTIME struct that converts to and from DateTime.
 * PrinterStatusInt fetches a printer's numeric PrinterStatus, and GetPrinterStatus turns that code
 * into a Chinese status label. ChangeDefaultPrinter tries the WMI SetDefaultPrinter method first
 * and falls back to the winspool call when no printer name matched. IsPrinterWorkOffline and
 * IsPrinterEnable each scan every Win32_Printer row and compare names without regard to case.
 * GetPrintJobs opens a printer handle and lists queued document names with the usual two-call
 * size-then-fill EnumJobs pattern. All members are static and keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Management;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using BarcodeLib;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    public class PrinterUtility
    {


        /// <summary>
        /// ChangeDefaultPrinter calls this only when the WMI route found no printer with a matching
        /// name.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern long SetDefaultPrinter(string pszPrinter);



        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool OpenPrinter(string printer, out IntPtr handle, ref StructPrinterDefaults pDefault);
        [DllImport("winspool.drv")]
        public static extern bool ClosePrinter(IntPtr handle);
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool GetPrinter(IntPtr handle, int level, IntPtr buffer, int size, out int sizeNeeded);
        /// <summary>
        /// Bound explicitly to the ANSI entry point EnumJobsA instead of being chosen by CharSet.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "EnumJobsA")]
        public static extern bool EnumJobs(IntPtr hPrinter, UInt32 FirstJob, UInt32 NoJobs, UInt32 Level, IntPtr pJob, UInt32 cdBuf, out UInt32 pcbNeeded, out UInt32 pcReturned);
        [DllImport("winspool.drv")]
        public static extern int SetJob(IntPtr hPrinter, int JobId, Int32 Level, IntPtr pJob, JOB_CONTROL Command);
        /// <summary>
        /// This overload takes the defaults as a raw pointer, so GetPrintJobs can pass IntPtr.Zero
        /// for default access.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto)]
        public static extern bool OpenPrinter
        (string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        /// <summary>
        /// Returns the WMI PrinterStatus of the printer whose DeviceId equals printerName, or -1
        /// when the lookup or the conversion throws.
        /// </summary>
        public static int PrinterStatusInt(string printerName)
        {
            int statusId = -1;
            try
            {
                    // The name sits inside a quoted WQL object path, so backslashes and single
                    // quotes are escaped; a network name \\srv\P1 becomes \\\\srv\\P1.
                    string printerNameSearch = "win32_printer.DeviceId='" + printerName.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
                    ManagementObject searchPrinters = new ManagementObject(printerNameSearch);
                    // Get throws when no printer has that DeviceId, and the catch turns that into
                    // -1.
                    searchPrinters.Get();
                    statusId = Convert.ToInt32(searchPrinters.Properties["PrinterStatus"].Value);
             }
            catch (Exception)
            {
                statusId = -1;
            }
                return statusId;
        }

        /// <summary>
        /// 根据传入打印机名称得到该打印机的状态信息
        /// </summary>
        /// <param name="printerName">打印机名称</param>
        /// <returns>打印机状态（字符串形式）</returns>
        public static string GetPrinterStatus(string printerName)
        {
            int statusId = PrinterStatusInt(printerName);
            string statusStr = "";
            // Any code outside 1 to 8, including the -1 from a failed lookup, falls to the default
            // error label.
            switch (statusId)
            {
                case 1://其他
                case 2://未知
                    statusStr = "未连接";
                    break;
                case 3://闲置
                    statusStr = "已连接";
                    break;
                case 4://正在打印
                    statusStr = "正在打印";
                    break;
                case 5:
                    statusStr = "警告";
                    break;
                case 6://已停止打印
                    statusStr = "暂停";
                    break;
                // Code 7 means offline and is grouped with 8 here, and IsPrinterEnable does not
                // count 7 as usable. Keep the two in step.
                case 7:
                case 8:
                    statusStr = "离线";
                    break;
                default:
                    statusStr = "错误";
                    break;
            }
            return statusStr;
        }

        /// <summary>
        /// 找到默认打印机
        /// </summary>
        /// <returns>打印机名称</returns>
        public static string DefaultPrinter()
        {
            // A new PrintDocument starts on the system default printer, so its PrinterName is the
            // current default.
            PrintDocument p = new PrintDocument();
            return p.PrinterSettings.PrinterName;
        }

        /// <summary>
        /// 修改计算机默认打印机
        /// </summary>
        /// <param name="defaultPrinterName">打印机名称</param>
        public static void ChangeDefaultPrinter(string defaultPrinterName)
        {
            // A result of 0 means no installed printer name matched, and only then is the winspool
            // function tried with the same name.
            int result = InvokeSetDefaultPrinter(defaultPrinterName);
            if (result == 0)
            {
                SetDefaultPrinter(defaultPrinterName);
            }
        }

        /// <summary>
        /// 修改计算机默认打印机
        /// </summary>
        /// <param name="PrinterName">打印机名称</param>
        /// <returns></returns>
        private static int InvokeSetDefaultPrinter(String PrinterName)
        {
            int return_Value = 0;
            ManagementObjectSearcher objectSearcher;
            ManagementObjectCollection moCollection;
            string WqlQuery = "SELECT * FROM Win32_Printer";
            objectSearcher = new ManagementObjectSearcher(WqlQuery);
            moCollection = objectSearcher.Get();
            foreach (ManagementObject mo in moCollection)
            {
                // Names are compared ignoring case, and the first match wins.
                if (string.Compare(mo["Name"].ToString(), PrinterName, true) == 0)
                {
                    // The WMI method's return value is not checked, so a result of 1 means a name
                    // matched, not that the change took effect.
                    mo.InvokeMethod("SetDefaultPrinter", null);
                    return_Value = 1;
                    break;
                }
            }
            return return_Value;
        }

        public static List<string> GetLocalPrinters()
        {
            List<string> listPrinter = new List<string>();
            // The default printer goes at index 0, and the Contains check stops it from being
            // added again when the installed list repeats it with the same casing.
            listPrinter.Add(DefaultPrinter());
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                if (!listPrinter.Contains(name))
                {
                    listPrinter.Add(name);
                }
            }
            return listPrinter;
        }

        
        /// <summary>
        /// Returns false only when a matching printer is found and its WorkOffline is not true; a
        /// name that matches no printer also gives true.
        /// </summary>
        public static bool IsPrinterWorkOffline(string printerName)
        {
            bool result = true;

            ManagementScope oMs = new ManagementScope(@"\root\cimv2");
            oMs.Connect();

            ObjectQuery query = new System.Management.ObjectQuery("SELECT * FROM Win32_Printer");
            ManagementObjectSearcher oMachines = new System.Management.ManagementObjectSearcher(query);

            string tempName = "";

            foreach (ManagementObject oMachine in oMachines.Get())
            {
                tempName = oMachine["Name"].ToString().ToLower();
                if (printerName.ToLower() == tempName.ToLower())
                {
                    // WorkOffline is a boolean property and is tested through its lowercased
                    // string form "true".
                    if (oMachine["WorkOffline"].ToString().ToLower().Equals("true"))
                    {
                        result = true;
                    }
                    else
                         result =  false;
                    break;
                }
            }
            return result;
        }


        /// <summary>
        /// 打印机是否可用。
        /// </summary>
        /// <param name="PrinterName"></param>
        /// <returns></returns>
        public static bool IsPrinterEnable(string PrinterName)
        {
            ManagementScope oMs = new ManagementScope(@"\root\cimv2");
            oMs.Connect();

            ObjectQuery query = new System.Management.ObjectQuery("select * from Win32_Printer");
            ManagementObjectSearcher oMachines = new System.Management.ManagementObjectSearcher(query);

            String tempName = string.Empty; 
            foreach (ManagementObject oMachine in oMachines.Get())
            {
                tempName = oMachine["Name"].ToString();
                if (tempName.ToLower() == PrinterName.ToLower())
                {
                    // Only status codes 3 and 4 count as usable. A printer that is not found
                    // returns false.
                    return System.Linq.Enumerable.Contains<string>(new string[] { "3", "4" }, oMachine["PrinterStatus"].ToString().ToLower());
                }
            }

            return false;

        }

        /// <summary>
        /// 得到指定打印机的打印队列【仅限于web打印，不确定是否适用于所有】
        /// </summary>
        /// <param name="printName">打印机名称</param>
        /// <returns></returns>
        public static string GetPrintJobs(string printName)
        {
            StringBuilder strPrintBuilder = new StringBuilder();
            IntPtr printerHandle;
            uint firstJob = 0;
            // Asks for at most 127 jobs, starting at queue position 0.
            uint jobCount = 127;
            PrinterUtility.OpenPrinter(printName, out printerHandle, IntPtr.Zero);
            uint bytesNeeded;
            uint jobsReturned;
            // The first call passes a null buffer of size 0 only to learn bytesNeeded; the second
            // call fills a buffer of that size.
            PrinterUtility.EnumJobs(printerHandle, firstJob, jobCount, 1, IntPtr.Zero, 0, out bytesNeeded, out jobsReturned);
            IntPtr intPtr = Marshal.AllocHGlobal((int)bytesNeeded);
            PrinterUtility.EnumJobs(printerHandle, firstJob, jobCount, 1, intPtr, bytesNeeded, out bytesNeeded, out jobsReturned);
            JOB_INFO_1[] array = new JOB_INFO_1[(int)jobsReturned];
            long address = intPtr.ToInt64();
            // The JOB_INFO_1 records lie back to back in the buffer, so the read address moves
            // forward by the struct size each time.
            for (int i = 0; i < (int)jobsReturned; i++)
            {
                array[i] = (JOB_INFO_1)Marshal.PtrToStructure(new IntPtr(address), typeof(JOB_INFO_1));
                strPrintBuilder.Append(array[i].pDocument);
                // The result ends with a comma, for example "a.pdf,b.txt,", and is empty when no
                // jobs come back.
                strPrintBuilder.Append(",");
                address += Marshal.SizeOf(typeof(JOB_INFO_1));
            }
            // The buffer is freed only after every record has been copied into managed structs.
            Marshal.FreeHGlobal(intPtr);
            PrinterUtility.ClosePrinter(printerHandle);
            return strPrintBuilder.ToString();
        }
    }

    /// <summary>
    /// Eight 16-bit fields in the order of the Win32 SYSTEMTIME layout, so it can be passed to
    /// native calls as is.
    /// </summary>
    public struct SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;

        public void FromDateTime(DateTime dateTime)
        {
            wYear = (ushort)dateTime.Year;
            wMonth = (ushort)dateTime.Month;
            // DayOfWeek casts Sunday to 0 through Saturday to 6, the same numbering SYSTEMTIME
            // uses.
            wDayOfWeek = (ushort)dateTime.DayOfWeek;
            wDay = (ushort)dateTime.Day;
            wHour = (ushort)dateTime.Hour;
            wMinute = (ushort)dateTime.Minute;
            wSecond = (ushort)dateTime.Second;
            wMilliseconds = (ushort)dateTime.Millisecond;
        }

        public DateTime ToDateTime()
        {
            // Milliseconds and wDayOfWeek are dropped; a default instance with wYear, wMonth and
            // wDay at 0 makes this constructor throw ArgumentOutOfRangeException.
            return new DateTime(wYear, wMonth, wDay, wHour, wMinute, wSecond);
        }
    }
}
