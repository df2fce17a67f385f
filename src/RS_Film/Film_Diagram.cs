using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BranoRia;

namespace RS_Film
{
	/// <summary>
	/// Two coordinate sets are kept. The axis values (suffix _) are in display units and place the
	/// grid lines. The _SI values place data, background lines and rectangles.
	/// </summary>
	public class Film_Diagram : BaseUserControlFilm
	{
		public double XAmin_;
		public double XAmax_;
		public double dXA_;
		public double YAmin_;
		public double YAmax_;
		public double dYA_;
		public double YAmin_Right_;
		public double YAmax_Right_;
		public double dYA_Right_;
		// for SI
		public double XAmin_SI;
		public double XAmax_SI;
		public double dXA_SI;
		public double YAmin_SI;
		public double YAmax_SI;
		public double dYA_SI;
		public double YAmin_Right_SI;
		public double YAmax_Right_SI;
		public double dYA_Right_SI;
		    
		public double scaleX;
		public double scaleY;
		public double scaleY_Right;
		public double scaleX_Axis;
		public double scaleY_Axis;
		public double scaleY_Right_Axis;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Film_Diagram
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "Film_Diagram";
			this.Size = new System.Drawing.Size(443, 242);
			this.ResumeLayout(false);
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		        
		// local
		public double XPrevious=0;
		BranoRia.C_SimpleArrayList BkgGridX 
			= new C_SimpleArrayList(kindSimpleArrayList.double_);
		BranoRia.C_SimpleArrayList XvectorAllCurves 
			= new C_SimpleArrayList(kindSimpleArrayList.double_);
		BranoRia.C_SimpleArrayList iXvectorAllCurves 
			= new C_SimpleArrayList(kindSimpleArrayList.integer_);
		
		public System.Collections.ArrayList ListFilmRectangle = null;
		//arrays for calculating screen positions and evading floating point operation:	    
		int[] iBkgGridX=null;
		int[] iGridX=null;
		int[] iGridY=null;
		///lines to show in screen (TcurveFilm), given by InitCurves
		public ArrayList curves = null;
		public int itest = 0;
		/// raised at the end of CalcGeometry, e.g. to adjust the rectangles' pixel sizes
		public event calc_Geometry OnAfterCalcGeometry;
		/// raised in drawActual before the curves are drawn
		public event draw_Actuell OnDrawActuellBeforeCurves;
		// visual attributes
		Color colorBkgGridX=Color.LightGray;
		bool showGridX=true;
		bool showGridY=true;
		bool showBkgGrid=false;
		// data attributes
		///enables/disabled drawing of the curves
		public bool CanDrawCurves = true;
		///draw curves as static: （カーブをスタティックとして描く）
		public bool StaticDrawing = false;
		///is X vector stable or changes at each value update
		public bool XvectorVariabel = false;
		///number of values in xVectorAllCurves 
		int XvectorAllCurves_Length=0;
		///（現在のXデータ値インデックスX,X-of curve values）
		int ActIndexX = -1;// actual index in XvectorCurrent
		int Act_iX= 0;// point drawing, actual index_ for 半指・画面のX座標）
		    
		
		public Film_Diagram()
		{
			InitializeComponent();
			ListFilmRectangle = new ArrayList();
		}


		// visual attributes

		public void setParams(bool showGridX, bool showGridY, bool showBkgGrid, Color colorBkgGridX)
		{
			this.showGridX=showGridX;
			this.showGridY=showGridY;
			this.showBkgGrid=showBkgGrid;
			this.colorBkgGridX=colorBkgGridX;
		}


		// ----- Init and Draw

