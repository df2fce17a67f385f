/*
 * Draws the numeric or custom tick labels for one axis of a chart, beside or below the control it
 * is coordinated with. Init sets the orientation, placement, colour and font. InitAxis or
 * CoordinateWithControl then sets the value range and builds the label strings. CalcGeometry turns
 * each tick value into a pixel position in iGridXY and shrinks the font until the labels fit.
 * drawBackGround then paints each string at its position. iGridXY and ss are shared between these
 * steps, so the geometry must be recalculated after every axis change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Building_3D
{
	public class Film_Labels : BaseUserControlFilm
	{
		public bool Vertical;
        public bool LeftTop;
        public bool CreateLabels = true;
		/// <summary>
		/// StartFontHeight is the requested pixel size; fontheight is the size actually used, after
		/// scaling and shrinking in CalcGeometry.
		/// </summary>
		private int StartFontHeight, fontheight;
		/// <summary>
		/// Pixel shift between this control's edge and the coordinator's plotting area, so ticks
		/// line up with the coordinator.
		/// </summary>
		private int offset0 = 0;
		private int xyScale = 0;
		/// <summary>
		/// Pixel position of each tick along the axis; one entry per tick value from Amin to Amax.
		/// </summary>
		private int[] iGridXY = null;
        private Control Coordinator = null;
		private Color colorFill;
        private FontStyle fontstyle;
		private string [] ss = null;
        public double Amin = 0d, Amax = 1, dA = 1;
        public bool ScaleLogarithmic = false;
        private string sFormat = "#0.##";
        private System.ComponentModel.IContainer components = null;

		public Film_Labels()
		{
			InitializeComponent();
		}

		public void Init ( bool Vertical, bool LeftTop, Color color, int StartFontHeight, 
            FontStyle fontstyle, string sFormat, bool CreateLabels )
		{
			this.Vertical = Vertical;
            this.LeftTop = LeftTop;
            this.colorFill = color;
            this.StartFontHeight = StartFontHeight;
			fontheight = StartFontHeight;
			this.sFormat = sFormat;
            this.CreateLabels = CreateLabels;
            this.fontstyle = fontstyle;
        }

		public void InitAxis ( double Amin, double Amax, double dA )
		{
            this.Amin = Amin;
            this.Amax = Amax;
            this.dA = dA;
			// The 1e-9 absorbs floating-point error: for a range of 0.3 and dA 0.1 the quotient is
			// 2.9999999999999996, which floors to 2 without it. With it the result is 3, so n is
			// 4.
			int n = (int)Math.Floor((Amax - Amin) / dA + 1e-9) + 1;
			if (iGridXY == null) iGridXY = new int[n];
			if ( iGridXY.Length != n ) iGridXY = new int[n];
            // Positions depend on the new range, so the base class is told to rerun the geometry
            // before the next draw.
            CalcGeometryBeforeDraw = true;
            if (CreateLabels)
            {
                // When CreateLabels is false, ss keeps whatever setOptionalLabels supplied.
                if (ss == null) ss = new string[n];
                if (ss.Length != n) ss = new string[n];
                CreateLabelsAxis();
            }
 		}

        public void InitAxis(double Amin, double Amax, double dA, bool ScaleLogarithmic)
        {
            InitAxis(Amin, Amax, dA);
            this.ScaleLogarithmic = ScaleLogarithmic;
            CalcGeometryBeforeDraw = true;
        }

		public void setOptionalLabels  ( string [] ss )
		{
			// The array is cloned, so later changes to the caller's array do not alter the drawn
			// labels.
			this.ss = (string[])ss.Clone();
		}

        public void CoordinateWithControl(Control col, int kindAssignCoordinator)
        {
            Coordinator = col;
            // For a vertical axis of a Film_Diagram, kindAssignCoordinator 0 takes the left Y
            // range and any other value takes the right one. Other control types only supply
            // alignment in CalcGeometry.
            if (Coordinator is Film_Diagram)
            {
                Film_Diagram graph = (Film_Diagram)Coordinator;
                if (Vertical)
                    if (kindAssignCoordinator == 0)
                        InitAxis(graph.YAmin_, graph.YAmax_, graph.dYA_);
                    else
                        InitAxis(graph.YAmin_Right_, graph.YAmax_Right_, graph.dYA_Right_);
                else
                    InitAxis(graph.XAmin_, graph.XAmax_, graph.dXA_);
            }
            else
                if (Coordinator is Film_Level)
                {
                    Film_Level graph = (Film_Level)Coordinator;
                    InitAxis(graph.Amin_, graph.Amax_, graph.dA_);
                    this.ScaleLogarithmic = graph.ScaleLogarithmic;
                }
        }

		public void CreateLabelsAxis()
		{
            // Values are built by repeated addition of dA, so label i is Amin + i·dA up to
            // rounding. With "#0.##", 2.5 prints as "2.5".
            double A = Amin;
			for (int i = 0; i < ss.Length; i++)
			{
				ss[i] = A.ToString(sFormat);
				A += dA;
			}
		}

		/// <summary>
		/// background renderer for just that control
		/// </summary>
		/// <param name="g">graphics device on control to draw at</param>
		public override void drawBackGround( Graphics g )
		{
			if ( ss != null )
			{
				Font font = new Font("Arial", fontheight, fontstyle, GraphicsUnit.Pixel);
				SolidBrush brush= new SolidBrush(colorFill);
				int offset;

				StringFormat format = new System.Drawing.StringFormat();
				// Vertical labels are centred on their tick row. With LeftTop they are
				// right-aligned against the right edge, otherwise left-aligned at x 0.
				if( Vertical )
				{
					format.LineAlignment = StringAlignment.Center;
					if( LeftTop )
					{
						format.Alignment = StringAlignment.Far;
						offset = this.Width - 1;
					}
					else
					{
						format.Alignment = StringAlignment.Near;
						offset = 0;
					}
					for ( int j = 0; j < ss.Length; j++ )
						g.DrawString( ss[j], font, brush, offset, iGridXY[j], format );
	 			}
				else
				{
					// Horizontal labels are centred on their tick column. With LeftTop they sit on
					// the bottom edge, otherwise on the top edge.
					format.Alignment = StringAlignment.Center;
					if( LeftTop )
					{
						format.LineAlignment = StringAlignment.Far;
						offset = this.Height - 1;
					}
					else
					{
						format.LineAlignment = StringAlignment.Near;
						offset = 0;
					}
					for ( int j = 0; j < ss.Length; j++ )
						g.DrawString( ss[j], font, brush, iGridXY[j], offset, format );
				}
				font.Dispose();
				brush.Dispose();
				format.Dispose();
			}
		}

		/// <summary>
		/// calculations of the geometry of the graph
		/// </summary>
		/// <param name="g">reference to the graphics device to use for measuring</param>
		public override void CalcGeometry( Graphics g )
		{
            if (this.DesignMode)
                return;
			offset0 = 0;
			if( Coordinator == null )
			{
				if( Vertical ) xyScale = this.ClientRectangle.Height; else xyScale = this.ClientRectangle.Width;
			} 
			else
			{
                if (Vertical)
                {
                    // Aligns bottoms in parent coordinates. For example, this control has Top 10
                    // and height 200, and the coordinator has Top 20 and height 180. Then offset0
                    // is 10, so Amin lands at y 190, which is parent y 200, the coordinator's
                    // bottom.
                    offset0 = this.Top + this.ClientRectangle.Height
                                        - Coordinator.Top - Coordinator.ClientRectangle.Height;
                    xyScale = Coordinator.ClientRectangle.Height;
                }
                else
                {
                    offset0 = Coordinator.Left - this.Left;
                    xyScale = Coordinator.ClientRectangle.Width;
                }
 			}

			// Pixels per axis unit; Amin maps to the start of the coordinator's extent and Amax to
			// its end.
			double d = xyScale/(Amax-Amin);
			if ( iGridXY != null )
			{ 
                double AA = Amin;
				for ( int i = 0; i < iGridXY.Length; i++ )
				{
					if ( Vertical )
						iGridXY[i] = this.ClientRectangle.Height - offset0 - (int)((AA - Amin)*d);
					else
						iGridXY[i] = offset0 + (int)((AA - Amin) * d);
					AA += dA;
				}
				// Without a shift, the Amin tick would sit at y = Height, one pixel outside the
				// client area. For example, with height 150 it is moved to 149.
				if ( Vertical && offset0 == 0 ) iGridXY[0]--;
			}
			// The font scales with the ratio of the current height to startHeight, never below 3
			// pixels.
			double hh = (double)this.Height / (double)startHeight;
			fontheight = Math.Max ( 3, (int) ( hh*StartFontHeight ) );

			bool ok = true;
			if ( ss != null )
			{	//могут все влезть? пробуем сократить шрифт
				if ( Vertical )
				{
					// Shrinks the font one pixel at a time, stopping at 3. A label fails if it is
					// wider than the control, or if the font exceeds half the gap between the
					// first two ticks.
					do
					{
						bool err = false;
						Font font = new Font("Arial", fontheight, fontstyle, GraphicsUnit.Pixel);
						foreach ( string sss in ss )
							if ( g.MeasureString( sss, font ).Width > this.Width ) err = true;
						if ( iGridXY != null && !err )
						{
							if ( iGridXY.Length > 1 )
							if (fontheight > (iGridXY[0] - iGridXY[1])/2 )
							err = true;
						}
						font.Dispose();
						if ( err ) fontheight--; else ok = false;
					} while ( ok && fontheight > 3 );
				}
				else
				{
					// This is the room to the right of the coordinator's extent; the last label's
					// half-width must fit in it.
					int w = this.Width - xyScale - offset0;
					int h = 0, s = 0;
					do
					{
						bool err = false;
						Font font = new Font("Arial", fontheight, fontstyle, GraphicsUnit.Pixel);
						if ( iGridXY != null )
						{
							h = 0;
							for ( int i = 0; i < ss.Length; i++ )
							{
								s = (int)g.MeasureString( ss[i], font ).Width/2;
								// Each centred label must start at or after the previous label's
								// right edge, beginning from 0.
								if ( h > iGridXY[i] - s ) err = true;
								h = iGridXY[i] + s;
							}
							if ( s > w ) err = true;
						}
						// The font may not be taller than the control.
						if ( fontheight > this.Height ) err = true;
						font.Dispose();
						if ( err ) fontheight--; else ok = false;
					} while ( ok && fontheight > 3 );
				}
			}


		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // Film_Labels
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "Film_Labels";
            this.Size = new System.Drawing.Size(71, 150);
            this.ResumeLayout(false);

		}
	}
}
