/*
 * Makes scratch media for tests: NewFolder creates a uniquely named folder under the temp
 * directory with any requested subfolders, and Clip runs ffmpeg to write a generated clip to a
 * given path and returns that path.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace PriveVel.Tests
{
    /// <summary>Folders and clips made for a run.</summary>
    public static class TestMedia
    {
        public static string NewFolder(params string[] subfolders)
        {
            // The GUID in N format (32 hex digits, no dashes) gives each call its own root, so
            // tests never share a folder.
            string root = Path.Combine(Path.GetTempPath(), "privevel-media-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            foreach (string sub in subfolders)
                Directory.CreateDirectory(Path.Combine(root, sub));
            return root;
        }

        /// <summary>A clip of video (25 fps) and audio; audioOnly makes an mp3.</summary>
        public static string Clip(string path, int seconds = 2, bool audioOnly = false)
        {
            // Audio only is a sine tone of the given length; otherwise a 320x240 test pattern at
            // 25 fps is paired with the tone and -shortest ends the file with the shorter stream.
            string input = audioOnly ? $"-f lavfi -i sine=d={seconds}" : $"-f lavfi -i testsrc=d={seconds}:r=25:s=320x240 -f lavfi -i sine=d={seconds} -shortest -pix_fmt yuv420p";
            Process ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", $"-y -loglevel error {input} \"{path}\"") { UseShellExecute = false });
            ffmpeg.WaitForExit();
            // A non-zero exit throws, so no test runs on a clip that was never written.
            if (ffmpeg.ExitCode != 0)
                throw new InvalidOperationException("ffmpeg failed for " + path);
            return path;
        }
    }
}
