using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;



namespace RS_Output {
	/// <summary>
	/// Класс для диаграмм (графиков) в выдаче
	/// </summary>

	public class CurveDiagram {
		/// <summary>
		/// Pen width and dash style apply only with OwnPen; enpen is used only when it is false.
		/// </summary>
		public bool OwnPen; // использовать для рисования кривой собственное перо, иначе из пенала по enpen
		public enumPen enpen=enumPen.p025Black;
		public Color color=Color.Black;
		public Color colorFill=Color.White;
		public double Thickness=0.05;
		public double RadiusCircle=0.05;
		/// <summary>
		/// Kind selects the drawing path: below 4 for X-Y curves, 4 for stacked bars, 5 for
		/// histogram steps.
		/// </summary>
		public int kind=1; // 0 - линии, 1 - линии с точками, 2 - штриховая линия, 3 - точки, 4 - столбики, 5 - гистограмма
		public string sLegend="";
		public bool LineAndShape; // если kind=0 или 3, то эта переменная определяет, что надо нарисовать как линию, так и маркеры одновременно
		public double[] x=null;
		public double[] y=null;
		public bool coRightAxis=false; // drawn against the right axis
		public int indexstartDraw=0; // first point drawn
		public double Start_h, End_h, step_h; // time curve: first and last time and step, in hours
	}

	/// <summary>
	/// Легенда для диаграммы
	/// </summary>

	public class Legend {
		public double x;
		public double y;
		public double width;
		public double height;
		public double dy=0.45;
		public Legend (double x, double y, double width, double height) {
			this.x=x;
			this.y=y;
			this.width=width;
			this.height=height;
		}
	}

#if BRANORIA_OUTPUT_DIAGRAM_COPY // older copy of RS_Output.Output_Diagram (RS_Output/Output_Diagram.cs); only CurveDiagram and Legend above are built
	/// <summary>
	/// Класс для диаграмм в выдаче
	/// </summary>
	public class Output_Diagram : Output_Base {
		public double XAmin;
		public double XAmax;
		public double dXA;
		public double YAmin ;
		public double YAmax;
		public double dYA   ;
		public double HeightGrid;
		
		public double scaleX;
		public double scaleY;

		public ArrayList ListCurves=new ArrayList();
		public ArrayList ListPolygons=new ArrayList();
		public ArrayList ListLines=new ArrayList();
		public ArrayList ListStrings=new ArrayList();

		public double distLabels=(double)0.05;
		public double distTextLeft=(double)1.5;
		public double distTextBottom=(double)0.65;
		public double distTextBottom2=(double)0.65;
		public double distTextTop=(double)0.15;
		public string sFormatXA="#0.####";
		public string sFormatYA="#0.####";
		public string descrLeft="";
		public string descrBottom="";
		public string descrTop="";
		public string descrBottom2="";
		public bool GridLinesX=true; // Линии на оси X
		public bool labelX=true;
		public bool GridLinesY=true; // Линии на оси Y
		public bool labelY=true;
		public bool Ylogar10 = false;
		public bool coXYdiagr=false;
		public bool coBalkDiagr=false; // столбиковый график
		public bool coHistogram=false; // если true, то рисуем диаграмму в виде столбиковой гистограммы
		public Legend legend = null;

		public  double XAmin_SI;
		public  double YAmin_SI;
		public  double XAmax_SI;
		public  double YAmax_SI;

		public  double scaleY_Axis;
		public  double scaleX_Axis;
		
		public Output_Diagram (double X, 
							double Y, 
							double dYTop, 
							double Width, 
							double HeightGrid, 
							double XAmin, 
							double XAmax, 
							double dXA, 
							double YAmin, 
							double YAmax, 
							double dYA, 
							UNITid NumUnitYA,
							UNITid NumUnitXA, 
							bool coValuesAlwaysSI, 
							C_OutputPredefined OutputPredefined) {
			init(X,Y,dYTop,Width, HeightGrid, XAmin, XAmax, dXA, YAmin, YAmax, dYA, NumUnitYA, NumUnitXA, coValuesAlwaysSI, OutputPredefined);
		}

		/// <summary>
		/// метод setHeight()
		/// </summary>

		void setHeight(C_Draw drawer) {
			// The height covers the grid plus whatever sits below it: the bottom caption if set,
			// otherwise the tick labels. Left and top captions are not counted.
			this.Height=HeightGrid;
			if (descrBottom!="") { // описание под осью Х
				Height+=this.distTextBottom+drawer.TextHeight_cm(descrBottom, enumFont.f30A);
			} else if (labelX) { // цифры разметки под осью Х
				Height+=this.distLabels+drawer.TextHeight_cm("1", enumFont.f30A)	;	} // if (labelX) ...
		}

		/// <summary>
		/// метод init(_()
		/// </summary>

