// Stands in for NReco.VideoConverter (an ffmpeg wrapper, not served by NuGet): GetVideoThumbnail
// writes the first video frame as a JPEG, whatever the output name's extension, by running Debian's
// ffmpeg through the FFMpegCore package; a failure throws.
using FFMpegCore;

namespace NReco.VideoConverter
{
    public class FFMpegConverter
    {
        public void GetVideoThumbnail(string inputFile, string jpegOutputFile)
        {
            FFMpegArguments.FromFileInput(inputFile)
                .OutputToFile(jpegOutputFile, true, o => o.WithFrameOutputCount(1).ForceFormat("mjpeg"))
                .ProcessSynchronously();
        }
    }
}
