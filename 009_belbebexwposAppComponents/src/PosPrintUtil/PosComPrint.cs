using System;
using System.IO;
using System.Text;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// Serial (COM port) receipt printer. This machine has no serial printer: as a plain stand-in for the port,
    /// each line the printer would get is appended to PrintJobs/&lt;Port&gt;.txt under the program's folder.
    /// </summary>
    public class PosComPrint : IDisposable
    {
        public static string JobFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintJobs");
        private readonly string _file;

        public PosComPrint(ComPrints comPrint)
        {
            Directory.CreateDirectory(JobFolder);
            _file = Path.Combine(JobFolder, (comPrint == null || string.IsNullOrEmpty(comPrint.Port) ? "COM" : comPrint.Port) + ".txt");
        }

        public void WriteLine(string str) { Send(str); }

        public void WriteBigLine(string str) { Send(str); }

        public void NewRow() { Send(""); }

        public void CutPaper() { Send("---- cut ----"); }

        public void Dispose() { }

        private void Send(string line) { File.AppendAllText(_file, line + Environment.NewLine, Encoding.UTF8); }
    }
}