		void init(double X, 
					double Y, 
					double dYTop, 
					double Width, 
					double HeightGrid, 
					double XAmin, 
					double XAmax, 
					double dXA, 
					double YAmin, 
					double YAmax, 
					double dYA, 
					UNITid NumUnitYA,
					UNITid NumUnitXA, 
					bool coValuesAlwaysSI, 
					C_OutputPredefined OutputPredefined) {
			this.X=(double)X;
			this.XGlob=(double)X;
			this.Y=(double)Y;
			this.YGlob=(double)Y;
			// The dYTop argument is not used here; the field is always zeroed.
			this.dYTop=0;
			this.Width=(double)Width;
			this.HeightGrid=(double)HeightGrid;
			this.XAmin=XAmin;
			this.XAmax=XAmax;
			this.dXA=dXA;
			this.YAmin=YAmin;
			this.YAmax=YAmax;
			this.dYA=dYA;
			XAmin_SI=XAmin;
			YAmin_SI=YAmin;
			XAmax_SI=XAmax;
			YAmax_SI=YAmax;
			double localXAmax=XAmax;
			double localXAmin=XAmin;
			double localYAmax=YAmax;
			double localYAmin=YAmin;
			// In IP mode with values kept in SI, curve data stays in SI while the axis labels are
			// in the units given. Curves therefore use the *_SI limits with scaleX/scaleY, and
			// ticks use XAmin..YAmax with the *_Axis scales.
			if (SC_D.IPunits () && coValuesAlwaysSI) {
				// приводим значения к SI
				localXAmax=SC_D.convert(NumUnitXA, XAmax, TUnitSystem.SI);
				localXAmin=SC_D.convert(NumUnitXA, XAmin, TUnitSystem.SI);
				localYAmax=SC_D.convert(NumUnitYA, YAmax, TUnitSystem.SI);
				localYAmin=SC_D.convert(NumUnitYA, YAmin, TUnitSystem.SI);
				XAmin_SI=localXAmin;
				YAmin_SI=localYAmin;
				XAmax_SI=localXAmax;
				YAmax_SI=localYAmax;
			} // if (SC_D.IPunits...
			// A span of 0.00001 or less gives scale 0, which collapses every point onto the
			// minimum edge instead of dividing by zero.
			if (localXAmax-localXAmin > 0.00001) {
				scaleX=Width/(localXAmax-localXAmin);
			} else { scaleX=0;}
			if (localYAmax-localYAmin > 0.00001) {
				scaleY=HeightGrid/(localYAmax-localYAmin);
			} else { scaleY=0;}

			if (XAmax-XAmin > 0.00001) {
				scaleX_Axis=Width/(XAmax-XAmin);
			} else { scaleX_Axis=0;}
			if (YAmax-YAmin > 0.00001) {
				scaleY_Axis=HeightGrid/(YAmax-YAmin);
			} else { scaleY_Axis=0;}
			setHeight(OutputPredefined.drawer);
		} // void init(XAmin, ...)

		/// <summary>
		/// метод NewCurve()
		/// </summary>

		public CurveDiagram NewCurve(int kind,
									string sLegend,
									double Thickness,
									double RadiusCircle,
									double[] x, double[] y,
									bool coLineAndShape) {
			CurveDiagram cd=new CurveDiagram();
			cd.kind=kind;
			cd.sLegend=sLegend;
			cd.Thickness=Thickness;
			cd.RadiusCircle=RadiusCircle;
			cd.LineAndShape=coLineAndShape;
			// Arrays are copied, so the caller may reuse its buffers after the call.
			if (x!=null) cd.x=(double[])x.Clone();
			if (y!=null) cd.y=(double[])y.Clone();
			// The diagram type follows the kind of the last curve added, so mixing kinds 0-3 with
			// 4 or 5 draws only the type of the latest curve (apart from the kind==5 filter in the
			// histogram).
			coXYdiagr=(kind<4)? true : false;
			coBalkDiagr=(kind==4) ? true : false;
			coHistogram=(kind==5) ? true : false;
			cd.kind=kind;
			ListCurves.Add(cd);
			return (cd);
		} // CurveDiagram NewCurve (...)

		/// <summary>
		/// метод AddCurve()
		/// </summary>

		public void AddCurve(int kind,
								string sLegend,
								enumPen enpen,
								double[] x, double[] y) {
			CurveDiagram cd=NewCurve(kind, sLegend, 0.05, 0.05, x, y, false);
			cd.enpen=enpen;
			cd.OwnPen=false;
		} // void 	AddCurve(int kind, enumPen enpen, double x, double y)

		/// <summary>
		/// метод AddCurve()
		/// </summary>

		public void AddCurve(int kind,
								string sLegend,
								Color col,
								double[] x, double[] y) {
			CurveDiagram cd=NewCurve(kind, sLegend, 0.05, 0.05, x, y, false);
			cd.color=col;
			cd.OwnPen=true;
		} // void 	AddCurve(int kind, Color col, double x, double y)

		/// <summary>
		/// метод AddCurve()
		/// </summary>

		public void AddCurve(int kind,
								string sLegend,
								Color col,
								double Thickness,
								double[] x, double[] y) {
			CurveDiagram cd=NewCurve(kind, sLegend, Thickness, 0.05, x, y, false);
			cd.color=col;
			cd.OwnPen=true;
		}

		/// <summary>
		/// метод AddCurve()
		/// </summary>

