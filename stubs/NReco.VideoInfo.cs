// Stands in for NReco.VideoInfo (an ffprobe wrapper, not served by NuGet): FFProbe.GetMediaInfo runs
// Debian's ffprobe through the FFMpegCore package (whose static FFProbe is named in full here) and
// gives the duration, the streams in file order and the container's tags; a failure throws.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NReco.VideoInfo
{
    public class FFProbe
    {
        public MediaInfo GetMediaInfo(string inputFile)
        {
            return new MediaInfo(global::FFMpegCore.FFProbe.Analyse(inputFile));
        }
    }

    public class MediaInfo
    {
        internal MediaInfo(global::FFMpegCore.IMediaAnalysis analysis)
        {
            Duration = analysis.Format.Duration;
            FormatTags = (analysis.Format.Tags ?? new Dictionary<string, string>()).ToArray();
            Streams = analysis.VideoStreams
                .Select(v => new { v.Index, Info = new StreamInfo { Width = v.Width, Height = v.Height, FrameRate = (float)v.FrameRate } })
                .Concat(analysis.AudioStreams.Select(a => new { a.Index, Info = new StreamInfo() }))
                .Concat(analysis.SubtitleStreams.Select(s => new { s.Index, Info = new StreamInfo() }))
                .OrderBy(s => s.Index).Select(s => s.Info).ToArray();
        }

        public TimeSpan Duration { get; }

        public StreamInfo[] Streams { get; }

        public KeyValuePair<string, string>[] FormatTags { get; }

        public class StreamInfo
        {
            public int Width { get; set; }

            public int Height { get; set; }

            public float FrameRate { get; set; }
        }
    }
}
