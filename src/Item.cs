/*
 * Holds the editor's sprite-piece data and its selection tool. FrameData keeps every piece as one
 * flat list of Data records keyed by animation page and frame page. A piece's index inside a frame
 * is its position among that frame's matches in list order, and every index-based method counts it
 * the same way. Arrow, a mouse tool, picks a rectangle from the main form's RectList with a left
 * click and adds it to the form's frameData with a right click. saveFrameData turns the list into
 * a byte buffer of header, 16-byte records and trailer, and readFrameData rebuilds records from
 * that 16-byte record layout.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
namespace actionEditor
{
    /// <summary>
    /// Common shape of an editor tool: the form draws it, runs its logic and passes it mouse
    /// events.
    /// </summary>
    public abstract class Item 
    {
        public abstract void drawItem(Graphics g);
        public abstract void runLogic();
        public abstract void MouseDown(MouseEventArgs e);
        public abstract void MouseMove(MouseEventArgs e);
        public abstract void MouseUp(MouseEventArgs e);
        
    }
    
    public class FrameData 
    {
        /// <summary>
        /// One placed piece: a source rectangle, the animation and frame it belongs to, a pivot
        /// offset, a quarter-turn count and a mirror flag.
        /// </summary>
        public struct Data
        {
            public Rectangle Rect;
            public int   FramePage;
            public int   AnimationPage;
            public int   offX;
            public int   offY;
            public int   FlipState;
            public bool  Mirror;
        }
        /// <summary>
        /// Holds boxed Data values, so a record read from it is a copy; every editing method writes
        /// the changed copy back at the same index, or the edit is lost.
        /// </summary>
        public ArrayList dataList;
        public FrameData()
        {
            dataList = new ArrayList();
        }
        public void addData(Rectangle rect,int animationPage,int framePage)
        {
            Data d = new Data();
            d.Rect = rect;
            d.FramePage = framePage;
            d.AnimationPage = animationPage;
            // Default pivot is the bottom centre of the piece: a 32x48 rectangle gets offX 16,
            // offY 48.
            d.offX = rect.Width/2;
            d.offY = rect.Height;
            d.FlipState = (int)FlipType.None;
            d.Mirror = false;
            dataList.Add(d);
        }
        public void addData(Rectangle rect,int animationPage,int framePage,int offx,int offy,bool mirror,int flipState)
        {
            Data d = new Data();
            d.Rect = rect;
            d.FramePage = framePage;
            d.AnimationPage = animationPage;
            d.offX = offx;
            d.offY = offy;
            d.FlipState = flipState;
            d.Mirror = mirror;
            dataList.Add(d);
        }
        public void delFrameData(int aPage, int fPage)
        {
            // Matches are gathered first and removed afterwards, because removing from an
            // ArrayList while a foreach walks it throws.
            ArrayList tempList = new ArrayList();           
            foreach (Data d in dataList)
            {
                if (d.AnimationPage == aPage && d.FramePage == fPage)
                {
                    tempList.Add(d);           
                }
            }
            foreach (Data d in tempList)
            {
                // Remove compares boxed structs by value and drops the first equal item, so
                // identical duplicates are each removed once per entry in tempList.
                dataList.Remove(d);
            }
            // Later frames of the same animation move down by one to close the gap: deleting frame
            // 2 turns frame 3 into 2 and frame 4 into 3.
            for (int i = 0; i < dataList.Count; i++)
            {
                Data d = (Data)dataList[i];
                if (d.AnimationPage == aPage && d.FramePage > fPage)
                {
                    d.FramePage -= 1;
                    dataList.RemoveAt(i);
                    dataList.Insert(i, d);              
                }
            }
        }
        public void delAniData(int aPage)
        {
            ArrayList tempList = new ArrayList();
            foreach (Data d in dataList)
            {
                if (d.AnimationPage == aPage)
                {
                    tempList.Add(d);
                }
            }
            foreach (Data d in tempList)
            {
                dataList.Remove(d);
            }
            // Same renumbering for whole animations: after deleting animation 1, animation 2
            // becomes 1.
            for (int i = 0; i < dataList.Count; i++)
            {
                Data d = (Data)dataList[i];
                if (d.AnimationPage > aPage)
                {
                    d.AnimationPage -= 1;
                    dataList.RemoveAt(i);
                    dataList.Insert(i,d);                
                }
            }
        }
        /// <summary>
        /// Returns the frame's Data records in list order; that order defines the index used by
        /// setRectXY, setRectFlip and delSelectRect.
        /// </summary>
        public ArrayList getPageRect(int aPage, int fPage)
        {
            ArrayList rectList = new ArrayList();
            foreach (Data d in dataList)
            {
                if (d.AnimationPage == aPage && d.FramePage == fPage)
                {
                    rectList.Add(d);
                }
            }
            return rectList;
        }
        public ArrayList getAniRect(int aPage)
        {
            ArrayList rectList = new ArrayList();
            foreach (Data d in dataList)
            {
                if (d.AnimationPage == aPage)
                {
                    rectList.Add(d);
                }
            }
            return rectList;
        }
        /// <summary>
        /// Sets an absolute pivot for the index-th piece of the frame; j counts only matching
        /// records, so index 0 is the first piece of that frame, not of the list.
        /// </summary>
        public void setRectXY(int aPage,int fPage,int offx, int offy,int index)
        {
            int j = 0;
            for(int i = 0; i < dataList.Count; i++)
            {
                Data d = (Data)dataList[i];
                if (d.AnimationPage == aPage && d.FramePage == fPage)
                {
                    if (index == j)
                    {
                        d.offX = offx;
                        d.offY = offy;
                        dataList.RemoveAt(i);
                        dataList.Insert(i, d);
                        break;
                    }
                    j++;
                }
            }
        }
        /// <summary>
        /// 设置Flip属性，会使加mirror
        /// </summary>
        /// <param name="Flip">0, 90, 180, 270度代表的值</param>
        public void setRectFlip(int aPage, int fPage, int index, int Flip,bool mirror)
        {
            int j = 0;
            for (int i = 0; i < dataList.Count; i++)
            {
                Data d = (Data)dataList[i];
                if (d.AnimationPage == aPage && d.FramePage == fPage)
                {
                    if (index == j)
                    {
                        // Adding 4 before the modulo keeps the result in 0..3 for negative steps:
                        // state 0 with Flip -1 gives (0-1+4)%4 = 3.
                        d.FlipState =(d.FlipState+ Flip+4)%4;
                        if (mirror)
                            d.Mirror = !d.Mirror;
                        dataList.RemoveAt(i);
                        dataList.Insert(i, d);
                        break;
                    }
                    j++;
                }
            }
        }
        /// <summary>
        /// Turns every piece of the animation by Rote quarter turns; unlike setRectFlip, which
        /// toggles Mirror, this sets Mirror to the given value.
        /// </summary>
        public void setAnimationFlip(int aPage, int Rote, bool Flip)
        {
            for (int i = 0; i < dataList.Count; i++)
            {
                Data d = (Data)dataList[i];
                if (d.AnimationPage == aPage)
                {
                    d.FlipState = (d.FlipState + Rote + 4) % 4;
                    d.Mirror = Flip;
                    dataList.RemoveAt(i);
                    dataList.Insert(i, d);
                }
            }
        }
        /// <summary>
        /// Shifts the pivot of every piece in the frame by the given deltas instead of setting it.
        /// </summary>
        public void SetFrameXY(int aPage, int fPage, int offx, int offy)
        {
            for (int i = 0; i < dataList.Count; i++)
            {
                Data d = (Data)dataList[i];
                if (d.AnimationPage == aPage && d.FramePage == fPage)
                {
                    d.offX += offx;
                    d.offY += offy;
                    dataList.RemoveAt(i);
                    dataList.Insert(i, d);
                }
            }
        }
        /// <summary>
        /// Deletes only the index-th piece of the frame; other frames keep their numbers.
        /// </summary>
        public void delSelectRect(int aPage,int fPage, int index)
        {
            int j = 0;
            for (int i = 0; i < dataList.Count; i++)
            {
                Data d = (Data)dataList[i];
                if (d.AnimationPage == aPage && d.FramePage == fPage)
                {
                    if (index == j)
                    {
                        dataList.RemoveAt(i);
                        break;
                    }
                    j++;
                }
            }
        }
        //将动画按小图片排序为多个动画段，方便导出
        public ArrayList[] getOrderFrect(int aPage)
        {
            // Distinct frame pages, sorted, so groups come out in frame order and frames with no
            // pieces get no group: frames {0,2,5} give rectList[0], [1], [2].
            ArrayList Pages = new ArrayList();
            ArrayList aniList = getAniRect(aPage);
            foreach (Data d in aniList)
            {
                if (!Pages.Contains(d.FramePage))
                {
                    Pages.Add(d.FramePage);
                }
            }
            Pages.Sort();
            ArrayList[] rectList = new ArrayList[Pages.Count];
            for (int i = 0; i < Pages.Count; i++)
            {
                rectList[i] = new ArrayList();
            }
            foreach (Data d in aniList)
            {
                // IndexOf maps a frame page to its group position, not to the frame number itself.
                rectList[Pages.IndexOf(d.FramePage)].Add(d);
            }
            return rectList;
        }
        /// <summary>
        /// Appends copies of the source animation's pieces under derApage without clearing what
        /// derApage already holds; changing d changes only the copy, so the source records stay as
        /// they were.
        /// </summary>
        public int copyAnimation(int srcApage,int derApage)
        {
            ArrayList tempList = new ArrayList();
            ArrayList FPages = new ArrayList();
            foreach(Data d in dataList)
            {
                if (d.AnimationPage == srcApage)
                {
                    tempList.Add(d);
                    if (!FPages.Contains(d.FramePage))
                        FPages.Add(d.FramePage);
                }                
            }
            for (int i = 0; i < tempList.Count;i++ )
            {
                Data d = (Data)tempList[i];
                d.AnimationPage = derApage;
                dataList.Add(d);
            }
            // Returns the count of distinct frame pages, which differs from getFrameNums when the
            // source has empty frames.
            return FPages.Count;
        }
        class FrameDataCompare : IComparer
        {
            #region IComparer Members

            public int Compare(object x, object y)
            {
                // Orders by subtraction, which is fine for the small page numbers stored here.
                return ((Data)x).AnimationPage - ((Data)y).AnimationPage;
            }

            #endregion
        }
        class FrameDataCompare2 : IComparer
        {
            #region IComparer Members

            public int Compare(object x, object y)
            {
                // Orders by animation page, then by frame page.
                if (((Data)x).AnimationPage == ((Data)y).AnimationPage)
                    return ((Data)x).FramePage - ((Data)y).FramePage;
                return ((Data)x).AnimationPage - ((Data)y).AnimationPage;
                
            }

            #endregion
        }
        public Byte[] saveFrameData()
        {
            FrameDataCompare comp = new FrameDataCompare();
            FrameDataCompare2 comp2 = new FrameDataCompare2();
            // The list itself is reordered in place. ArrayList.Sort is not stable, so pieces
            // inside one frame may change relative order, and with it their index.
            dataList.Sort(0,dataList.Count,comp);
            dataList.Sort(0, dataList.Count, comp2);
            string AE = "actioneditor alpha1.0";//标记
            string imagePath = Form1.ImagePath ?? "";//图片路径，未载入图片时为空
            string END = "END";//文件结束符
            int imgPathByteCount = Encoding.Default.GetByteCount(imagePath);
            // Size is the marker, one byte for the path length, the path, two bytes for the record
            // count, 16 bytes per record and the end marker.
            int num = dataList.Count * 16 + AE.Length +
                END.Length + imgPathByteCount+1+2;//使用了两字节来标记图片路径的长度
            
            Byte[] buffer = new Byte[num];
            // The marker is plain ASCII, so its UTF-8 byte count equals AE.Length.
            Byte[] temp = new System.Text.UTF8Encoding().GetBytes(AE);
            //标记
            for (int i = 0; i < AE.Length;i++ )
            {
                buffer[i] = temp[i];
            }
            // The path length takes one byte, so only lengths up to 255 fit.
            buffer[AE.Length] = (Byte)(imgPathByteCount % 256);
            byte[] tempPath = Encoding.Default.GetBytes(imagePath);
            //图片路径
            for (int i = AE.Length + 1; i < AE.Length + imgPathByteCount+1; i++)
            {
                buffer[i] = tempPath[i - AE.Length - 1];
            }
            // Record count as two bytes, low byte first: 300 records give 44 then 1.
            buffer[AE.Length+imgPathByteCount+1] = (Byte)(dataList.Count % 256);
            buffer[AE.Length+imgPathByteCount+2] = (Byte)(dataList.Count >> 8);
            int count = AE.Length + imgPathByteCount+ 1+2;
            //帧数据
            foreach (Data d in dataList)
            {
                // Pages take one byte each; the other fields take two bytes, low first. Negative
                // values keep their two's-complement low bits: offX -5 gives 251 then 255.
                buffer[count++] = (Byte)(d.AnimationPage % 256);
                buffer[count++] = (Byte)(d.FramePage % 256);
                buffer[count++] = (Byte)(d.Rect.X % 256);
                buffer[count++] = (Byte)(d.Rect.X >> 8);
                buffer[count++] = (Byte)(d.Rect.Y % 256);
                buffer[count++] = (Byte)(d.Rect.Y >> 8);
                buffer[count++] = (Byte)(d.Rect.Width % 256);
                buffer[count++] = (Byte)(d.Rect.Width >> 8);
                buffer[count++] = (Byte)(d.Rect.Height % 256);
                buffer[count++] = (Byte)(d.Rect.Height >> 8);
                buffer[count++] = (Byte)(d.offX % 256);
                buffer[count++] = (Byte)(d.offX >> 8);
                buffer[count++] = (Byte)(d.offY % 256);
                buffer[count++] = (Byte)(d.offY >> 8);
                // FlipState is stored as a raw byte, expected in 0..3.
                buffer[count++] = (Byte)(d.FlipState);
                Byte m = d.Mirror ? (Byte)1 : (Byte)0;
                buffer[count++] = m;
            }
            //文件结束标记
            Byte[] e = new System.Text.UTF8Encoding().GetBytes(END);
            for (int i = 0; i < END.Length; i++)
            {
                // The end marker fills the last END.Length bytes exactly, since count has reached
                // the record area's end.
                buffer[count + i] = e[i];
            }
            return buffer;
        }

        /// <summary>
        /// Expects data to start at the first 16-byte record; Length/16 records are read and any
        /// leftover bytes are ignored.
        /// </summary>
        public ArrayList readFrameData(Byte[] data)
        {
            ArrayList rectList = new ArrayList();
            
            Rectangle rect = new Rectangle();
            int aPage;
            int fPage;
            int num = (data.Length) / 16;
            int offx,offy;
            int flipState;
            bool mirror;
            for (int i = 0; i < num; i++)
            {
                aPage = data[16 * i];
                fPage = data[16 * i + 1];
                // Each two-byte field is rebuilt as low + high*256.
                rect.X = data[16 * i + 2] + (data[16 * i + 3] << 8);
                rect.Y = data[16 * i + 4] + (data[16 * i + 5] << 8);
                rect.Width = data[16 * i + 6] + (data[16 * i + 7] << 8);
                rect.Height = data[16 * i + 8] + (data[16 * i + 9] << 8);
                offx = data[16 * i + 10] + (data[16 * i + 11] << 8);
                offy = data[16 * i + 12] + (data[16 * i + 13] << 8);
                // Offsets above 32767 are mapped back to negatives: 65531 becomes -5, reversing
                // saveFrameData's encoding.
                offx = (offx > 32767) ? offx-65536:offx;
                offy = (offy > 32767) ? offy - 65536 : offy;
                flipState = (data[16 * i + 14]);
                mirror = data[16 * i + 15] == 1;
                // Records are appended to dataList, so reading into a non-empty FrameData keeps
                // the old records too.
                this.addData(rect, aPage,fPage,offx,offy,mirror,flipState);

                // Rectangle is a struct, so each Add stores the values as they are now, and
                // reusing rect in the next pass does not change earlier entries.
                rectList.Add(rect);            
            }
            return rectList;
        }
        /// <summary>
        /// The last frame page that holds pieces, plus one, so empty frames before it count too.
        /// </summary>
        public int getFrameNums(int animationPage)
        {
            int frames = 0;
            foreach (Data d in dataList)
            {
                if (d.AnimationPage == animationPage)
                {
                    if (d.FramePage >= frames)
                        frames = d.FramePage + 1;
                }
            }
            return frames;
        }
        /// <summary>
        /// Highest animation page plus one, so gaps count as animations; 0 when the list is empty.
        /// </summary>
        public int getAnimationNums()
        {
            int animations = 0;
            foreach (Data d in dataList)
            {
                if (d.AnimationPage >= animations)
                    animations = d.AnimationPage + 1;
            }
            return animations;
        }
        /// <summary>
        /// Number of pieces in one frame; valid index values for the index-based methods run from 0
        /// to this minus one.
        /// </summary>
        public int getTilenums(int animation,int frame)
        {
            int num = 0;
            foreach (Data d in dataList)
            {
                if (d.AnimationPage == animation && d.FramePage == frame)
                {
                    num++;
                }
            }
            return num;
        }
    }
    /// <summary>
    /// 工具类椎类
    /// </summary>
    public class Arrow:Item
    {
       
        private Form1 Engine;
        private int DragPosX;
        private int DragPosY;

        /// <summary>
        /// Position of the selected rectangle in Engine.RectList, or -1 when nothing is selected.
        /// </summary>
        private int SelectRectIndex = -1;
        /// <summary>
        /// Copy of the selected rectangle in the form's displayed coordinates, before image offset.
        /// </summary>
        private Rectangle SelectRect;

        public Pen linePen;
        public SolidBrush rectBrush;
        /// <summary>
        /// 构造函数 
        /// </summary>
        /// <param name="engine">代表主窗体</param>
        public Arrow( Form1 engine)
        {
            linePen = new Pen(Brushes.Red);
            Engine = engine;
            // Half-transparent black (alpha 125) used to shade the selected rectangle.
            Color c = Color.FromArgb(125, Color.Black);
            rectBrush = new SolidBrush(c);
        }
        public override void drawItem(Graphics g)
        {
            
            //绘制矩形选择框
            int offx = Engine.ImageOffX*Engine.scale;
            // The image offset is multiplied by the scale, while the rectangles are drawn at their
            // stored size, so RectList holds rectangles already in scaled display units.
            int offy = Engine.ImageOffY*Engine.scale;
            if (Engine.RectList != null)
            {
                foreach (Rectangle rect in Engine.RectList)
                {
                    g.DrawRectangle(linePen, rect.X + offx, rect.Y + offy, rect.Width, rect.Height);
                }
                if (SelectRectIndex != -1)//选择了一个框
                {
                    // The fill is inset by one pixel so the red outline drawn above stays visible.
                    g.FillRectangle(rectBrush, SelectRect.X + 1+offx, SelectRect.Y + 1+offy, SelectRect.Width - 1, SelectRect.Height - 1);
                }
            }
        }
        public override void runLogic()
        {
        }
        public override void MouseDown(MouseEventArgs e)
        {
            //动点被设为小矩形左上角超出的距离
            if (e.Button == MouseButtons.Left)
            {
                // The mouse point has the scaled image offset removed before testing, putting it
                // in the same units as RectList; Tools.MouseInRect includes the right and bottom
                // edges.
                if (Engine.RectList != null)
                {
                    foreach (Rectangle rect in Engine.RectList)
                    {
                        //鼠标在某个小矩形内
                        if (Tools.MouseInRect(e.X - Engine.ImageOffX * Engine.scale, e.Y - Engine.ImageOffY * Engine.scale, rect))
                        {
                            //针对放大倍数修改
                            SelectRectIndex = Engine.RectList.IndexOf(rect);
                            SelectRect = rect;
                            break;                         
                        }
                        // Clears the selection after each miss; a hit breaks out first, so the
                        // result is the first rectangle that holds the point, or -1 if none does.
                        SelectRectIndex = -1;
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click does nothing until a left click has selected a rectangle.
                if (SelectRectIndex != -1)//被选择后再可以点击
                {
                    Rectangle rect = new Rectangle();
                    // Divides by scale to turn display units back into image pixels: with scale 2,
                    // X 40 becomes 20. Integer division drops remainders.
                    rect.X = SelectRect.X / Engine.scale;
                    rect.Y = SelectRect.Y / Engine.scale;
                    rect.Width = SelectRect.Width / Engine.scale;
                    rect.Height = SelectRect.Height / Engine.scale;
                    // Adds the piece to the current animation and frame with the default
                    // bottom-centre pivot, and clears the form's saved flag.
                    Engine.frameData.addData(rect, Engine.GetActionApage(),Engine.GetActionFpage());
                    Engine.saved = false;
                }
            }
        }
        public override void MouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (SelectRectIndex != -1)
                {
                    // Records the drag point without the image offset while a rectangle is
                    // selected.
                    DragPosX = e.X - Engine.ImageOffX*Engine.scale;
                    DragPosY = e.Y - Engine.ImageOffY*Engine.scale;
                }
            }
        }
        public override void MouseUp(MouseEventArgs e)
        {
           
        }
        /// <summary>
        /// Drops the current selection so nothing stays shaded when the tool is used again.
        /// </summary>
        public void dispose()
        {
            SelectRectIndex = -1;
        }
    }
}