		public void AddCurve(int kind,
								string sLegend,
								Color col,
								Color colorFill,
								double Thickness,
								double RadiusCircle,
								double[] x, double[] y) {
			CurveDiagram cd=NewCurve(kind, sLegend, Thickness, RadiusCircle, x, y, false);
			cd.color=col;
			cd.colorFill=colorFill;
			cd.OwnPen=true;
		}

		public void AddCurve(int kind,
								string sLegend,
								Color col,
								Color colorFill,
								double Thickness,
								double RadiusCircle,
								double[] x, double[] y, bool CoLineAndShape) {
			CurveDiagram cd=NewCurve(kind, sLegend, Thickness, RadiusCircle, x, y, CoLineAndShape);
			cd.color=col;
			cd.colorFill=colorFill;
			cd.OwnPen=true;
		}

		/// <summary>
		/// метод MakeLegend_(double x, double y, double width, double dY)
		/// </summary>

		public void MakeLegend_(double x, double y, double width, double dY) {
			// dY below 0.00001 falls back to the 0.45 default row height. The height is fixed by
			// the number of curves at call time, so curves added later overflow the box.
			if (dY<0.00001) dY=0.45;
			legend=new Legend(x, y, width, dY*ListCurves.Count);
			legend.dy=dY;
		} // void MakeLegend_(double x, double y, double width, double dY)

		/// <summary>
		/// метод AddPolygon_Scaled
		/// </summary>

		public void AddPolygon_Scaled(double X, double Y, PointF[] dXY) {

		}

		public class Diagram_Polygon {
			public  double[] xx;
			public  double[] yy;
			public  Color colorBorder;
			public Color colorFill;
			public bool ScaledToGrid=true;
		} // class Diagram_Polygon

		public class Diagram_Line {
			public  double[] xx;
			public  double[] yy;
			public Color color;
			public double thickness=(double)0.03;
			public bool ScaledToGrid=true;
		} // class Diagram_Line


		public class Diagram_String {
			public string s;
			public double x;
			public double y;
			public SolidBrush brush;
			public bool ScaledToGrid=true;
			public int HorAlign;
			public int VertAlign;
			public enumFont enFont=enumFont.f25A;
		} // class Diagram_String

		private string[] Xlabels=null;

		/// <summary>
		/// Labels are used only by the bar diagram and are indexed per bar, so the list needs at
		/// least as many entries as there are bars.
		/// </summary>
		public void Add_Xlabels(C_SimpleArrayList ls) {
			int x=ls.CountVal();
			Xlabels=new string[x];
			for (int i=0; i<x; i++) {
				Xlabels[i]=ls.sVal(i);
			} // for
		} // void Add_Xlabels (string[] ...)

		public enumFont enumfontDescriptions=enumFont.f35A;
		public enumFont enumfontLegend=enumFont.f35A;

		/// <summary>
		/// метод fx (double x)
		/// </summary>

		double fx(double x_) {
			// Maps data in SI-consistent units to page centimetres. Use fx_Axis for tick values
			// given in display units.
			return (x_-XAmin_SI)*scaleX+XGlob;
		}

		/// <summary>
		/// метод fy(double y)
		/// </summary>

		double fy(double y_)	{
			// Screen Y grows downward, so the value is subtracted from HeightGrid: YAmin_SI lands
			// on the bottom edge of the grid and YAmax_SI on the top.
			return HeightGrid-(y_-YAmin_SI)*scaleY+YGlob;
		}
		
		/// <summary>
		/// метод fx_Axis (double x)
		/// </summary>

		double fx_Axis(double x_) {
			return (x_-XAmin)*scaleX_Axis+XGlob;
		}

		/// <summary>
		/// метод fy_Axis(double y)
		/// </summary>

		double fy_Axis(double y_)	{
			return HeightGrid-(y_-YAmin)*scaleY_Axis+YGlob;
		}

		/// <summary>
		/// метод drawAdditionals
		/// </summary>

