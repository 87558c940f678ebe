/*
 * Lets the user mark rectangles on the image shown by Form1 and keeps them in Engine.RectList.
 * Mouse handlers snap the cursor to the scale grid and store positions relative to the image's
 * on-screen offset, and drawItem adds that offset back when painting. ClipStatus runs a two-state
 * cycle: in STATUS_FINDPOS a left click records the first corner and switches to STATUS_GETRECT,
 * while a right click deletes a stored rectangle under the cursor. In STATUS_GETRECT mouse moves
 * resize the rectangle, and the next click inside the image commits it if it is a left click, then
 * returns to STATUS_FINDPOS. drawItem writes rectX and rectY, which MouseDown reads when
 * committing, so the committed origin is whatever the last paint computed.
 */
namespace actionEditor {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;

    public class CLip : Item {
        /// <summary>
        /// Snapped cursor position in screen pixels relative to the image origin, so it is already
        /// multiplied by scale.
        /// </summary>
        public int clipX, clipY;
        public const byte STATUS_FINDPOS = 0;
        public const byte STATUS_GETRECT = 1;
        public int ImageWidth, ImageHeight;
        /// <summary>
        /// First corner of the rectangle being dragged, in the same units as clipX and clipY.
        /// </summary>
        public int tempRectX, tempRectY;
        /// <summary>
        /// rectWidth and rectHeight come from MouseMove and are never negative. rectX and rectY are
        /// set only in drawItem.
        /// </summary>
        public int rectX, rectY, rectWidth, rectHeight;
        public Pen linePen;
        public SolidBrush rectBrush;
        public byte ClipStatus;
        public Form1 Engine;
        public Bitmap offmap;
        private static readonly Font labelFont = new Font("宋体", 10);

        public CLip(int width, int height, Form1 engine) {
            ImageHeight = height;
            ImageWidth = width;
            linePen = new Pen(Brushes.Red);
            Color HBcolor = Color.FromArgb(125, Color.Black);//背景蒙层的颜色
            rectBrush = new SolidBrush(HBcolor);
            Engine = engine;
        }

        public override void drawItem(Graphics g) {
            // Converts the image offset to screen pixels. For example, an offset of 10 at scale 3
            // gives 30.
            int xOffPos = Engine.ImageOffX * Engine.scale;
            int yOffPos = Engine.ImageOffY * Engine.scale;
            g.DrawRectangle(Pens.Black, xOffPos, yOffPos, ImageWidth - 1, ImageHeight - 1);
            // The crosshair is drawn only while the cursor lies inside the scaled image, and the
            // far edge counts as inside. MouseMove does no bounds check, so this test is needed.
            if (clipX >= 0 && clipY >= 0 && clipX <= Engine.Image.Width * Engine.scale && clipY <= Engine.Image.Height * Engine.scale) {
                g.DrawLine(linePen, xOffPos, clipY + yOffPos, ImageWidth + xOffPos, clipY + yOffPos);
                g.DrawLine(linePen, clipX + xOffPos, yOffPos, clipX + xOffPos, ImageHeight + yOffPos);
            }
            if (Engine.RectList.Count > 0) {
                foreach (Object o in Engine.RectList) {
                    g.DrawRectangle(linePen, ((Rectangle)o).X + xOffPos, ((Rectangle)o).Y + yOffPos, ((Rectangle)o).Width, ((Rectangle)o).Height);
                }
            }
            switch (ClipStatus) {
                case STATUS_FINDPOS: {
                    if (clipX >= 0 && clipY >= 0 && clipX <= Engine.Image.Width * Engine.scale && clipY <= Engine.Image.Height * Engine.scale) {
                        // The label shows the cursor in image pixels, so clipX 45 at scale 3 reads
                        // 15. It sits above and to the left of the cursor on a black box.
                        SizeF size = g.MeasureString(String.Format("{0}&{1}", clipX / Engine.scale, clipY / Engine.scale), labelFont);
                        g.FillRectangle(Brushes.Black, clipX - size.Width + xOffPos, clipY - size.Height + yOffPos, size.Width, size.Height);
                        g.DrawString(String.Format("{0}&{1}", clipX / Engine.scale, clipY / Engine.scale), labelFont, Brushes.White, clipX - size.Width + xOffPos, clipY - size.Height + yOffPos);
                    }
                }
                break;
                case STATUS_GETRECT: {
                    SizeF size = g.MeasureString(String.Format("{0}&{1}", tempRectX / Engine.scale, tempRectY / Engine.scale), labelFont);
                    g.FillRectangle(Brushes.Black, tempRectX - size.Width + xOffPos, tempRectY - size.Height + yOffPos, size.Width, size.Height);
                    g.DrawString(string.Format("{0}&{1}", tempRectX / Engine.scale, tempRectY / Engine.scale), labelFont, Brushes.White, tempRectX - size.Width + xOffPos, tempRectY - size.Height + yOffPos);

                    // Taking the minimum of both corners gives the top-left corner whatever the
                    // drag direction. The fill is inset by one pixel so the red border stays
                    // visible.
                    g.DrawRectangle(linePen, Math.Min(clipX, tempRectX) + xOffPos, Math.Min(clipY, tempRectY) + yOffPos, rectWidth, rectHeight);
                    g.FillRectangle(rectBrush, Math.Min(clipX, tempRectX) + 1 + xOffPos, Math.Min(clipY, tempRectY) + 1 + yOffPos, rectWidth - 1, rectHeight - 1);
                    // The size label is shown in image pixels and placed just above the
                    // rectangle's top-left corner.
                    size = g.MeasureString(String.Format("{0}X{1}", rectWidth / Engine.scale, rectHeight / Engine.scale), labelFont);
                    g.FillRectangle(Brushes.Black, Math.Min(clipX, tempRectX) + xOffPos, Math.Min(clipY, tempRectY) - size.Height + yOffPos, size.Width, size.Height);
                    g.DrawString(String.Format("{0}X{1}", rectWidth / Engine.scale, rectHeight / Engine.scale), labelFont, Brushes.Lime, Math.Min(clipX, tempRectX) + xOffPos, Math.Min(clipY, tempRectY) - size.Height + yOffPos);
                    // These values are stored here so MouseDown can commit the rectangle with its
                    // correct top-left corner.
                    rectX = Math.Min(clipX, tempRectX);
                    rectY = Math.Min(clipY, tempRectY);
                }
                break;
            }
        }

