// Stands in for the update checker library (CheckForUpdateExample). OnCheckForUpdate reads a version file from
// the UpdateUrl setting (an http(s):// or file:// address), in this XML form:
//   <update>
//     <version>1.2.0.0</version>                      the newest version
//     <url>http://host/PriveVelSetup.exe</url>        where its installer is
//     <info>What the new version brings.</info>       shown to the user
//   </update>
// Call it on the UI thread: both callbacks then run on that thread (the awaits return to it).
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Xml.Linq;

namespace PriveVel
{
    public class CheckForUpdateExample
    {
        public class DownloadedVersionInfo
        {
            public bool error;
            public string installerUrl = "";
            public Version latestVersion;
            public string VersionInfo = "";
        }

        public class DownloadInstallerInfo
        {
            public bool error;
            public string path;
        }

        private readonly Func<DownloadedVersionInfo, bool> onCheckForUpdateFinished;
        private readonly Action<DownloadInstallerInfo> onDownloadInstallerFinished;

        public CheckForUpdateExample(Func<DownloadedVersionInfo, bool> onCheckForUpdateFinished, Action<DownloadInstallerInfo> onDownloadInstallerFinished)
        {
            this.onCheckForUpdateFinished = onCheckForUpdateFinished;
            this.onDownloadInstallerFinished = onDownloadInstallerFinished;
        }

        // Fetches the version file and reports it; when the callback answers true, downloads the installer
        // into the temp folder and reports where it is.
        public async void OnCheckForUpdate()
        {
            using (var client = new WebClient())
            {
                var versionInfo = new DownloadedVersionInfo();
                try
                {
                    XElement update = XDocument.Parse(await client.DownloadStringTaskAsync(ConfigurationManager.AppSettings["UpdateUrl"])).Root;
                    versionInfo.latestVersion = new Version(update.Element("version").Value.Trim());
                    versionInfo.installerUrl = update.Element("url").Value.Trim();
                    versionInfo.VersionInfo = (string)update.Element("info") ?? "";
                }
                catch (Exception)
                {
                    versionInfo.error = true;
                }
                if (!onCheckForUpdateFinished(versionInfo))
                    return;

                var installerInfo = new DownloadInstallerInfo();
                try
                {
                    installerInfo.path = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(versionInfo.installerUrl).LocalPath));
                    await client.DownloadFileTaskAsync(versionInfo.installerUrl, installerInfo.path);
                }
                catch (Exception)
                {
                    installerInfo.error = true;
                }
                onDownloadInstallerFinished(installerInfo);
            }
        }
    }
}
