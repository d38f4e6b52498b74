namespace JalriMex.LabelBuild.Properties
{
    /// <summary>
    /// The LabelBuild core's resources, taken from the program's resources (one assembly here).
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap itemPicture => UI.Properties.Resources.itemPicture;
        internal static System.Drawing.Bitmap itemvideo => UI.Properties.Resources.itemvideo;
        /// <summary>
        /// The native EAN-13 encoder; null where the program's resources do not hold it.
        /// </summary>
        internal static byte[] BCEncode => UI.Properties.Resources.ResourceManager.GetObject("BCEncode") as byte[];
    }
}
