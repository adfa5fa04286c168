// Stand-in for Vlc.DotNet (the VLC player control), which needs the native libvlc that the suite does not ship.
// A plain stand-in: only the members the customer display (009 DoubleShow) calls. Play keeps the media and
// raises Playing; no picture is drawn, so the display shows its images and text only.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Vlc.DotNet.Core
{
    public class VlcMedia
    {
        public VlcMedia(FileInfo file) { File = file; }
        public FileInfo File { get; private set; }
        public TimeSpan Duration { get { return TimeSpan.Zero; } }
    }

    public class VlcMediaPlayerPlayingEventArgs : EventArgs { }

    public class VlcMediaPlayerLengthChangedEventArgs : EventArgs
    {
        public VlcMediaPlayerLengthChangedEventArgs(float newLength) { NewLength = newLength; }
        public float NewLength { get; private set; }
    }

    public class VlcMediaPlayerPositionChangedEventArgs : EventArgs
    {
        public VlcMediaPlayerPositionChangedEventArgs(float newPosition) { NewPosition = newPosition; }
        public float NewPosition { get; private set; }
    }
}

namespace Vlc.DotNet.Forms
{
    using Vlc.DotNet.Core;

    public class VlcLibDirectoryNeededEventArgs : EventArgs
    {
        public DirectoryInfo VlcLibDirectory { get; set; }
    }

    public class VlcControl : Control, ISupportInitialize
    {
        private VlcMedia media;

        public int Spu { get; set; }
        public DirectoryInfo VlcLibDirectory { get; set; }
        public string[] VlcMediaplayerOptions { get; set; }

        public event EventHandler<VlcLibDirectoryNeededEventArgs> VlcLibDirectoryNeeded;
        public event EventHandler<VlcMediaPlayerLengthChangedEventArgs> LengthChanged;
        public event EventHandler<VlcMediaPlayerPlayingEventArgs> Playing;
        public event EventHandler<VlcMediaPlayerPositionChangedEventArgs> PositionChanged;

        public void BeginInit() { }

        /// <summary>The stand-in needs no libvlc, so it never asks for its folder (VlcLibDirectoryNeeded).</summary>
        public void EndInit() { }

        public void Play(FileInfo file)
        {
            media = new VlcMedia(file);
            if (Playing != null) Playing(this, new VlcMediaPlayerPlayingEventArgs());
            if (LengthChanged != null) LengthChanged(this, new VlcMediaPlayerLengthChangedEventArgs((float)media.Duration.TotalMilliseconds));
            if (PositionChanged != null) PositionChanged(this, new VlcMediaPlayerPositionChangedEventArgs(0f));
        }

        public VlcMedia GetCurrentMedia() { return media; }
    }
}
