namespace iTunesLyricsAdder.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Strongly-typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("iTunesLyricsAdder.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap _1311398436_stop_16
        {
            get { return (Bitmap)ResourceManager.GetObject("_1311398436_stop_16"); }
        }

        internal static Bitmap _1311398388_Search
        {
            get { return (Bitmap)ResourceManager.GetObject("_1311398388_Search"); }
        }
    }
}