		///call for new data set: 
		public void NewData_()
		{
			BkgGridX.List.Clear();
			XvectorAllCurves.List.Clear();
			iBkgGridX = null;
			iXvectorAllCurves.List.Clear();
			iGridX = null;
			iGridY = null;
			curves = null;
			ListFilmRectangle.Clear();
			XvectorAllCurves_Length=0;
			ActIndexX = -1;
			
            if (curves != null)
            {
                foreach (TcurveFilm g in curves)
                {
                    g.indexDataLast = -1;
                }
            }
		}
        
        
		///initiate axis (axis is the rectangle described by Xmin,Xmax,Ymin,Ymax), limits in the units shown
		public void InitAxis_ActUnits(double XAmin, double XAmax, double dXA,
			double YAmin, double YAmax, double dYA,
			double YAmin_Right, double YAmax_Right, double dYA_Right,
			UNITid NumUnit, UNITid NumUnit_Right, UNITid NumUnit_Bottom)
		{
			XAmin_ = XAmin;
			XAmax_ = XAmax;
			dXA_ = dXA;
			YAmin_ = YAmin;
			YAmax_ = YAmax;
			dYA_ = dYA;
			YAmin_Right_ = YAmin_Right;
			YAmax_Right_ = YAmax_Right;
			dYA_Right_ = dYA_Right;
			
			// In IP units the limits are converted to SI so they match the SI data. Steps go
			// through the UnitNr_Interval unit, so they convert as differences, not as absolute
			// readings.
			if(SC_D.IPunits())
			{
                XAmax_SI = SC_D.convert(NumUnit_Bottom, XAmax, TUnitSystem.usIP);
				XAmin_SI = SC_D.convert(NumUnit_Bottom, XAmin, TUnitSystem.usIP);
                dXA_SI = SC_D.convert(SC_D.UnitNr_Interval(NumUnit_Bottom), dXA, TUnitSystem.usIP);
                YAmax_SI = SC_D.convert(NumUnit, YAmax, TUnitSystem.usIP);
                YAmin_SI = SC_D.convert(NumUnit, YAmin, TUnitSystem.usIP);
                dYA_SI = SC_D.convert(SC_D.UnitNr_Interval(NumUnit), dYA, TUnitSystem.usIP);
                YAmax_Right_SI = SC_D.convert(NumUnit_Right, YAmax_Right, TUnitSystem.usIP);
                YAmin_Right_SI = SC_D.convert(NumUnit_Right, YAmin_Right, TUnitSystem.usIP);
                dYA_Right_SI = SC_D.convert(SC_D.UnitNr_Interval(NumUnit_Right), dYA_Right, TUnitSystem.usIP);
            }
			else
			{
				XAmax_SI = XAmax;
				XAmin_SI = XAmin;
				dXA_SI = dXA;
				YAmax_SI = YAmax;
				YAmin_SI = YAmin;
				dYA_SI = dYA;
				YAmax_Right_SI = YAmax_Right;
				YAmin_Right_SI = YAmin_Right;
				dYA_Right_SI = dYA_Right;
			}			
			// A first setNewX with X at or above XAmin continues the current cycle. A lower X
			// starts a new one.
			XPrevious = XAmin;
		}

		///as InitAxis_ActUnits, but the Y limits and steps are given in SI (the film settings keep them so);
		///the steps convert with their own (interval) units
		public void InitAxis_SI(double XAmin, double XAmax, double dXA,
			double YAmin, double YAmax, double dYA,
			double YAmin_Right, double YAmax_Right, double dYA_Right,
			UNITid NumUnit, UNITid NumUnit_dY, UNITid NumUnit_Right, UNITid NumUnit_Right_dY, UNITid NumUnit_Bottom)
		{
			InitAxis_ActUnits(XAmin, XAmax, dXA,
				SC_D.ConvertToIPifNecessary(YAmin, NumUnit), SC_D.ConvertToIPifNecessary(YAmax, NumUnit), SC_D.ConvertToIPifNecessary(dYA, NumUnit_dY),
				SC_D.ConvertToIPifNecessary(YAmin_Right, NumUnit_Right), SC_D.ConvertToIPifNecessary(YAmax_Right, NumUnit_Right),
				SC_D.ConvertToIPifNecessary(dYA_Right, NumUnit_Right_dY),
				NumUnit, NumUnit_Right, NumUnit_Bottom);
			YAmin_SI = YAmin;
			YAmax_SI = YAmax;
			dYA_SI = dYA;
			YAmin_Right_SI = YAmin_Right;
			YAmax_Right_SI = YAmax_Right;
			dYA_Right_SI = dYA_Right;
		}

		///adds background grid line values, note: these are in SI-nits
		public void InitBkgGridX(double[] x)
		{
			// Values accumulate over calls until NewData_ clears them. The screen array is
			// reallocated only when the count changes.
			BkgGridX.Add(x);
			int BkgGridX_Count= BkgGridX.CountVal();
			if(iBkgGridX==null)
				iBkgGridX= new int[BkgGridX_Count];
			if(iBkgGridX.Length!=BkgGridX_Count)
				iBkgGridX= new int[BkgGridX_Count];
		}
		
