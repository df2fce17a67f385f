/*
 * Animates a window component over a simulation: glazing layers with a temperature curve, or a
 * frame temperature curve, plus exterior and interior temperature levels, a solar radiation bar, a
 * clock and a date. setData_ must run first, because it sets the component, counts the temperature
 * nodes, sizes the value arrays and places the layer rectangles and node x positions. While the
 * DLL is calculating, or when no result steps are stored, DoDefault reads live values from the
 * DLL. Otherwise TakeDataAndDisplayFilm reads stored result curves step by step. Both paths fill
 * the same fields (ValsGlazing, ValsFrame, LeftRB, RightRB, shadingPart), and the combo box
 * decides which diagram receives them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BranoRia;
using RS_Film;
using RS_Forms;

namespace Building_3D {
	public class Form_FilmViewer_Window : Form_BaseFilm {
		protected d_FilmDiagram diagrT;
		protected TcurveFilm curveT;
		/// <summary>
		/// Holds one temperature per glazing node; setData_ sets its length to
		/// CountTemperatureNodesGlazing.
		/// </summary>
		protected double[] ValsGlazing = null;
		/// <summary>
		/// Holds three frame temperatures, at the left edge, the middle and the right edge.
		/// </summary>
		protected double[] ValsFrame = null;
		protected int[] indexLastElLayer;
		/// <summary>
		/// Holds the two boundary temperatures shown by film_Te (LeftRB) and film_Ti (RightRB);
		/// they are read from the slots just after the glazing nodes.
		/// </summary>
		protected double LeftRB = 0;
		protected double RightRB = 0;

		/// <summary>
		/// Holds the fraction of the shading layer's height that is painted in the shade colour; it
		/// is read from the third slot after the glazing nodes.
		/// </summary>
		protected double shadingPart = 0;
		/// <summary>
		/// Caches the last painted shading fraction; setting it to -1 forces the next paint to
		/// redraw the shading.
		/// </summary>
		protected double shadingPartPrevious = 0;

		protected int CountTemperatureNodesGlazing = 0;
		protected int CountTemperatureNodesFrame = 0;
		protected int CountLayers = 0;

		/// <summary>
		/// True when the layers come from the window type definition and the values from the DLL,
		/// false when they come from stored results.
		/// </summary>
		protected bool coNotResultFilm = false;

		d_Component dc = null;
		d_PartOrientationLastCalc dpo = null;

        /// <summary>
        /// Stores the index in ListFilmRectangle of the outline rectangle of the last shading (DSC)
        /// layer.
        /// </summary>
        int indexRectShading = 0;
        bool coShading = false;
		System.Drawing.Color colorAirShade = System.Drawing.Color.LightCyan;
		System.Drawing.Color colorShade = System.Drawing.Color.Brown;

		public Form_FilmViewer_Window() {
			this.InitializeComponent();
			this.HelpID = 1415;
			getStartPosition();
			this.BackColor = Color.White;
			film_Text2.Caption = SC_D.tr("Temperature") + " " + SC_D.sUnit(UNITid.Ph, true);
			film_Text3.Caption = SC_D.sUnit(UNITid.SolarRadiation, true);
			linkedComboBoxGlazingFrame.SelectedIndex = 0;

			// The frame diagram takes the glazing diagram's start geometry, so both diagrams use
			// the same base placement.
			film_Diagram_TemperatureFrame.startLeft = film_Diagram_Temperature.startLeft;
			film_Diagram_TemperatureFrame.startTop = film_Diagram_Temperature.startTop;
			film_Diagram_TemperatureFrame.startWidth = film_Diagram_Temperature.startWidth;
			film_Diagram_TemperatureFrame.startHeight = film_Diagram_Temperature.startHeight;
			shadingPart = 0;
		}
		public override void addAdditionalFilObjects(object aviForm) {
			// Only the glazing diagram, the two boundary levels and the temperature labels are
			// added to the export.
			Form_AviExport fae = (Form_AviExport)aviForm;
			fae.addControl(film_Diagram_Temperature);
			fae.addControl(film_Ti);
			fae.addControl(film_Te);
			fae.addControl(film_LabelsT);
		}
		/// <summary>
		/// Diagram i gets an x axis from 0 to th[i], converted to IP units if needed, and takes its
		/// temperature axis and curves from diagrT.
		/// </summary>
		private void initDiagrams(double[] th, params Film_Diagram[] diagr) {
			for (int i = 0; i < diagr.Length; i++) {
				diagr[i].NewData_();
				diagr[i].InitAxis_SI(0, SC_D.ConvertToIPifNecessary(th[i], UNITid.Thickness), diagrT.dXA.Val,
							 diagrT.Amin.Val, diagrT.Amax.Val, diagrT.dA.Val,
							 0, 0, 0, UNITid.Ph, UNITid.Hr, UNITid.Ph, UNITid.Hr, UNITid.Thickness);
				diagr[i].InitCurves(diagrT.ListCurvesFilm);
				diagr[i].setParams(false, true, true, Color.LightGray);
			}
		}

		FilmItemToDisplay itd;
		public void setData_(FilmItemToDisplay itd) {
			this.itd = itd;
			diagrT = (d_FilmDiagram)itd.dfid.listFilmDiagram[0];
			curveT = (TcurveFilm)diagrT.ListCurvesFilm[0];

			dc = (d_Component)itd.o;
			// Stored results count as present only when at least one step was calculated and the
			// DLL is not running.
			coNotResultFilm = SC_ProgData.isWUFIplusCalculating || (dc.Results.Graph.CountStepsCalc.Val == 0);
			// th[0] is the glazing thickness; th[1] and th[2] hold the frame width.
			double[] th = new double[3];
			if (coNotResultFilm) {
				CountLayers = dc.WindowType.listWindowLayers.Count;
				th[0] = dc.WindowType.calcThickness();
			} else {
				dpo = (d_PartOrientationLastCalc)itd.o1;
				th[0] = dc.Results.Thickness_m.Val;
				CountLayers = dc.Results.ListLayers.Count;
			}
			coShading = false;
			// Layers ----------------------------
			d_WindowLayer dwl;
			d_Layer dl;
			double right = 0;
			double thickness = 0;
			bool coShadingLayer = false;
            Color col_ = Color.Empty;
			int layertype, lTypePrevious;
			int countAdd;
			lTypePrevious = (int)ElementKind.SDE;
			// The font size is 2.8% of the start height; a height of 600 gives 16.
			int fsize = (int)(this.startHeight * 0.028);
			CountTemperatureNodesGlazing = 0;
			// Data of Diagrams
			for (int i = 0; i < CountLayers; i++) {
				if (coNotResultFilm) {
					dwl = (d_WindowLayer)dc.WindowType.listWindowLayers[i];
					layertype = dwl.typeLayer.Val;
				} else {
					dl = (d_Layer)dc.Results.ListLayers[i];
					layertype = dl.type.Val;
				}
				countAdd = 3;
				if (layertype == (int)ElementKind.SDE) 	countAdd = 1;
				else if (lTypePrevious != (int)ElementKind.SDE) countAdd = 2;
				CountTemperatureNodesGlazing += countAdd;
				lTypePrevious = layertype;
			}
			ValsGlazing = new double[CountTemperatureNodesGlazing];
			double[] x = new double[CountTemperatureNodesGlazing];
			// The frame axis is 0.03 wider than the glazing thickness.
			th[1] = th[0] + 0.03;
			th[2] = th[0] + 0.03;
			initDiagrams(th, film_Diagram_Temperature, film_Diagram_TemperatureFrame);
			lTypePrevious = (int)ElementKind.SDE;
			int countX = 0;
			for (int i = 0; i < CountLayers; i++) {
				countAdd = 3;
				int heightBlack = 1;
				if (coNotResultFilm) {
					dwl = (d_WindowLayer)dc.WindowType.listWindowLayers[i];
					// Thickness from the window type is divided by 1000; result layer thickness is
					// used as stored.
					thickness = dwl.Thickness.Val / 1000;
					layertype = dwl.typeLayer.Val;
					col_ = dwl.color.Val;
                    coShadingLayer = dwl.typeLayer.Val == (int)ElementKind.DSC;
				} else {
					dl = (d_Layer)dc.Results.ListLayers[i];
					layertype = dl.type.Val;
					thickness = dl.Thickness.Val;
					col_ = dl.color_.Val;
                    coShadingLayer = dl.type.Val == (int)ElementKind.DSC;
				}
				if (coShadingLayer) {
                    colorShade = col_;
				}

				// Each layer adds two rectangles, a filled one and an outline, so the list holds
				// pairs; OnAfterCalcGeometry steps through it by two.
				film_Diagram_Temperature.AddRectangle(right, 0, thickness, 0,
						Color.FromArgb(255, (int)col_.R, (int)col_.G, (int)col_.B), Color.Gray, true, false, heightBlack);
				film_Diagram_Temperature.AddRectangle(right, 0, thickness, 0,
						Color.Empty, Color.Gray, false, false, heightBlack);
				if (coShadingLayer) {
                    coShading = true;
					// Count-1 is the outline of the pair just added; if several DSC layers exist,
					// the last one is kept.
					indexRectShading = film_Diagram_Temperature.ListFilmRectangle.Count - 1;
				}

				// These positions must follow exactly the counting rules above, or countX will not
				// match the length of x.
				if (layertype == (int)ElementKind.SDE) {
					x[countX++] = right + thickness / 2;
				} else if (lTypePrevious != (int)ElementKind.SDE) {
					x[countX++] = right + thickness / 2;
					x[countX++] = right + thickness;
				} else {
					x[countX++] = right;
					x[countX++] = right + thickness / 2;
					x[countX++] = right + thickness;
				}
				lTypePrevious = layertype;
				right += thickness;
			}
			film_Diagram_Temperature.InitXvectorAllCurves(x);
			/* Frame ----------------------------*/
			ValsFrame = new double[3];  // left, en, right
			film_Diagram_TemperatureFrame.AddRectangle(0, 0, th[1], 0,
					Color.LightGray, Color.Gray, true, false, 1);
			// The frame nodes sit at 0, half of th[1] and th[1].
			double[] xx = new double[3]{ 0, th[1] * 0.5, th[1]};
			film_Diagram_TemperatureFrame.InitXvectorAllCurves(xx);
			/* Solar Radiation  ----------------------------*/
			film_SolarRadiation.InitBar(true, true, false, Color.LightSalmon);
			// The SI axis runs from 0 to 1000 in steps of 250; otherwise it runs from 0 to 320 in
			// steps of 80.
			if (SC_D.SIunits()) film_SolarRadiation.InitAxis(0, 1000, 250, UNITid.SolarRadiation);
			else film_SolarRadiation.InitAxis(0, 320, 80, UNITid.SolarRadiation);
			film_LabelsSolarRadiation.Init(true, true, Color.Black, fsize, FontStyle.Bold, "#0.#", false);
			film_LabelsSolarRadiation.CoordinateWithControl(film_SolarRadiation, 0);
			if (SC_D.SIunits()) setOptionalLabels(film_LabelsSolarRadiation, "#0.#", 0, 250, 500, 750, 1000);
			else setOptionalLabels(film_LabelsSolarRadiation, "#0.#", 0, 80, 160, 240, 320);
			/* Temperatures ----------------------------*/
			film_Te.InitTrangle(true, true, curveT.col.Val, curveT.colTrace.Val);
			film_Te.CoordinateWithControl(film_Diagram_Temperature, 0);
			film_Ti.InitTrangle(true, false, curveT.col.Val, curveT.colTrace.Val);
			film_Ti.CoordinateWithControl(film_Diagram_Temperature, 0);
			film_LabelsT.Init(true, true, curveT.col.Val, fsize, FontStyle.Bold, "#0.##", true);
			film_LabelsT.CoordinateWithControl(film_Diagram_Temperature, 0);
			// Forces the shading to be repainted at the first draw after new data.
			shadingPartPrevious = -1;
			AfterNewData(true);
		}
		/// <summary>
		/// Formats each value and puts "&gt;" before the last one, so 0,250,...,1000 shows the top
		/// tick as "&gt;1000".
		/// </summary>
		private void setOptionalLabels(Film_Labels fl, string sFormat, params double[] dd) {
			int nd = dd.Length;
			string[] ss = new string[nd];
			for (int i = 0; i < nd; i++) {
				ss[i] = dd[i].ToString(sFormat);
			}
			ss[nd - 1] = ">" + ss[nd - 1];
			fl.setOptionalLabels(ss);
		}
		/// <summary>
		/// Reads DLL slots 0..count-1 into vals. For layer temperatures it also reads the three
		/// slots after the nodes: with 9 nodes, slot 9 is LeftRB, slot 10 is RightRB and slot 11 is
		/// shadingPart.
		/// </summary>
		public void getCurve_dll(int KindCurve, int count, ref double[] vals) {
			double d;
			for (int i = 0; i < count; i++) {
				d = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, itd.index_dll, KindCurve, i);
				vals[i] = d;
			}
			if (KindCurve == (int)curveData_kind.layerTemperatures) {
				LeftRB = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, itd.index_dll, KindCurve, CountTemperatureNodesGlazing);
				RightRB = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, itd.index_dll, KindCurve, CountTemperatureNodesGlazing + 1);
				shadingPart = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, itd.index_dll, KindCurve, CountTemperatureNodesGlazing + 2);
			}
		}
		public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault) {
			// Both glazing and frame values are fetched, but only the diagram chosen in the combo
			// box gets new data. The glazing values go to curve 0 and the frame values to curve 1.
			if (BaseDialogDefault == Num_BaseDialogDefault.FirstView_Defaults) {
				getCurve_dll((int)curveData_kind.layerTemperatures, CountTemperatureNodesGlazing, ref ValsGlazing);
				getCurve_dll((int)curveData_kind.layerTemperaturesFrame, 3, ref ValsFrame);
				// Temperature
				if (linkedComboBoxGlazingFrame.SelectedIndex == 0) {
					film_Diagram_Temperature.setCurveNewData(0, ValsGlazing);
					film_Diagram_Temperature.Refresh();
				} else {
					film_Diagram_TemperatureFrame.setCurveNewData(1, ValsFrame);
					film_Diagram_TemperatureFrame.Refresh();
				}
				film_Te.setValue(LeftRB);
				film_Te.Refresh();
				film_Ti.setValue(RightRB);
				film_Ti.Refresh();
				double d = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, itd.index_dll, (int)curveData_kind.boundaryConditions, 0);
				film_SolarRadiation.setValue(d);
				film_SolarRadiation.Refresh();
				// DateTime
				film_Clock1.Clock_setHour(SC_WUFIplus.Act_DateTime.TimeOfDay.TotalHours);
				film_Clock1.Refresh();
				film_Date_Progress1.setData(SC_WUFIplus.Act_DateTime.Day, SC_WUFIplus.Act_DateTime.Month, SC_WUFIplus.Act_DateTime.Year,
					SC_WUFIplus.ActDayWeek, SC_WUFIplus.ProgressPercent);
				film_Date_Progress1.Refresh();
			}
		}
		// ==================================================================*/
		public void getCurveCalculated(int indexStep) {
			if (dc.Results.Graph.ListCurves.Count == 0) return;
			d_Curve curve = null;
			int indexstart = dpo.indexStartCurvesGrid.Val;
			int count = CountTemperatureNodesGlazing + 3;
			int k;
			for (int i = 0; i < count; i++) {
				k = indexstart + i;
				if (k < this.dc.Results.Graph.ListCurves.Count) {
					curve = (d_Curve)this.dc.Results.Graph.ListCurves[k];
					if (i < CountTemperatureNodesGlazing) {
						ValsGlazing[i] = curve.Values_fVal(indexStep, 1);
					} else {
						if (i == CountTemperatureNodesGlazing) LeftRB = curve.Values_fVal(indexStep, 1);
						else if (i == CountTemperatureNodesGlazing + 1) RightRB = curve.Values_fVal(indexStep, 1);
						else {
							shadingPart = curve.Values_fVal(indexStep, 1);
						}
					}
				}
			}
			indexstart = dpo.indexStartCurvesGridFrame.Val;
			for (int i = 0; i < 3; i++) {
				k = indexstart + i;
				if (k < this.dc.Results.Graph.ListCurves.Count) {
					curve = (d_Curve)this.dc.Results.Graph.ListCurves[k];
					ValsFrame[i] = curve.Values_fVal(indexStep, 1);
				}
			}
		}
		/// <summary>
		/// The local dc is a curve and hides the component field of the same name; an ic beyond the
		/// list leaves the level unchanged.
		/// </summary>
		public void getCurveSingleValueCalculated(int ic, int indexStep, Film_Level fl) {
			if (ic < this.dc.Results.Graph.ListCurves.Count) {
				double d = 0;
				d_Curve dc = (d_Curve)this.dc.Results.Graph.ListCurves[ic];
				d = dc.Values_fVal(indexStep, 1);
				fl.setValue(d);
				fl.Invalidate();
			}
		}
		/// <summary>
		/// Called for each stored step: loads the values, updates the selected diagram and the
		/// boundary levels, takes solar radiation from the first boundary-condition curve, and
		/// converts ActWJD to the calendar date and hour.
		/// </summary>
		public override void TakeDataAndDisplayFilm(int indexStep, double ActWJD, int ActDayWeek, double ProgressPercent) {
			getCurveCalculated(indexStep);
			if (linkedComboBoxGlazingFrame.SelectedIndex == 0) {
				film_Diagram_Temperature.setCurveNewData(0, ValsGlazing);
				film_Diagram_Temperature.Invalidate();
			} else {
				film_Diagram_TemperatureFrame.setCurveNewData(1, ValsFrame);
				film_Diagram_TemperatureFrame.Invalidate();
			}
			film_Te.setValue(LeftRB);
			film_Te.Refresh();
			film_Ti.setValue(RightRB);
			film_Ti.Refresh();
			getCurveSingleValueCalculated(dpo.indexStartBoundaryCond.Val, indexStep, film_SolarRadiation);
			// Date
			int year, month, dayMonth;
			double hOfDay;
			SC_WUFIplus.WJDtoDatum(ActWJD, SC_D.BoolInt(false), out year, out month, out dayMonth, out hOfDay);
			film_Clock1.Clock_setHour(hOfDay);
			film_Clock1.Invalidate();
			film_Date_Progress1.setData(year, month, dayMonth, ActDayWeek, ProgressPercent);
			film_Date_Progress1.Invalidate();
		}
		private void Form_FilmViewer_Window_Resize(System.Object sender, System.EventArgs e) {
			// Centers the combo box over the glazing diagram: Left 180, Width 615 and a combo
			// width of 181 give 180+217=397.
			linkedComboBoxGlazingFrame.Left = (film_Diagram_Temperature.Left + (film_Diagram_Temperature.Width - linkedComboBoxGlazingFrame.Width) / 2);
		}
		private void linkedComboBoxGlazingFrame_SelectedIndexChanged(object sender, EventArgs e) {
			// Both backgrounds and the shading cache are reset, so the diagram brought to front is
			// drawn in full, shading included.
			film_Diagram_TemperatureFrame.resetBkg = true;
			film_Diagram_Temperature.resetBkg = true;
			shadingPartPrevious = -1;
			if (linkedComboBoxGlazingFrame.SelectedIndex == 0) {
				film_Diagram_Temperature.BringToFront();
				film_Diagram_Temperature.Refresh();
			} else {
				film_Diagram_TemperatureFrame.BringToFront();
				film_Diagram_TemperatureFrame.Refresh();
			}
		}

		public void setFluxes(Film_ComponentFlux fcf) {
		}
		#region PAINT
		// ==================================================================
		private void film_Diagram_Temperature_OnDrawActuellBeforeCurves(System.Drawing.Graphics g, int Width, int Height) {
			if (!coShading) return;
			// Redraws only when the fraction changed beyond the 0.01 tolerance. It first fills the
			// whole shading rectangle in the air colour, then fills from the top a height of
			// iHeight*shadingPart in the shade colour; a height of 400 with 0.25 gives 100 pixels.
			// Fractions of 0.01 or less leave only the air colour.
			if (!SC_D.NearlyEqual(shadingPart, shadingPartPrevious, 0.01)) {
				FilmRectangle fr = (FilmRectangle)film_Diagram_Temperature.ListFilmRectangle[indexRectShading];
				SolidBrush b = new SolidBrush(colorAirShade);
				g.FillRectangle(b, fr.ix, 0, fr.iWidth,  fr.iHeight);
				b.Dispose();
				if (shadingPart > 0.01) {
					b = new SolidBrush(colorShade);
					g.FillRectangle(b, fr.ix, 0, fr.iWidth, (int)(fr.iHeight * shadingPart));
					b.Dispose();
				}
				shadingPartPrevious = shadingPart;
			}
		}

		private void film_Diagram_Temperature_OnAfterCalcGeometry(System.Drawing.Graphics g, int Width, int Height) {
			FilmRectangle fr0, fr, fr1;
			// After layout, each layer's fill and outline get a width equal to the gap to the next
			// layer's x, with at least 1 pixel, so neighbouring layers meet with no rounding gaps.
			// For example, ix 10 followed by ix 35 gives 25. The last pair keeps its computed
			// width.
			int count = film_Diagram_Temperature.ListFilmRectangle.Count - 2;
			for (int i = 0; i < count; i += 2) {
				fr0 = (FilmRectangle)film_Diagram_Temperature.ListFilmRectangle[i];
				fr1 = (FilmRectangle)film_Diagram_Temperature.ListFilmRectangle[i + 1];
				fr = (FilmRectangle)film_Diagram_Temperature.ListFilmRectangle[i + 2];
				// skalieren:
				fr0.iWidth = Math.Max(1, fr.ix - fr0.ix);
				fr1.iWidth = fr0.iWidth;
			}
		}

		#region Komponenten-Designer
		private System.ComponentModel.IContainer components = null;
		private RS_Film.Film_Diagram film_Diagram_Temperature;
		private RS_Film.Film_Labels film_LabelsT;
		private RS_Film.Film_Level film_Ti;
		private RS_Film.Film_Level film_Te;
		private RS_Film.Film_Text film_Text2;
		private RS_Film.Film_Date_Progress film_Date_Progress1;
		private RS_Film.Film_Various film_Clock1;
		private RS_Film.Film_Text film_Text8;
		private RS_Film.Film_Labels film_LabelsSolarRadiation;
		private RS_Film.Film_Level film_SolarRadiation;
		private RS_Film.Film_Text film_Text3;
		private TallaNia.LinkedComboBox linkedComboBoxGlazingFrame;
		private RS_Film.Film_Diagram film_Diagram_TemperatureFrame;
		/// <summary>
		/// Disposes the designer container when disposing, then lets the base form release its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		// vom Komponenten-Designer generiert
		private void InitializeComponent() {
			this.film_Diagram_Temperature = new RS_Film.Film_Diagram();
			this.film_LabelsT = new RS_Film.Film_Labels();
			this.film_Ti = new RS_Film.Film_Level();
			this.film_Te = new RS_Film.Film_Level();
			this.film_Text2 = new RS_Film.Film_Text();
			this.film_Date_Progress1 = new RS_Film.Film_Date_Progress();
			this.film_Clock1 = new RS_Film.Film_Various();
			this.film_Text8 = new RS_Film.Film_Text();
			this.film_LabelsSolarRadiation = new RS_Film.Film_Labels();
			this.film_SolarRadiation = new RS_Film.Film_Level();
			this.film_Text3 = new RS_Film.Film_Text();
			this.linkedComboBoxGlazingFrame = new TallaNia.LinkedComboBox();
			this.film_Diagram_TemperatureFrame = new RS_Film.Film_Diagram();
			this.SuspendLayout();
			// 
			// film_Diagram_Temperature
			// 
			this.film_Diagram_Temperature.BackColor = System.Drawing.Color.White;
			this.film_Diagram_Temperature.Border_Thickness = 0;
			this.film_Diagram_Temperature.Location = new System.Drawing.Point(180, 77);
			this.film_Diagram_Temperature.Margin = new System.Windows.Forms.Padding(0);
			this.film_Diagram_Temperature.Name = "film_Diagram_Temperature";
			this.film_Diagram_Temperature.offset_Left = 1;
			this.film_Diagram_Temperature.offset_Right = 1;
			this.film_Diagram_Temperature.Size = new System.Drawing.Size(615, 565);
			this.film_Diagram_Temperature.TabIndex = 2;
			this.film_Diagram_Temperature.type = RS_Film.TypeFilm.Component;
			this.film_Diagram_Temperature.UseBitMap = true;
			this.film_Diagram_Temperature.OnDrawActuellBeforeCurves += film_Diagram_Temperature_OnDrawActuellBeforeCurves;
			this.film_Diagram_Temperature.OnAfterCalcGeometry += film_Diagram_Temperature_OnAfterCalcGeometry;
			// 
			// film_LabelsT
			// 
			this.film_LabelsT.BackColor = System.Drawing.Color.White;
			this.film_LabelsT.Border_Thickness = 0;
			this.film_LabelsT.Location = new System.Drawing.Point(133, 66);
			this.film_LabelsT.Margin = new System.Windows.Forms.Padding(0);
			this.film_LabelsT.Name = "film_LabelsT";
			this.film_LabelsT.offset_Left = 0;
			this.film_LabelsT.offset_Right = 0;
			this.film_LabelsT.Size = new System.Drawing.Size(28, 584);
			this.film_LabelsT.TabIndex = 27;
			this.film_LabelsT.type = RS_Film.TypeFilm.Component;
			this.film_LabelsT.UseBitMap = false;
			// 
			// film_Ti
			// 
			this.film_Ti.BackColor = System.Drawing.Color.White;
			this.film_Ti.Border_Thickness = 0;
			this.film_Ti.Location = new System.Drawing.Point(795,77);
			this.film_Ti.Margin = new System.Windows.Forms.Padding(0);
			this.film_Ti.Name = "film_Ti";
			this.film_Ti.offset_Left = 0;
			this.film_Ti.offset_Right = 0;
			this.film_Ti.Size = new System.Drawing.Size(18, 567);
			this.film_Ti.TabIndex = 26;
			this.film_Ti.type = RS_Film.TypeFilm.Component;
			this.film_Ti.UseBitMap = true;
			// 
			// film_Te
			// 
			this.film_Te.BackColor = System.Drawing.Color.White;
			this.film_Te.Border_Thickness = 0;
			this.film_Te.Location = new System.Drawing.Point(161,77);
			this.film_Te.Margin = new System.Windows.Forms.Padding(0);
			this.film_Te.Name = "film_Te";
			this.film_Te.offset_Left = 0;
			this.film_Te.offset_Right = 0;
			this.film_Te.Size = new System.Drawing.Size(18, 567);
			this.film_Te.TabIndex = 25;
			this.film_Te.type = RS_Film.TypeFilm.Component;
			this.film_Te.UseBitMap = true;
			// 
			// film_Text2
			// 
			this.film_Text2.BackColor = System.Drawing.Color.White;
			this.film_Text2.Border_Thickness = 0;
			this.film_Text2.Caption = "xx";
			this.film_Text2.LineAlignment = System.Drawing.StringAlignment.Far;
			this.film_Text2.Location = new System.Drawing.Point(113, 77);
			this.film_Text2.Margin = new System.Windows.Forms.Padding(0);
			this.film_Text2.Name = "film_Text2";
			this.film_Text2.offset_Left = 0;
			this.film_Text2.offset_Right = 0;
			this.film_Text2.Size = new System.Drawing.Size(20, 569);
			this.film_Text2.TabIndex = 24;
			this.film_Text2.TextAlignment = System.Drawing.StringAlignment.Center;
			this.film_Text2.TextColor = System.Drawing.Color.Red;
			this.film_Text2.TextStyle = System.Drawing.FontStyle.Bold;
			this.film_Text2.type = RS_Film.TypeFilm.Component;
			this.film_Text2.UseBitMap = false;
			this.film_Text2.Vertical = true;
			// 
			// film_Date_Progress1
			// 
			this.film_Date_Progress1.BackColor = System.Drawing.Color.White;
			this.film_Date_Progress1.Border_Thickness = 0;
			this.film_Date_Progress1.Location = new System.Drawing.Point(850,238);
			this.film_Date_Progress1.Name = "film_Date_Progress1";
			this.film_Date_Progress1.offset_Left = 0;
			this.film_Date_Progress1.offset_Right = 0;
			this.film_Date_Progress1.Size = new System.Drawing.Size(116, 50);
			this.film_Date_Progress1.TabIndex = 40;
			this.film_Date_Progress1.type = TypeFilm.Component;
			this.film_Date_Progress1.UseBitMap = true;
			// 
			// film_Clock1
			// 
			this.film_Clock1.BackColor = System.Drawing.Color.White;
			this.film_Clock1.Border_Thickness = 0;
			this.film_Clock1.Location = new System.Drawing.Point(857, 128);
			this.film_Clock1.Name = "film_Clock1";
			this.film_Clock1.offset_Left = 0;
			this.film_Clock1.offset_Right = 0;
			this.film_Clock1.Size = new System.Drawing.Size(100, 102);
			this.film_Clock1.TabIndex = 39;
			this.film_Clock1.type = RS_Film.TypeFilm.Layer;
			this.film_Clock1.UseBitMap = true;
			// 
			// film_Text8
			// 
			this.film_Text8.BackColor = System.Drawing.Color.White;
			this.film_Text8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.film_Text8.Border_Thickness = 0;
			this.film_Text8.Caption = " ";
			this.film_Text8.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text8.Location = new System.Drawing.Point(1, 89);
			this.film_Text8.Name = "film_Text8";
			this.film_Text8.offset_Left = 0;
			this.film_Text8.offset_Right = 0;
			this.film_Text8.Size = new System.Drawing.Size(22, 22);
			this.film_Text8.TabIndex = 44;
			this.film_Text8.TextAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text8.TextColor = System.Drawing.Color.Black;
			this.film_Text8.TextStyle = System.Drawing.FontStyle.Regular;
			this.film_Text8.type = RS_Film.TypeFilm.Component;
			this.film_Text8.UseBitMap = true;
			this.film_Text8.Vertical = false;
			// 
			// film_LabelsSolarRadiation
			// 
			this.film_LabelsSolarRadiation.BackColor = System.Drawing.Color.White;
			this.film_LabelsSolarRadiation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.film_LabelsSolarRadiation.Border_Thickness = 0;
			this.film_LabelsSolarRadiation.Location = new System.Drawing.Point(17, 111);
			this.film_LabelsSolarRadiation.Name = "film_LabelsSolarRadiation";
			this.film_LabelsSolarRadiation.offset_Left = 0;
			this.film_LabelsSolarRadiation.offset_Right = 0;
			this.film_LabelsSolarRadiation.Size = new System.Drawing.Size(50, 168);
			this.film_LabelsSolarRadiation.TabIndex = 43;
			this.film_LabelsSolarRadiation.type = RS_Film.TypeFilm.Component;
			this.film_LabelsSolarRadiation.UseBitMap = false;
			// 
			// film_SolarRadiation
			// 
			this.film_SolarRadiation.BackColor = System.Drawing.Color.White;
			this.film_SolarRadiation.Border_Thickness = 0;
			this.film_SolarRadiation.Location = new System.Drawing.Point(67,121);
			this.film_SolarRadiation.Name = "film_SolarRadiation";
			this.film_SolarRadiation.offset_Left = 0;
			this.film_SolarRadiation.offset_Right = 0;
			this.film_SolarRadiation.Size = new System.Drawing.Size(16, 150);
			this.film_SolarRadiation.TabIndex = 42;
			this.film_SolarRadiation.type = RS_Film.TypeFilm.Component;
			this.film_SolarRadiation.UseBitMap = true;
			// 
			// film_Text3
			// 
			this.film_Text3.BackColor = System.Drawing.Color.White;
			this.film_Text3.Border_Thickness = 0;
			this.film_Text3.Caption = "xx";
			this.film_Text3.LineAlignment = System.Drawing.StringAlignment.Near;
			this.film_Text3.Location = new System.Drawing.Point(23, 89);
			this.film_Text3.Name = "film_Text3";
			this.film_Text3.offset_Left = 0;
			this.film_Text3.offset_Right = 0;
			this.film_Text3.Size = new System.Drawing.Size(68, 22);
			this.film_Text3.TabIndex = 41;
			this.film_Text3.TextAlignment = System.Drawing.StringAlignment.Far;
			this.film_Text3.TextColor = System.Drawing.Color.Black;
			this.film_Text3.TextStyle = System.Drawing.FontStyle.Bold;
			this.film_Text3.type = RS_Film.TypeFilm.Component;
			this.film_Text3.UseBitMap = false;
			this.film_Text3.Vertical = false;
			// 
			// linkedComboBoxGlazingFrame
			// 
			this.linkedComboBoxGlazingFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBoxGlazingFrame.FormattingEnabled = true;
			this.linkedComboBoxGlazingFrame.Items.AddRange(new object[] { "Glazing", "Frame" });
			this.linkedComboBoxGlazingFrame.Items_Dynamical = false;
			this.linkedComboBoxGlazingFrame.LabelAssociated = null;
			this.linkedComboBoxGlazingFrame.Location = new System.Drawing.Point(357, 29);
			this.linkedComboBoxGlazingFrame.Name = "linkedComboBoxGlazingFrame";
			this.linkedComboBoxGlazingFrame.Notify_Changes = false;
			this.linkedComboBoxGlazingFrame.Size = new System.Drawing.Size(181, 23);
			this.linkedComboBoxGlazingFrame.TabIndex = 47;
			this.linkedComboBoxGlazingFrame.SelectedIndexChanged += linkedComboBoxGlazingFrame_SelectedIndexChanged;
			// 
			// film_Diagram_TemperatureFrame
			// 
			this.film_Diagram_TemperatureFrame.BackColor = System.Drawing.Color.White;
			this.film_Diagram_TemperatureFrame.Border_Thickness = 2;
			this.film_Diagram_TemperatureFrame.Location = new System.Drawing.Point(331, 200);
			this.film_Diagram_TemperatureFrame.Margin = new System.Windows.Forms.Padding(0);
			this.film_Diagram_TemperatureFrame.Name = "film_Diagram_TemperatureFrame";
			this.film_Diagram_TemperatureFrame.offset_Left = 0;
			this.film_Diagram_TemperatureFrame.offset_Right = 0;
			this.film_Diagram_TemperatureFrame.Size = new System.Drawing.Size(391, 392);
			this.film_Diagram_TemperatureFrame.TabIndex = 48;
			this.film_Diagram_TemperatureFrame.type = RS_Film.TypeFilm.Component;
			this.film_Diagram_TemperatureFrame.UseBitMap = true;
			// 
			// Form_FilmViewer_Window
			// 
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(968, 675);
			this.Controls.Add(this.film_Diagram_TemperatureFrame);
			this.Controls.Add(this.linkedComboBoxGlazingFrame);
			this.Controls.Add(this.film_Text8);
			this.Controls.Add(this.film_LabelsSolarRadiation);
			this.Controls.Add(this.film_SolarRadiation);
			this.Controls.Add(this.film_Text3);
			this.Controls.Add(this.film_Date_Progress1);
			this.Controls.Add(this.film_Clock1);
			this.Controls.Add(this.film_LabelsT);
			this.Controls.Add(this.film_Ti);
			this.Controls.Add(this.film_Te);
			this.Controls.Add(this.film_Text2);
			this.Controls.Add(this.film_Diagram_Temperature);
			this.Name = "Form_FilmViewer_Window";
			this.Resize += Form_FilmViewer_Window_Resize;
			this.Controls.SetChildIndex(this.film_Diagram_Temperature, 0);
			this.Controls.SetChildIndex(this.film_Text2, 0);
			this.Controls.SetChildIndex(this.film_Te, 0);
			this.Controls.SetChildIndex(this.film_Ti, 0);
			this.Controls.SetChildIndex(this.film_LabelsT, 0);
			this.Controls.SetChildIndex(this.film_Clock1, 0);
			this.Controls.SetChildIndex(this.film_Date_Progress1, 0);
			this.Controls.SetChildIndex(this.film_Text3, 0);
			this.Controls.SetChildIndex(this.film_SolarRadiation, 0);
			this.Controls.SetChildIndex(this.film_LabelsSolarRadiation, 0);
			this.Controls.SetChildIndex(this.film_Text8, 0);
			this.Controls.SetChildIndex(this.linkedComboBoxGlazingFrame, 0);
			this.Controls.SetChildIndex(this.film_Diagram_TemperatureFrame, 0);
			this.ResumeLayout(false);
		}

		#endregion
	}
	#endregion
}
