/*
 * Shows a year of climate data as two stacked diagrams, temperature above relative humidity, over
 * 8760 hours, with month grid lines, axis labels, a month strip and min/mean/max captions. setData
 * casts its argument to d_Climate, gives both diagrams default axes and two curves each, and
 * fetches the curve arrays once through getDiagramData. It then sets up the labels and the month
 * strip and calls getData. getData rescales the temperature axis from the data's range, loads the
 * arrays into the curves and fills the statistic captions. DoDefault reruns setData on the stored
 * climate object.
 */
using RS_Forms;
using RS_Output;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RS_Film;

namespace Building_3D
{
	public class Form_FilmViewer_Climate_TRH : RS_Film.Form_BaseFilm
	{
        /// <summary>
        /// Set in setData and read by getData and DoDefault, so setData must run before either of
        /// them.
        /// </summary>
        private d_Climate dC;
		private RS_Film.Film_Text film_Text_Title;
		private RS_Film.Film_Diagram film_Diagram_T;
		private RS_Film.Film_Division film_Division_Time;
		private RS_Film.Film_Labels film_Labels_Te;
		private RS_Film.Film_Text film_Text1;
		private RS_Film.Film_Text film_Text2;
		private RS_Film.Film_Diagram film_Diagram_RH;
		private RS_Film.Film_Labels film_Labels_RH;
		private RS_Film.Film_Text film_Text3;
		private RS_Film.Film_Text film_Text_Tmax;
		private RS_Film.Film_Text film_Text_Tmin;
		private RS_Film.Film_Text film_Text_Tmean;
		private RS_Film.Film_Text film_Text_RHmean;
		private RS_Film.Film_Text film_Text_RHmin;
		private RS_Film.Film_Text film_Text_RHmax;
		private RS_Film.Film_Text film_Text_T;
		private RS_Film.Film_Text film_Text_RH;
		/// <summary>
		/// Filled together by getDiagramData. Te and dd1 feed temperature curves 0 and 1, RHe and
		/// dd2 feed humidity curves 0 and 1, and Xtime, when not null, is the x vector for both
		/// diagrams.
		/// </summary>
		private double[] Te = null;
		private double[] RHe = null;
		private double[] dd1 = null;
		private double[] dd2 = null;
		private double[] Xtime = null;

		private System.ComponentModel.IContainer components = null;

		public Form_FilmViewer_Climate_TRH()
		{
			InitializeComponent();
			HelpID = 97;

			this.getStartPosition();
			this.BackColor = Color.White;

			// The translated captions are set only outside designer mode.
			if (!this.DesignMode)
			{
				setUnits();
				film_Text3.Caption = BranoRia.SC_D.tr("Relative humidity") + " " +  BranoRia.SC_D.sUnit(UNITid.uPercent, true);
				film_Text2.Caption = BranoRia.SC_D.tr("Time") + " [" + BranoRia.SC_D.tr("month") + "]";
			}
		}

		/// <summary>
		/// Called again from setData so that the axis caption shows the unit in effect at that
		/// time.
		/// </summary>
		private void setUnits()
		{
			film_Text1.Caption = BranoRia.SC_D.tr("Temperature") + " " + BranoRia.SC_D.sUnit(UNITid.uT, true);
		}

		/// <summary>
		/// Wired to the Load event of film_Diagram_T; it does nothing.
		/// </summary>
		private void film_Diagram1_Load(object sender, System.EventArgs e)
		{            
		}