		///adds curve's X values, note: these are in SI-nits
		public void InitXvectorAllCurves(double[] x)
		{
			// The X vector is replaced. Every existing curve is resized to the same length and
			// zero-filled, so indexes up to Length-1 are valid.
			XvectorAllCurves.List.Clear();
			XvectorAllCurves.Add(x);
			XvectorAllCurves_Length= XvectorAllCurves.CountVal();

			iXvectorAllCurves.List.Clear();

			//initiate curve Y:
			if (curves != null)
			{
				foreach (TcurveFilm g in curves)
                {
                    g.iy.List.Clear();
                    g.iy.Add_Count(XvectorAllCurves_Length, (Object)0);
                    g.yVals.List.Clear();
                    g.yVals.Add_Count(XvectorAllCurves_Length, (Object)0.0);
                }
			}
		}
		
		///creates arrays for each curve: (color,colorTrace,thickness), colorTrace, drawTrace und ScaleRightAxis sind optional (null erlaubt)
		public void InitCurves(Color[] color, Color[] colorTrace, int[] thickness, bool[] drawTrace, bool[] ScaleRightAxis)
		{
			// The curve count comes from color. thickness has no null check and needs at least as
			// many entries. The optional arrays need the same count when given.
			int count = color.Length;
			curves = new ArrayList();
			
			for(int i=0; i<count; i++)
			{
				TcurveFilm c = new TcurveFilm();
				c.thickness = thickness[i];
				c.pen = new Pen(color[i], (float)thickness[i]);
				c.pen.LineJoin= System.Drawing.Drawing2D.LineJoin.Round;
				if(colorTrace!=null)
					c.penTrace = new Pen(colorTrace[i], (float)thickness[i]);
				if(ScaleRightAxis!=null)
					c.ScaleRightAxis.Val = ScaleRightAxis[i];
				curves.Add(c);
			}
		}

		///the curves (TcurveFilm) with their colours, thickness and axis; the list is kept, so
		///its "draw" flags (legend check boxes) switch the curves on and off
		public void InitCurves(ArrayList curves)
		{
			this.curves = curves;
			foreach (TcurveFilm c in curves) c.createDrawObjects();
		}

		///after calling NewData, call AddRectangle for Rectangles
		public void AddRectangle(double x, double y, double Width, double Height, Color colorFill, Color colorBorder, bool DrawInBackGround, bool ScaleRelative)
		{
			FilmRectangle filmRectangle = new FilmRectangle(x, y, Width, Height, colorFill, colorBorder, DrawInBackGround, ScaleRelative);
			ListFilmRectangle.Add(filmRectangle);
		}

		///thicknessBorder: width of the border line in pixels
		public void AddRectangle(double x, double y, double Width, double Height, Color colorFill, Color colorBorder, bool DrawInBackGround, bool ScaleRelative, int thicknessBorder)
		{
			AddRectangle(x, y, Width, Height, colorFill, colorBorder, DrawInBackGround, ScaleRelative);
			((FilmRectangle)ListFilmRectangle[ListFilmRectangle.Count - 1]).thicknessBorder = thicknessBorder;
		}


