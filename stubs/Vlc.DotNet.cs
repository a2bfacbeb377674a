// Stands in for Vlc.DotNet (Vlc.DotNet.Core and Vlc.DotNet.Forms, a libvlc wrapper not served by
// NuGet): VlcControl plays through the LibVLCSharp package on Debian's libvlc, drawing into the
// control's X window. libvlc is loaded on the first use of the player, so a form holding the
// control can be built without it.
using System;
using System.IO;
using System.Windows.Forms;
using LibVLCSharp.Shared;
using Vlc.DotNet.Core;

namespace Vlc.DotNet.Core
{
    public class VlcMediaPlayer : IDisposable
    {
        private static LibVLC libVlc;
        private readonly Control owner;
        private MediaPlayer player;
        // libvlc is called from the UI thread and the program's worker threads: one call at a time.
        private readonly object sync = new object();

        internal VlcMediaPlayer(Control owner)
        {
            this.owner = owner;
            Audio = new AudioManagement(this);
        }

        private static LibVLC Lib
        {
            get
            {
                if (libVlc == null)
                {
                    LibVLCSharp.Shared.Core.Initialize();
                    libVlc = new LibVLC("--no-xlib", "--aout=dummy");
                }
                return libVlc;
            }
        }

        internal MediaPlayer Player => player ?? (player = new MediaPlayer(Lib));

        public AudioManagement Audio { get; }

        /// <summary>Position in ms, or -1 when there is no media.</summary>
        public long Time
        {
            get { lock (sync) return player?.Time ?? -1; }
            set { lock (sync) Player.Time = value; }
        }

        /// <summary>Length in ms, or -1 when there is no media.</summary>
        public long Length { get { lock (sync) return player?.Length ?? -1; } }

        /// <summary>The playing video's frame rate, or 0 when it is not known.</summary>
        public float FramesPerSecond { get { lock (sync) return player?.Fps ?? 0; } }

        public void Play()
        {
            uint window = (uint)owner.Handle;
            lock (sync)
            {
                Player.XWindow = window;
                Player.Play();
            }
        }

        /// <summary>Pauses when playing, resumes when paused.</summary>
        public void Pause() { lock (sync) player?.Pause(); }

        public void Stop() { lock (sync) player?.Stop(); }

        /// <summary>Stops (which also closes the video window) and releases the media and its file.</summary>
        public void ResetMedia()
        {
            lock (sync)
            {
                if (player == null)
                    return;
                player.Stop();
                player.Media = null;
            }
        }

        public void SetMedia(Uri file)
        {
            lock (sync)
                using (Media media = new Media(Lib, file))
                    Player.Media = media;
        }

        /// <summary>A file path, or else an MRL such as http://...</summary>
        public void SetMedia(string mrl)
        {
            lock (sync)
                using (Media media = new Media(Lib, mrl, File.Exists(mrl) ? FromType.FromPath : FromType.FromLocation))
                    Player.Media = media;
        }

        /// <summary>Releases the player; later calls answer as with no media.</summary>
        public void Dispose()
        {
            lock (sync)
            {
                player?.Dispose();
                player = null;
            }
        }
    }

    public class AudioManagement
    {
        private readonly VlcMediaPlayer mediaPlayer;

        internal AudioManagement(VlcMediaPlayer mediaPlayer)
        {
            this.mediaPlayer = mediaPlayer;
        }

        private int? volume;

        /// <summary>Volume in percent (0 = mute, 100 = 0 dB). libvlc answers 0 here whatever was set
        /// (its dummy sound output keeps none), so the volume last set is answered.</summary>
        public int Volume
        {
            get { return volume ?? mediaPlayer.Player.Volume; }
            set { mediaPlayer.Player.Volume = value; volume = value; }
        }
    }
}

namespace Vlc.DotNet.Forms
{
    public class VlcControl : Control
    {
        public VlcControl()
        {
            VlcMediaPlayer = new VlcMediaPlayer(this);
        }

        public VlcMediaPlayer VlcMediaPlayer { get; }

        public AudioManagement Audio => VlcMediaPlayer.Audio;

        public void Pause() => VlcMediaPlayer.Pause();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                VlcMediaPlayer.Dispose();
            base.Dispose(disposing);
        }
    }
}

