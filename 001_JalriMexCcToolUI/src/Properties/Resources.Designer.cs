namespace JalriMex.CcTool.UI.Properties
{
    /// <summary>
    /// Images of the tool (Resources.resx). The pictures are blank placeholders: the first commit
    /// holds none of them.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("JalriMex.CcTool.UI.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Icon icon => (System.Drawing.Icon)ResourceManager.GetObject("icon");

        internal static System.Drawing.Bitmap btnDel => (System.Drawing.Bitmap)ResourceManager.GetObject("btnDel");

        internal static System.Drawing.Bitmap btnDzc => (System.Drawing.Bitmap)ResourceManager.GetObject("btnDzc");

        internal static System.Drawing.Bitmap btnEsl => (System.Drawing.Bitmap)ResourceManager.GetObject("btnEsl");

        internal static System.Drawing.Bitmap btnExcel => (System.Drawing.Bitmap)ResourceManager.GetObject("btnExcel");

        internal static System.Drawing.Bitmap btnExport => (System.Drawing.Bitmap)ResourceManager.GetObject("btnExport");

        internal static System.Drawing.Bitmap btnItems => (System.Drawing.Bitmap)ResourceManager.GetObject("btnItems");

        internal static System.Drawing.Bitmap btnRef => (System.Drawing.Bitmap)ResourceManager.GetObject("btnRef");

        internal static System.Drawing.Bitmap btnSet => (System.Drawing.Bitmap)ResourceManager.GetObject("btnSet");

        internal static System.Drawing.Bitmap more1 => (System.Drawing.Bitmap)ResourceManager.GetObject("more1");

        internal static System.Drawing.Bitmap more2 => (System.Drawing.Bitmap)ResourceManager.GetObject("more2");

        internal static System.Drawing.Bitmap warn => (System.Drawing.Bitmap)ResourceManager.GetObject("warn");
    }
}
