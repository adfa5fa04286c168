// Stand-in for WMPLib (the Windows Media Player COM interop), which no registry serves and which
// Mono on Linux cannot load. Only the members the suite calls: URL and controls.play(). A wave
// file plays through Mono's System.Media.SoundPlayer; other formats (mp3) have no decoder here.
using System;
using System.Media;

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

        /// <summary>The file or address to play.</summary>
        public string URL { get; set; }

        public IWMPControls controls { get; }

        private sealed class Controls : IWMPControls
        {
            private readonly WindowsMediaPlayer player;

            internal Controls(WindowsMediaPlayer player)
            {
                this.player = player;
            }

            /// <summary>
            /// Starts playing on its own thread and returns at once. As with Windows Media Player,
            /// a file that cannot be played raises no error to the caller.
            /// </summary>
            public void play()
            {
                try
                {
                    new SoundPlayer(player.URL).Play();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
