/*
 * Gives the main form thin async wrappers that await its media-loading, metadata and upload
 * routines, each passing a form field (filename, ArrayList, FbPath), a stored setting or the
 * caller's arguments. It also holds the dark menu styling: a colour table, a renderer for item
 * backgrounds and one that drops the tool strip border. Util plays Windows show/hide animations on
 * controls, NativeWinAPI exposes the extended window style calls, and S3Credentials groups the
 * four strings describing a bucket connection.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PriveVel
    {
    public partial class Main : Form
        {
        #region G
        /// <summary>
        /// Loads from whatever the filename field holds when called, so it must be set before this
        /// runs.
        /// </summary>
        private async Task GetMediaFromFilenameAsync()
            {
            await GetMediaFromFolder(filename);
            }
        private async Task ShowMetaDataAsync()
            {
            await GetAndShowMetaData();
            }
        /// <summary>
        /// The three upload wrappers below all hand over the shared ArrayList field, so they upload
        /// whatever selection it holds at call time.
        /// </summary>
        private async Task UploadToAzureAsync()
            {
            await UploadSelectedFileToAzure(ArrayList);
            }
        private async Task UploadToBackblazeAsync()
            {
            await BackblazeMediaUpload(ArrayList);
            }
        private async Task UploadToVimeoAsync()
            {
            await UploadSelectedFileToVimeo(ArrayList);
            }
        private async Task UploadSelectionToVimeoAsync()
            {
            await UploadSelectedFileToVimeo(ArrayList);
            }
        private async Task SelectAllMediaAsync()
            {
            await SelectAllMedia();
            }
        #endregion
        /// <summary>
        /// Returns one dark grey for every listed menu surface, so begin, middle and end of each
        /// gradient match and menus look flat.
        /// </summary>
        public class MyColorTable : ProfessionalColorTable
            {
            private Color col1 = Color.FromArgb(45, 45, 45);
            public override Color ToolStripDropDownBackground { get { return col1; } }
            public override Color ImageMarginGradientBegin { get { return col1; } }
            public override Color ImageMarginGradientMiddle { get { return col1; } }
            public override Color ImageMarginGradientEnd { get { return col1; } }
            public override Color MenuBorder { get { return col1; } }
            public override Color MenuItemBorder { get { return col1; } }
            public override Color MenuItemSelected { get { return col1; } }
            public override Color MenuStripGradientBegin { get { return col1; } }
            public override Color MenuStripGradientEnd { get { return col1; } }
            public override Color MenuItemSelectedGradientBegin { get { return col1; } }
            public override Color MenuItemSelectedGradientEnd { get { return col1; } }
            public override Color MenuItemPressedGradientBegin { get { return col1; } }
            public override Color MenuItemPressedGradientEnd { get { return col1; } }
            }

        /// <summary>
        /// Fills every menu item with a fixed darker grey from the item's own origin, with no check
        /// on whether it is selected or pressed.
        /// </summary>
        class BlueRenderer : ToolStripProfessionalRenderer
            {
            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
                {
                Rectangle rect = new Rectangle(0, 0, e.Item.Size.Width, e.Item.Size.Height);
                Color c = Color.FromArgb(40, 40, 40);  //Select highlight colour here
                using (SolidBrush b = new SolidBrush(c))
                    {
                    e.Graphics.FillRectangle(b, rect);
                    }
                }
            }

        /// <summary>
        /// The empty override stops the base renderer from drawing the tool strip's border.
        /// </summary>
        public class ToolStripOverride : ToolStripProfessionalRenderer
            {
            public ToolStripOverride() { }
            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
                {
                }
            }
        public static class Util
            {
            public enum Effect { Roll, Slide, Center, Blend }

            /// <summary>
            /// Animate a window or control using Windows animation effects.
            /// </summary>
            /// <param name="ctl">The control to animate</param>
            /// <param name="effect">The effect to use</param>
            /// <param name="msec">Total length of animation</param>
            /// <param name="angle">Direction of animation, expressed as an angle</param>
            public static void Animate(Control ctl, Effect effect, int msec, int angle)
                {
                // effmap is indexed by the Effect ordinal, so its order must follow Roll, Slide,
                // Center, Blend.
                int flags = effmap[(int)effect];
                if (ctl.Visible)
                    { // Hide
                    flags |= 0x10000;
                    // Turning the direction round makes a hidden control leave the way a shown one
                    // would arrive.
                    angle += 180;
                    }
                else
                    {
                    // Blend is refused for a child control being shown; a top-level window gets an
                    // extra flag instead.
                    if (ctl.TopLevelControl == ctl) flags |= 0x20000;
                    else if (effect == Effect.Blend) throw new ArgumentException();
                    }
                // The angle picks one of eight 45-degree sectors: 90 gives index 2 and value 4,
                // and hiding at 90 becomes 270, index 6 and value 8. The angle must not be
                // negative, since a negative remainder would index before the array.
                flags |= dirmap[(angle % 360) / 45];
                bool ok = AnimateWindow(ctl.Handle, msec, flags);
                // A false return from AnimateWindow throws, and then Visible is left as it was.
                if (!ok) throw new Exception("Animation failed");
                // Visible is flipped after the animation, so repeated calls alternate between
                // showing and hiding.
                ctl.Visible = !ctl.Visible;
                }
            [DllImport("user32.dll")]
            private static extern bool AnimateWindow(IntPtr handle, int msec, int flags);
            private static int[] dirmap = { 1, 5, 4, 6, 2, 10, 8, 9 };
            private static int[] effmap = { 0, 0x40000, 0x10, 0x80000 };
            }
        internal static class NativeWinAPI
            {
            internal static readonly int GWL_EXSTYLE = -20;

            /// <summary>
            /// OR-ing this into the value GetWindowLong returns for GWL_EXSTYLE and passing it to
            /// SetWindowLong turns on composited painting for the window.
            /// </summary>
            internal static readonly int WS_EX_COMPOSITED = 0x02000000;

            [DllImport("user32", CharSet = CharSet.Auto)]
            internal extern static int GetWindowLong(IntPtr hWnd, int nIndex);

            [DllImport("user32", CharSet = CharSet.Auto)]
            internal extern static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
            }
        public struct S3Credentials
            {
            public string BucketName { get; set; }
            public string AccessKey { get; set; }
            public string SecretKey { get; set; }
            public string Region { get; set; }
            }
        /// <summary>
        /// Reads the MediaPath setting on each call, so a changed setting takes effect on the next
        /// load.
        /// </summary>
        private async Task LoadMediaFromMediaPathAsync(string[] paths)
            {
            await GetMediaFromSelectedPath(paths, Properties.Settings.Default.MediaPath.ToString());
            }
        private async Task GetLyveListingForNodeAsync(TreeNode current)
            {
            // The node's Tag must be set; a null Tag throws when ToString is called on it.
            await GETLYVEMediaListing(current.Tag.ToString());
            }
        private async Task LoadFbPathMediaAsync(string[] paths)
            {
            await GetMediaFromSelectedPath(paths, FbPath);
            }
        /// <summary>
        /// These node wrappers all send their paths with the FbPath field as the base folder.
        /// </summary>
        private async Task LoadFbPathNodeMediaAsync(string[] mypath)
            {
            await GetMediaFromSelectedPath(mypath, FbPath);
            }
        private async Task RefreshFbPathNodeMediaAsync(string[] mypath)
            {
            await GetMediaFromSelectedPath(mypath, FbPath);
            }
        private async Task ReloadFbPathNodeMediaAsync(string[] mypath)
            {
            await GetMediaFromSelectedPath(mypath, FbPath);
            }
        private async Task ShowFbPathNodeMediaAsync(string[] mypath)
            {
            await GetMediaFromSelectedPath(mypath, FbPath);
            }
        /// <summary>
        /// Unlike the other path loaders, the base folder comes from the caller rather than a
        /// field.
        /// </summary>
        private async Task LoadMediaFromSearchDirAsync(string[] paths, string SearchDir)
            {
            await GetMediaFromSelectedPath(paths, SearchDir);
            }
        private async Task LoadDroppedPathsAsync(string[] paths)
            {
            await GetMediaFromSelectedPath(paths, FbPath);
            }
        /// <summary>
        /// Only the settings' arrayData is passed on, both here and in the Lyve upload.
        /// </summary>
        private async Task UploadToS3Async(PublishSettings apiSettings)
            {
            await AWSS3MediaUpload(apiSettings.arrayData);
            }
        private async Task UploadToLyveAsync(PublishSettings apiSettings)
            {
            await LYVEFolderUpload(apiSettings.arrayData);
            }

        }
    }
