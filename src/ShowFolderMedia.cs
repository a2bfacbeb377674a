/*
 * Gathers details about video files by running outside tools: a cached PNG thumbnail from NReco's
 * FFMpeg converter, a formatted duration parsed from ffprobe's JSON, and exiftool's metadata text.
 * ffprobe and exiftool run through ExecuteToFile, which writes their standard output to a file
 * that the caller then reads back. When a tool or a parse fails, the lookups return an empty
 * string instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using System.IO;
using System.Windows.Forms;

using NReco.VideoConverter;


using System.Diagnostics;
using System.Text.RegularExpressions;
using NReco.VideoInfo;

namespace PriveVel
{
    class ShowFolderMedia
    {
        /// <summary>
        /// Returns the path of fileName.png inside thumbnailPath and creates the folder if needed.
        /// An existing file is returned as is, so each name gets one thumbnail, and any failure
        /// yields an empty string.
        /// </summary>
        public static string GetThumbnailImage(string videoPath, string thumbnailPath, string fileName)
        {
            try
            {
                if (!Directory.Exists(thumbnailPath))
                {
                    Directory.CreateDirectory(thumbnailPath);
                }
                
                string pic_name = Path.Combine(thumbnailPath, fileName + ".png");
                if (File.Exists(pic_name))
                {
                    return pic_name;
                }

                float time = 1;
                var ffMpeg = new FFMpegConverter();
                try{
                    ffMpeg.GetVideoThumbnail(videoPath, pic_name);
                } catch (Exception ex)
                {
                    // A failed extraction returns an empty string rather than a path to a file
                    // that may not exist.
                    pic_name = "";
                }

                return pic_name;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the duration as formatted by ToMilliDurationString, an empty string on failure,
        /// or the input unchanged when it is blank.
        /// </summary>
        public static string GetVideoDuration(string Vpath) {
            if (Vpath.Trim() != "") {
                try
                {
                    #region - GET VIDEO DURATION
                    string _responsefile = System.Windows.Forms.Application.StartupPath + "\\config\\duration_response.txt";

                    string _outputstr = "";
                    string getstr = "";

                    // Deleting the old response first means that if ffprobe cannot start, the open
                    // below throws and an empty string is returned instead of a stale result.
                    if (File.Exists(_responsefile))
                    {
                        File.Delete(_responsefile);
                    }

                    // Quotes are stripped from the path so it stays a single quoted argument.
                    string ffmpegstr = "-v quiet -print_format json -show_format -show_streams \"" + Vpath.Replace("\"", "") + "\"";

                    // ExecuteToFile waits for the ffprobe it starts to exit, so no process is left
                    // to end here (others, not started here, are left alone).
                    ExecuteToFile("ffprobe", ffmpegstr, _responsefile);


                    using (System.IO.FileStream obj = new System.IO.FileStream(_responsefile, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (System.IO.StreamReader objreader = new System.IO.StreamReader(obj, Encoding.Default))
                        {
                            _outputstr = objreader.ReadToEnd();
                        }
                    }

                    Regex rx = new Regex("\"duration\": \"(.*?)\"");

                    MatchCollection matches = rx.Matches(_outputstr);

                    foreach (Match match in matches)
                    {
                        getstr = match.Groups[1].Value;
                        break;
                    }

                    // ffprobe reports seconds with a dot in any culture, so 83.5 becomes 83500 ms here.
                    Vpath = ToMilliDurationString(Convert.ToDouble(getstr, CultureInfo.InvariantCulture) * 1000);

                    // Marks the response file hidden; this step runs only after a successful
                    // parse.
                    DirectoryInfo di = new DirectoryInfo(_responsefile);
                    di.Attributes = FileAttributes.Hidden;
                    #endregion
                }
                catch (Exception ex)
                {
                    Vpath = "";
                }
            }
            return Vpath;
        }

        public static string GetVideoExif(string Vpath)
        {
            string exifText = "";
            if (Vpath.Trim() != "")
            {
                try
                {
                    #region - GET VIDEO EXIF

                    // A relative name, so the file lands in the current working directory; it is
                    // deleted once read.
                    string _exitFile = "exifText.txt";

                    string ffmpegstr = "\"" + Vpath.Replace("\"", "") + "\"";

                    // ExecuteToFile waits for the exiftool it starts to exit; other exiftool
                    // processes are left alone.
                    ExecuteToFile("exiftool", ffmpegstr, _exitFile);
                    
                    using (System.IO.FileStream obj = new System.IO.FileStream(_exitFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (System.IO.StreamReader objreader = new System.IO.StreamReader(obj, System.Text.Encoding.Default))
                        {
                            exifText = objreader.ReadToEnd();
                        }
                    }

                    File.Delete(_exitFile);

                    #endregion
                }
                catch (Exception ex)
                {
                    exifText = "";
                }
            }

            return exifText;
        }

        /// <summary>
        /// Adds the milliseconds to DateTime.MinValue and prints the time of day, with two digits
        /// taken from the millisecond part divided by 40. For 83500 ms, TimeOfDay prints
        /// 00:01:23.5000000, the text after the dot is cut, and 500 / 40 = 12 gives 00:01:23.12. A
        /// whole-second value such as 83000 prints no dot and gets .00; out-of-range input returns
        /// null.
        /// </summary>
        public static string ToMilliDurationString(double duration)
        {
            try
            {
                DateTime dt = new DateTime();
                dt = dt.AddMilliseconds(duration);

                string mili = Convert.ToString(dt.Millisecond / 40);

                if (dt.TimeOfDay.ToString().IndexOf('.') != -1)
                {
                    string curduration = dt.TimeOfDay.ToString().Remove(dt.TimeOfDay.ToString().IndexOf('.') + 1);
                    curduration += mili.PadLeft(2, '0');
                    return curduration;
                }
                return dt.TimeOfDay.ToString() + ".00";
            }
            catch
            {
                return null;
            }
        }

        public static void ExecuteCommand(string command, string exeName)
        {
            try
            {
                // The command runs through cmd.exe with /c, so shell syntax works and the shell
                // exits once the command finishes.
                ProcessStartInfo ProcessInfo = new ProcessStartInfo("cmd.exe", "/c " + command);
                ProcessInfo.CreateNoWindow = true;
                ProcessInfo.UseShellExecute = false;
                // *** Redirect the output ***
                ProcessInfo.RedirectStandardError = true;
                ProcessInfo.RedirectStandardOutput = true;

                var process = Process.Start(ProcessInfo);
                // Both pipes are read before the wait, so a child that fills one never blocks.
                var errorRead = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();

                int ex = process.ExitCode;
                string error = errorRead.Result;

                process.Close();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs exeName and writes all of its standard output to outputFile, in the same default
        /// encoding the readers use. Errors are swallowed, so if the tool cannot start no file is
        /// written and the caller's open falls into its own catch.
        /// </summary>
        private static void ExecuteToFile(string exeName, string arguments, string outputFile)
        {
            try
            {
                ProcessStartInfo processInfo = new ProcessStartInfo(exeName, arguments);
                processInfo.CreateNoWindow = true;
                processInfo.UseShellExecute = false;
                processInfo.RedirectStandardOutput = true;
                processInfo.StandardOutputEncoding = Encoding.Default;

                using (var process = Process.Start(processInfo))
                {
                    // Reading all of the output before WaitForExit stops the child from blocking
                    // on a full pipe.
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    File.WriteAllText(outputFile, output, Encoding.Default);
                }
            }
            catch
            {
            }
        }
    }
}
