// Stand-in for the cloud's log gateway (part of stubs/CloudService): the POS's log upload (009 HistLsBC.UploadFile,
// at PosServiceConfig.PosLogUrl) posts each zipped log, screenshot and database copy as a multipart form file. The
// file is kept under logs/<tenantId>-<branchId>-<posCode>/ beside the data file, a later one of the same name over it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudService
{
    public partial class CloudServer
    {
        /// <summary>POST /gateway/log/console?acn=console&amp;tenantId=&amp;branchId=&amp;posCode=, one file in a multipart form.</summary>
        private void ReceiveLog(HttpListenerContext context)
        {
            JObject reply;
            try
            {
                byte[] body;
                using (MemoryStream memory = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(memory);
                    body = memory.ToArray();
                }
                string type = context.Request.ContentType ?? "";
                int b = type.IndexOf("boundary=", StringComparison.Ordinal);
                if (b < 0) throw new InvalidDataException("no multipart boundary");
                byte[] boundary = Encoding.ASCII.GetBytes("\r\n--" + type.Substring(b + 9).Trim('"'));
                int head = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), 0);
                string headers = head < 0 ? "" : Encoding.UTF8.GetString(body, 0, head);
                int n = headers.IndexOf("filename=\"", StringComparison.Ordinal);
                int end = head < 0 ? -1 : IndexOf(body, boundary, head + 4);
                if (n < 0 || end < 0) throw new InvalidDataException("no file in the form");
                string name = Path.GetFileName(headers.Substring(n + 10, headers.IndexOf('"', n + 10) - n - 10).Replace('\\', '/'));
                var q = context.Request.QueryString;
                string folder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(dataFile)), "logs",
                    string.Join("-", new[] { q["tenantId"], q["branchId"], q["posCode"] }.Select(v => Path.GetFileName(v ?? ""))));
                Directory.CreateDirectory(folder);
                using (FileStream file = File.Create(Path.Combine(folder, name)))
                    file.Write(body, head + 4, end - head - 4);
                reply = Success();
            }
            catch (Exception ex)
            {
                reply = Failure(ex.Message);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static int IndexOf(byte[] data, byte[] part, int from)
        {
            for (int i = from; i <= data.Length - part.Length; i++)
            {
                int j = 0;
                while (j < part.Length && data[i + j] == part[j]) j++;
                if (j == part.Length) return i;
            }
            return -1;
        }
    }
}
