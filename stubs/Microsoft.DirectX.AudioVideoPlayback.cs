// Stands in for Microsoft.DirectX.AudioVideoPlayback.Video (Managed DirectX, Windows only, not
// served by NuGet). Playback is not rebuilt: the duration is read with ffprobe (FFMpegCore) and the
// position runs on a clock between Play and Pause/Stop; nothing is drawn into Owner.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public class Video : IDisposable
    {
        private readonly Stopwatch clock = new Stopwatch();
        private double startPosition;

        public Video(string fileName)
        {
            Duration = global::FFMpegCore.FFProbe.Analyse(fileName).Duration.TotalSeconds;
        }

        /// <summary>Length in seconds.</summary>
        public double Duration { get; }

        /// <summary>Position in seconds.</summary>
        public double CurrentPosition
        {
            get { return Math.Min(Duration, startPosition + clock.Elapsed.TotalSeconds); }
            set
            {
                startPosition = value;
                if (clock.IsRunning) clock.Restart(); else clock.Reset();
            }
        }

        public Control Owner { get; set; }

        public Size Size { get; set; }

        public bool Fullscreen { get; set; }

        public void Play() => clock.Start();

        public void Pause()
        {
            startPosition = CurrentPosition;
            clock.Reset();
        }

        public void Stop()
        {
            clock.Reset();
            startPosition = 0;
        }

        public void Dispose() => Stop();
    }
}
