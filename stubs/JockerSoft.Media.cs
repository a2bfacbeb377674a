// Stands in for JockerSoft.Media (a DirectShow frame grabber, not served by NuGet):
// GetFrameFromVideo returns the frame at a fraction (0..1) of the video's length, taken by Debian's
// ffmpeg through the FFMpegCore package; a failure throws.
using System;
using System.Drawing;
using System.IO;
using FFMpegCore;

namespace JockerSoft.Media
{
    public static class FrameGrabber
    {
        public static Image GetFrameFromVideo(string videoFile, double percentagePosition)
        {
            TimeSpan position = TimeSpan.FromTicks((long)(FFProbe.Analyse(videoFile).Duration.Ticks * percentagePosition));
            string frameFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            try
            {
                FFMpegArguments.FromFileInput(videoFile, true, o => o.Seek(position))
                    .OutputToFile(frameFile, true, o => o.WithFrameOutputCount(1))
                    .ProcessSynchronously();
                using (Image frame = Image.FromFile(frameFile))
                {
                    return new Bitmap(frame);
                }
            }
            finally
            {
                File.Delete(frameFile);
            }
        }
    }
}
