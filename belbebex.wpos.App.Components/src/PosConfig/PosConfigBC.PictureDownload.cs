/*
 * Downloads one picture over HTTP into a local folder for PosConfigBC. DownPic joins the
 * configured picture base address with the given relative path, sends the request, and copies the
 * response body into a file named LOGO.jpg inside filePath, replacing any earlier file of that
 * name. It returns true after a full copy, and false when the request fails with one of the listed
 * WebException statuses or when the copy throws. The finally block then releases the file, the
 * response stream and the response.
 */
namespace belbebex.wpos.App.Components.PosConfig
{
    using belbebex.wpos.App.Components.PosWeb;
    using System;
    using System.IO;
    using System.Net;

    public partial class PosConfigBC
    {
        public bool DownPic(string PicSourceUrl, string filePath)
        {
            WebResponse response = null;
            WebRequest request = null;
            // The URL is built by plain string concatenation with no separator added, so the two
            // parts must join correctly exactly as given.
            request = WebRequest.Create(PosServiceConfig.PosPicHome + PicSourceUrl);
            try
            {
                response = request.GetResponse();
            }
            catch (WebException exception)
            {
                // Each listed status, including a protocol error such as an HTTP 404 for a missing
                // picture, ends the call with false before any file is created.
                switch (exception.Status)
                {
                    case WebExceptionStatus.CacheEntryNotFound:
                        return false;

                    case WebExceptionStatus.ConnectFailure:
                        return false;

                    case WebExceptionStatus.ConnectionClosed:
                        return false;

                    case WebExceptionStatus.KeepAliveFailure:
                        return false;

                    case WebExceptionStatus.MessageLengthLimitExceeded:
                        return false;

                    case WebExceptionStatus.NameResolutionFailure:
                        return false;

                    case WebExceptionStatus.Pending:
                        return false;

                    case WebExceptionStatus.PipelineFailure:
                        return false;

                    case WebExceptionStatus.ProtocolError:
                        return false;

                    case WebExceptionStatus.ProxyNameResolutionFailure:
                        return false;

                    case WebExceptionStatus.ReceiveFailure:
                        return false;

                    case WebExceptionStatus.RequestCanceled:
                        return false;

                    case WebExceptionStatus.RequestProhibitedByCachePolicy:
                        return false;

                    case WebExceptionStatus.RequestProhibitedByProxy:
                        return false;

                    case WebExceptionStatus.SecureChannelFailure:
                        return false;

                    case WebExceptionStatus.SendFailure:
                        return false;

                    case WebExceptionStatus.ServerProtocolViolation:
                        return false;

                    case WebExceptionStatus.Success:
                        return false;

                    case WebExceptionStatus.Timeout:
                        return false;

                    case WebExceptionStatus.TrustFailure:
                        return false;

                    case WebExceptionStatus.UnknownError:
                        return false;
                }
            }
            Stream md5Data = response.GetResponseStream();
            // The file is opened outside the try block, so a failure here, such as a missing
            // folder, reaches the caller instead of becoming false; FileMode.Create truncates an
            // existing LOGO.jpg.
            FileStream zip = new FileStream(filePath + @"\LOGO.jpg", FileMode.Create, FileAccess.Write);
            try
            {
                // With the 512-byte buffer, a 1300-byte picture is read as 512, 512 and 276 bytes,
                // and the fourth Read returns 0 to end the loop.
                byte[] bytes = new byte[0x200];
                int size = 0;
                while ((size = md5Data.Read(bytes, 0, bytes.Length)) > 0)
                {
                    // Only size bytes are written, because Read can fill less than the whole
                    // buffer, as it does on the last chunk.
                    zip.Write(bytes, 0, size);
                }
                zip.Close();
                zip.Dispose();
                md5Data.Close();
                md5Data.Dispose();
                response.Close();
            }
            catch (Exception)
            {
                // Any read or write error yields false, and LOGO.jpg may be left partly written.
                return false;
            }
            finally
            {
                // Runs on every path after the file was opened; on success the objects are already
                // closed, and closing them a second time has no further effect.
                if (zip != null)
                {
                    zip.Close();
                    zip.Dispose();
                }
                if (md5Data != null)
                {
                    md5Data.Close();
                    md5Data.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
            return true;
        }
    }
}
