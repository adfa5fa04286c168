using System.Net;

namespace belbebex.wpos.App.LiveUpdate.Business
{
    /// <summary>
    /// 下载远程文件
    /// </summary>
    class WebClientUtil
    {
        internal void DownloadFile(string address, string fileName)
        {
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(address, fileName);
            }
        }
    }
}
