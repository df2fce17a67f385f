/*
 * Shows an image in a panel with coloured circular markers placed at relative image coordinates.
 * The user can pan by dragging, zoom with the mouse wheel, jump to named rectangular fragments,
 * and pick or reposition a marker by clicking. The layout lives in image_Left/Top/Width/Height and
 * ScaleXY. SetGeometry, mousemove, mousewheel and setFragment change those fields and then call
 * draw. draw renders into an off-screen bitmap, copies it to the panel and records the view centre
 * for the next wheel zoom; Paint only repaints that bitmap. A click selects the nearest marker
 * within its radius or, in new-position mode, moves the chosen marker.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BranoRia;

namespace EvreNia
{
	public partial class GraphEdit_Points : System.Windows.Forms.UserControl
	{
        // if mouse button is down, position at mousedown
        private int Xmousedown;
        private int Ymousedown;

        // current zoom value
        private bool mousedown = false;
        /// <summary>
        /// Factor from natural image pixels to panel pixels; SetGeometry and setFragment set it,
        /// mousewheel steps it.
        /// </summary>
        public double ScaleXY = 1.0;
        /// <summary>
        /// Fixed step applied to ScaleXY per wheel event, however far the wheel turned.
        /// </summary>
        public double MouseWheelDelta = 0.1;
        /// <summary>
        /// Checked before a zoom-in step is added, so ScaleXY can end up to one step above it.
        /// </summary>
        public double maxScale = 5.0;

        // pictures/data, which will be shown
        public System.Collections.ArrayList List_GraphEditData = new System.Collections.ArrayList();
		/// <summary>
		/// Named viewing rectangles (relX, relY, dX, dY as image fractions), chosen by index
		/// through setFragment; Clear_List leaves them untouched.
		/// </summary>
		public System.Collections.ArrayList List_GraphEditData_Fragments = new System.Collections.ArrayList();

        // picture data
        private int ImageWidth;
			/// <summary>
			/// Natural pixel size of the image, copied when Image is assigned; the basis for
			/// scaling when the image is not stretched.
			/// </summary>
			private int ImageHeight;
	
			// width/ height of visrible part of image (whole size depends on zoom)
			private int image_Top;
			/// <summary>
			/// image_Left/image_Top give the panel position of the image's top-left corner:
			/// positive when a smaller image is centred, zero or negative when a larger one is
			/// panned.
			/// </summary>
			private int image_Left;
			/// <summary>
			/// Scaled size of the image as drawn; marker pixel positions are relative coordinates
			/// multiplied by these.
			/// </summary>
			private int image_Width;
			private int image_Height;
	
			/// <summary>
			/// ScaleXY as set by the last full layout; panel1_SizeChanged compares against it to
			/// tell whether the user has zoomed since.
			/// </summary>
			public  double ScaleXY_Start = 0.0;
			/// <summary>
			/// Image point (as a fraction of the scaled size) under the panel centre, recorded by
			/// draw; mousewheel keeps this point centred when it rescales.
			/// </summary>
			public double middleX = 0.0;
			public double middleY = 0.0;
        
        // data picture
        private object pData = null;

		// data, which will be shown
        public GraphEditData lastGED = null;
        /// <summary>
        /// lastGED holds the marker found at the last tooltip check. chosenGED is the selection
        /// outlined in red; in new-position mode it can be an object that is not in
        /// List_GraphEditData.
        /// </summary>
        public GraphEditData chosenGED = null;

        /// <summary>
        /// Source image; while it is null, draw renders nothing.
        /// </summary>
        private System.Drawing.Image image_ = null; 
        
        /// <summary>
        /// Off-screen buffer sized to panel1; draw renders into it and recreates it when the panel
        /// size differs, and panel1_Paint repaints from it.
        /// </summary>
        private System.Drawing.Bitmap bm = null;

        /// <summary>
        /// Signature for setNotifyChange callbacks; they receive this control and the object given
        /// to setData.
        /// </summary>
        public delegate void Notify_Change(Object sender, object o);
       
        /// <summary>
        /// Multicast; setNotifyChange only adds handlers, and panel1_MouseDown invokes them after a
        /// marker is picked.
        /// </summary>
        Notify_Change NotifyChange;

        /// <summary>
        /// When true, a picked marker is also reported through SC_D.DataChangedNotify;
        /// SC_D.Data_Changed is called either way.
        /// </summary>
        public bool NotifyChanges = true;
        
        /// <summary>
        /// Fragments reach the combo box only while this is true.
        /// </summary>
        private bool toolstrip = false;

        public bool Notify_Changes
		{
			get
			{
				return NotifyChanges;
			}
			set
			{
				NotifyChanges = value;
			}
		}

        /// <summary>
        /// Setting this also shows or hides the toolbar; set it before adding fragments, or their
        /// names will be missing from the combo box.
        /// </summary>
        public bool Tool_Strip
        {
            get
            {
                return toolstrip;
            }
            set
            {
                toolstrip = value;
                toolStrip1.Visible = value;
            }
        }

        /// <summary>
        /// Enables wheel zoom and makes a full layout fit the whole image into the panel.
        /// </summary>
        private bool ZoomAble = false;

		/// <summary>
		/// Draws the image at panel size, ignoring its aspect ratio.
		/// </summary>
		private bool ImageStretched = false;

		/// <summary>
		/// Switches clicks from selecting a marker to moving chosenGED; while it is set, the
		/// selection methods do nothing.
		/// </summary>
		private bool SetNewPosition = false;

		public GraphEdit_Points()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		/// <summary>
		/// Adds to any earlier handlers instead of replacing them; registering the same method
		/// twice makes it run twice per pick.
		/// </summary>
		public void setNotifyChange (Notify_Change NotifyChange)
		{
			this.NotifyChange += new Notify_Change(NotifyChange);

		}

		/// <summary>
		/// Stores the object for later notifications. If it is a C_BaseData_N, a value is obtained
		/// by ref from EditedObject(true, ...), and an int result is selected as an Ident_Nr.
		/// </summary>
		public void setData(object o)
		{
			// set Data-element, which should be shown
			pData = o;
			object c = null;
			if (o is C_BaseData_N) (o as C_BaseData_N).EditedObject(true, ref c);
			if (c is int) setSelectedDataIdentNr((int)c);

		}
		
		/// <summary>
		/// Assigning an image clears markers and selection, records its natural size and lays it
		/// out afresh, so markers must be added afterwards. Assigning null also clears them, frees
		/// the buffer and invalidates the panel, so Paint shows only the background.
		/// </summary>
		public System.Drawing.Image Image
		{
			get
			{
				return image_;

			}
			set
			{
				if (value != null)
				{
					Clear_List();
					ImageWidth = value.Width;
					ImageHeight = value.Height;
					image_ = value;
					SetGeometry (true);
				}
				else
				{
					Clear_List(); 
					image_ = null;
					if (bm != null)
					{
						bm.Dispose();
						bm = null;
					}
					panel1.Invalidate();
				}
			}
		}
		
		public bool Zoom_Able
		{
			get
			{
				return ZoomAble;
			}
			set
			{
				ZoomAble = value;
				// Both layout flags relay out and redraw immediately when changed.
				SetGeometry (true);
			}
		}

		public bool Image_Stretched
		{
			get
			{
				return ImageStretched;
			}
			set
			{
				ImageStretched = value;
				SetGeometry (true);
			}
		}

		public bool Set_NewPosition
		{
			get
			{
				return SetNewPosition;
			}
			set
			{
				SetNewPosition = value;
			}
		}
		
		/// <summary>
		/// Raised before a clicked marker becomes the selection. When a handler is attached, mark
		/// starts false and must be set to true to accept the marker.
		/// </summary>
		public delegate void EditDataClicked (int indexData, object oData, ref bool mark);
		public event EditDataClicked OnEditDataClicked;

		/// <summary>
		/// Raised when a click in new-position mode moves chosenGED; passes its attached object and
		/// its new relative position.
		/// </summary>
		public delegate void NewPosition(object oData, double PosRelX, double PosRelY);
		public event NewPosition OnNewPosition;
        
		/// <summary>
		/// With coStart the layout is rebuilt: a stretched image fills the panel at scale 1;
		/// otherwise the image is fitted (ZoomAble) or kept at scale 1, and centred. Example: an
		/// 800x600 image in a 400x400 panel gives zx 0.5 and zy 0.667, so ScaleXY is 0.5, the size
		/// 400x300, left 0 and top 50. Without coStart the method only redraws. With no image it
		/// does nothing.
		/// </summary>
		private void SetGeometry (bool coStart)
        {
            if (image_ != null)
            {
                if (coStart)
                {
					if (ImageStretched)
					{
						ScaleXY = 1;
						image_Width = panel1.Width;
						image_Height = panel1.Height;
						image_Left = 0;
						image_Top = 0;
					}
					else
					{
						if (ZoomAble)
						{
							double zx = (double)panel1.Width/(double)ImageWidth;
							double zy = (double)panel1.Height/(double)ImageHeight;
							ScaleXY = Math.Min(zx,zy);
						}
						else
						{
							ScaleXY = 1;
						}
						image_Width = (int)(ImageWidth*ScaleXY);
						image_Height = (int)(ImageHeight*ScaleXY);
						image_Left = (panel1.Width - image_Width)/2;
						image_Top = (panel1.Height - image_Height)/2;
					}
                    
                    // Remembered so a later resize can tell a fitted view from a user zoom.
                    ScaleXY_Start = ScaleXY;
                }
                draw();
            }
        }

        /// <summary>
        /// Pans by the pointer movement since the previous call, then clamps so no gap opens
        /// between an image edge and the panel edge. An axis where the image is smaller than the
        /// panel is centred instead. Example: a 400-wide panel, an image 1000 wide at -500, and a
        /// drag right by 600 gives 100, clamped to 0.
        /// </summary>
        private void mousemove(int X, int Y)
        {
            // A press with no movement keeps the normal cursor.
            if (X != Xmousedown || Y != Ymousedown)
                Cursor = Cursors.Hand;

            
            int new_image_Left = (X - Xmousedown) + image_Left;
            if (new_image_Left > 0)
                new_image_Left = 0;
            else
            {
                if (new_image_Left+image_Width < panel1.Width)
                {
                    new_image_Left = panel1.Width - image_Width;
                }
                    
            }

            int new_image_Top = (Y - Ymousedown) + image_Top;
            if (new_image_Top > 0)
                new_image_Top = 0;
            else
            {
                if (new_image_Top+image_Height < panel1.Height)
                {
                    new_image_Top = panel1.Height - image_Height;
                }
            }

            // if image size smaller then panel area it will be placed in the middle
            if (image_Width < panel1.Width)
            {	
                new_image_Left = (panel1.Width - image_Width) / 2;
            }
            if (image_Height < panel1.Height)
            {
                new_image_Top = (panel1.Height - image_Height) / 2;
            }
            image_Left = new_image_Left;
            image_Top = new_image_Top;
            
            // The next move is measured from here, not from the original press.
            Xmousedown = X;
            Ymousedown = Y;
            draw();
        }

        
        /// <summary>
        /// Keeps the running minimum squared distance in dist and the matching marker in gd; on a
        /// tie the earlier marker stays.
        /// </summary>
        private void LessDistance(GraphEditData ged, int iX, int iY, ref double dist, ref GraphEditData gd)
        {
            // Uses iX/iY as last computed in draw; these are image-relative pixels, matching
            // callers that subtract image_Left/Top.
            double d = Math.Pow(ged.iX-iX, 2) + Math.Pow(ged.iY-iY, 2);
            if (d < dist)
            {
                dist = d;
                gd = ged;
            }
        }

        /// <summary>
        /// Takes a point relative to the image's top-left corner and returns null unless a marker
        /// lies within its own radius. Example: a radius-6 marker at (100,100) matches (104,104),
        /// since 5.66 truncates to 5, but not (105,105), since 7.07 truncates to 7.
        /// </summary>
        private GraphEditData findNearest_GraphEditData(int iX, int iY)
        {
            // look for the nearest data point with respect to the given position on the picture
            GraphEditData d_ret = null;
            double dist = 1e10;
            foreach (GraphEditData ged in List_GraphEditData)
            {
                LessDistance(ged, iX, iY,ref dist, ref d_ret);
            }
            // In new-position mode chosenGED may not be in the list, so it is tested separately.
            if (SetNewPosition && chosenGED != null)
            {
                LessDistance(chosenGED, iX, iY,ref dist, ref d_ret);
            }

            if (d_ret != null)
            {
                // find only elements, which are close, i.e. within their radius
                if ((int)Math.Sqrt(dist) > d_ret.iRadius) d_ret = null;
            }

            return d_ret;
        }
        
        /// <summary>
        /// Shows the nearest marker's name as the panel tooltip, or turns the tooltip off. The text
        /// is set again only when the marker changes or the tooltip was off.
        /// </summary>
        private void CheckToolTip(int iX, int iY)
        {
            GraphEditData ged = findNearest_GraphEditData(iX, iY);
            if (ged == null)
                toolTip1.Active = false;
            else
            {
                if (!toolTip1.Active || lastGED != ged)
                {
                    toolTip1.SetToolTip(panel1, ged.name);
                    toolTip1.Active = true;
                }
            }
            lastGED = ged;

        }

        /// <summary>
        /// Truncated pixel offset inside the scaled image; for example, relX 0.25 with image_Width
        /// 400 gives iX 100.
        /// </summary>
        private void CalciXiY(GraphEditData ged)
        {
            ged.iX = (int)(ged.relX*image_Width);
            ged.iY = (int)(ged.relY*image_Height);
        }
   
        /// <summary>
        /// A positive delta lowers ScaleXY unless the image already fits; a negative one raises it
        /// toward maxScale; zero keeps the scale and only relays out. A size that fits on both axes
        /// restores the fitted layout. Otherwise the image is resized around the remembered centre
        /// point, then clamped and centred as in mousemove.
        /// </summary>
        private void mousewheel(int Delta)
        {
            if (Delta > 0)
            {
                if (image_Width <= panel1.Width && image_Height <= panel1.Height)
                    return;
				
                if (ScaleXY > 0.02)
                    ScaleXY -= MouseWheelDelta;
            }
            else if (Delta < 0)
            {
                if (ScaleXY < maxScale)
                    ScaleXY += MouseWheelDelta;
            }
			int scaledWidth, scaledHeight;
			// A stretched image scales relative to the panel, any other relative to its natural
			// size.
			if (ImageStretched == true)
			{
				 scaledWidth = (int)(ScaleXY*panel1.Width);
				 scaledHeight = (int)(ScaleXY*panel1.Height);
			}
			else
			{
				 scaledWidth = (int)(ScaleXY*ImageWidth);
				 scaledHeight = (int)(ScaleXY*ImageHeight);
			}


			int new_image_Left, new_image_Top;

            // Example: a 400x400 panel and an 800x600 image at scale 0.4 give 320x240, which fits,
            // so SetGeometry refits and resets ScaleXY.
            if (scaledWidth < panel1.Width && scaledHeight < panel1.Height)
            {
                SetGeometry(true);
            }
            else
            {
                image_Width = scaledWidth;
                image_Height = scaledHeight;
                // Puts the remembered point at the panel centre; for example, middleX 0.5, width
                // 1000 and a 400 panel give -500 + 200 = -300.
                new_image_Left = (int) (-middleX*image_Width + panel1.Width/2);
                new_image_Top = (int)(-middleY*image_Height + panel1.Height/2);

                
                
                if (new_image_Left > 0)
                    new_image_Left = 0;
                else
                {
                    if (new_image_Left+image_Width < panel1.Width)
                    {
                        new_image_Left = panel1.Width - image_Width;
                    }
                    
                }

                if (new_image_Top > 0)
                    new_image_Top = 0;
                else
                {
                    if (new_image_Top+image_Height < panel1.Height)
                    {
                        new_image_Top = panel1.Height - image_Height;
                    }
                }

                // if image size smaller then panel area it will be placed in the middle
                if (image_Width < panel1.Width)
                {	
                    new_image_Left = (panel1.Width - image_Width) / 2;
                }
                if (image_Height < panel1.Height)
                {
                    new_image_Top = (panel1.Height - image_Height) / 2;
                }
                image_Left = new_image_Left;
                image_Top = new_image_Top;
               
                
            }
            draw();
        }

        private void mouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Wheel zoom applies only when ZoomAble is set.
            if (ZoomAble)
				mousewheel(e.Delta);
        }
        
        /// <summary>
        /// While the scale is still the fitted one, the image is refitted to the new size;
        /// otherwise the zoom is kept and recentred through mousewheel(0).
        /// </summary>
        private void panel1_SizeChanged(object sender, System.EventArgs e)
        {
            if (Math.Abs(ScaleXY_Start - ScaleXY) < 0.000001)
            {
                SetGeometry(true);
            }
            else
                mousewheel(0);
           
        }

		/// <summary>
		/// Fragments are kept, and nothing is redrawn.
		/// </summary>
		public void Clear_List()
		{
			List_GraphEditData.Clear();
			chosenGED = null;
		}

		/// <summary>
		/// Ident_Nr becomes the list position at the time of adding, so the third marker gets 2.
		/// </summary>
		public void NewGraphEditData(string name, 
						             double relX, 
						             double relY,
						             Color color, 
						             int iRadius,
						             object o)
		{
			List_GraphEditData.Add(new GraphEditData(name, relX, relY,  color, iRadius,o, List_GraphEditData.Count));

		}

		/// <summary>
		/// Ident_Nr is chosen by the caller; setSelectedDataIdentNr matches on it and
		/// OnEditDataClicked reports it.
		/// </summary>
		public void NewGraphEditData(string name, 
									 double relX, 
									 double relY,
									 Color color, 
									 int iRadius,
									 object o,
									 int Ident_Nr)
		{
			List_GraphEditData.Add(new GraphEditData(name, relX, relY,  color, iRadius,o, Ident_Nr));

		}

		/// <summary>
		/// Only in new-position mode: a fresh marker, not added to the list, becomes the selection
		/// that clicks will move.
		/// </summary>
		public void setNewGraphEditData(string name, 
			                            double relX, 
			                            double relY,
			                            Color color, 
			                            int iRadius,
			                            object o)
		{
			if (SetNewPosition)
			{
				chosenGED = new GraphEditData(name, relX, relY,  color, iRadius,o,0);
				draw();
			}
		}

		/// <summary>
		/// Every item must be a GraphEditData, because draw and findNearest_GraphEditData cast each
		/// one.
		/// </summary>
		public void Add_GraphEditData(ArrayList list)
		{
			foreach (object o in list) List_GraphEditData.Add(o);
		}

		/// <summary>
		/// An out-of-range index clears the selection.
		/// </summary>
		public void setSelectedDataIndex(int index_)
		{
			if (!SetNewPosition)
			{
				if (index_ >= 0 && index_< List_GraphEditData.Count)
					chosenGED = (GraphEditData)List_GraphEditData[index_];
				else
					chosenGED = null;
				draw();
			}
		}

		/// <summary>
		/// With duplicate Ident_Nr values the last match wins; no match clears the selection.
		/// </summary>
		public void setSelectedDataIdentNr(int IdentNr)
		{
			if (!SetNewPosition)
			{
				chosenGED = null;
				foreach (GraphEditData ged in List_GraphEditData)
				{
					if (ged.Ident_Nr == IdentNr) chosenGED = ged;
				}

				draw();
			}
		}
		
		/// <summary>
		/// Combo box index matches fragment index only if Tool_Strip stays the same across all
		/// additions.
		/// </summary>
		public void NewGraphEditData_Fragments (string name, 
												 double relX, 
												 double relY,
												 double dX,
											     double dY)
		{
			List_GraphEditData_Fragments.Add(new GraphEditData( name, relX, relY,dX,dY));
			if (toolstrip)
				toolStripComboBox1.Items.Add(name);
		}
		
		/// <summary>
		/// Zooms so the rectangle (relX, relY, size dX by dY, all image fractions) fits the panel;
		/// the whole image (0, 0, 1, 1) restores the default layout instead. Example: a 1000x800
		/// image, a 400x400 panel and dX 0.5, dY 0.25 give ScaleXY min(0.8, 2) = 0.8 and a 800x640
		/// image. The fragment then spans 400x160, so top gets 240/2 = 120 added to centre it.
		/// </summary>
		public void setFragment (double relX, double relY, double dX, double dY)
		{
			if (Math.Abs(relX) < 0.0000000001 &&
				Math.Abs(relY) < 0.0000000001 &&
				Math.Abs(dX -1) < 0.0000000001 &&
				Math.Abs(dY -1) < 0.0000000001)
			{
				SetGeometry (true);
			}
			else
			{
				int xLeftBig = 0;
				int yTopBig = 0;
				int diff;

				double rWidth = ImageWidth * dX;
				double rHeight = ImageHeight * dY;
				
				// The tighter axis decides, so the whole fragment stays visible.
				ScaleXY = Math.Min(panel1.Width /(double) rWidth,
								panel1.Height/(double) rHeight);

				image_Width = (int)(ImageWidth * ScaleXY);
				image_Height = (int)(ImageHeight * ScaleXY);

				if (image_Width <= panel1.Width) 
					xLeftBig = (panel1.Width - image_Width)/2; // draw in the middle
				else
				{
					xLeftBig = -(int)(relX*image_Width); // relX is left corner
					diff = panel1.Width - (int)(image_Width*dX); 
					if (diff >0) xLeftBig += diff/2; // center the fragment area
				}
				if (image_Height < panel1.Height)
					yTopBig = (panel1.Height - image_Height)/2; // draw in the middle
				else
				{
					yTopBig = -(int)(relY*image_Height); // relY is upper corner
					diff = panel1.Height - (int)(image_Height*dY);
					if (diff >0) yTopBig += diff/2; // center the fragment area
				}

				image_Left = xLeftBig;
				image_Top = yTopBig;
			}
			draw();
		}

		/// <summary>
		/// Does nothing for an out-of-range index, such as -1 when no combo entry is selected.
		/// </summary>
		public void setFragment (int indexFragment)
		{
			if (indexFragment < List_GraphEditData_Fragments.Count && indexFragment >= 0)
			{
				GraphEditData ged = (GraphEditData)List_GraphEditData_Fragments[indexFragment];
				setFragment(ged.relX, ged.relY, ged.dX, ged.dY);
				if (toolstrip)
				{
					// Setting SelectedIndex raises SelectedIndexChanged, which calls back here
					// once; this check stops it going further.
					if (toolStripComboBox1.SelectedIndex != indexFragment)
						toolStripComboBox1.SelectedIndex = indexFragment;
					draw ();
				}
			}
		}

		private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			setFragment(toolStripComboBox1.SelectedIndex);
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// Re-applies the selected fragment, for example after panning away from it.
			setFragment(toolStripComboBox1.SelectedIndex);
		}

		

        /// <summary>
        /// Runs only when the panel exceeds 10x10 and an image is set. It draws the image at the
        /// current layout, each marker as a filled circle with a gray rim, and the selection as a
        /// thick red ring one pixel larger. It then copies the buffer to the panel and records the
        /// image point under the panel centre.
        /// </summary>
        public void draw()
        {
            if (panel1.Width > 10 && panel1.Height > 10)
            {
				if (bm == null)
					bm = new Bitmap(panel1.Width, panel1.Height);
				else
				{
					if (bm.Height != panel1.Height || bm.Width != panel1.Width )
					{
						bm.Dispose ();
						bm = new Bitmap(panel1.Width, panel1.Height);
					}
				}
					

				if (image_ != null)
				{

					Graphics g = Graphics.FromImage(bm);
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
					g.Clear(panel1.BackColor);
                

					g.DrawImage(image_, image_Left, image_Top, image_Width, image_Height);


					foreach (GraphEditData ged in List_GraphEditData)
					{
						// Recomputed on every draw so markers follow zoom and pan; hit-testing
						// reads these values.
						CalciXiY(ged);
						g.FillEllipse(new System.Drawing.SolidBrush(ged.color),
							image_Left + ged.iX - ged.iRadius,
							image_Top + ged.iY - ged.iRadius ,
							2*ged.iRadius,
							2*ged.iRadius);
						g.DrawEllipse(System.Drawing.Pens.Gray,
							image_Left + ged.iX - ged.iRadius,
							image_Top + ged.iY - ged.iRadius ,
							2*ged.iRadius,
							2*ged.iRadius);
					}
					if (chosenGED != null)
					{
						CalciXiY(chosenGED);
						g.DrawEllipse(new Pen(System.Drawing.Color.Red,3f),
							      image_Left + chosenGED.iX - chosenGED.iRadius - 1 ,
							      image_Top + chosenGED.iY - chosenGED.iRadius - 1 ,
								  2*chosenGED.iRadius + 2,
								  2*chosenGED.iRadius + 2);
					}

					g.Dispose ();
					// Draws straight to the window so the change shows at once; Paint repeats the
					// same bitmap when the panel is invalidated.
					g = Graphics.FromHwnd(panel1.Handle);
					g.DrawImage(bm,0,0);
					g.Dispose ();
					
					// Example: panel width 400, image_Left -300 and image_Width 1000 give middleX
					// (200 + 300) / 1000 = 0.5.
					middleX = (double)(panel1.Width/2 - image_Left)/(double)image_Width;
					middleY = (double)(panel1.Height/2  - image_Top)/(double)image_Height;
				}
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            if (bm != null)
                e.Graphics.DrawImage(bm, 0, 0);
        }

		/// <summary>
		/// Records the press point for panning. In new-position mode, chosenGED jumps to the click
		/// and OnNewPosition fires. Otherwise the nearest marker in range, if not already selected,
		/// is offered for approval; when accepted and setData has supplied data, it becomes the
		/// selection and the change is passed on.
		/// </summary>
		private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// mouse down, where is the nearest data position
			mousedown = true;
			Xmousedown = e.X;
			Ymousedown = e.Y;

			// Focus lets the panel receive MouseWheel events.
			panel1.Focus();

			if (SetNewPosition)
			{
				if (chosenGED != null)
				{
					// For example, a click at x 250 with image_Left 50 and image_Width 400 gives
					// relX 0.5.
					chosenGED.relX = (double) (Xmousedown - image_Left)/(double)image_Width;
					chosenGED.relY = (double) (Ymousedown - image_Top)/(double)image_Height;
					if (OnNewPosition != null) OnNewPosition (chosenGED.o, chosenGED.relX, chosenGED.relY);
					draw();
				}
			}
			else
			{	
				GraphEditData ged = findNearest_GraphEditData(e.X - image_Left, e.Y - image_Top);
				if (ged != null  && ged != chosenGED)
				{
					// check if this data point is not be shown
					bool OK = true;
					if (OnEditDataClicked != null)
					{
						// With a handler attached, selection needs its consent; with none, every
						// pick is accepted.
						OK = false;
						// let the client decide
						OnEditDataClicked (ged.Ident_Nr, ged.o, ref OK);
					}
					if (OK)
					{
						// this element should be shown
						if (pData != null)
						{
							chosenGED = ged;
							draw();
							// The Ident_Nr is boxed and passed by ref to EditedObject(false, ...).
							object cobj = chosenGED.Ident_Nr;
							if (pData is C_BaseData_N) (pData as C_BaseData_N).EditedObject(false, ref cobj);
						
							if (NotifyChange != null) NotifyChange(this, pData);
							if (NotifyChanges)	SC_D.DataChangedNotify (this, pData);				
											
							SC_D.Data_Changed();
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Clearing lastGED makes CheckToolTip set the tooltip afresh.
		/// </summary>
		private void panel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// mouse up
			mousedown = false;
			this.Cursor = Cursors.Default;
			lastGED = null;
			CheckToolTip(e.X - image_Left, e.Y - image_Top);
		}
		
		/// <summary>
		/// Pans only while the button is held; the tooltip is updated on every move.
		/// </summary>
		private void panel1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			// mouse move
			if (mousedown)
			{
				mousemove(e.X,e.Y);
			}
			CheckToolTip(e.X - image_Left, e.Y - image_Top);
		}

		/// <summary>
		/// Returns the visible area as image fractions in the form setFragment takes, so it can
		/// restore the view. Example: image_Left -300, image_Width 1000 and a 400 panel give xrel
		/// 0.3 and dx 0.4.
		/// </summary>
		public void getCatalogueArea(out double xrel, out double yrel, out double dx, out double dy)
		{
			xrel = -(double)image_Left/image_Width;
			yrel = -(double)image_Top/image_Height;
			dx = (double)panel1.Width/(double)image_Width;
			dy = (double)panel1.Height/(double)image_Height;
		}
	}
}
