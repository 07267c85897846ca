// Placeholder status pictures for the link indicator of timer_cs_Tick: a plain red and a plain
// green square (red.png, green.png), embedded in the assembly.
namespace dalrimex.Properties
{
    internal static class Resources
    {
        internal static System.Drawing.Bitmap red
        {
            get { return Load("red.png"); }
        }

        internal static System.Drawing.Bitmap green
        {
            get { return Load("green.png"); }
        }

        private static System.Drawing.Bitmap Load(string name)
        {
            return new System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("dalrimex.Properties." + name));
        }
    }
}
