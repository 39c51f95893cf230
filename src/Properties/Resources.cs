using System.Drawing;

namespace SolleFen.Properties
{
    /// <summary>
    /// Die Bilder der Steuerelemente: leere Platzhalter in der Größe, die der Name nennt.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap ArrowRight32 { get { return new Bitmap(32, 32); } }
        internal static Bitmap ArrowLeft32 { get { return new Bitmap(32, 32); } }
        internal static Bitmap ArrowUp32 { get { return new Bitmap(32, 32); } }
        internal static Bitmap ArrowDown32 { get { return new Bitmap(32, 32); } }
        internal static Bitmap ArrowLeft16 { get { return new Bitmap(16, 16); } }
        internal static Bitmap ArrowLeft16Red { get { return new Bitmap(16, 16); } }
        internal static Bitmap pdf16 { get { return new Bitmap(16, 16); } }
    }
}