		public override void setData(Object o)
		{
            setUnits();

			// Cumulative day counts at the end of January through November, turned into hours,
			// mark the month boundaries on the background grid. For example, 31 × 24 = 744 marks
			// the end of January.
			double[] daysInMonth_h = new double[] { 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334 };
            for (int i = 0; i < daysInMonth_h.Length; i++)
                daysInMonth_h[i] *= 24;

			dC = (d_Climate)o;

			set_Data(o);

			// Font height for the axis numbers is 2% of startHeight, truncated; a startHeight of
			// 531 gives 10.
			int heightNumbers = (int)(startHeight * 0.02);

			#region Curves Temperature

			film_Diagram_T.NewData_();

			// Placeholder temperature range, converted when IP units are active. getData replaces
			// it when there is enough data.
			double ya = -20, yb = 30, ystep = 10;
			if (BranoRia.SC_D.IPunits())
			{
				ya = BranoRia.SC_D.convert(UNITid.uT, ya, TUnitSystem.tuIP);
				yb = BranoRia.SC_D.convert(UNITid.uT, yb, TUnitSystem.tuIP);
				ystep = BranoRia.SC_D.convert(UNITid.uT, ystep, TUnitSystem.tuIP);
			}
			// The x axis runs from 0 to 8760 hours with steps of 1000.
			film_Diagram_T.InitAxis_ActUnits(0, 8760, 1000, ya, yb, ystep, ya, yb, ystep, UNITid.uT, UNITid.uT, UNITid.uH);
			film_Diagram_T.InitBkgGridX(daysInMonth_h);

			List_FilmDiagram Lg = new List_FilmDiagram();
			// Curve order matters: getData writes Te into curve 0, drawn thin and dark red, and
			// dd1 into curve 1, drawn with width 3.
			Lg.Add(new TcurveFilm(Color.DarkRed, Color.Empty, 1));
			Lg.Add(new TcurveFilm(Color.Red, Color.Empty, 3));   
			film_Diagram_T.InitCurves(Lg);		
			// The arrays fetched here also serve the humidity diagram below, so this call must
			// come before its InitXvectorAllCurves.
			dC.getDiagramData(out Te, out RHe, out dd1, out dd2, out Xtime);
			if (Xtime != null)
				film_Diagram_T.InitXvectorAllCurves(Xtime);
			film_Diagram_T.setParams(false, true, true, Color.Black);
			film_Diagram_T.StaticDrawing = true;
			#endregion

			#region Curves Humidity
			film_Diagram_RH.NewData_();
			film_Diagram_RH.InitAxis_ActUnits(0, 8760, 1000,
												0, 100, 20, 0, 100, 20,
												UNITid.uPercent, UNITid.uPercent, UNITid.uH);
			film_Diagram_RH.InitBkgGridX(daysInMonth_h);

			Lg = new List_FilmDiagram();
			Lg.Add(new TcurveFilm(Color.DarkBlue, Color.Empty, 1));
			Lg.Add(new TcurveFilm(Color.Blue, Color.Empty, 3));
			film_Diagram_RH.InitCurves(Lg);
			if (Xtime != null)
				film_Diagram_RH.InitXvectorAllCurves(Xtime);
			film_Diagram_RH.setParams(false, true, true, Color.Black);
			film_Diagram_RH.StaticDrawing = true;
            #endregion

            // The array is reused with a different meaning: each month's list value times 24, not
            // a running total. A value of 31 gives 744. These feed the month strip together with
            // the short month names.
            daysInMonth_h = new double[12];
            string[] MonthNames = new string[12];
			for (int i = 0; i < 12; i++)
			{
				daysInMonth_h[i] = (int)BranoRia.SC_D.getListDatafromNr_Object(SC_ProgData.IndexListMonth, i + 1) * 24;
				MonthNames[i] = BranoRia.SC_D.getListDatafromNr_Name(SC_ProgData.IndexListMonthShort, i + 1);
			}

			#region Labels Temperature
			film_Labels_Te.Init(true, true, Color.Black, heightNumbers,
							FontStyle.Bold, "#0.##", true);
			film_Labels_Te.CoordinateWithControl(film_Diagram_T);
			#endregion

			#region Labels Humidity
			film_Labels_RH.Init(true, true, Color.Black, heightNumbers,
							FontStyle.Bold, "#0.##", true);
			film_Labels_RH.CoordinateWithControl(film_Diagram_RH);
			#endregion

			#region Time
			film_Division_Time.Init(daysInMonth_h, Color.Black, Color.LightGray,
			                        heightNumbers, FontStyle.Bold, "#0.##", MonthNames, UNITid.uH);
			// The month strip is aligned to the temperature diagram only; both diagrams share the
			// 0–8760 x range.
			film_Division_Time.CoordinateWithControl(film_Diagram_T);
			film_Division_Time.setParams(true, true);
			#endregion

			getData();
		}

