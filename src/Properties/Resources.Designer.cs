namespace LibraryReader.Properties
{
    /// <summary>
    /// Images of Resources.resx; the art is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("LibraryReader.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap zl_64 => (System.Drawing.Bitmap)ResourceManager.GetObject("zl_64");

        internal static System.Drawing.Bitmap round_button_blue => (System.Drawing.Bitmap)ResourceManager.GetObject("round_button_blue");
    }
}