		///call after NewData, after that Rectangles
		public override void CalcGeometry(System.Drawing.Graphics g)
		{
			// calculate axis params:
			scaleX = Width/(XAmax_SI-XAmin_SI);
			scaleY = Height/(YAmax_SI-YAmin_SI);
			scaleX_Axis = Width/(XAmax_-XAmin_);
			scaleY_Axis = Height/(YAmax_-YAmin_);
			// A right range that is not positive gives scale 0. Every right-axis curve is then
			// drawn at Height, the bottom edge.
			if(YAmax_Right_SI>YAmin_Right_SI)
				scaleY_Right = Height/(YAmax_Right_SI-YAmin_Right_SI);
			else scaleY_Right = 0;
			if(YAmax_Right_>YAmin_Right_)
				scaleY_Right_Axis = Height/(YAmax_Right_-YAmin_Right_);
			else scaleY_Right_Axis = 0;
			
			int count;
			double val;
			int i;
			// calc axis position
			iGridX = null;
			// Lines start one step past the minimum. Example: 0..10 with step 2 and Width 443
			// gives 5 lines at 88, 177, 265, 354 and 443.
			count = (int)Math.Floor((XAmax_-XAmin_)/dXA_);
			val = XAmin_ + dXA_;
			// grid X
			if(count>0)
			{
				iGridX = new int[count];
				for(i=0; i<count; i++)
				{
					iGridX[i] = (int)((val - XAmin_)*scaleX_Axis);
					val+=dXA_;
				}
			}
			// grid Y
			iGridY = null;
			count = (int)Math.Floor((YAmax_-YAmin_)/dYA_);
			val = YAmin_ + dYA_;
			if(count>0)
			{
				iGridY = new int[count];
				for(i=0; i<count; i++)
				{
					// Screen y grows downward, so values are subtracted from Height.
					iGridY[i] = Height - (int)((val - YAmin_)*	scaleY_Axis);
					val+=dYA_;
				}
			}
			
			// calc background (ie. absolute values of vertical lines) locations
			for(i=0; i<BkgGridX.CountVal(); i++)
				iBkgGridX[i] = (int)((BkgGridX.dVal_C(i) - XAmin_SI)*scaleX);
			
			// calc current x values
			iXvectorAllCurves.List.Clear();
			for(i=0; i<XvectorAllCurves.CountVal(); i++)
				iXvectorAllCurves.Add((int)((XvectorAllCurves.dVal_C(i) - XAmin_SI)*scaleX));
			
			// calc curve y value
			if(curves!=null)
			{
				foreach (TcurveFilm c in curves)
				{
					c.iy.List.Clear();
					// yVals must hold XvectorAllCurves_Length values, which InitXvectorAllCurves
					// or setCurveNewData provide.
					for(i=0; i<XvectorAllCurves_Length; i++)
					{
						if(c.ScaleRightAxis.Val)
							c.iy.Add(Height - (int)((c.yVals.dVal_C(i) - YAmin_Right_SI)*scaleY_Right));
						else c.iy.Add(Height - (int)((c.yVals.dVal_C(i) - YAmin_SI)*scaleY));
					}
				}
			}
			
			// calc Rectangles
			foreach(FilmRectangle r in ListFilmRectangle)
			{
				if(r.ScaleRelative)
				{
					r.ix = (int)(r.x*this.Width);
					r.iy = (int)(r.y*this.Height);
					r.iWidth = (int)(r.Width*this.Width);
					r.iHeight = (int)(r.Height*this.Height);
				}
				else
				{
					// A width below 1e-10 means a band over the full width. The same rule applies
					// to height below.
					if(r.Width<1e-10)
					{
						r.ix=0;
						r.iWidth=this.Width;
					}
					else
					{
						r.ix = (int)((r.x-XAmin_SI)*scaleX);
						r.iWidth = (int)(r.Width*scaleX);
					}
					if(r.Height<1e-10)
					{
						r.iy=0;
						r.iHeight=this.Height;
					}
					else
					{
						r.iy = Height-(int)((r.y-YAmin_SI)*scaleY);
						r.iHeight = (int)(r.Height*scaleY);
					}
				}
			}
			if (OnAfterCalcGeometry != null) OnAfterCalcGeometry(g, Width, Height);
		}
		///drawing background (also erases), not necessary after new values are added
		public void drawBkgGridX(System.Drawing.Graphics g)
		{
			// draw background:
			Pen p;
			if(showBkgGrid)
			{
				if(iBkgGridX != null)
				{
					p = new Pen(colorBkgGridX, 1);
					for(int i=0; i<iBkgGridX.Length; i++)
						g.DrawLine(p, iBkgGridX[i], 0,iBkgGridX[i], Height);
					p.Dispose();
				}
			}
		}
		
		/// 縦線を描く
		public void drawGridX(System.Drawing.Graphics g)
		{
			if(showGridX)
			{
				if(iGridX != null)
				{
					// draw vertical grid lines
					for(int i=0; i<iGridX.Length; i++)
						g.DrawLine(Pens.Black, iGridX[i], 0, iGridX[i], Height);
				}
			}
		}
		
		/// 横線を描く
		public void drawGridY(System.Drawing.Graphics g)
		{
			if(showGridY)
			{				
				if(iGridY != null)
				{
					// draw horizontal grid lines
					for(int i=0; i<iGridY.Length; i++)
						g.DrawLine(Pens.Black, 0, iGridY[i], Width, iGridY[i]);
				}
			}
		}
		