		void drawAdditionals(C_Draw drawer) {
			// Polygons and lines are clipped to the grid, but strings are not, so they can sit
			// outside the grid, e.g. as labels.
			if (ListPolygons.Count>0 || ListLines.Count>0) {
				drawer.SetClip(XGlob,YGlob,Width, HeightGrid);		
				foreach (Diagram_Polygon poly in ListPolygons) {
					PointF[] pp=new PointF[poly.xx.Length];
					for(int i=0; i<poly.xx.Length; i++) {
						if (poly.ScaledToGrid) {
							pp[i].X=(float)fx(poly.xx[i]);
							pp[i].Y=(float)fy(poly.yy[i]);
						} else {
							pp[i].X=(float)(poly.xx[i]+XGlob);
							// Unscaled polygons add this.Y on top of YGlob, but unscaled lines and
							// strings below do not.
							pp[i].Y=(float)(poly.yy[i]+YGlob+this.Y);
						}
					} // for
					Pen pr=new Pen(poly.colorBorder);
					SolidBrush br=new SolidBrush(poly.colorFill);
					drawer.drawPolygon(0, 0, pp, HeightGrid, pr, br);
					pr.Dispose();
					br.Dispose();
				} // foreach (Diagram_Polygon poly ...
				foreach (Diagram_Line poly in ListLines) {
					Pen pr=new Pen(poly.color, (float)drawer.iXY(poly.thickness));
					// Points are taken in pairs (0-1, 2-3, ...), each pair being a separate
					// segment; with an odd count the last point is ignored.
					for(int i=1; i<poly.xx.Length; i+=2) {
						if (poly.ScaledToGrid) {
							drawer.Line (fx(poly.xx[i-1]), fy(poly.yy[i-1]), fx(poly.xx[i]), fy(poly.yy[i]), pr);
						} else {
							drawer.Line(poly.xx[i-1]+XGlob, poly.yy[i-1]+YGlob,
											poly.xx[i]+XGlob, poly.yy[i]+YGlob, pr);
						}

					} // for(int i 
					pr.Dispose();
				} // foreach (Diagram_Line poly in ListLines) {
				drawer.ResetClip();
			} // if (ListPolygons.Count>0 || ListLines.Count>0)
			foreach (Diagram_String s in ListStrings) {			
				if (s.ScaledToGrid) {
					drawer.Text(fx(s.x), fy(s.y), 0, s.s, s.HorAlign, s.VertAlign, s.enFont, s.brush);
				} else {
					drawer.Text(s.x+XGlob, s.y+YGlob, 0, s.s, s.HorAlign, s.VertAlign, s.enFont, s.brush);
				}
			} // foreach(Diagram_String 
		} // drawAdditionals(Drawer drawer)

		/// <summary>
		/// метод drawGrid_(C_Draw drawer)
		/// </summary>
		void drawGrid_(C_Draw drawer) {
			drawer.setDefFont(enumfontLegend);
			// рисуем рамку - отмечает только границу так, чтобы в случае столбикового графика не нужно было дополнительно учитывать наличие этой рамки
			drawer.Rectangle(XGlob, YGlob, Width, HeightGrid);
			if (GridLinesX || labelX) {
				double vv=XAmin;
				// The tenth-of-a-step margin keeps the last tick despite rounding error in the
				// repeated vv+=dXA. A zero or negative dXA would make this loop run forever.
				double rasst=XAmax+0.1*dXA;
				double dXScr;
				while(vv<=rasst) {
					dXScr=fx_Axis(vv);
					if (labelX) {
						drawer.Text(dXScr, HeightGrid+distLabels+YGlob	, 0.25, vv.ToString(sFormatXA), 1, 0);
					}
					if (GridLinesX) {
						drawer.Line(dXScr, YGlob				, dXScr, HeightGrid	+YGlob		); 
					}
					vv+=dXA;
				} // while(vv<=rasst) {
			} // if (GridLinesX || labelX) {
			if (GridLinesY || labelY) {
				double vv=YAmin;
				double rasst=YAmax+0.1*dYA;
				double dYScr;
				string ss;
				while(vv<=rasst) {
					dYScr=fy_Axis(vv);
					if (labelY) {
						// Log mode prints the value as a raised exponent with a "10" base placed
						// to its left.
						if (this.Ylogar10) {
							ss = vv.ToString(sFormatYA);
							
							drawer.Text(XGlob-distLabels, dYScr-0.12, 0.15, ss, 2, 1);

							drawer.Text(XGlob-distLabels-drawer.TextWidth_cm(ss, enumFont.f35A)+0.1,
								dYScr+0.04, 0.15, "10", 2, 1);

						} else {
							drawer.Text(XGlob-distLabels,     dYScr		, 0.15, vv.ToString(sFormatYA), 2, 1);
						}
					}
					if (GridLinesY) {
						drawer.Line(XGlob, dYScr, XGlob+Width, dYScr); 
					}
					vv+=dYA;
				} // while(vv<=rasst) {
			} // if (GridLinesY || labelY) {
			if (descrBottom!="") 
				drawer.Text(XGlob+0.5*Width, YGlob+HeightGrid+distTextBottom, 0, descrBottom, 1, 0, this.enumfontDescriptions);
			if (descrBottom2!="") 
				drawer.Text(XGlob+0.5*Width, YGlob+HeightGrid+distTextBottom2, 0, descrBottom2, 1, 0, this.enumfontDescriptions);
			if (descrLeft!="") drawer.Text_VrticalUpward(XGlob-distTextLeft, YGlob+0.5*HeightGrid, 4, descrLeft, this.enumfontDescriptions);
			if (descrTop!="") drawer.Text(XGlob+0.5*Width, YGlob-distTextTop, 0, descrTop, 1, 2, this.enumfontDescriptions);
		} // drawGrid_(C_Draw drawer)

		/// <summary>
		/// метод drawCurve
		/// </summary>

