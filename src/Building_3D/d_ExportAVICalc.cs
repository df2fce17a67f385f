/*
 * Records an AVI film of a view while a calculation runs. startExportAVI opens an AviWriter sized
 * to the source plus any offsets and registers this object in SC_WUFIplus.listExportAviCalc. Each
 * getBMP_AVI call then adds one frame, either read from the OpenGL framebuffer or drawn from a
 * control or bitmap, optionally with clock and date controls placed to the right. EndExportAVI
 * closes the writer and disposes the frame bitmap. Nothing starts unless coExport is set, and
 * coStarted blocks a second start until EndExportAVI runs.
 */
using BranoRia;
using System.Drawing;
using System.Collections.Generic;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using RS_Film;
using System.Windows.Forms;

namespace Building_3D
{
    /// <summary>
    /// Class for Export AVI-files
    /// </summary>
    public class d_ExportAVICalc: C_Basic
    {
        /// <summary>
		/// Name of film
        /// </summary>
        public String_N fileName = new String_N(""
			,"File",300);
        /// <summary>
        /// Perform film export during the calculation
        /// </summary>
		public Bool_N coExport=new Bool_N("Export film during calculation",false);
		/// <summary>
		/// Frames Per Second
		/// </summary>
		public Int_NV FramesPerSecod=new Int_NV("Frames per second",UNITid.simple,10,1,100);

        bool coOpenGL=false;
		
		bool coBMP=false;
		
		/// <summary>
		/// Cleared while a frame is captured and set again afterwards, so a call arriving during a
		/// capture adds no frame. It is set true at start and false at end.
		/// </summary>
		bool coExportNow=false;

		/// <summary>
		/// Size of the captured source, without the dWidth/dHeight offsets added to the film frame.
		/// </summary>
		public int last_Width;
		public int last_Height;
		
		bool   coStarted=false;

		public AviWriter AVIwriter=null;
		public Bitmap AVIbmp=null;

		bool coClockDate=false;

		RS_Film.BaseUserControlFilm   filmClock=null;
		RS_Film.BaseUserControlFilm   filmDate=null;

		Bitmap bm=null;

		Control srcControl=null;

