using System.Drawing;

namespace DatabaseSynchronizer.Properties
{
    /// <summary>
    /// The form's background images: blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap _1_copy => new Bitmap(1, 1);
        internal static Bitmap _2 => new Bitmap(1, 1);
    }
}