		void drawCurve(CurveDiagram cd, C_Draw drawer) {
			Pen pen=null;
			// Kinds 0-2 always draw lines; kind 3 draws lines only with LineAndShape. Markers are
			// drawn only for kind 3, and the first point never gets a marker because loops start
			// at index 1.
			bool colineAndShape=(cd.kind<3 || cd.LineAndShape) ? true : false;
			bool coPoint=(cd.kind==3);
			int RadPix=drawer.iXY(cd.RadiusCircle);
			SolidBrush brushFill=null;
			// White fill means an unfilled marker, so no brush is created for it.
			if 
					(cd.kind==3 && cd.colorFill!=System.Drawing.Color.White)
			{
				brushFill=new SolidBrush(cd.colorFill);
			} // if
			
			// Without OwnPen, pen stays null; lines then use enpen, but kind 3 markers receive a
			// null pen.
			if (cd.OwnPen) {
				pen=new Pen(cd.color, (float)drawer.iXY(cd.Thickness));
				pen.EndCap=System.Drawing.Drawing2D.LineCap.Round;
				if (cd.kind==2) {
					pen.DashStyle=System.Drawing.Drawing2D.DashStyle.Dash;
				}
			} // if (cd.OwnPen)
			double x0, y0, x1, y1;
			int ix0, iy0, ix1, iy1;
			// Above 1000 points, segments are drawn in device pixels, and a point landing on the
			// same pixel as the previous one is skipped to avoid drawing redundant zero-length
			// segments.
			if (cd.x.Length>1000) {
				// при большом кол-ве точек, сглаживаем картину, чтобы избавиться от лишних точек, расположенных достаончно близко
				x0=fx(cd.x[0]);
				y0=fy(cd.y[0]);
				ix0=drawer.iX(x0); 
				iy0=drawer.iY(y0);
				for (int i=1;i<cd.x.Length; i++) {
					x1=fx(cd.x[i]);
					y1=fy(cd.y[i]);
					ix1=drawer.iX(x1);
					iy1=drawer.iY(y1);
					if (ix1!=ix0 || iy1!=iy0) { // добавляем очередную точку, если она размещена не очень близко к предыдущей
						if (colineAndShape) { 
							if (cd.OwnPen) drawer.Line (ix0, iy0, ix1, iy1, pen, y0, y1);
							else			drawer.Line (ix0, iy0, ix1, iy1, cd.enpen, y0, y1);	
						}
						if (coPoint) {
							if (cd.colorFill!=System.Drawing.Color.White) drawer.Circle (ix1, iy1, RadPix, pen, x1, y1, cd.RadiusCircle, brushFill);
							else drawer.Circle (ix1, iy1, RadPix, pen, x1, y1, cd.RadiusCircle);
						}
					}
					// The previous point advances even when a point is skipped, so a run of points
					// on one pixel is bridged by the next segment from the last of them.
					x0=x1;
					y0=y1;
					ix0=ix1; 
					iy0=iy1;
				} // for (int i=1;i<cd.x.Length; i++) 
			} else if (cd.x.Length>0) { // стандартное изображение графика - каждую точку добавляем
				x0=fx(cd.x[0]);
				y0=fy(cd.y[0]);
				for (int i=1;i<cd.x.Length; i++) {
					x1=fx(cd.x[i]);
					y1=fy(cd.y[i]);
					if (colineAndShape) {
						if (cd.OwnPen) drawer.Line (x0, y0, x1, y1, pen);
							else			drawer.Line (x0, y0, x1, y1, cd.enpen);
					}
					if (coPoint) {
						if (cd.colorFill!=System.Drawing.Color.White) drawer.Circle (x1, y1, cd.RadiusCircle, pen, brushFill);
						else	drawer.Circle (x1, y1, cd.RadiusCircle, pen);
					}
					x0=x1;
					y0=y1;
				} // for (int i=1;i<cd.x.Length; i++) 
			} // else if (cd.x.Length>0) { // стандартное изображение графика - каждую точку добавляем
			// The pen and brush are created per call and released here, after all segments are
			// drawn.
			if (cd.OwnPen) pen.Dispose();
			if (brushFill!=null) brushFill.Dispose();
		} // void drawCurve(CurveDiagram cd);

		/// <summary>
		/// метод drawCurvesBalkDiagr(C_Draw drawer)
		/// </summary>

