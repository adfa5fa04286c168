using System;
using System.IO;
using System.Net;
using System.Text;
using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DTO;
using belbebex.wpos.App.Profile;
using Newtonsoft.Json;

namespace belbebex.wpos.App.DAO.Send
{
    /// <summary>
    /// 向服务器发送请求：请求以JSON发往 HostName+ServerPortName/RequestURI，应答按请求名对应的Response类型解析
    /// </summary>
    class RealServerRequestSend : IServerSend
    {
        public IRestResponse SendRestRequest(IRestRequest sendData)
        {
            string url = WXXMLFile.GetUniqueNodeValue(ConfigureFileType.SystemXML, "HostName")
                + WXXMLFile.GetUniqueNodeValue(ConfigureFileType.SystemXML, "ServerPortName") + "/" + sendData.RequestURI.TrimStart('/');
            sendData.WriteLog();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = sendData.RequestType == IRestRequestOperationType.GetList ? "GET" : sendData.RequestType.ToString().ToUpper();
            request.ContentType = "application/json;charset=UTF-8";
            if (request.Method != "GET")
            {
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(sendData));
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                Type type = sendData.GetType().Assembly.GetType(sendData.GetType().FullName.Replace("Request", "Response"));
                return (IRestResponse)JsonConvert.DeserializeObject(reader.ReadToEnd(), type);
            }
        }
    }
}