        public override void runLogic() {

        }

        

        public override void MouseDown(MouseEventArgs e) {
            // Only clicks within the scaled image area are handled. Clicks outside it change no
            // state.
            if (e.X - Engine.ImageOffX * Engine.scale >= 0 && e.Y - Engine.ImageOffY * Engine.scale >= 0 && e.X <= Engine.Image.Width * Engine.scale + Engine.ImageOffX * Engine.scale && e.Y <= Engine.Image.Height * Engine.scale + Engine.ImageOffY * Engine.scale) {
                int mousex = e.X;
                int mousey = e.Y;
                // Snaps down to a multiple of scale, so 53 at scale 4 becomes 52. The result is
                // then clamped so it never falls left of the image.
                if (e.X % Engine.scale != 0) {
                    mousex = e.X - e.X % Engine.scale;
                    if (mousex < Engine.ImageOffX * Engine.scale) mousex = Engine.ImageOffX * Engine.scale; 
                }
                if (e.Y % Engine.scale != 0) {
                    mousey = e.Y - e.Y % Engine.scale;
                    if (mousey < Engine.ImageOffY * Engine.scale) mousey = Engine.ImageOffY * Engine.scale; 
                }
                switch (ClipStatus) {
                    case STATUS_FINDPOS:
                    {
                        if (e.Button == MouseButtons.Left) {
                            ClipStatus = STATUS_GETRECT;
                            tempRectX = mousex - Engine.ImageOffX * Engine.scale;
                            tempRectY = mousey - Engine.ImageOffY * Engine.scale;
                            rectWidth = 0;
                            rectHeight = 0;
                        } else if (e.Button == MouseButtons.Right) {
                            // The loop exits right after Remove, because continuing to enumerate a
                            // list that has changed would throw. At most one rectangle, the first
                            // hit, is removed.
                            foreach (Object o in Engine.RectList) {
                                if (Tools.MouseInRect(mousex - Engine.ImageOffX * Engine.scale, mousey - Engine.ImageOffY * Engine.scale, (Rectangle)o)) {
                                    Engine.RectList.Remove(o);
                                    break;
                                }
                            }
                        }
                    }
                    break;
                    case STATUS_GETRECT: {
                        if (e.Button == MouseButtons.Left) {
                            // The rectangle is stored in scaled screen units relative to the
                            // image, not divided back to image pixels.
                            Engine.RectList.Add(new Rectangle(rectX, rectY, rectWidth, rectHeight));
                        }
                        // Any button ends the drag. A click with a button other than left discards
                        // the rectangle in progress.
                        ClipStatus = STATUS_FINDPOS;
                    }
                    break;
                }
            }
            
        }

        public override void MouseMove(MouseEventArgs e) {
            int mousex = e.X;
            int mousey = e.Y;
            if (e.X % Engine.scale != 0) {
                mousex = e.X - e.X % Engine.scale;
                if (mousex < Engine.ImageOffX * Engine.scale) mousex = Engine.ImageOffX * Engine.scale; 
            }
            if (e.Y % Engine.scale != 0) {
                mousey = e.Y - e.Y % Engine.scale;
                if (mousey < Engine.ImageOffY * Engine.scale) mousey = Engine.ImageOffY * Engine.scale;
            }
            // Unlike MouseDown, this handler does no bounds check, so clipX and clipY can be
            // negative or past the image edge.
            this.clipX = mousex - Engine.ImageOffX * Engine.scale;
            this.clipY = mousey - Engine.ImageOffY * Engine.scale;
            switch (ClipStatus) {
                case STATUS_FINDPOS: {
                }
                break;
                case STATUS_GETRECT: {
                    // For example, tempRectX 30 and clipX 12 give a width of 18, and drawItem then
                    // sets rectX to 12.
                    rectWidth = Math.Abs(clipX - tempRectX);
                    rectHeight = Math.Abs(clipY - tempRectY);
                }
                break;
            }
        }

        /// <summary>
        /// Releasing the button has no effect in either state. Rectangles are completed by a second
        /// click, not by a drag release.
        /// </summary>
        public override void MouseUp(MouseEventArgs e) {
            switch (ClipStatus) {
                case STATUS_FINDPOS: {
                }
                break;
                case STATUS_GETRECT: {
                }
                break;
            }
        }

        
    }
}