		Rectangle RectfilmClock;
		Rectangle RectfilmDate;
		/// <summary>
		/// Only the three user settings are exposed; the writer, bitmaps and flags are runtime
		/// state.
		/// </summary>
		public override void getObjects (BranoRia.Num_GetObjects NumGetObjects)
		{
            getObjects(fileName,coExport,FramesPerSecod);
		}
		/// <summary>
		/// Clear Bitmap
		/// </summary>
		/// <param name="colorBKG">background color</param>
		public void clearBMP_AVI(Color colorBKG)
		{
			// Needs AVIbmp, which exists only after a started export.
			Graphics g=Graphics.FromImage(AVIbmp);
			g.Clear(colorBKG);
			g.Dispose();
		}
		/// <summary>
		/// get Bitmap for film
		/// </summary>
		public void getBMP_AVI()
		{
			if(coExportNow)
			{
				coExportNow=false;
                if (coOpenGL)
                {
                    // Locks the capture area as 24-bit pixels and lets GL.ReadPixels write BGR
                    // bytes straight into it.
                    System.Drawing.Imaging.BitmapData bmp_data = AVIbmp.LockBits(
                        new Rectangle(0, 0, last_Width, last_Height),
                        System.Drawing.Imaging.ImageLockMode.WriteOnly,
                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    GL.ReadPixels(0, 0, last_Width, last_Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgr, PixelType.UnsignedByte, bmp_data.Scan0);
                    AVIbmp.UnlockBits(bmp_data);
                    AVIwriter.AddFrame();
                }
				else
				{
					Graphics g=Graphics.FromImage(AVIbmp);
					// With clock and date, the frame is first cleared to black so the strip beside
					// the source is black. The two controls are then drawn at rectangles shifted
					// right by last_Width.
					if(coClockDate)
					{
						g.Clear(Color.Black);
						filmClock.DrawToBitmap(AVIbmp,RectfilmClock);
						filmDate.DrawToBitmap(AVIbmp,RectfilmDate);
					}
					if(srcControl!=null)srcControl.DrawToBitmap(AVIbmp,new Rectangle(0,0,last_Width,last_Height));
					else g.DrawImage(bm,0,0);
					g.Dispose();
					// Rotate180FlipX amounts to a vertical flip. The OpenGL path skips it because
					// ReadPixels already returns rows starting at the bottom.
					AVIbmp.RotateFlip(RotateFlipType.Rotate180FlipX);
					AVIwriter.AddFrame();
				}
				coExportNow=true;
			}
		}
		/// <summary>
		///  Start Export AVI
		/// </summary>
        /// <param name="contr">control object</param>
        /// <param name="o">object (control or bitmap)</param>
        /// <param name="dWidth">offset widthHeight to control object</param>
        /// <param name="dHeight">offset heightHeight to control object</param>
        public void startExportAVI(Control contr, object o, int dWidth, int dHeight)
        {
			// The mode flags are reset on every call.
			coBMP=false;
			coOpenGL=false;
			coClockDate=false;
			srcControl=null;
			if(!coStarted)
			{
				EndExportAVI();
				if(coExport.Val)
				{					
					// A GLControl source is read through OpenGL; any other control is drawn into
					// the bitmap. A bitmap source takes its size from the bitmap, while a control
					// source takes it from contr.
					if(o is Control)
					{
						coOpenGL=(o is OpenTK.GLControl);
						if(!coOpenGL)srcControl=(Control)o;
						last_Width=contr.Width;
						last_Height=contr.Height;
					}
					else if(o is Bitmap)
					{
						bm=(Bitmap)(o);
						last_Width=bm.Width;
						last_Height=bm.Height;
					}
					AVIwriter=new AviWriter();
					// Frame size is the source plus the offsets. For example, an 800×600 source
					// with dWidth 100 and dHeight 0 gives 900×600 frames.
					AVIbmp=AVIwriter.Open(contr.Handle.ToInt32(),fileName.s,(uint)FramesPerSecod.Val,last_Width+dWidth,last_Height+dHeight, false);

					// Removing before adding keeps this object in the list only once.
					SC_WUFIplus.listExportAviCalc.Remove(this);
					SC_WUFIplus.listExportAviCalc.Add(this);
	
					coStarted=true;
					coExportNow=true;
				}
			}
		}
        /// <summary>
        /// Start Export AVI
        /// </summary>
        /// <param name="contr">control object</param>
        /// <param name="o">object (control or bitmap)</param>
		public void startExportAVI(Control contr, object o, RS_Film.BaseUserControlFilm filmClock, RS_Film.BaseUserControlFilm filmDate)
        {
			if(!coStarted)
			{
				this.filmClock=filmClock;
				this.filmDate=filmDate;
				bm = (Bitmap)(o);
				int dHeight=0;
				// Hbar is the bottom edge of the date control plus 2 px. For example, with date at
				// Y 40 and height 20, Hbar is 62; a bitmap 50 high then gets dHeight 12. The width
				// grows by the date width plus 5.
				int Hbar=filmDate.Bounds.Y+filmDate.Bounds.Height+2;
				if(bm.Height<Hbar)dHeight=Hbar-bm.Height;
				startExportAVI(contr,o,filmDate.Bounds.Width+5,dHeight);
				// These rectangles are computed after the inner start call because they depend on
				// the last_Width it sets.
				RectfilmClock=new Rectangle(last_Width+filmClock.Bounds.X+1,filmClock.Bounds.Y,filmClock.Bounds.Width,filmClock.Bounds.Height);
				RectfilmDate=new Rectangle(last_Width+filmDate.Bounds.X+1,filmDate.Bounds.Y,filmDate.Bounds.Width,filmDate.Bounds.Height);
				coClockDate=true;
			}
		}
		/// <summary>
		/// Ende Export AVI
		/// </summary>
		public void EndExportAVI()
		{
			// The writer and bitmap are released only for a started export, but both flags are
			// cleared in every case.
			if(coStarted)
			{
				if(AVIwriter!=null)AVIwriter.Close();
				AVIwriter=null;
			    if(AVIbmp!=null)AVIbmp.Dispose();
				AVIbmp=null;
			}
			coExportNow=false;
			coStarted=false;
		}
    }
}
