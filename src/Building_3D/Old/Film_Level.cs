/*
 * Shows one value against a linear or logarithmic axis on a film control, in a form chosen by an
 * Init method. Kind 0 is a triangular pointer, kind 1 a filled bar and kind 2 a thick line. An
 * InitAxis overload or CoordinateWithControl sets the axis in SI units and sizes the grid array.
 * CalcGeometry turns that axis into pixel positions, optionally lined up with a coordinating
 * control. setValue stores a value and raises NewData; drawActual draws the trace tick or the bar,
 * drawLast draws the pointer or the line, and the method that finishes a kind clears NewData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Building_3D
{

	/// <summary>
	/// Zusammenfassung für Film_Level.
	/// </summary>
	public class Film_Level : BaseUserControlFilm
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// 0 is the pointer triangle, 1 the bar and 2 the value line; it selects both the geometry
		/// and the drawing paths, and stays 1 if no Init method is called.
		/// </summary>
		private int kind = 1;
		public bool Vertical;
		public bool LeftTop;
		/// <summary>
		/// Pixel shift of the axis origin from the bottom or left edge; it is nonzero only when a
		/// coordinator is set.
		/// </summary>
		private int offset0 = 0;
		/// <summary>
		/// Axis length in pixels, taken from this control's own height or width, or from the
		/// coordinator's client extent.
		/// </summary>
		private int xyScale = 0;
		private int dTrace;
		private int dHW = 0;
		/// <summary>
		/// Pixel position of the value zero, used as the base of a zero-based bar.
		/// </summary>
		private int ixy_0;
		public double Amin_, Amax_, dA_; 
		public double Amin_SI, Amax_SI, dA_SI, Abase_SI; 
		private Point[] Triangle = null;
		private int[] iGridXY = null;
		public bool showGrid = false;
		public bool showTrace = true;
		public double scaleXY;
		public double Value_SI;
		public bool NewData = false;
		public bool ScaleLogarithmic = false;
		public bool BarZeroBased = false;

		private Color colorFill;
		private Color colorTrace;

		private Control Coordinator = null;
		public Film_Level()
		{
			//
			// Erforderlich für die Windows.Forms-Klassenstellung
			//
		   InitializeComponent();
		}

		/// <summary>
		/// Allocates the three triangle points. CalcGeometry fills their fixed coordinate and
		/// drawLast the moving one, so kind 0 needs this call before either runs.
		/// </summary>
		public void InitTrangle(bool Vertical, bool LeftTop, Color colorFill,Color colorTrace)
			{
			kind = 0;
			this.Vertical = Vertical;
			this.LeftTop = LeftTop;
			this.showGrid = false;
			this.colorFill = colorFill;
			this.colorTrace = colorTrace;
			Triangle = new Point[3];
			}
		public void InitBar(bool Vertical, bool showGrid, bool BarZeroBased, Color colorFill)
			{
			kind = 1;
			this.Vertical = Vertical;
			this.showGrid = showGrid;
			this.colorFill = colorFill;
			this.BarZeroBased = BarZeroBased;
			}
		public void InitValue(bool Vertical, bool showGrid, Color color, Color colorTrace)
			{
			kind = 2;
			this.Vertical = Vertical;
			this.showGrid = showGrid;
			this.colorFill = color;
			this.colorTrace = colorTrace;
			}
		public void setParams(bool showGrid, bool showTrace)
			{
			this.showGrid = showGrid;
			this.showTrace = showTrace;
			}

		public void AfterInitAxis()
			{
			// Grid line count including both ends: Amin_SI 0, Amax_SI 100 and dA_SI 25 give
			// floor(4) + 1 = 5 lines.
			int num_Parts = (int)Math.Floor((Amax_SI-Amin_SI)/dA_SI) + 1;
			if (iGridXY  == null) iGridXY = new int[num_Parts];
			else if (iGridXY.Length != num_Parts) iGridXY = new int[num_Parts];
			CalcGeometryBeforeDraw = true;
			}

		public void InitAxis(double Amin, double Amax, double dA, UNITid numUnit)
			{
			Amin_ = Amin;
			Amax_ = Amax;
			dA_ = dA;
			ScaleLogarithmic = false;
			// When SC_D reports SI units, the bounds are taken as given. Otherwise the bounds
			// convert from numUnit, and the step converts from the unit that UnitNr_Interval
			// returns for numUnit.
			if (BranoRia.SC_D.SIunits())
			   {
				Amin_SI = Amin;
				Amax_SI = Amax;
				dA_SI = dA;
				}
			else
				{
				Amin_SI = BranoRia.SC_D.convert(numUnit, Amin,   BranoRia.TUnitSystem.SI);
				Amax_SI = BranoRia.SC_D.convert(numUnit, Amax,   BranoRia.TUnitSystem.SI);
				dA_SI   = BranoRia.SC_D.convert(BranoRia.SC_D.UnitNr_Interval(numUnit), dA,   BranoRia.TUnitSystem.SI);
				}
			AfterInitAxis();
			}
		public void InitAxis(double Amin, double Amax, double dA, double Amin_SI, double Amax_SI, double dA_SI)
			{
			Amin_ = Amin;
			Amax_ = Amax;
			dA_ = dA;
			this.Amin_SI = Amin_SI;
			this.Amax_SI = Amax_SI;
			this.dA_SI = dA_SI;
			ScaleLogarithmic = false;
			AfterInitAxis();
			}

		public void InitAxis(double Amin, double Amax, double dA, UNITid numUnit, bool ScaleLogarithmic)
			{
			// The base overload resets ScaleLogarithmic to false, so the flag must be set after
			// it. With the flag on, the draw methods compare log10 of the value against the SI
			// bounds.
			InitAxis(Amin,  Amax,  dA,  numUnit);
			this.ScaleLogarithmic = ScaleLogarithmic;
			}


		public void setValue(double Val)
			{
			Value_SI = Val;
			NewData = true;
			}


		/// <summary>
		/// Copies the axis from a Film_Diagram or another Film_Level and keeps the control for the
		/// alignment done in CalcGeometry. Vertical must already be set, because it decides whether
		/// the Y or the X axis is copied; kindAssignCoordinator 0 takes the left Y axis and any
		/// other value the right one.
		/// </summary>
		public void CoordinateWithControl(Control col, int kindAssignCoordinator)
			{
			Coordinator = col;
			if (Coordinator is Film_Diagram)
				{
				Film_Diagram FD = (Film_Diagram)Coordinator;
				if (Vertical)
					{
					if (kindAssignCoordinator == 0) InitAxis(FD.YAmin_, FD.YAmax_, FD.dYA_, FD.YAmin_SI, FD.YAmax_SI, FD.dYA_SI);
					else                            InitAxis(FD.YAmin_Right_, FD.YAmax_Right_, FD.dYA_Right_, FD.YAmin_Right_SI, FD.YAmax_Right_SI, FD.dYA_Right_SI);
					}
				else InitAxis(FD.XAmin_, FD.XAmax_, FD.dXA_, FD.XAmin_SI, FD.XAmax_SI, FD.dXA_SI);
				}
			else if (Coordinator is Film_Level)
				{
				Film_Level FL = (Film_Level)Coordinator;
				InitAxis(FL.Amin_, FL.Amax_, FL.dA_, FL.Amin_SI, FL.Amax_SI, FL.dA_SI);
				this.ScaleLogarithmic = FL.ScaleLogarithmic;
				}
			}

		public override void drawBackGround(System.Drawing.Graphics g)
			{
			if (showGrid) 
				{	
				if (iGridXY != null)
				   {
				   if (Vertical)
					   {
					   for (int i = 0; i < iGridXY.Length;i++)
					   		g.DrawLine(Pens.Black, 0, iGridXY[i], ClientRectangle.Width, iGridXY[i]);
					   // These two lines mark the ends of the scaled span, shifted by offset0 when
					   // the axis is aligned with a coordinator.
					   g.DrawLine(Pens.Black, 0,                   ClientRectangle.Height - offset0, 0,                    ClientRectangle.Height - offset0 - xyScale);
					   g.DrawLine(Pens.Black, ClientRectangle.Width - 1, ClientRectangle.Height - offset0, ClientRectangle.Width - 1, ClientRectangle.Height - offset0 - xyScale);
					   }
					else
					   {
					   for (int i = 0; i < iGridXY.Length;i++)
					   		g.DrawLine(Pens.Black, iGridXY[i], 0, iGridXY[i], ClientRectangle.Height);
					   g.DrawLine(Pens.Black,offset0, 0, offset0, ClientRectangle.Height);
					   g.DrawLine(Pens.Black,offset0 + xyScale, 0, offset0 + xyScale, ClientRectangle.Height);
					   }
				   }
				}
			
			}

		public override void drawActual(System.Drawing.Graphics g)
			{
			if (NewData) 
				{
				if (ScaleLogarithmic)
					{
					// Log10 has no value for zero or negative input, so such values draw nothing
					// and NewData stays set; the bar is wiped to an empty grid instead.
					if (Value_SI < 1e-50) 
						{
						if (kind == 1) 
							{
							g.Clear(Color.White);
							this.drawBackGround(g);
							}
						return;
						}
					}
				double dVal = Value_SI;
				if (ScaleLogarithmic) dVal = Math.Log10(Value_SI);
				// Out-of-range values skip the pointer and the line. The bar is clamped to full
				// length above Amax_SI and left unchanged below Amin_SI.
				if (dVal > Amax_SI || dVal < Amin_SI)
					{ 
					if (kind == 0 || kind == 2) return; // we draw nothing
					if (kind == 1 ) // we light up the big red bar until the max
						{
						if (dVal > Amax_SI) dVal = Amax_SI;
						else return;
						}
					}
				// Pixels from the axis origin: Amin_SI 0, scaleXY 2 and value 25 give 50, which on
				// a vertical control 200 pixels tall with offset0 0 becomes y = 150 from the top.
				int iy = (int)((dVal-Amin_SI)*scaleXY); 
				int barLength = iy;
				if (Vertical) iy = ClientRectangle.Height - offset0 - iy; else iy = offset0 + iy; 
				// The tick is drawn without clearing, so earlier values remain as a trail along
				// one edge.
				if ((kind ==0 || kind == 2) && showTrace)
					{
					Pen penTrace = new Pen(colorTrace);
					if (Vertical)
						{
						if (LeftTop) g.DrawLine(penTrace, this.ClientRectangle.Width, iy, this.ClientRectangle.Width-dTrace, iy);
						else         g.DrawLine(penTrace, 0, iy, dTrace, iy);
						}
					else
						{
						if (LeftTop) g.DrawLine(penTrace, iy, this.ClientRectangle.Height, iy, this.ClientRectangle.Height - dTrace);
						else         g.DrawLine(penTrace, iy, 0, iy, dTrace);
						}
					penTrace.Dispose();
					}

				if (kind == 1) // Bar
					{
					// The bar is redrawn from scratch for each value, and the grid is painted over
					// it afterwards.
					g.Clear(Color.White);
					SolidBrush brushBar = new SolidBrush(colorFill);
					if (Vertical)
						{
						// A zero-based bar spans from ixy_0 to the value, growing upward for
						// values above zero and downward for values below.
						if (BarZeroBased)
							{
							if (ixy_0 > iy)
								g.FillRectangle(brushBar, 0, iy, this.ClientRectangle.Width, ixy_0 - iy);
							else
								g.FillRectangle(brushBar, 0, ixy_0, this.ClientRectangle.Width, iy - ixy_0);
							}
						else
							g.FillRectangle(brushBar, 0, iy, this.ClientRectangle.Width, barLength);
						}
					else
						g.FillRectangle(brushBar, offset0, 0, barLength, this.ClientRectangle.Height);
					brushBar.Dispose();
					drawBackGround(g);
					}
				// The bar is complete here; kinds 0 and 2 keep NewData set so that drawLast can
				// draw their marker.
				if (kind == 1) NewData = false;
				}
			}
		public override void drawLast(System.Drawing.Graphics g)
			{
			if (NewData) 
				{
				if (kind == 0 || kind == 2)
					{
					double dVal = Value_SI;
					if (ScaleLogarithmic) dVal = Math.Log10(Value_SI);
					if (dVal <= Amax_SI && dVal >= Amin_SI)
						{
						int iy;
						if (Vertical) iy = ClientRectangle.Height - offset0 - (int)((dVal-Amin_SI)*scaleXY); 
						else          iy = offset0 + (int)((dVal-Amin_SI)*scaleXY); 
						if (kind == 0)
							{
							SolidBrush brushTrangle = new SolidBrush(colorFill);
							if (Vertical)
								{
								// Only the coordinate along the axis moves here. The tip and base
								// coordinate were fixed by CalcGeometry, and dHW is the half-width
								// of the base.
								Triangle[0].Y = iy;
								Triangle[1].Y = iy + dHW;
								Triangle[2].Y = iy - dHW;
								}
							else
								{
								Triangle[0].X = iy;
								Triangle[1].X = iy + dHW;
								Triangle[2].X = iy - dHW;
								}
							g.FillPolygon(brushTrangle, Triangle);
							brushTrangle.Dispose();
							}
						else // (kind == 2)
							{
							Pen penVelocity = new Pen(colorFill, 3);
							if (Vertical) g.DrawLine(penVelocity, 0, iy, this.Width, iy);
							else          g.DrawLine(penVelocity, iy, 0, iy, this.Height);
							drawBackGround(g);
							}
						}
					}
				NewData = false;
				}
			}

		public override void CalcGeometry(System.Drawing.Graphics g)
			{
			if (this.DesignMode) return;

			offset0 = 0;
			if (Coordinator == null)
				{
				if (Vertical) xyScale = this.ClientRectangle.Height; else xyScale = this.ClientRectangle.Width;
				}
			else
				{
				if (Vertical) 
					{
					// Lines this control's axis origin up with the coordinator's bottom edge,
					// using both controls' Top and client heights.
					offset0 = Top + ClientRectangle.Height-Coordinator.Top - Coordinator.ClientRectangle.Height;
					xyScale = Coordinator.ClientRectangle.Height;
					}
				else          
					{
					offset0 = Coordinator.Left - Left;
					xyScale = Coordinator.ClientRectangle.Width;
					}
				}
			if (kind == 0)
				{
				if (Vertical) 
					{
					// Pointer half-width and trace length are a quarter and a fifth of the width,
					// with at least 3 pixels each.
					dHW = Math.Max((int)(0.25*this.ClientRectangle.Width), 3);
					dTrace = Math.Max((int)(0.2*this.ClientRectangle.Width), 3);
					// LeftTop puts the tip on the right edge and the base on the left; otherwise
					// the tip sits on the left.
					if (LeftTop)
						{
						Triangle[0].X = this.ClientRectangle.Width;
						Triangle[1].X = 0;
						Triangle[2].X = 0;
						}
					else
						{
						Triangle[0].X = 0;
						Triangle[1].X = this.ClientRectangle.Width;
						Triangle[2].X = this.ClientRectangle.Width;
						}
					}
				else
					{
					dHW = Math.Min((int)(0.25*this.ClientRectangle.Height), 3);
					dTrace = Math.Min((int)(0.2*this.ClientRectangle.Height), 3);
					if (LeftTop)
						{
						Triangle[0].Y = this.ClientRectangle.Height;
						Triangle[1].Y = 0;
						Triangle[2].Y = 0;
						}
					else
						{
						Triangle[0].Y = 0;
						Triangle[1].Y = this.ClientRectangle.Height;
						Triangle[2].Y = this.ClientRectangle.Height;
						}
					}
				}
			else if (kind == 2)
				{
				dHW = 0;
				if (Vertical) 
					{
					// A value line's trace spans the full width or height of the control.
					dTrace = this.ClientRectangle.Width;
					}
				else
					{
					dTrace = this.ClientRectangle.Height;
					}
				}
	
			// Pixels per SI unit: 200 pixels over 0 to 100 gives 2.
			scaleXY = xyScale/(Amax_SI - Amin_SI);
			
			if (iGridXY != null)
				{
				double d =Amin_SI;
				for(int i = 0; i < iGridXY.Length;i++)
					{
					if (Vertical)
						iGridXY[i] = this.ClientRectangle.Height - offset0 - (int)((d- Amin_SI)*scaleXY); 
					else          
						iGridXY[i] = offset0 + (int)((d- Amin_SI)*scaleXY); 
					d += dA_SI;
					}
				// Moves the bottom grid line from y = Height, one row past the client area, onto
				// the last visible row.
				if (Vertical && (offset0 == 0)) iGridXY[0]--;
				}

			// Pixel of the value zero: Amin_SI -50, Amax_SI 50 and 200 pixels give scaleXY 2 and
			// iy_int 100, so ixy_0 is 100 on a vertical control without offset.
			int iy_int = (int)(- Amin_SI*scaleXY); 
			if (Vertical) 
				ixy_0 = this.ClientRectangle.Height - offset0 -  iy_int;
			else          
				ixy_0 = offset0                               +  iy_int;
			}
		protected override void Dispose( bool disposing )
			{
			if( disposing )
			{
				if (components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			}

		private void InitializeComponent()
			{
			this.SuspendLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "Film_Level";
			this.ResumeLayout(false);
			}
		}
	}
