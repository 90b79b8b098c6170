// Stand-in for the host's resource pack (LoadResources): French is the source language, so Translate returns
// its text; missing art is a blank placeholder image.
using System.Drawing;

namespace LoadResources
{
    public static class LoadPack
    {
        public static string Translate(string Text)
        {
            return Text;
        }

        public static string StringFormat(string Format, params object[] Args)
        {
            return string.Format(Format, Args);
        }

        public static Image GetImage(string Name)
        {
            return new Bitmap(16, 16);
        }
    }
}
