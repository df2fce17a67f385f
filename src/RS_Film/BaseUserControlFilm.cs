/*
 * Base control for film panels. It draws in layers: geometry, then a background, then the current
 * frame, then a last overlay. Subclasses override the virtual steps, and the base versions raise
 * the matching events. OnPaint usually draws into a cached bitmap. The geometry and background are
 * redrawn only after a resize, a new bitmap or a flag from outside, while drawActual runs on every
 * paint. The bitmap is then copied to the screen. ScaleNew and getStartPosition let a parent form
 * keep the control proportional to recorded start bounds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace RS_Film
{
    public class BaseUserControlFilm : UserControl
    {

        /// <summary>
        /// The handlers get the Graphics plus the current width and height; they are raised only by
        /// the base implementations of the virtual steps.
        /// </summary>
        public delegate void draw_BackGround(Graphics g, int Width, int Height);
        public delegate void draw_Actuell(Graphics g, int Width, int Height);
        public delegate void calc_Geometry(Graphics g, int Width, int Height);

        /// <summary>
        /// When true, frames are kept in BM, so background drawing can be skipped on later paints;
        /// when false, every paint clears and redraws everything.
        /// </summary>
        public bool UsingBitMap = true;
        public bool CalcGeometryBeforeDraw = true;

        public bool CanDraw = true;
        public bool CanDrawInDesignMode = false;
        /// <summary>
        /// Set from outside to force one background redraw on the next paint; OnPaint clears it
        /// afterwards.
        /// </summary>
        public bool resetBkg = false;

        /// <summary>
        /// Start bounds used by ScaleNew; getStartPosition overwrites these defaults.
        /// </summary>
        public int startLeft = 10;
        public int startTop = 10;
        public int startWidth = 100;
        public int startHeight = 100;

        public int BorderThickness = 0;
        /// <summary>
        /// Kind of the control in its film; Film_Various draws by it (clock, legends).
        /// </summary>
        public TypeFilm type = TypeFilm.selfdefined;
        /// <summary>
        /// Set by the viewers' designers; nothing in the film code reads them.
        /// </summary>
        public int offset_Left = 0;
        public int offset_Right = 0;

        /// <summary>
        /// Off-screen frame sized to the client area; OnSizeChanged disposes it and the next paint
        /// creates it again.
        /// </summary>
        private Bitmap BM = null;

        private System.ComponentModel.IContainer components = null;

        public event draw_BackGround OnDrawBackGround;
        public event draw_Actuell OnDrawActuell;
        public event calc_Geometry OnCalcGeometry;

        public bool UseBitMap
        { 
            get { return UsingBitMap; }
            set { UsingBitMap = value; } 
        }
 
        public int Border_Thickness
        {
            get {return BorderThickness; }
            set { BorderThickness = value; Invalidate(); }
        }


        public BaseUserControlFilm()
        {
            InitializeComponent();
        }

        public virtual void drawBackGround(Graphics g)
        {
            if (OnDrawBackGround != null) OnDrawBackGround(g, Width, Height);
        }

        public virtual void drawActual(Graphics g)
        {
            if (OnDrawActuell != null) OnDrawActuell(g, Width, Height);
        }

        public virtual void drawLast(Graphics g)
        {            
        }

        public virtual void CalcGeometry(Graphics g)
        {            
            if (OnCalcGeometry != null) OnCalcGeometry(g, Width, Height);

        }

        public void getStartPosition()
        {                
            // Turns on user painting and double buffering so the control's paints go only through
            // OnPaint.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);            
            startLeft = Left;
            startTop = Top;
            startWidth = Width;
            startHeight = Height;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            bool canOut = true;

            // Pixel units keep the integer coordinates used by the subclasses as real pixels.
            e.Graphics.PageUnit = GraphicsUnit.Pixel;

            // In the designer the surface is cleared, and custom drawing happens only if
            // CanDrawInDesignMode is set.
            if (DesignMode)
            {
                e.Graphics.Clear(BackColor);
                canOut = CanDrawInDesignMode;
            }

            if (canOut)   // Hauptausgabe
            {
                if (CanDraw)
                {
                    bool isChanged = false;
                    Graphics g;
                    if (UsingBitMap)
                    {
                        // A new bitmap is blank, so both the geometry and the background must be
                        // produced for it.
                        if (BM == null)
                        {
                            BM = new Bitmap(ClientSize.Width, ClientSize.Height);                            
                            CalcGeometryBeforeDraw = true;
                            isChanged = true;
                        }

                        g = Graphics.FromImage(BM);
                        g.PageUnit = GraphicsUnit.Pixel;
                    }
                    else
                    {
                        // Without a bitmap nothing persists between paints, so the screen is
                        // cleared and isChanged forces a full redraw.
                        g = e.Graphics;
                        g.Clear(BackColor);
                        isChanged = true;
                    }
                    
                    // Geometry runs before any drawing because the subclasses' draw steps read the
                    // positions it computes.
                    if (CalcGeometryBeforeDraw) 
                    {
                        CalcGeometry(g);
                        CalcGeometryBeforeDraw = false;
                        isChanged = true;
                    }

                    // The background is redrawn only when something changed or when resetBkg asks
                    // for it; otherwise drawActual draws over the previous bitmap content.
                    if (isChanged || resetBkg)    // draw BackGround
                    {
                        if (UsingBitMap)
                        {
                            // The cleared bitmap is copied to the screen straight away, before the
                            // new background is drawn into it.
                            g.Clear(BackColor);
                            e.Graphics.DrawImageUnscaled(BM, 0, 0);
                        }
                        // A BackgroundImage is drawn under the subclass background, stretched to
                        // the control or at its natural size.
                        if (BackgroundImage != null) 
                        {
                            if (BackgroundImageLayout == ImageLayout.Stretch)
                                g.DrawImage(BackgroundImage, 0,0,Width,Height);
                            else
                                g.DrawImageUnscaled(BackgroundImage,0,0);
                        }
                        drawBackGround(g);
                        resetBkg = false;

                    }
                    
                    // The current frame is drawn on every paint, after the background, so it
                    // appears on top.
                    drawActual(g);
                    if (BorderThickness > 0)
                    {
                        int W = this.ClientSize.Width - 1, H = this.ClientSize.Height - 1;
                        // Draws BorderThickness nested one-pixel rectangles, each inset one pixel
                        // more than the last.
                        for (int i = 0; i < BorderThickness; ++i)
                            g.DrawRectangle(Pens.Black, i, i, W-2*i, H-2*i);
                    }
                    if (UsingBitMap) 
                    {
                        // The bitmap Graphics is released before the finished frame is copied to
                        // the screen.
                        g.Dispose();
                        e.Graphics.DrawImageUnscaled(BM, 0, 0);                        
                    }

                    // drawLast draws on the screen Graphics after the copy, so what it draws is
                    // never stored in the bitmap.
                    drawLast(e.Graphics);

                }

            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Outside design mode the default background erase is skipped, since OnPaint clears or
            // copies over the area itself.
            if (DesignMode) base.OnPaintBackground(pevent);

        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // A new size means new positions, so the geometry is recalculated on the next paint.
            CalcGeometryBeforeDraw = true;

            if (UsingBitMap) 
            {
                // The old bitmap has the old size, so it is dropped, and OnPaint creates one that
                // matches the new client area.
                if (BM != null)
                {
                    BM.Dispose();
                    BM = null;
                }
            }

            base.OnSizeChanged(e);

        }


        public void ScaleNew(double scaleX, double scaleY)
        {
            
            // CanDraw is off while the four bounds change, so paints raised in between draw
            // nothing.
            CanDraw = false;

            
            CalcGeometryBeforeDraw = true;
            // Each bound is the start value times the factor, truncated; e.g. startWidth 100 at
            // 1.5 gives 150.
            Left = (int)(scaleX * startLeft);
            Top = (int)(scaleY * startTop);
            Width = (int)(scaleX * startWidth);
            Height = (int)(scaleY * startHeight);
            
            CanDraw = true;
            Invalidate();

        }


        private void BaseUserControlFilm_Paint(object sender, PaintEventArgs e)
        {
            // base.OnPaint raises this handler before OnPaint draws the new frame, so it shows the
            // previous bitmap first.
            if (UsingBitMap && (BM != null))
                e.Graphics.DrawImageUnscaled(BM, 0, 0);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "BaseUserControlFilm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BaseUserControlFilm_Paint);
            this.ResumeLayout(false);
        }

    }
}
