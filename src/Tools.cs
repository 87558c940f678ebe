using System.Drawing;
using System.Windows.Forms;
namespace actionEditor
{
    public class Tools
    {
        /// <summary>
        /// All four edges are inclusive, so a point on Right or Bottom (X+Width, Y+Height) counts
        /// as inside.
        /// </summary>
        public static bool MouseInRect(int x, int y, Rectangle rect)
        {
            if (x >= rect.Left && x <= rect.Right && y >= rect.Top && y <= rect.Bottom)
                return true;
            return false;
        }
        /// <summary>
        /// rote counts clockwise quarter turns, 0 to 3; other values leave the image unrotated. The
        /// horizontal mirror is applied after the rotation.
        /// </summary>
        public static void RoteImage(Bitmap Image, int rote, bool Mirror)
        {
            switch(rote)
            {
                case 0:
                    Image.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                    break;
                case 1:
                    Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case 2:
                    Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case 3:
                    Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }
            if (Mirror)
            {
                // libgdiplus under Mono ignores a flip without a turn, so the mirror is made of a
                // turn back and a turn with the flip.
                Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                Image.RotateFlip(RotateFlipType.Rotate90FlipX);
            }
        }
    }
}