		public void getData()
		{		
			film_Diagram_T.itest = 0;
			film_Diagram_RH.itest = 0;

			// s1 stays empty when the else branch runs, so the four temperature captions are
			// blanked there. The humidity captions are left unchanged.
			string s1 = "";
            film_Text_Title.Caption = dC.ToString_();
            // With fewer than two values, a fixed axis is used and the curves get no new data.
            int count = dC.Te_h.CountVal();
			if (count > 1)
			{
				double ymin, ymax, ystep;
				// MinMax index 0 is used as the minimum and index 1 as the maximum temperature,
				// matching the captions below. Indices 2, 3, 7 and 8 give the humidity minimum and
				// maximum and the two means.
				RS_Output.SC_Output.Calc_Min_Max_dXY(dC.MinMax.fVal(0), dC.MinMax.fVal(1), 5, UNITid.uT, false,
										out ymin, out ymax, out ystep);

				film_Diagram_T.InitAxis_ActUnits(0, 8760, 1000, ymin, ymax, ystep, ymin, ymax, ystep,
												UNITid.uT, UNITid.uT, UNITid.Unknown);
				// The labels are re-coordinated after each axis change so the printed numbers
				// follow the new range.
				film_Labels_Te.CoordinateWithControl(film_Diagram_T);

				film_Diagram_T.setCurveNewData(0, Te);
				film_Diagram_T.setCurveNewData(1, dd1);
				film_Diagram_T.CanDrawCurves = true;

				film_Diagram_RH.setCurveNewData(0, RHe);
				film_Diagram_RH.setCurveNewData(1, dd2);
				film_Diagram_RH.CanDrawCurves = true;

				s1 = BranoRia.SC_D.tr("Temperature") + " " + BranoRia.SC_D.sUnit(UNITid.uT,true) + ":";
				film_Text_T.Caption = s1;
				// Temperatures go through ConvertToIPifNecessary; humidity values below are
				// printed as stored.
				film_Text_Tmax.Caption = BranoRia.SC_D.tr("Max.") + "   " + BranoRia.SC_D.ConvertToIPifNecessary(dC.MinMax.fVal(1), UNITid.uT).ToString("#0.##");
				film_Text_Tmean.Caption = BranoRia.SC_D.tr("Mean.") + " " + BranoRia.SC_D.ConvertToIPifNecessary(dC.MinMax.fVal(7), UNITid.uT).ToString("#0.##");
				film_Text_Tmin.Caption = BranoRia.SC_D.tr("Min.") + "   " + BranoRia.SC_D.ConvertToIPifNecessary(dC.MinMax.fVal(0), UNITid.uT).ToString("#0.##");

				s1 = BranoRia.SC_D.tr("Rel. humidity") + " " + BranoRia.SC_D.sUnit( UNITid.uPercent,true) + ":";
				film_Text_RH.Caption = s1;
				film_Text_RHmax.Caption = BranoRia.SC_D.tr("Max.") + "   " + dC.MinMax.fVal(3).ToString("#0.##");
                film_Text_RHmean.Caption = BranoRia.SC_D.tr("Mean.") + " " + dC.MinMax.fVal(8).ToString("#0.##");
				film_Text_RHmin.Caption = BranoRia.SC_D.tr("Min.") + "   " + dC.MinMax.fVal(2).ToString("#0.##");
			}
			else
			{
                film_Diagram_T.InitAxis_ActUnits(0,
                                                8760,
                                                1000,
                                                -10,
                                                30,
                                                10,
                                                -10,
                                                30,
                                                10,
                                                UNITid.uT,
                                                UNITid.uT,
                                                UNITid.Unknown);
                
                film_Labels_Te.CoordinateWithControl(film_Diagram_T);

				film_Text_T.Caption = s1;
				film_Text_Tmax.Caption = s1;
				film_Text_Tmean.Caption = s1;
				film_Text_Tmin.Caption = s1;
			}

			AfterNewData(false);
		}