		void drawCurvesBalkDiagr(C_Draw drawer) {
			if (ListCurves.Count>0) {
				// The bar count comes from the first curve; every curve must have at least n y
				// values.
				int n=((CurveDiagram)ListCurves[0]).y.Length;
				int j;
				double y, yy;
				// n bars of width w with gaps of 0.5*w before, between and after them use exactly
				// the full Width: n*w + (n+1)*0.5*w = Width.
				double w=Width/(0.5*(n+1)+n);
				double xx=0.5*w+XGlob;
				double cY0, cY1, cY0_;
				bool coSx=(Xlabels!=null);
				for (int i=0; i<n; i++) {
					j=0;
					y=0;
					yy=0;
					cY0_=fy(0);
					cY0=cY0_;	
					foreach (CurveDiagram cd in ListCurves) {
						SolidBrush br=new SolidBrush(cd.colorFill);

						// Positive values stack upward from 0 and the rest stack downward, each
						// with its own running total, so mixed signs never overlap.
						if (cd.y[i]>0) {
							y+=cd.y[i];
							cY1=fy(y);
							drawer.FillRectangle(xx,cY1, w,cY0-cY1, br);
							drawer.Rectangle(xx,cY1, w,cY0-cY1);
							cY0=cY1;
						} else {
							yy+=cd.y[i];
							cY1=fy(yy);
							drawer.FillRectangle(xx,cY0_, w,cY1-cY0_, br);
							drawer.Rectangle(xx,cY0_, w,cY1-cY0_);
							cY0_=cY1;
						}
						br.Dispose();
					} // foreach (CurveDiagram cd in ListCurves)
					if (coSx) {
						// Each label must contain "~". Text before it goes on the first line under
						// the bar and text after it on the second line, 0.22 below.
						int ii=Xlabels[i].IndexOf("~");
						string s1=Xlabels[i].Substring(0, ii);
						string s2=Xlabels[i].Substring(ii+1);
						drawer.Text(xx+0.5*w, HeightGrid+distLabels+YGlob, 0.25, s1, 1, 0, enumFont.f20A);
						drawer.Text(xx+0.5*w, HeightGrid+distLabels+YGlob+0.22, 0.25, s2, 1, 0, enumFont.f20A);
					}
					j++;
					xx+=1.5*w;
				} // for(int i=0; i<n; i++) 
			} // if (ListCurves.Count>0)
		} // void drawCurvesBalkDiagr(C_Draw drawer)

		/// <summary>
		/// метод drawCurvesHistogram(C_Draw drawer)
		/// </summary>

		void drawCurvesHistogram(C_Draw drawer) {
			if (ListCurves.Count>0) {
				// Point count comes from the first curve. Bar i spans x[i-1] to x[i] with height
				// y[i], so y[0] is never drawn.
				int n=((CurveDiagram)ListCurves[0]).x.Length;
				double x_, x0=0;
				double cY1, cY0;
				// Bars grow from the axis minimum, not from 0.
				cY0=fy(YAmin_SI);
				foreach (CurveDiagram cd in ListCurves) {
					if (cd.kind==5) {
						SolidBrush br=new SolidBrush(cd.colorFill);
						Pen p=null;
						if (cd.OwnPen) {
							p=new Pen(cd.color, (float)drawer.iXY(cd.Thickness));
							p.EndCap=System.Drawing.Drawing2D.LineCap.Round;
						}
						for (int i=0; i<n; i++) {
							if (i==0) {
								x0=fx(cd.x[i]);
							} else {
								cY1=fy(cd.y[i]);
								x_=fx(cd.x[i]);
								drawer.FillRectangle(x0, cY1, x_-x0, cY0-cY1, br);
								if (cd.OwnPen) drawer.Rectangle(x0,cY1, x_-x0,cY0-cY1, p);
								else drawer.Rectangle(x0,cY1, x_-x0,cY0-cY1);
								x0=x_;
							} // else if (i==0) {
						} // for(int i=0; i<n; i++) 
						br.Dispose();
						if (cd.OwnPen) p.Dispose();
					} // if (cd.kind==5) {
				} // foreach (CurveDiagram cd in ListCurves)
			} // if (ListCurves.Count>0)
		} // void drawCurvesHistogram(C_Draw drawer)

		/// <summary>
		/// метод drawLegend()
		/// </summary>

		public void drawLegend(C_Draw drawer) {
			double xx=this.legend.x+this.XGlob+.1;
			double x_=xx+0.6;
			double yy=this.legend.y+this.YGlob+0.5*legend.dy;
			double ww=0;
			foreach (CurveDiagram cd in this.ListCurves) {
				double w=drawer.TextWidth_cm(cd.sLegend);
				if (w>ww) ww=w;
			}
			// The width is recomputed from the longest legend text on every draw, overriding the
			// width given in MakeLegend_.
			legend.width=0.75+ww;
			drawer.FillRectangle(this.legend.x+this.XGlob, this.legend.y+this.YGlob, legend.width, this.legend.height, Brushes.White);
			double dY25=0.35*this.legend.dy;
			foreach (CurveDiagram cd in this.ListCurves) {
				// Curves with empty legend text take no row and do not advance yy, but they still
				// count in the legend height set by MakeLegend_.
				if (cd.sLegend!="") {
					if (cd.kind==4) {
						SolidBrush br=new SolidBrush(cd.colorFill);
						drawer.FillRectangle(xx,yy-dY25,x_-xx,2*dY25,br);
						drawer.Rectangle(xx,yy-dY25,x_-xx,2*dY25);
						br.Dispose();
					} else if (cd.kind==3) {
						SolidBrush br=new SolidBrush(cd.colorFill);
						Pen p=new Pen(cd.color, (float)drawer.iXY(cd.Thickness));
						if (cd.colorFill!=Color.White) drawer.Circle((xx+x_)/2, yy, cd.RadiusCircle, p, br);
						else drawer.Circle((xx+x_)/2, yy, cd.RadiusCircle, p);
						br.Dispose();
						p.Dispose();
					} else {
						if (cd.OwnPen) {
							Pen p=new Pen (cd.color, (float)drawer.iXY(cd.Thickness));
							if (cd.kind<3) {
								if (cd.kind==2) p.DashStyle=System.Drawing.Drawing2D.DashStyle.Dash;
								drawer.Line(xx, yy, x_, yy, p);
							}
							p.Dispose();
						} else {
							drawer.Line(xx, yy, x_, yy, cd.enpen);
						}
					}
					drawer.Text(x_+0.05, yy, 0.15, cd.sLegend, 0, 1);
					yy+=this.legend.dy;
				}
			}
		} // void drawLegend ()