		/// rectangles (that don´t scroll, DrawInBackGround)
		public void drawRectangles(System.Drawing.Graphics g, bool Bkg)
		{
			// Bkg true draws only DrawInBackGround rectangles, and false draws the others.
			bool Load=true;
			foreach(FilmRectangle r in ListFilmRectangle)
			{
				// which ones to draw:
				if(Bkg)
					Load = r.DrawInBackGround;
				else Load = !r.DrawInBackGround;
				if(Load)
				{
					//fill
					SolidBrush b = new SolidBrush(r.colorFill);
					g.FillRectangle(b, r.ix, r.iy, r.iWidth, r.iHeight);
					b.Dispose();
					//border
					if(r.colorBorder != Color.Empty)
					{
						Pen p = new Pen(r.colorBorder, r.thicknessBorder);
						g.DrawRectangle(p, r.ix, r.iy, r.iWidth, r.iHeight);
						p.Dispose();
					}
				}
			}
		}
        
		// drawing ----------------------
		public override void drawBackGround(System.Drawing.Graphics g)
		{
			//intialize variables
			if (curves != null)
            {
                foreach (TcurveFilm c in curves)
                {
                    // Once the background has been repainted, the next update of each curve only
                    // re-enables drawing. It does not draw a segment over the fresh background.
                    c.CanTmpDraw = false;
                }
			}
			drawRectangles(g, true);
			drawBkgGridX(g);
			drawGridX(g);
			drawGridY(g);
		}
		
		///
		public override void drawActual(System.Drawing.Graphics g)
		{
			// ActIndexX stays -1 until setCurveNewData with an array or setNewX, so nothing is
			// drawn before data arrives.
			if(ActIndexX<0) return;
			if (OnDrawActuellBeforeCurves != null) OnDrawActuellBeforeCurves(g, Width, Height);
        
			if(curves!=null)
			{

				//new logic for curves:
				//1. draw last trace in trace color
				//2. set new value ( reset in case of last)
				//3. draw line in default color
				//4. draw background (grid and background color) lastline
				//5. set NewData to false
				if(!StaticDrawing) 
				{
					int i;
					for(i=0; i<curves.Count; i++)
					{
						var c = (TcurveFilm)curves[i];
						
						if(c.NewData)
						{
							if(!c.drawOneValue)
							{
								// On wrap-around, the whole previous pass is drawn in the trace
								// pen. Slot 0 then takes the last slot's y, so the new pass starts
								// where the old one ended.
								if(c.redrawLast)
								{
									if(c.CanTmpDraw)
										drawCurve(i, true, g);
									c.indexDataLast=0;
									c.iy.Exchange_C(0,(Object)c.iy.iVal_C(XvectorAllCurves_Length-1));
								}
								if(c.ScaleRightAxis.Val)
									c.iy.Exchange_C(c.indexData, (Object)(Height - (int)((c.yVal - YAmin_Right_SI)*scaleY_Right)));
								else
									c.iy.Exchange_C(c.indexData, (Object)(Height - (int)((c.yVal - YAmin_SI)*scaleY)));
								
								if(c.indexDataLast>=0)
								{
									if(c.CanTmpDraw)
									{
										// With variable X the segment ends at Act_iX. The stored x
										// for ActIndexX is only replaced after this loop.
										if(XvectorVariabel)
										{
											// point drawing, note: actual index_ is not drawn
											g.DrawLine(c.pen,
												iXvectorAllCurves.iVal_C(c.indexDataLast),
												c.iy.iVal_C(c.indexDataLast),
												Act_iX,
												c.iy.iVal_C(c.indexData));
										}
										else
										{
											// regular drawing
											g.DrawLine(c.pen,
												iXvectorAllCurves.iVal_C(c.indexDataLast),
												c.iy.iVal_C(c.indexDataLast),
												iXvectorAllCurves.iVal_C(c.indexData),
												c.iy.iVal_C(c.indexData));
										}
									}
									else
									{
										c.indexFirstDraw = c.indexData+1;
										c.CanTmpDraw = true;
									}
								}
							}
							else 
							{
								// this on is temporarily in drawLast
								if(c.CanTmpDraw)
									drawCurve(i, true, g);
								else c.CanTmpDraw = true;
							}
						}
					}
					//end draw used lines

					if(XvectorVariabel)
					{
						//set new x values:
						iXvectorAllCurves.Exchange_C(ActIndexX, (Object)Act_iX);
					}
				}
				//...else: do nothing; all lines will be drawn by next call
				// of drawActual() and completely repainted
				// (as they should move vertically, ie, all lines change)


				// 2. draw background (grid and background color) lastline
				drawBkgGridX(g);
				drawGridX(g);
				drawGridY(g);

				//let the lines calculate the new values
				double Yval;
				// Only curves set with a whole array are recomputed here. Single-value curves are
				// drawn point by point.
				for(int i=0; i<curves.Count; i++)
				{
					var c = (TcurveFilm)curves[i];
					if(c.NewData)
					{
						//to cope with partial drawing:
						if(!c.drawOneValue)
						{
							// set values:
							for(int j=0; j<XvectorAllCurves_Length; j++)
							{
								Yval = c.yVals.dVal_C(j);
								if(c.ScaleRightAxis.Val)
									c.iy.Exchange_C(j, (Object)(Height - (int)((Yval - YAmin_Right_SI)*scaleY_Right)));
								else
									c.iy.Exchange_C(j, (Object)(Height - (int)((Yval - YAmin_SI)*scaleY)));
							}
							drawCurve(i, false, g);

							//3.
							if(!StaticDrawing)
								c.NewData = false;
						}
					}
				}//end: draw all lines
				
				//	5. (done above) set NewData to false
				
				//draw the rectangles (done again, because they maybe did not
				// changed values, and as such were not repainted:
				drawRectangles(g, false);
			}
		}
		
