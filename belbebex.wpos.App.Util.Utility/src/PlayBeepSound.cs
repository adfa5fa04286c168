/*
 * Gives audible feedback, either a short kernel32 beep whose pitch marks success or alarm, or
 * playback of a sound file or URL through Windows Media Player.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Media;
using WMPLib;

namespace belbebex.wpos.App.Util.Utility
{
    public class PlayBeepSound
    {
        private const int successFrequency = 2000;
        private const int alarmFrequency = 500;
        private const int toneDuration = 500;
        //声明系统音响
        [DllImport("kernel32.dll")] //声明外部函数　
        public static extern bool Beep(int freq, int duration);

        public static void PlaySound(bool sta)
        {
            // Both tones last toneDuration (500 ms), so only the pitch tells them apart: 2000 Hz
            // for success and 500 Hz for alarm.
            if (sta)
                // 表示播放成功音响，2000Hz的频率持续500毫秒
                Beep(successFrequency, toneDuration);
            else
                // 表示播放报警音，500Hz的频率持续500毫秒
                Beep(alarmFrequency, toneDuration);
        }

        /// <summary>
        /// 播放语音
        /// </summary>
        /// <param name="VoiseUrl">声音的URL</param>
        public static void PlaySoundOrder(string VoiseUrl)
        {
            WMPLib.WindowsMediaPlayer wmp = new WMPLib.WindowsMediaPlayer();
            wmp.URL = VoiseUrl;
            wmp.controls.play();
        }
    }
}
