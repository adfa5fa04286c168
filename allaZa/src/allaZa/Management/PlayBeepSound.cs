/*
 * Plays audible signals. PlaySound beeps through the Win32 Beep call, high for success and low for
 * alarm. PlaySoundOrder plays a media file or URL through Windows Media Player.
 */
using System;
using System.Runtime.InteropServices;
using WMPLib;

namespace allaZa.Management
{
    public class PlayBeepSound
    {
        const int successFrequency = 2000;
        const int alarmFrequency = 500;
        const int toneDuration = 500;

        [DllImport("kernel32.dll")]
        public static extern bool Beep(int freq, int duration);

        public static void PlaySound(bool sta)
        {
            if (sta)
            {
                // Beep blocks the calling thread for the tone's 500 ms: 2000 Hz on success, 500 Hz
                // for an alarm.
                Beep(successFrequency, toneDuration);
            }
            else
            {
                Beep(alarmFrequency, toneDuration);
            }
        }

        public static void PlaySoundOrder(string VoiseUrl)
        {
            // Each call creates a new player. Setting URL and calling play starts playback without
            // waiting for it to finish.
            WindowsMediaPlayer axWindowsMediaPlayer1 = new WindowsMediaPlayer();
            String mediafile = VoiseUrl;
            axWindowsMediaPlayer1.URL = mediafile;
            axWindowsMediaPlayer1.controls.play();
        }
    }
}
