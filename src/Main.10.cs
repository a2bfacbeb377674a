/*
 * Uploads a list of local files to an S3-compatible bucket whose credentials come from
 * GetConfigCreds for the given cloud name. SelectedSyncLyve builds one client and one reusable
 * upload request. It then walks the paths in order and uploads each existing file under a key made
 * of its drive-less folder path and its file name. A missing or failing file is logged and
 * counted, and the loop carries on. Progress-bar updates go through Invoke, and a closing message
 * reports the file count, byte total and elapsed seconds.
 */
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using log4net;
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PriveVel
{
    public partial class Main
    {
        /// <summary>
        /// Strips whatever Path.GetPathRoot reports as the root, e.g. "C:\Media\Clips" has root
        /// "C:\" and yields "Media\Clips". A relative path has an empty root and comes back whole.
        /// </summary>
        public static string GetPathWithoutDrive(string completePath)
        {
            string root = Path.GetPathRoot(completePath);
            string withoutDrive = completePath.Substring(root.Length);
            return withoutDrive;
        }

        // Select For Sync Amazon / Lyve
        public async Task SelectedSyncLyve(ArrayList paths, string CloudName = "Lyve")
        { 
            // Anything thrown outside the per-file try, such as reading credentials or building
            // the client, ends the whole run with one logged and shown message.
            try
            {
                S3Credentials myCreds = GetConfigCreds(CloudName);

                IAmazonS3 client;
                // A Region value beginning with "http" is used as a custom service URL with
                // path-style addressing, so the bucket goes in the URL path rather than the host
                // name. Any other value is looked up as an AWS region system name such as
                // "us-east-1".
                if (myCreds.Region.StartsWith("http"))
                {
                    var config = new AmazonS3Config { ServiceURL = myCreds.Region, ForcePathStyle = true };
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, config);
                }
                else
                {
                    var endpoint = RegionEndpoint.GetBySystemName(myCreds.Region);
                    client = new AmazonS3Client(myCreds.AccessKey, myCreds.SecretKey, endpoint);
                }
                TransferUtility utility = new TransferUtility(client);
                // A single request object serves every file: BucketName is set once here, and only
                // Key and FilePath change per iteration.
                TransferUtilityUploadRequest request = new TransferUtilityUploadRequest();
                request.BucketName = myCreds.BucketName;
                // ii counts every path handled, failed or not, so ii - failed in the final message
                // is the number actually uploaded.
                int ii = 0;

                int totalElements = 0;
                totalElements = paths.Count;
                // The upload may run on a pool thread, so the bar is set on the UI thread.
                Invoke((Action)(() => { progressBar1.Maximum = totalElements; progressBar1.Value = 0; }));
                ShowMsg("Total Files to upload : " + totalElements.ToString());
                int failed = 0;

                Stopwatch sw = new Stopwatch();

                // Only sizes of files whose upload returned without throwing are added here.
                long totalBytes = 0;
                sw.Start();
                string newPath = "";
                foreach (string filepath in paths)
                {
                    if (File.Exists(filepath))
                    {
                        string filePath = filepath;
                        string MyPath = filepath;

                        string fileNameInS3 = Path.GetFileName(filePath);
                        // Example: "C:\Media\Clips\a.mp4" gives folder "Media\Clips", and the key
                        // below becomes "Media/Clips/a.mp4".
                        string lyvesubfolder = GetPathWithoutDrive(Path.GetDirectoryName(filePath));
                        string keywords = lyvesubfolder.Replace("\\", ",");
                        // The key keeps the file's folder (without the drive), as folder sync keys its
                        // folder markers, so files with the same name from different folders stay apart.
                        request.Key = lyvesubfolder.Replace("\\", "/") + "/" + fileNameInS3;
                        ShowMsg("Uploading File " + (ii + 1).ToString() + " of " + totalElements.ToString());
                        request.FilePath = filepath;
                        try
                        {
                            // TransferUtility.Upload is the blocking form, so each file finishes
                            // before the next starts. The method has no await, so the loop runs
                            // entirely on the calling thread.
                            utility.Upload(request);
                            totalBytes = totalBytes + new System.IO.FileInfo(filepath).Length;
                        }
                        catch (Exception ex)
                        {
                            // A failed upload is not counted as uploaded.
                            failed++;
                            log.Error("Could not upload " + filepath + ": " + ex.Message);
                        }

                    }
                    else
                    {
                        // A path that no longer exists is not counted as uploaded.
                        failed++;
                        log.Error("Could not upload " + filepath + ": the file does not exist");
                    }
                    // Runs after every path, success or failure, so the bar always ends at
                    // Maximum. The percentage is truncated, e.g. 3 of 8 gives 37.5 and shows
                    // "37%". It is drawn straight onto the bar, and Application.DoEvents then lets
                    // pending window messages run.
                    Invoke((Action)(() =>
                    {
                        progressBar1.Value = progressBar1.Value + 1;
                        int percent = (int)(((double)(progressBar1.Value) / (double)(progressBar1.Maximum)) * 100);
                        using (Graphics g = progressBar1.CreateGraphics())
                        using (Font font = new Font("Arial", (float)8.25, FontStyle.Regular))
                            g.DrawString(percent.ToString() + "%", font, Brushes.Black, new PointF(progressBar1.Width / 2 - 10, progressBar1.Height / 2 - 7));
                        Application.DoEvents();
                    }));
                    ii = ii + 1;
                }
                sw.Stop();

                string uploadedBytes = "";
                // Integer division truncates: 1,572,864 bytes shows "1 MB", while exactly
                // 1,048,576 bytes is not greater than the limit and shows "1024 KB".
                if (totalBytes > 1048576)
                    uploadedBytes = (totalBytes / 1048576).ToString() + " MB";
                else
                    uploadedBytes = (totalBytes / 1024).ToString() + " KB";

                Console.WriteLine("Elapsed Time: {0} seconds", sw.Elapsed.TotalSeconds);
                ShowMsg("Uploaded " + (ii - failed).ToString() + " Files with the " + CloudName + " Cloud Bucket .... Total Upload Bytes " + uploadedBytes + " Completed in " + sw.Elapsed.TotalSeconds.ToString() + " seconds" + (failed > 0 ? " .... " + failed.ToString() + " Files failed" : ""));
            }
            catch(Exception ex)
            {
                // Only failures outside the per-file handling reach here. Files already uploaded
                // stay in the bucket.
                log.Error("Upload failed: " + ex.Message);
                ShowMsg("Upload failed: " + ex.Message);
            }
        }


    }


}