		public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
		{
			// Only bdDefault reloads the data; every other value is ignored.
			if (BaseDialogDefault == Num_BaseDialogDefault.bdDefault)
			{
                setData(dC);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Both diagrams use the same x origin, 54, with the RH diagram below the temperature one.
		/// The statistics column sits at x = 518. Each SetChildIndex(…, 0) moves its control to the
		/// front, so the last call, film_Text_RH, ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
            this.film_Diagram_T = new RS_Film.Film_Diagram();
			this.film_Division_Time = new RS_Film.Film_Division();
			this.film_Labels_Te = new RS_Film.Film_Labels();
			this.film_Text1 = new RS_Film.Film_Text();
			this.film_Text2 = new RS_Film.Film_Text();
			this.film_Diagram_RH = new RS_Film.Film_Diagram();
			this.film_Text_Title = new RS_Film.Film_Text();
			this.film_Labels_RH = new RS_Film.Film_Labels();
			this.film_Text3 = new RS_Film.Film_Text();
			this.film_Text_Tmax = new RS_Film.Film_Text();
			this.film_Text_Tmin = new RS_Film.Film_Text();
			this.film_Text_Tmean = new RS_Film.Film_Text();
			this.film_Text_RHmean = new RS_Film.Film_Text();
			this.film_Text_RHmin = new RS_Film.Film_Text();
			this.film_Text_RHmax = new RS_Film.Film_Text();
			this.film_Text_T = new RS_Film.Film_Text();
			this.film_Text_RH = new RS_Film.Film_Text();
			this.SuspendLayout();
			// 
			// film_Diagram_T
			// 
			this.film_Diagram_T.BackColor = System.Drawing.Color.White;
			this.film_Diagram_T.Border_Thickness = 2;
			this.film_Diagram_T.Location = new System.Drawing.Point(54, 24);
			this.film_Diagram_T.Name = "film_Diagram_T";
			this.film_Diagram_T.Size = new System.Drawing.Size(456, 214);
			this.film_Diagram_T.TabIndex = 1;
			this.film_Diagram_T.UseBitMap = true;
			this.film_Diagram_T.Load += new System.EventHandler(this.film_Diagram1_Load);
			//
			// film_Division_Time
			//
			this.film_Division_Time.BackColor = System.Drawing.Color.White;
			this.film_Division_Time.Border_Thickness = 0;
			this.film_Division_Time.Location = new System.Drawing.Point(48, 478);
			this.film_Division_Time.Name = "film_Division_Time";
			this.film_Division_Time.Size = new System.Drawing.Size(468, 24);
			this.film_Division_Time.TabIndex = 2;
			this.film_Division_Time.UseBitMap = false;
			// 
			// film_Labels_Te
			// 
			this.film_Labels_Te.BackColor = System.Drawing.Color.White;
			this.film_Labels_Te.Border_Thickness = 0;
			this.film_Labels_Te.Location = new System.Drawing.Point(34, 14);
			this.film_Labels_Te.Name = "film_Labels_Te";
			this.film_Labels_Te.Size = new System.Drawing.Size(20, 238);
			this.film_Labels_Te.TabIndex = 3;
			this.film_Labels_Te.UseBitMap = false;
			// 
			// film_Text1
			// 
			this.film_Text1.BackColor = System.Drawing.Color.White;
			this.film_Text1.Border_Thickness = 0;
			this.film_Text1.Caption = "Temperature";
			this.film_Text1.LineAlignment = System.Drawing.StringAlignment.Far;
			this.film_Text1.Location = new System.Drawing.Point(18, 64);
			this.film_Text1.Name = "film_Text1";
			this.film_Text1.Size = new System.Drawing.Size(14, 106);
			this.film_Text1.TabIndex = 4;
			this.film_Text1.TextAlignment = System.Drawing.StringAlignment.Center;
			this.film_Text1.TextColor = System.Drawing.Color.Black;
			this.film_Text1.TextStyle = System.Drawing.FontStyle.Bold;
			this.film_Text1.UseBitMap = false;
			this.film_Text1.Vertical = true;
			// 
			// film_Text2
			// 
			this.film_Text2.BackColor = System.Drawing.Color.White;
			this.film_Text2.Border_Thickness = 0;
			this.film_Text2.Caption = "xx";
			this.film_Text2.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text2.Location = new System.Drawing.Point(224, 510);
			this.film_Text2.Name = "film_Text2";
			this.film_Text2.Size = new System.Drawing.Size(92, 13);
			this.film_Text2.TabIndex = 5;
			this.film_Text2.TextAlignment = System.Drawing.StringAlignment.Center;
			this.film_Text2.TextColor = System.Drawing.Color.Black;
			this.film_Text2.TextStyle = System.Drawing.FontStyle.Bold;
			this.film_Text2.UseBitMap = false;
			this.film_Text2.Vertical = false;
			// 
			// film_Diagram_RH
			// 
			this.film_Diagram_RH.BackColor = System.Drawing.Color.White;
			this.film_Diagram_RH.Border_Thickness = 2;
			this.film_Diagram_RH.Location = new System.Drawing.Point(54, 250);
			this.film_Diagram_RH.Name = "film_Diagram_RH";
			this.film_Diagram_RH.Size = new System.Drawing.Size(456, 230);
			this.film_Diagram_RH.TabIndex = 6;
			this.film_Diagram_RH.UseBitMap = true;
			// 
			// film_Text_Title
			// 
			this.film_Text_Title.BackColor = System.Drawing.Color.White;
			this.film_Text_Title.Border_Thickness = 0;
			this.film_Text_Title.Caption = "xx";
			this.film_Text_Title.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_Title.Location = new System.Drawing.Point(4, 2);
			this.film_Text_Title.Name = "film_Text_Title";
			this.film_Text_Title.Size = new System.Drawing.Size(556, 16);
			this.film_Text_Title.TabIndex = 7;
			this.film_Text_Title.TextAlignment = System.Drawing.StringAlignment.Center;
			this.film_Text_Title.TextColor = System.Drawing.Color.Black;
			this.film_Text_Title.TextStyle = System.Drawing.FontStyle.Bold;
			this.film_Text_Title.UseBitMap = false;
			this.film_Text_Title.Vertical = false;
			// 
			// film_Labels_RH
			// 
			this.film_Labels_RH.BackColor = System.Drawing.Color.White;
			this.film_Labels_RH.Border_Thickness = 0;
			this.film_Labels_RH.Location = new System.Drawing.Point(34, 242);
			this.film_Labels_RH.Name = "film_Labels_RH";
			this.film_Labels_RH.Size = new System.Drawing.Size(20, 248);
			this.film_Labels_RH.TabIndex = 8;
			this.film_Labels_RH.UseBitMap = false;
			// 
			// film_Text3
			// 
			this.film_Text3.BackColor = System.Drawing.Color.White;
			this.film_Text3.Border_Thickness = 0;
			this.film_Text3.Caption = "xx";
			this.film_Text3.LineAlignment = System.Drawing.StringAlignment.Far;
			this.film_Text3.Location = new System.Drawing.Point(20, 298);
			this.film_Text3.Name = "film_Text3";
			this.film_Text3.Size = new System.Drawing.Size(14, 128);
			this.film_Text3.TabIndex = 9;
			this.film_Text3.TextAlignment = System.Drawing.StringAlignment.Center;
			this.film_Text3.TextColor = System.Drawing.Color.Black;
			this.film_Text3.TextStyle = System.Drawing.FontStyle.Bold;
			this.film_Text3.UseBitMap = false;
			this.film_Text3.Vertical = true;
			// 
			// film_Text_Tmax
			// 
			this.film_Text_Tmax.BackColor = System.Drawing.Color.White;
			this.film_Text_Tmax.Border_Thickness = 0;
			this.film_Text_Tmax.Caption = "";
			this.film_Text_Tmax.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_Tmax.Location = new System.Drawing.Point(518, 48);
			this.film_Text_Tmax.Name = "film_Text_Tmax";
			this.film_Text_Tmax.Size = new System.Drawing.Size(256, 14);
			this.film_Text_Tmax.TabIndex = 10;
			this.film_Text_Tmax.TextAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_Tmax.TextColor = System.Drawing.Color.Black;
			this.film_Text_Tmax.TextStyle = System.Drawing.FontStyle.Regular;
			this.film_Text_Tmax.UseBitMap = false;
			this.film_Text_Tmax.Vertical = false;
			// 
			// film_Text_Tmin
			// 
			this.film_Text_Tmin.BackColor = System.Drawing.Color.White;
			this.film_Text_Tmin.Border_Thickness = 0;
			this.film_Text_Tmin.Caption = "";
			this.film_Text_Tmin.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_Tmin.Location = new System.Drawing.Point(518, 88);
			this.film_Text_Tmin.Name = "film_Text_Tmin";
			this.film_Text_Tmin.Size = new System.Drawing.Size(256, 14);
			this.film_Text_Tmin.TabIndex = 11;
			this.film_Text_Tmin.TextAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_Tmin.TextColor = System.Drawing.Color.Black;
			this.film_Text_Tmin.TextStyle = System.Drawing.FontStyle.Regular;
			this.film_Text_Tmin.UseBitMap = false;
			this.film_Text_Tmin.Vertical = false;
			// 
			// film_Text_Tmean
			// 
			this.film_Text_Tmean.BackColor = System.Drawing.Color.White;
			this.film_Text_Tmean.Border_Thickness = 0;
			this.film_Text_Tmean.Caption = "";
			this.film_Text_Tmean.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_Tmean.Location = new System.Drawing.Point(518, 68);
			this.film_Text_Tmean.Name = "film_Text_Tmean";
			this.film_Text_Tmean.Size = new System.Drawing.Size(256, 14);
			this.film_Text_Tmean.TabIndex = 12;
			this.film_Text_Tmean.TextAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_Tmean.TextColor = System.Drawing.Color.Black;
			this.film_Text_Tmean.TextStyle = System.Drawing.FontStyle.Regular;
			this.film_Text_Tmean.UseBitMap = false;
			this.film_Text_Tmean.Vertical = false;
			// 
			// film_Text_RHmean
			// 
			this.film_Text_RHmean.BackColor = System.Drawing.Color.White;
			this.film_Text_RHmean.Border_Thickness = 0;
			this.film_Text_RHmean.Caption = "";
			this.film_Text_RHmean.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_RHmean.Location = new System.Drawing.Point(518, 290);
			this.film_Text_RHmean.Name = "film_Text_RHmean";
			this.film_Text_RHmean.Size = new System.Drawing.Size(256, 14);
			this.film_Text_RHmean.TabIndex = 15;
			this.film_Text_RHmean.TextAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_RHmean.TextColor = System.Drawing.Color.Black;
			this.film_Text_RHmean.TextStyle = System.Drawing.FontStyle.Regular;
			this.film_Text_RHmean.UseBitMap = false;
			this.film_Text_RHmean.Vertical = false;
			// 
			// film_Text_RHmin
			// 
			this.film_Text_RHmin.BackColor = System.Drawing.Color.White;
			this.film_Text_RHmin.Border_Thickness = 0;
			this.film_Text_RHmin.Caption = "";
			this.film_Text_RHmin.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_RHmin.Location = new System.Drawing.Point(518, 310);
			this.film_Text_RHmin.Name = "film_Text_RHmin";
			this.film_Text_RHmin.Size = new System.Drawing.Size(256, 14);
			this.film_Text_RHmin.TabIndex = 14;
			this.film_Text_RHmin.TextAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_RHmin.TextColor = System.Drawing.Color.Black;
			this.film_Text_RHmin.TextStyle = System.Drawing.FontStyle.Regular;
			this.film_Text_RHmin.UseBitMap = false;
			this.film_Text_RHmin.Vertical = false;
			// 
			// film_Text_RHmax
			// 
			this.film_Text_RHmax.BackColor = System.Drawing.Color.White;
			this.film_Text_RHmax.Border_Thickness = 0;
			this.film_Text_RHmax.Caption = "";
			this.film_Text_RHmax.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_RHmax.Location = new System.Drawing.Point(518, 270);
			this.film_Text_RHmax.Name = "film_Text_RHmax";
			this.film_Text_RHmax.Size = new System.Drawing.Size(256, 14);
			this.film_Text_RHmax.TabIndex = 13;
			this.film_Text_RHmax.TextAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_RHmax.TextColor = System.Drawing.Color.Black;
			this.film_Text_RHmax.TextStyle = System.Drawing.FontStyle.Regular;
			this.film_Text_RHmax.UseBitMap = false;
			this.film_Text_RHmax.Vertical = false;
			// 
			// film_Text_T
			// 
			this.film_Text_T.BackColor = System.Drawing.Color.White;
			this.film_Text_T.Border_Thickness = 0;
			this.film_Text_T.Caption = "";
			this.film_Text_T.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_T.Location = new System.Drawing.Point(518, 28);
			this.film_Text_T.Name = "film_Text_T";
			this.film_Text_T.Size = new System.Drawing.Size(258, 14);
			this.film_Text_T.TabIndex = 16;
			this.film_Text_T.TextAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_T.TextColor = System.Drawing.Color.Black;
			this.film_Text_T.TextStyle = System.Drawing.FontStyle.Regular;
			this.film_Text_T.UseBitMap = false;
			this.film_Text_T.Vertical = false;
			// 
			// film_Text_RH
			// 
			this.film_Text_RH.BackColor = System.Drawing.Color.White;
			this.film_Text_RH.Border_Thickness = 0;
			this.film_Text_RH.Caption = "";
			this.film_Text_RH.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_RH.Location = new System.Drawing.Point(518, 250);
			this.film_Text_RH.Name = "film_Text_RH";
			this.film_Text_RH.Size = new System.Drawing.Size(248, 14);
			this.film_Text_RH.TabIndex = 17;
			this.film_Text_RH.TextAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text_RH.TextColor = System.Drawing.Color.Black;
			this.film_Text_RH.TextStyle = System.Drawing.FontStyle.Regular;
			this.film_Text_RH.UseBitMap = false;
			this.film_Text_RH.Vertical = false;
			// 
			// Form_FilmViewer_Climate_TRH
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(785, 531);
			this.Controls.Add(this.film_Text_RH);
			this.Controls.Add(this.film_Text_T);
			this.Controls.Add(this.film_Text_RHmean);
			this.Controls.Add(this.film_Text_RHmin);
			this.Controls.Add(this.film_Text_RHmax);
			this.Controls.Add(this.film_Text_Tmean);
			this.Controls.Add(this.film_Text_Tmin);
			this.Controls.Add(this.film_Text_Tmax);
			this.Controls.Add(this.film_Text3);
			this.Controls.Add(this.film_Labels_RH);
			this.Controls.Add(this.film_Text_Title);
			this.Controls.Add(this.film_Diagram_RH);
			this.Controls.Add(this.film_Text2);
			this.Controls.Add(this.film_Text1);
			this.Controls.Add(this.film_Labels_Te);
			this.Controls.Add(this.film_Division_Time);
			this.Controls.Add(this.film_Diagram_T);
			this.Name = "Form_FilmViewer_Climate_TRH";
			this.Controls.SetChildIndex(this.film_Diagram_T, 0);
			this.Controls.SetChildIndex(this.film_Division_Time, 0);
			this.Controls.SetChildIndex(this.film_Labels_Te, 0);
			this.Controls.SetChildIndex(this.film_Text1, 0);
			this.Controls.SetChildIndex(this.film_Text2, 0);
			this.Controls.SetChildIndex(this.film_Diagram_RH, 0);
			this.Controls.SetChildIndex(this.film_Text_Title, 0);
			this.Controls.SetChildIndex(this.film_Labels_RH, 0);
			this.Controls.SetChildIndex(this.film_Text3, 0);
			this.Controls.SetChildIndex(this.film_Text_Tmax, 0);
			this.Controls.SetChildIndex(this.film_Text_Tmin, 0);
			this.Controls.SetChildIndex(this.film_Text_Tmean, 0);
			this.Controls.SetChildIndex(this.film_Text_RHmax, 0);
			this.Controls.SetChildIndex(this.film_Text_RHmin, 0);
			this.Controls.SetChildIndex(this.film_Text_RHmean, 0);
			this.Controls.SetChildIndex(this.film_Text_T, 0);
			this.Controls.SetChildIndex(this.film_Text_RH, 0);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
