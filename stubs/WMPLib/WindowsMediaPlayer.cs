// Stand-in for WMPLib (the Windows Media Player COM interop), which no registry serves and which
// Mono on Linux cannot load. Only the members the suite calls: URL and controls.play(). An mp3 is
// decoded by the NLayer package; the sound plays through Mono's System.Media.SoundPlayer, where
// ALSA's default device opens: with none, Mono plays to a silent device of chunk size 0 and
// Mono.Audio.WavData.Play loops for ever at full CPU, so then nothing is played.
using System;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using NLayer;

namespace WMPLib
{
    public interface IWMPControls
    {
        void play();
    }

    public class WindowsMediaPlayer
    {
        public WindowsMediaPlayer()
        {
            controls = new Controls(this);
        }

        /// <summary>The file to play.</summary>
        public string URL { get; set; }

        public IWMPControls controls { get; }

        private sealed class Controls : IWMPControls
        {
            private readonly WindowsMediaPlayer player;

            internal Controls(WindowsMediaPlayer player)
            {
                this.player = player;
            }

            [DllImport("libasound")]
            private static extern int snd_pcm_open(out IntPtr pcm, string name, int stream, int mode);

            [DllImport("libasound")]
            private static extern int snd_pcm_close(IntPtr pcm);

            /// <summary>
            /// Plays on its own thread and returns at once. As with Windows Media Player, a file
            /// that cannot be played raises no error to the caller.
            /// </summary>
            public void play()
            {
                string url = player.URL;
                new Thread(() =>
                {
                    try
                    {
                        IntPtr pcm;
                        if (snd_pcm_open(out pcm, "default", 0, 0) < 0) // the open Mono's player makes
                        {
                            return;
                        }
                        snd_pcm_close(pcm);
                        using (Stream wave = Wave(url))
                        {
                            new SoundPlayer(wave).PlaySync();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            /// <summary>A wave file as it is; an mp3 decoded to 16-bit PCM wave data.</summary>
            private static Stream Wave(string url)
            {
                if (!url.EndsWith(".mp3", StringComparison.OrdinalIgnoreCase))
                {
                    return File.OpenRead(url);
                }
                MemoryStream pcm = new MemoryStream();
                int channels, rate;
                using (MpegFile mp3 = new MpegFile(url))
                {
                    channels = mp3.Channels;
                    rate = mp3.SampleRate;
                    float[] samples = new float[4096];
                    int read;
                    while ((read = mp3.ReadSamples(samples, 0, samples.Length)) > 0)
                    {
                        for (int i = 0; i < read; i++)
                        {
                            short s = (short)(Math.Max(-1f, Math.Min(1f, samples[i])) * short.MaxValue);
                            pcm.WriteByte((byte)s);
                            pcm.WriteByte((byte)(s >> 8));
                        }
                    }
                }
                MemoryStream wave = new MemoryStream();
                BinaryWriter w = new BinaryWriter(wave);
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                w.Write(36 + (int)pcm.Length);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16);
                w.Write((short)1);
                w.Write((short)channels);
                w.Write(rate);
                w.Write(rate * channels * 2);
                w.Write((short)(channels * 2));
                w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write((int)pcm.Length);
                pcm.WriteTo(wave);
                wave.Position = 0;
                return wave;
            }
        }
    }
}
