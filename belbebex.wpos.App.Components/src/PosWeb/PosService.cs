using System;
using System.IO;
using System.Net;
using System.Text;
using belbebex.wpos.App.Components.PosWeb.Util;
using Newtonsoft.Json;

namespace belbebex.wpos.App.Components.PosWeb
{
    /// <summary>
    /// 访问云服务的 HTTP 通道。每个请求带上以 TakenInfo.PosRegisterEd 取得的令牌 (Authorization 头)；
    /// 令牌缺失、过期或被拒(401)时先用 client_id/client_secret 到 PosServiceConfig.PosTokenUrl 重新取。
    /// 返回应答正文；连不上时返回空串。
    /// </summary>
    public static class PosService
    {
        private static DateTime takenExpiresAt = DateTime.MinValue;

        /// <summary>
        /// GET url+para；timeout 以秒计。
        /// </summary>
        public static string WebGet(string para, string url, int timeout = 30)
        {
            return Send("GET", url + para, null, null, timeout * 1000);
        }

        /// <summary>
        /// POST 表单 para 到 url；timeout 以毫秒计。
        /// </summary>
        public static string WebPost(string para, string url, int timeout)
        {
            return Send("POST", url, para, "application/x-www-form-urlencoded; charset=UTF-8", timeout);
        }

        /// <summary>
        /// POST JSON 正文 para 到 url；timeout 以毫秒计。
        /// </summary>
        public static string NewWebPost(string para, string url, int timeout)
        {
            return Send("POST", url, para, "application/json; charset=UTF-8", timeout);
        }

        /// <summary>
        /// 以 client_credentials 取令牌，存入 TakenInfo.TakenEd。
        /// </summary>
        public static void GetTaken()
        {
            PosRegister register = TakenInfo.PosRegisterEd;
            string body = "grant_type=client_credentials&client_id=" + Uri.EscapeDataString(register.client_id ?? "")
                + "&client_secret=" + Uri.EscapeDataString(register.client_secret ?? "");
            int status;
            string text = Request("POST", PosServiceConfig.PosTokenUrl, body, "application/x-www-form-urlencoded", 10000, null, out status);
            Taken taken = status == 200 ? JsonConvert.DeserializeObject<Taken>(text) : null;
            TakenInfo.TakenEd = taken;
            takenExpiresAt = taken == null ? DateTime.MinValue : DateTime.Now.AddSeconds(taken.expires_in - 30);
        }

        private static string Send(string method, string url, string body, string contentType, int timeout)
        {
            for (int attempt = 0; ; attempt++)
            {
                if (TakenInfo.PosRegisterEd != null && (TakenInfo.TakenEd == null || DateTime.Now >= takenExpiresAt))
                {
                    GetTaken();
                }
                Taken taken = TakenInfo.TakenEd;
                string authorization = taken == null ? null : (taken.token_type ?? "bearer") + " " + taken.access_token;
                int status;
                string text = Request(method, url, body, contentType, timeout, authorization, out status);
                if (status == 401 && attempt == 0 && TakenInfo.PosRegisterEd != null)
                {
                    TakenInfo.TakenEd = null;
                    continue;
                }
                return text;
            }
        }

        private static string Request(string method, string url, string body, string contentType, int timeout, string authorization, out int status)
        {
            status = 0;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.Timeout = timeout;
                request.ReadWriteTimeout = timeout;
                if (authorization != null)
                {
                    request.Headers[HttpRequestHeader.Authorization] = authorization;
                }
                if (body != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    request.ContentType = contentType;
                    request.ContentLength = bytes.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    status = (int)response.StatusCode;
                    return ReadBody(response);
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    return string.Empty;
                }
                using (response)
                {
                    status = (int)response.StatusCode;
                    return ReadBody(response);
                }
            }
        }

        private static string ReadBody(HttpWebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