		///Punkt -- 　点を描く
		public override void drawLast(System.Drawing.Graphics g)
		{
			if(ActIndexX<0) return;
			if(curves!=null)
			{
				// draw
				foreach (TcurveFilm c in curves)
				{
					if(c.NewData)
					{
						if(c.drawOneValue)
						{
							// Index 0 never gets a dot, since it only holds the wrap-over value.
							if(c.indexData<XvectorAllCurves_Length && c.indexData>0)
							{
								SolidBrush brush = new SolidBrush(Color.DarkRed);
								g.FillEllipse(brush,
									iXvectorAllCurves.iVal_C(c.indexData)-5,
									c.iy.iVal_C(c.indexData)-5,10,10);
								brush.Dispose();
								c.indexDataLast = c.indexData;
								c.NewData=false;
							}
						}
					}
				}
			}
		}
		
		/// drawing only one given curve
		public void drawCurve(int indexCurve, bool coTrace, System.Drawing.Graphics g)
		{
			if(ActIndexX<0) return;
			if(CanDrawCurves)
			{
				if(curves!=null)
				{
					if(curves.Count>indexCurve)
					{
						var c = (TcurveFilm)curves[indexCurve];
						var JetBlack = c.pen;
						if(coTrace) JetBlack = c.penTrace;
						// Each step draws the segment j-1→j, so indexFirstDraw must be at least 1.
						// It is reset to 1 afterwards, so the next call draws the whole curve.
						int j = c.indexFirstDraw;
						while(j<XvectorAllCurves_Length)
						{
							g.DrawLine(JetBlack,
								iXvectorAllCurves.iVal_C(j-1),
								c.iy.iVal_C(j-1),
								iXvectorAllCurves.iVal_C(j),
								c.iy.iVal_C(j));
							j++;
						}
						c.indexFirstDraw=1;
					}
				}
			}
		}
	
		///call for each new data set
		public void setCurveNewData(int indexCurve, double[] Yvals)
		{
			if(curves!=null)
			{
				if(curves.Count>indexCurve)
				{
					// The array length becomes the point count for all curves. The X vector should
					// have the same count.
					XvectorAllCurves_Length = Yvals.Length;
					var c = (TcurveFilm)curves[indexCurve];
					
					// adjust
					if(c.iy.CountVal() != XvectorAllCurves_Length )
					{
						c.iy.List.Clear();
						c.iy.Add_Count(XvectorAllCurves_Length,(Object)0);
					}
					
					// x and y values:
					c.NewData = true;
					// A list of the same length is overwritten in place rather than rebuilt.
					if(c.yVals.CountVal() != XvectorAllCurves_Length)
					{
						c.yVals.List.Clear();
						c.yVals.Add(Yvals);
					}
					else
					{
						for(int i=0; i<XvectorAllCurves_Length; i++)
							c.yVals.Exchange_C(i, (Object)Yvals[i]);
					}
				}
				// Drawing is enabled from here on.
				ActIndexX=0;
			}
		}
	
