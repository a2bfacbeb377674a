/*
 * Declares two enums nested in the Main form: byte-backed file size units from bytes upward, and
 * three video playback states.
 */
using System.Windows.Forms;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Net.Http;
using System.Security.Cryptography;
using System.Net.Http.Headers;
using WeifenLuo.WinFormsUI.Docking;
using Newtonsoft.Json;
using Google.Apis.Util.Store;
using Google.Apis.YouTube.v3;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;
using TagLib;
using Vlc.DotNet.Forms;
using System.Runtime.CompilerServices;
using Vlc.DotNet.Core;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Specialized;
using Azure.Storage.Blobs.Models;
using Amazon;
using Amazon.S3;
using Microsoft.DirectX.AudioVideoPlayback;
using Azure;
using Google.Apis;
using System.Web;

namespace PriveVel
{
    public partial class Main : Form
    {
        /// <summary>
        /// Members take values in declaration order, so B is 0, KB is 1 and YB is 8.
        /// </summary>
        public enum FileSizeUnit : byte
        {
            B,
            KB,
            MB,
            GB,
            TB,
            PB,
            EB,
            ZB,
            YB
        }

        /// <summary>
        /// Private to Main; Playng is 0, Paused 1 and Stopped 2.
        /// </summary>
        private enum VideoState
        {
            Playng,
            Paused,
            Stopped
        }
    }
}
