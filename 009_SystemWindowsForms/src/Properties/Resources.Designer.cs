namespace System.Windows.Forms.Properties
{
    /// <summary>
    /// Images of the control library (Resources.resx). The pictures are blank placeholders: the
    /// first commit holds none of them.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("System.Windows.Forms.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap btnAdd1 => (System.Drawing.Bitmap)ResourceManager.GetObject("btnAdd1");

        internal static System.Drawing.Bitmap btnAdd2 => (System.Drawing.Bitmap)ResourceManager.GetObject("btnAdd2");

        internal static System.Drawing.Bitmap icoExit1 => (System.Drawing.Bitmap)ResourceManager.GetObject("icoExit1");

        internal static System.Drawing.Bitmap icoExit2 => (System.Drawing.Bitmap)ResourceManager.GetObject("icoExit2");

        internal static System.Drawing.Bitmap icoMax1 => (System.Drawing.Bitmap)ResourceManager.GetObject("icoMax1");

        internal static System.Drawing.Bitmap icoMax2 => (System.Drawing.Bitmap)ResourceManager.GetObject("icoMax2");

        internal static System.Drawing.Bitmap icoMin1 => (System.Drawing.Bitmap)ResourceManager.GetObject("icoMin1");

        internal static System.Drawing.Bitmap icoMin2 => (System.Drawing.Bitmap)ResourceManager.GetObject("icoMin2");

        internal static System.Drawing.Bitmap icoNormal1 => (System.Drawing.Bitmap)ResourceManager.GetObject("icoNormal1");

        internal static System.Drawing.Bitmap icoNormal2 => (System.Drawing.Bitmap)ResourceManager.GetObject("icoNormal2");

        internal static System.Drawing.Bitmap loadCircle => (System.Drawing.Bitmap)ResourceManager.GetObject("loadCircle");

        internal static System.Drawing.Bitmap loadSquare => (System.Drawing.Bitmap)ResourceManager.GetObject("loadSquare");
    }
}
