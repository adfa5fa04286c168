/*
 * Plays an audio file through the Windows MCI command interface, reusing one alias so each new
 * file replaces the previous one.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS
{
    public partial class FormMain : UserControl
    {
    }

    public static class PlayMp3
    {
        public static uint SND_ASYNC = 0x0001;
        //异步播放WAVE声音
        public static uint SND_FILENAME = 0x00020000;


        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        public static extern uint mciSendString(string lpstrCommand, string lpstrReturnString, uint uReturnLength,
            uint hWndCallback);

        public static void PlayMusic(string p_FileName)
        {
            try
            {
                // Closing the alias first frees any earlier track so the alias can be opened
                // again.
                mciSendString("close temp_music", " ", 0, 0);
                // Quoting the path keeps paths with spaces as one MCI argument.
                mciSendString(@"open """ + p_FileName + @""" alias temp_music", null, 0, 0);
                // Without "wait", play returns at once and sound continues in the background.
                mciSendString("play temp_music", " ", 0, 0);
            }
            catch
            {
            }
        }
    }
}