		/// <summary>
		/// метод Draw
		/// </summary>

		public override	void Draw			(C_Draw drawer) {
			// Nothing is drawn unless the whole diagram height, labels included, is within the
			// drawer's range.
			if (drawer.InRange(YGlob, YGlob+Height)) { // выводим только то, что попадает в диапазон (Y, Y+YGlob)
				drawAdditionals(drawer);
				if (coXYdiagr) {
					// The clip is slightly larger than the grid so that markers and thick lines at
					// the edges are not cut off.
					drawer.SetClip(XGlob-0.05,YGlob-0.05,Width+0.15, HeightGrid+0.1);
					foreach (CurveDiagram cd in ListCurves) {
						this.drawCurve(cd, drawer);
					}
					drawer.ResetClip();
				} // if (coXYdiagr) {
				if (coBalkDiagr) {
					this.drawCurvesBalkDiagr(drawer);
				}
				if (coHistogram) {
					this.drawCurvesHistogram(drawer);
				}
				// Grid and labels are drawn after the data so they stay visible above filled bars;
				// the legend comes last and covers everything beneath it.
				this.drawGrid_(drawer);
				if (legend!=null) this.drawLegend(drawer);
			}
		} // Draw (C_Draw drawer)

		/// <summary>
		/// Статический метод Calc_Min_Max_dXY вычисляет кратные mXY границы отображения графика
		/// </summary>

		public static void Calc_Min_Max_dXY (double XYmin, double XYmax, 
						int CountSections, UNITid numUnitXY,
						out double XYAmin, out double XYAmax, out double dXYA) {
			// Limits are converted before the step is chosen, so the returned bounds and step are
			// in the converted units.
			XYmin=SC_D.ConvertToIPifNecessary(XYmin, numUnitXY);
			XYmax=SC_D.ConvertToIPifNecessary(XYmax, numUnitXY);
			// Make XYmin less than XYmax
			if (XYmin>XYmax) {
				double dXY=XYmax; XYmax=XYmin; XYmin=dXY; 
			} // if (XYmin>XYmax)
			// Calc dXYA
			double d=(XYmax-XYmin)/CountSections;
			// Spans below 0.001 per section get integer steps: an axis of CountSections units
			// centred on the midpoint, e.g. 5.0004 to 5.0006 with 4 sections gives 3 to 7 in steps
			// of 1.
			if (d<0.001) { // близкие XYmin и XYmax
				// d округляем до целого, добавляем целый диапазон сверху и снизу
				double dd=(XYmax+XYmin)/2;
				XYAmin=Math.Floor(dd-CountSections/2.0);
				XYAmax=XYAmin+CountSections;
				dXYA=1;
			} else {
				double powOfTen=1;
				while (d/powOfTen>10) powOfTen*=10;
				d/=powOfTen;
				// Rounds the raw step up to the next value in the table, so the axis never has
				// more sections than requested. Example: span 0 to 37 in 5 sections gives d=7.4,
				// rounded to 8.
				if (d>8.0) d=10;
				 else if (d>7.0) d=8;
				 else if (d>5.0) d=6;
				 else if (d>3.0) d=5;
				 else if (d>2.0) d=3;
				 else if (d>1.5) d=2;
				 else if (d>1.0) d=1.5;
				 else if (d>0.5) d=1;
				 else if (d>0.3) d=0.5;
				 else if (d>0.1) d=0.2;
				 else if (d>0.05) d=0.1;
				 else if (d>0.03) d=0.05;
				 else if (d>0.01) d=0.02;
				 else if (d>0.005) d=0.01;
				 else if (d>0.003) d=0.005;
				 else if (d>0.001) d=0.002;
				 else d=0.001;
				d*=powOfTen;
				dXYA=d;
				double XYAmin0;
				// When the range crosses zero, ticks are built outward from 0 so that 0 always
				// gets a label.
				if (XYmin<=0 && XYmax>=0) { // при границе 0 наносим обязательно метку 0
					XYAmin0=0;
				} else {
					XYAmin0=(XYmax+XYmin)/2; // в середине интервала наносим метку
					// The cast truncates toward zero, so for negative midpoints the anchor lies
					// above the midpoint rather than below it; the loops below still reach both
					// ends.
					int dd=(int)(XYAmin0/dXYA);
					XYAmin0=dd*dXYA;
				}
				// на границах разметки должны остаться метки
				XYAmin=XYAmin0;
				XYAmax=XYAmin0;
				// Steps outward from the anchor until both data limits are covered, so
				// XYAmin<=XYmin and XYAmax>=XYmax and both axis ends fall on ticks. Example: data
				// 12 to 49 in 5 sections, step 8, midpoint anchor 24, gives axis 8 to 56.
				while (XYAmin>XYmin) {
					XYAmin=XYAmin-dXYA;
				}
				while (XYAmax<XYmax) {
					XYAmax=XYAmax+dXYA;
				}	 
			} // else  подсчета dXYA 
		} // static void Calc_Min_Max_dXY (...
		
