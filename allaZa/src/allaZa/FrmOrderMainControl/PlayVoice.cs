/*
 * Plays the order-notification sound for one of two platforms: it picks an mp3 file in the
 * program's binary folder and passes its path to the shared sound player.
 */
namespace allaZa.FrmOrderMainControl
{
    using System.Windows.Forms;
    using System.Media;
    using belbebex.wpos.App.Common;
    using belbebex.wpos.App.Components.PosWeb.Util;
    using belbebex.wpos.App.Configuration;
    using allaZa;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    class PlayVoice
    {

        public static void PlayBeed(string sUrl, bool isMt)
        {
            string sPath;
            // Only isMt picks the file under SystemFilePath.DirBin. Both branches log the path at
            // debug level before PlayBeepSound.PlaySoundOrder plays it.
            if (isMt)
            {
                sPath = SystemFilePath.DirBin + "\\meituan.mp3";
                WXLog.Debug("播放美团声音的路径：" + sPath);
                allaZa.Management.PlayBeepSound.PlaySoundOrder(sPath);
            }
            else
            {
                sPath = SystemFilePath.DirBin + "\\eleme.mp3";
                WXLog.Debug("播放饿了么声音的路径：" + sPath);
                allaZa.Management.PlayBeepSound.PlaySoundOrder(sPath);
            }

        }


    }
}
