using System.Drawing;

namespace DorvoLor.Lib
{
    /// <summary>
    /// The button images of the main form. The tree holds no image files, so each is a blank,
    /// transparent placeholder.
    /// </summary>
    public static class IconProvider
    {
        public static Image GetImage()
        {
            return Blank();
        }

        public static Image SoundOn()
        {
            return Blank();
        }

        public static Image SoundOff()
        {
            return Blank();
        }

        public static Image GetSpeakerIcon()
        {
            return Blank();
        }

        public static Image GetMutedSpeakerIcon()
        {
            return Blank();
        }

        private static Image Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
