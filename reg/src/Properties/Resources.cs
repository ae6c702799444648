using System.Drawing;
using System.IO;

namespace reg.Properties
{
    /// <summary>
    /// The icons of the registration screens, embedded in this assembly from resources/. Each read
    /// returns a new bitmap, or null when the image is missing.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Icon(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("reg." + name + ".png"))
            {
                if (stream == null)
                {
                    return null;
                }
                using (Image image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
        }

        internal static Bitmap next_32 { get { return Icon("next_32"); } }
        internal static Bitmap previous_32 { get { return Icon("previous_32"); } }
    }
}
