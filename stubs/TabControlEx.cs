// Stand-in for the third-party CSharpWin.TabControlEx tab control, which no package serves.
// The tabs are plain TabControl; the colour properties are kept but do not change the drawing.
using System.Drawing;
using System.Windows.Forms;

namespace CSharpWin
{
    public class TabControlEx : TabControl
    {
        public Color ArrowColor { get; set; }
        public Color BaseColor { get; set; }
        public Color BorderColor { get; set; }
    }
}