		///
		public void setCurveFirstIndex_(int indexCurve, int index_)
		{
			if(curves!=null)
			{
				if(curves.Count>indexCurve)
				{
					var c = (TcurveFilm)curves[indexCurve];
					c.indexData = index_;
					// indexFirstDraw is set two past the index, so a later drawCurve skips the
					// segment into the new point. Example: index_ 3 gives 4, and the first segment
					// drawn is 3→4.
					c.indexFirstDraw = index_+2;
				}
			}
		}
		
		/// 
		public void setCurveNewData(int indexCurve, double Yval)
		{
			if(curves!=null)
			{
				if(curves.Count>indexCurve)
				{
					
					var c = (TcurveFilm)curves[indexCurve];
					// A second value arriving before the previous one was drawn sets resetBkg,
					// which moves the curve's first draw index.
					if(c.NewData)
						resetBkg = true;
					c.NewData = true;
					c.indexData++;
					c.yVal = Yval;
					c.drawOneValue = true;
					// Reaching the end wraps to 1, not 0, because slot 0 carries over the last
					// value of the previous pass.
					if(c.indexData == XvectorAllCurves_Length)
					{
						c.redrawLast = true;
						c.indexData = 1;
					}
					else c.redrawLast = false;
					
					if(resetBkg)
						setCurveFirstIndex_(indexCurve, c.indexData);
				}
			}
		}

		/// size of arrays stays (no more dynamic adding),
		/// array is cyclewise organized 01234012340123...
		public void setNewX(double Xval, params double[] Yvals)
		{
			// extend arrays if necessary:
			bool cycle=false;
			XvectorVariabel = true;
			// new point drawing (not connected to previous point)
			Act_iX = (int)((Xval - XAmin_SI)*scaleX);
			// An equal X also counts as continuing and takes a new slot.
			if(Xval>=XPrevious)
			{
				// ist fortlaufend
				ActIndexX++;
				// While X keeps rising past the stored points, the arrays grow by one. After the
				// first cycle the length stays fixed and indexes wrap.
				if(ActIndexX>=XvectorAllCurves_Length)
				{
					// wachsen erlaubt
					XvectorAllCurves.Add((Object)Xval);
					iXvectorAllCurves.Add((Object)Act_iX);
					XvectorAllCurves_Length = ActIndexX+1;
				}
			}
			else
			{
				//new scale
				cycle=true;
				if(XvectorAllCurves_Length==0)
				{
					XvectorAllCurves.Add_Count(2,(Object)Xval);
					iXvectorAllCurves.Add_Count(2,(Object)Act_iX);
					XvectorAllCurves_Length=2;
				}
				// A smaller X starts a new cycle. Slot 0 is pinned to X 0.0 at screen x 0, and the
				// new point goes into slot 1. If nothing was stored yet, two slots are created
				// first.
				ActIndexX=1;
				XvectorAllCurves.Exchange_C(0, (Object)0.0);
				iXvectorAllCurves.Exchange_C(0, (Object)0);
			}
			XPrevious = Xval;
			// set curves and y values 
			if(curves!=null)
			{
				TcurveFilm c=null;
				int count=0;
				for(int i=0; i<curves.Count; i++)
				{
					c = (TcurveFilm)curves[i];
					count = c.yVals.CountVal();
					// Curves shorter than the grown X vector are padded with zeros, so indexData
					// stays within range.
					if(count<XvectorAllCurves_Length)
					{
						c.iy.Add_Count(XvectorAllCurves_Length-count, (Object)0);
						c.yVals.Add_Count(XvectorAllCurves_Length-count, (Object)0.0);
					}
					
					// drawing part
					if(c.NewData)
						resetBkg = true;
					c.NewData = true;
					c.indexData++;
					// Yvals needs one value per curve, in curve order.
					c.yVal = Yvals[i];
					c.drawOneValue = true;
					if(cycle)
					{
						//in case of new scale
						c.redrawLast = true;
						c.indexData = 1;
					}
					else c.redrawLast = false;
					
					if(resetBkg)
						setCurveFirstIndex_(i, c.indexData);
				}
			}
		}
	}

}
