using System.Drawing;
using System.IO;

namespace VicErp.Resource
{
    /// <summary>
    /// Images for the program's skin.
    /// </summary>
    public static class AssemblyHelper
    {
        /// <summary>
        /// The image in that file, read into memory so the file stays free; null when the file is
        /// gone (the main window then keeps no background image).
        /// </summary>
        public static Image GetImage(string path)
        {
            if (!File.Exists(path))
                return null;
            using (MemoryStream data = new MemoryStream(File.ReadAllBytes(path)))
            using (Image image = Image.FromStream(data))
            {
                return new Bitmap(image);
            }
        }
    }
}