		/// <summary>
		/// метод AddPolygon(Color colorBorder, Color colorFill, double[] xx, double[] yy) 
		/// </summary>
		public void AddPolygon (Color colorBorder, Color colorFill, double[] xx, double[] yy) {
			Diagram_Polygon dp=new Diagram_Polygon();
			dp.colorBorder=colorBorder;
			dp.colorFill=colorFill;
			dp.xx=(double[])xx.Clone();
			dp.yy=(double[])yy.Clone();
			this.ListPolygons.Add(dp);
		} // void AddPolygon(Color colorBorder, Color colorFill, double[] xx, double[] yy) 

		/// <summary>
		/// метод AddLines(Color color, double thickness, double[] xx, double[] yy) 
		/// </summary>
		public void AddLines (Color color, double thickness, double[] xx, double[] yy) {
			Diagram_Line dl=new Diagram_Line();
			dl.color=color;
			dl.thickness=thickness;
			dl.xx=(double[])xx.Clone();
			dl.yy=(double[])yy.Clone();
			this.ListLines.Add(dl);
		} // void AddLines(Color color, double thickness, double[] xx, double[] yy) 

		/// <summary>
		/// метод AddLine(Color color, double thickness, double x1, double y1, double x2, double y2)
		/// </summary>

		public void AddLine (Color color, double thickness, double x1, double y1, double x2, double y2) {
			Diagram_Line dl=new Diagram_Line();
			dl.color=color;
			dl.thickness=thickness;
			dl.xx=new double[2] { x1, x2};
			dl.yy=new double[2] {y1, y2};
			this.ListLines.Add(dl);
		} // void AddLine(Color color, double thickness, double x1, double y1, double x2, double y2) 

		/// <summary>
		/// метод AddString(string s, double x, double y, SolidBrush brush, bool ScaledToGrid, int HorAlign, int VertAlign)
		/// </summary>

		public void AddString (string s, double x, double y, SolidBrush brush, 
						bool ScaledToGrid, int HorAlign, int VertAlign) {
			Diagram_String s_=new Diagram_String();
			s_.s=s;
			s_.x=x;
			s_.y=y; 
			s_.brush=brush;
			s_.ScaledToGrid=ScaledToGrid;
			s_.HorAlign=HorAlign;
			s_.VertAlign=VertAlign;
			this.ListStrings.Add(s_);
		} // void AddString (string s, double x, double y, SolidBrush brush, ...)

		public void AddString (string s, double x, double y, SolidBrush brush, 
						bool ScaledToGrid, int HorAlign, int VertAlign, enumFont enFont) {
			Diagram_String s_=new Diagram_String();
			s_.s=s;
			s_.x=x;
			s_.y=y; 
			s_.brush=brush;
			s_.ScaledToGrid=ScaledToGrid;
			s_.HorAlign=HorAlign;
			s_.VertAlign=VertAlign;
			s_.enFont=enFont;
			this.ListStrings.Add(s_);
		} // void AddString (string s, double x, double y, SolidBrush brush, ...)

		/// <summary>
		/// метод GetRectangleDrawn(C_Draw drawer, out int X, out int Y, out int Width, out int Height) 
		/// - возвращает координаты прямоугольника в который будет выведена диаграмма
		/// </summary>

		public override void GetRectangleDrawn(C_Draw drawer, out int X, out int Y, out int Width_, out int Height_) {
			X=-10; Y=-10; Width_=0; Height_=0;
			// Only the grid rectangle is reported, and only when it falls within the drawer's
			// range; otherwise the result is -10,-10 with zero size.
			if (drawer.InRange(YGlob, YGlob+HeightGrid)) {
				X=drawer.iX(this.XGlob);
				Y=drawer.iY(this.YGlob);
				Width_=drawer.iXY(Width);
				Height_=drawer.iXY(HeightGrid);
			}
		} // void GetRectangleDrawn(...) 

		/// <summary>
		/// метод GetRectangleLegend(C_Draw drawer, out int X, out int Y, out int Width, out int Height)
		/// - определяем прямоугольную область, в которую будет выводится легенда
		/// </summary>

		public void GetRectangleLegend(C_Draw drawer, out int X, out int Y, out int Width_, out int Height_) {
			X=-10; Y=-10; Width_=0; Height_=0;
			if (this.legend!=null) {
				if (drawer.InRange(YGlob+legend.y, YGlob+legend.y+legend.height)) {
					X=drawer.iX(this.XGlob+legend.x);
					Y=drawer.iY(this.YGlob+legend.y);
					Width_=drawer.iXY(legend.width);
					Height_=drawer.iXY(legend.height);
				}

			}
		} // void GetRectangleLegend(...) 

	} // class Output_Diagram
#endif
} // namespace RS_Output
