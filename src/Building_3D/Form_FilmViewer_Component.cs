/*
 * Shows one building component as an animated film across its wall cross section. It draws a
 * temperature diagram and a combined water-content/relative-humidity diagram, both with layer
 * bands, plus boundary indicators, solar and rain bars, heat and water flux strips, and a clock
 * with date progress. setData_ must run first: it takes layers and grid either from the
 * construction (while a calculation runs or no results are stored) or from the stored results, and
 * fills the shared counts, layer-end indices and orientation sector. After that, DoDefault(Clear)
 * pulls live per-element values from SC_WUFIplus, and TakeDataAndDisplayFilm replays one stored
 * step from the result curves. Both paths write into the shared Vals buffer, so each curve is
 * copied to its diagram before the next fetch overwrites it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RS_Film;
using RS_Forms;
using System.Drawing.Drawing2D;
using BranoRia;
using JALLELIO;

namespace Building_3D
{
	/// <summary>
	/// Здесь данные выводятся построчно. ячейки не рисуюся, как в Фильме.
	/// Данные выводятся на диаграмму и в при построении графика они положительные.
	/// </summary>
	public class Form_FilmViewer_Component : Form_BaseFilm
	{
		/// <summary>
		/// Item passed to setData_. Its dfid diagrams, o (component), o1 (orientation sector) and
		/// index_dll are read later by the fetch methods.
		/// </summary>
		FilmItemToDisplay itd;

		d_FilmDiagram diagrT;
		d_FilmDiagram diagrRH;
		TcurveFilm curveT;
		TcurveFilm curveWC;
		TcurveFilm curveRH;
		/// <summary>
		/// Stays 0 when GetGrid_dll returns early. getCurve_dll then reads only element 0, into
		/// LeftRB.
		/// </summary>
		private int CountGridEl = 0;
		private int CountLayers = 0;
		/// <summary>
		/// Reused output buffer of length CountGridEl, filled by getCurve_dll or getCurveCalculated
		/// and copied into a diagram curve by the caller.
		/// </summary>
		double[] Vals;
		private d_Component dc = null;
		/// <summary>
		/// Index of the last grid element of each layer, set in GetGrid_dll. layerDensity uses it
		/// to map elements to layers, and setFluxes uses it to pick the element just after each
		/// layer.
		/// </summary>
		int[] indexLastElLayer;
		/// <summary>
		/// Boundary values from the latest getCurve_dll call: element 0 goes to LeftRB and element
		/// CountGridEl goes to RightRB.
		/// </summary>
		double LeftRB;
		double RightRB;
		/// <summary>
		/// True while a calculation runs or when the component has no stored steps; layers then
		/// come from the construction list instead of the results.
		/// </summary>
		bool coNotResultFilm;
		d_PartOrientationLastCalc dpo = null; //Сохранить ссылку на используемый ориентационный сектор
		/// <summary>
		/// When set, water content uses the second axis range (Amin2/Amax2/dA2), and curve kind 2
		/// is divided by layerDensity.
		/// </summary>
		bool coMassPercent = false;

		public Form_FilmViewer_Component()
		{
			InitializeComponent();
			HelpID = 96;
			getStartPosition();
			BackColor = Color.White;
		}

		/// <summary>
		/// Water-content unit is PERCENTkg_kg by default and KGM3 when coMassPercent is set; the
		/// other captions have fixed units.
		/// </summary>
		void setUnits()
		{
			UNITid U = UNITid.PERCENTkg_kg;
			if (coMassPercent) U = UNITid.KGM3;

			film_Text2.Caption = SC_D.tr("Temperature") + " " + SC_D.sUnit(UNITid.TEMPdC, true);
			film_Text5.Caption = SC_D.tr("Water content") + " " + SC_D.sUnit(U, true);
			film_Text7.Caption = SC_D.tr("Cross section") + " " + SC_D.sUnit(UNITid.WALL, true);
			film_Text3.Caption = SC_D.sUnit(UNITid.W_m2_, true);
			film_Text4.Caption = SC_D.sUnit(UNITid.MM, true);
			film_Text6.Caption = SC_D.tr("Rel. humidity") + " " + SC_D.sUnit(UNITid.PERCENT, true);
		}

		/// <summary>
		/// Order matters here: units are fixed before the diagrams are reset, and CountLayers is
		/// set before GetGrid_dll sizes indexLastElLayer. The thicknesses array must also be filled
		/// before the division and flux strips are initialised.
		/// </summary>
		public void setData_(FilmItemToDisplay itd)
		{
			this.itd = itd;

			diagrT = ((d_FilmDiagram)itd.dfid.listFilmDiagram[0]);
			diagrRH = ((d_FilmDiagram)itd.dfid.listFilmDiagram[1]);

			curveT = (TcurveFilm)diagrT.ListCurvesFilm[0];
			curveWC = (TcurveFilm)diagrRH.ListCurvesFilm[0];
			curveRH = (TcurveFilm)diagrRH.ListCurvesFilm[1];

			// Must precede setUnits and the axis setup, which both branch on it.
			coMassPercent = diagrRH.Unit_WaterContent.Val == (int)UNITid.KGM3;

			setUnits();
			film_Diagram_Temperature.NewData_();
			film_Diagram_RHWC.NewData_();

			dc = (d_Component)itd.o;
			film_Text1.Caption = dc.ToString();
			// Either condition switches the layer source to the construction and leaves dpo unset.
			coNotResultFilm = SC_ProgData.isWUFIplusCalculating || dc.Results.Graph.CountStepsCalc.Val == 0;

			double Th = 0;
			CountLayers = 0;
			if (coNotResultFilm)
			{	//Расчетные параметры отсутствуют // Включая случай, когда тыкнули на компонент, но не выделен ни один ориентационный сектор
				SC_ProgData.CalcLayerThicknessGraphics(dc.Construction.ConstrLayers.ListConstructionLayer,
					film_Diagram_Temperature.Width, true, out dc.Construction.ConstrLayers.SumThickness);
				Th = dc.Construction.ConstrLayers.SumThickness;
				CountLayers = dc.Construction.ConstrLayers.ListConstructionLayer.Count;
			}
			else
			{
				// dpo is assigned only on this path, and getCurveCalculated, setFluxesCalculated
				// and TakeDataAndDisplayFilm read from it.
				dpo = (d_PartOrientationLastCalc)itd.o1;
				Th = dc.Results.Thickness_m.Val;
				CountLayers = dc.Results.ListLayers.Count;
			}

			film_Diagram_Temperature.InitAxis_SI(0, SC_D.ConvertToIPifNecessary(Th, UNITid.METER),
				diagrT.dXA.Val,
				diagrT.Amin.Val, diagrT.Amax.Val, diagrT.dA.Val,
				0, 0, 0, //Здесь поля обрезаются и в SI и в ang системе. На единицах, почти всегда кратных десяти, обрезать не трубуится, результат разваливается
				UNITid.TEMPdC, UNITid.TEMPdK, UNITid.TEMPdC, UNITid.TEMPdK, UNITid.METER);
			film_Diagram_Temperature.InitCurves(diagrT.ListCurvesFilm);
			film_Diagram_Temperature.setParams(false, true, true, Color.LightGray);

			// In KGM3 mode the left axis takes the second water-content range; the right axis is
			// relative humidity in percent in both cases.
			if (coMassPercent) film_Diagram_RHWC.InitAxis_SI(0, SC_D.ConvertToIPifNecessary(Th, UNITid.METER),
				diagrRH.dXA.Val,
				diagrRH.Amin2.Val, diagrRH.Amax2.Val, diagrRH.dA2.Val,
				diagrRH.AminR.Val, diagrRH.AmaxR.Val, diagrRH.dAR.Val,
				UNITid.KGM3, UNITid.KGM3, UNITid.PERCENT, UNITid.PERCENT, UNITid.METER);
			else film_Diagram_RHWC.InitAxis_SI(0, SC_D.ConvertToIPifNecessary(Th, UNITid.METER),
				diagrRH.dXA.Val,
				diagrRH.Amin.Val, diagrRH.Amax.Val, diagrRH.dA.Val,
				diagrRH.AminR.Val, diagrRH.AmaxR.Val, diagrRH.dAR.Val,
				UNITid.PERCENTkg_kg, UNITid.PERCENTkg_kg, UNITid.PERCENT, UNITid.PERCENT, UNITid.METER);
			film_Diagram_RHWC.InitCurves(diagrRH.ListCurvesFilm);
			film_Diagram_RHWC.setParams(false, true, true, Color.LightGray);

			d_ConstructionLayer cl;
			d_Layer l;
			double Xstart = 0;
			double th;
			double[] thicknesses = new double[CountLayers];
			string[] names = new string[CountLayers];
			int fontSize;
			// Scales text with the form's start height; a start height of 654 gives 654 × 0.028 =
			// 18.3, truncated to 18.
			fontSize = checked((int)(startHeight * 0.028));

			Color c = Color.Empty;
			string name = "";
			for (int i = 0; i < CountLayers; i = checked(i + 1))
			{
				if (coNotResultFilm)
				{
					cl = (d_ConstructionLayer)dc.Construction.ConstrLayers.ListConstructionLayer[i];
					th = cl.Thickness.Val;
					c = cl.Material.ColorMat.Val;
					name = cl.Material.Name.s;
				}
				else
				{
					l = (d_Layer)dc.Results.ListLayers[i];
					th = l.Thickness.Val;
					c = l.color_.Val;
					name = l.name.s;
				}
				// Alpha is the transparency percent times 2.54, so the default 35 gives 88.9,
				// truncated to 88, and 100 gives 254.
				Color cTransparent = Color.FromArgb(checked((int)(MaterialColorTransparency.Val * 2.54)), c.R, c.G, c.B);
				// Layers are laid end to end: with thicknesses 0.02 and 0.2, the second band
				// starts at Xstart 0.02.
				film_Diagram_Temperature.AddRectangle(Xstart, 0, th, 0, cTransparent, Color.Empty, true, false);
				film_Diagram_RHWC.AddRectangle(Xstart, 0, th, 0, cTransparent, Color.Empty, true, false);
				Xstart += th;

				thicknesses[i] = th;
				names[i] = name;
			}


			// Runs after CountLayers is known, because it sizes and fills indexLastElLayer from
			// it.
			GetGrid_dll();
			// The thickness strip follows the lower diagram's x scale, and the named strip follows
			// the upper one's.
			film_Division_Thickness.Init(thicknesses, Color.Black, Color.LightGray, checked((int)(0.7 * fontSize)),
				FontStyle.Bold, "#0.##", null, UNITid.METER);
			film_Division_Thickness.CoordinateWithControl(film_Diagram_RHWC);
			film_Division_Thickness.setParams(true, false);
			film_Division.Init(thicknesses, Color.Black, Color.LightGray, checked((int)(0.6 * fontSize)),
				FontStyle.Bold, "#0.##", names, UNITid.NONE);
			film_Division.CoordinateWithControl(film_Diagram_Temperature);
			film_Division.setParams(false, true);
			//рисование потоков тепла через секторы компонента
			Flux_Heat.Init(thicknesses, curveT.colTrace.Val, curveT.col.Val, film_Diagram_Temperature);
			Flux_Heat.setParams(false, false);
			//рисование потоков влаги через секторы компонента
			flux_Water.Init(thicknesses, curveWC.colTrace.Val, curveWC.col.Val, film_Diagram_RHWC);
			flux_Water.setParams(false, false);

			//1.Излучатель - солнечное излучение
			film_SolarRadiation.InitBar(true, true, false, Color.LightSalmon);
			// SI uses 0 to 1000 in steps of 250; otherwise 0 to 320 in steps of 80.
			if (SC_D.SIunits()) film_SolarRadiation.InitAxis(0, 1000, 250, UNITid.W_m2_);
			else film_SolarRadiation.InitAxis(0, 320, 80, UNITid.W_m2_);
			//метки величины излучения, показываются над прямоугольником
			film_LabelsSolarRadiation.Init(true, true, Color.Black, fontSize, FontStyle.Bold, "#0.#", false);
			film_LabelsSolarRadiation.CoordinateWithControl(film_SolarRadiation, 0);
			// Label values match the axis ticks above, and the top one is marked as open-ended.
			if (SC_D.SIunits()) setOptionalLabels(film_LabelsSolarRadiation, "#0.#", 0, 250, 500, 750, 1000);
			else setOptionalLabels(film_LabelsSolarRadiation, "#0.#", 0, 80, 160, 240, 320);
			//2.Излучатель - количество дисадния
			film_Rain.InitBar(true, true, false, Color.LightBlue);
			// In the non-SI branch the axis runs from -2 to 2 on a logarithmic scale, so each unit
			// is one decade.
			if (SC_D.SIunits()) film_Rain.InitAxis(-2, 2, 1, UNITid.MM, true);
			else
			{
				film_Rain.InitAxis(-2, 2, 1, -2, 2, 1);
				film_Rain.ScaleLogarithmic = true;
			}
			//метки величины количества дождя, показываются над прямоугольником
			film_LabelsRain.Init(true, true, Color.Black, fontSize, FontStyle.Bold, "#0.#", false);
			film_LabelsRain.CoordinateWithControl(film_Rain, 0);
			// The five SI labels, 0.01 to 100, are the decades 10^-2 to 10^2, one for each axis
			// tick from -2 to 2.
			if (SC_D.SIunits()) setOptionalLabels(film_LabelsRain, "#0.####", 0.01, 0.1, 1, 10, 100);
			else setOptionalLabels(film_LabelsRain, "#0.####", 0.0004, 0.004, 0.04, 0.4, 4);


			//индикатор температуры с левой стороны
			film_Te.InitTrangle(true, true, curveT.col.Val, curveT.colTrace.Val);
			// Axis 0 is the diagram's primary value axis; the humidity indicators and labels below
			// attach to axis 1.
			film_Te.CoordinateWithControl(film_Diagram_Temperature, 0);
			film_Ti.InitTrangle(true, false, curveT.col.Val, curveT.colTrace.Val);
			film_Ti.CoordinateWithControl(film_Diagram_Temperature, 0);

			film_RHe.InitTrangle(true, true, curveRH.col.Val, curveRH.colTrace.Val);
			film_RHe.CoordinateWithControl(film_Diagram_RHWC, 1);
			film_RHi.InitTrangle(true, false, curveRH.col.Val, curveRH.colTrace.Val);
			film_RHi.CoordinateWithControl(film_Diagram_RHWC, 1);
			film_LabelsT.Init(true, true, curveT.col.Val, fontSize, FontStyle.Bold, "#0.##", true);
			film_LabelsT.CoordinateWithControl(film_Diagram_Temperature, 0);
			film_LabelsWC.Init(true, true, curveWC.col.Val, fontSize, FontStyle.Bold, "#0.##", true);
			film_LabelsWC.CoordinateWithControl(film_Diagram_RHWC, 0);
			film_LabelsRH.Init(true, false, curveRH.col.Val, fontSize, FontStyle.Bold, "#0.##", true);
			film_LabelsRH.CoordinateWithControl(film_Diagram_RHWC, 1);

			AfterNewData(true);
		}

		/// <summary>
		/// Formats each value and prefixes the last with "&gt;". For example, 0, 80, 160, 240, 320
		/// with "#0.#" gives "0" … "240", "&gt;320". At least one value is required, or the
		/// last-index write fails.
		/// </summary>
		void setOptionalLabels(Film_Labels fl, string sFormat, params double[] dd)
		{
			int nn = dd.Length;
			string[] ss = new string[nn];
			for (int i = 0; i < nn; i++) ss[i] = dd[i].ToString(sFormat);
			ss[nn - 1] = ">" + ss[nn - 1];
			fl.setOptionalLabels(ss);
		}

		/// <summary>
		/// Reads the element grid, places curve x positions at element centres, and records where
		/// each layer ends. It also draws a boundary mark after every layer except the last.
		/// </summary>
		void GetGrid_dll()
		{
			// Unlike coNotResultFilm, this does not skip the running-calculation case; the grid
			// then comes from SC_WUFIplus.
			if (!SC_ProgData.isWUFIplusCalculating && dc.Results.Graph.CountStepsCalc.Val == 0)
				//если работа только с данными компонета 
				//и нет расчетных данных, не строить график
				return;

			CountGridEl = 0;
			double[] grid = null;
			if (SC_ProgData.isWUFIplusCalculating) SC_WUFIplus.GetGrid_dll(true, itd.index_dll, out grid);
			else
			{
				grid = new double[dc.Results.GridXLeft.CountVal()];
				for (int i = 0; i < grid.Length; i++) grid[i] = dc.Results.GridXLeft.dVal(i);
			}

			// A null grid from SC_WUFIplus leaves CountGridEl at 0 and skips all drawing below.
			if (grid != null) CountGridEl = grid.Length;

			if (CountGridEl > 0)
			{
				Vals = new double[CountGridEl];
				double[] grid1 = new double[CountGridEl];

				film_Diagram_Temperature.InitBkgGridX(grid);
				film_Diagram_RHWC.InitBkgGridX(grid);

				int iExLay;
				//find grid for graphic
				grid1[0] = 0;
				// Interior points are midpoints of consecutive grid values. For grid {0, 0.1, 0.3,
				// 0.5}, grid1[1] = 0.2 and grid1[2] = 0.4, while grid1[0] is 0 and grid1[3] is the
				// total thickness.
				for (int i = 1; i < (CountGridEl - 1); i = checked(i + 1))
					grid1[i] = ((grid[i] + grid[checked(i + 1)]) / 2); //центры элементов сетки

				if (SC_ProgData.isWUFIplusCalculating)
					grid1[CountGridEl - 1] = dc.Construction.ConstrLayers.SumThickness;
				else grid1[CountGridEl - 1] = dc.Results.Thickness_m.Val;
				film_Diagram_Temperature.InitXvectorAllCurves(grid1);
				film_Diagram_RHWC.InitXvectorAllCurves(grid1);

				indexLastElLayer = new int[CountLayers];//с этого массива работаем дальше
				//вертикальные линии разделения слоев

				int CountLayers1 = checked(CountLayers - 1);
				d_Layer dl;
				for (int il = 0; il < CountLayers; il = checked(il + 1))
				{
					if (SC_ProgData.isWUFIplusCalculating) iExLay = SC_WUFIplus.getComponent_LayerLastIndex(SC_WUFIplus.idVar, itd.index_dll, il);
					else
					{
						dl = (d_Layer)dc.Results.ListLayers[il];
						iExLay = dl.lastIndexEl.Val;
					}

					indexLastElLayer[il] = iExLay;
					// The mark is a zero-height rectangle from the layer's last element centre to
					// the next one, drawn with a black border.
					if (il < CountLayers1)
					{	//вертикальная линия нарисована после каждого слоя, кроме последнего
						film_Diagram_Temperature.AddRectangle(grid1[iExLay], 0,
							grid1[checked(iExLay + 1)] - grid1[iExLay], 0, Color.White, Color.Black, false, false);
						film_Diagram_RHWC.AddRectangle(grid1[iExLay], 0,
							grid1[checked(iExLay + 1)] - grid1[iExLay], 0, Color.White, Color.Black, false, false);
					}
				}
			}
		}

		/// <summary>
		/// Finds the first layer whose last index is at least iGridEl, falling back to the last
		/// layer. With ends {4, 9, 14}, element 7 maps to layer 1. The density comes from the
		/// construction material during a calculation, otherwise from BasicParams value 0.
		/// </summary>
		double layerDensity(int iGridEl)
		{
			int j = 0;
			int N1 = checked(indexLastElLayer.Length - 1);
			double Density = 1;
			for (; j < N1; j = checked(j + 1))
				if (iGridEl <= indexLastElLayer[j]) break;

			if (SC_ProgData.isWUFIplusCalculating)
			{
				d_ConstructionLayer dcl = (d_ConstructionLayer)dc.Construction.ConstrLayers.ListConstructionLayer[j];
				Density = dcl.Material.Density.Val;
			}
			else
			{
				d_Layer dl = (d_Layer)dc.Results.ListLayers[j];
				Density = dl.BasicParams.dVal(0);
			}
			// The division by 100 means a density of 1000 returns 10.
			return Density / 100; //из процентов
		}

		/// <summary>
		/// Fetches CountGridEl + 1 values of one kind from SC_WUFIplus. Element 0 goes to LeftRB,
		/// the last to RightRB, and each element in between to Vals at index minus one.
		/// </summary>
		public void getCurve_dll(int KindCurve)
		{
			double val;
			bool MassPercent = coMassPercent && KindCurve == 2;

			for (int iGridEl = 0; iGridEl <= CountGridEl; iGridEl = checked(iGridEl + 1))
			{
				val = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, itd.index_dll, KindCurve, iGridEl);
				// For water content in KGM3 mode, element k is divided by the density of element k
				// − 1; the right boundary uses element CountGridEl − 1.
				if (MassPercent && iGridEl > 0)
				{
					val /= layerDensity(checked(iGridEl - 1));
				}

				if (iGridEl == 0) LeftRB = val;
				else if (iGridEl == CountGridEl) RightRB = val;
				else Vals[checked(iGridEl - 1)] = val;
			}
		}

		/// <summary>
		/// Slot 0 takes the flux at element 0, and slot i + 1 takes the flux at the element right
		/// after layer i ends.
		/// </summary>
		public void setFluxes(int KindData, Film_ComponentFlux fcf)
		{
			double flux = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, itd.index_dll, KindData, 0);
			fcf.setValue(0, flux);
			for (int i = 0; i < dc.Construction.ConstrLayers.ListConstructionLayer.Count; i = checked(i + 1))
			{
				// With layer ends {4, 9}, the second and third slots read elements 5 and 10.
				flux = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, itd.index_dll, KindData, indexLastElLayer[i] + 1);
				fcf.setValue(checked(i + 1), flux);
			}
			fcf.Invalidate();
		}

		/// <summary>
		/// Only the Clear request is handled. It refreshes every control from live SC_WUFIplus
		/// data, using kinds 0 to 6: temperature, humidity, water content, heat flux, water flux,
		/// solar, rain.
		/// </summary>
		public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
		{
			if (BaseDialogDefault == Num_BaseDialogDefault.Clear)
			{
				//1. curves
				//Температура
				getCurve_dll(0);
				film_Diagram_Temperature.setCurveNewData(0, Vals);
				film_Diagram_Temperature.Refresh();
				film_Te.setValue(LeftRB);
				film_Te.Refresh();
				film_Ti.setValue(RightRB);
				film_Ti.Refresh();
				//Относительная влажность
				getCurve_dll(1);
				film_Diagram_RHWC.setCurveNewData(1, Vals);
				film_Diagram_RHWC.Refresh();
				film_RHe.setValue(LeftRB);
				film_RHe.Refresh();
				film_RHi.setValue(RightRB);
				film_RHi.Refresh();
				//Содержание влаги
				getCurve_dll(2);
				film_Diagram_RHWC.setCurveNewData(0, Vals);
				film_Diagram_RHWC.Refresh();

				//2. other data
				film_Clock1.Clock_setHour(SC_WUFIplus.Act_DateTime.TimeOfDay.TotalHours);
				film_Clock1.Refresh();
				film_Date_Progress1.setData(SC_WUFIplus.Act_DateTime.Day, SC_WUFIplus.Act_DateTime.Month, SC_WUFIplus.Act_DateTime.Year, SC_WUFIplus.ActDayWeek, SC_WUFIplus.ProgressPercent);
				film_Date_Progress1.Refresh();
				//3 - излучатели
				double val = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, itd.index_dll, 5, 0);
				film_SolarRadiation.setValue(val);
				film_SolarRadiation.Refresh();
				val = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, itd.index_dll, 6, 0);
				film_Rain.setValue(val);
				film_Rain.Refresh();

				//4 - потоки тепла и влаги
				setFluxes(3, Flux_Heat);
				setFluxes(4, flux_Water);
			}
		}

		/// <summary>
		/// Grid curves are stored interleaved three per element starting at
		/// dpo.indexStartCurvesGrid, with id 0, 1, 2 picking the quantity. For a start of 10 and id
		/// 1, the curves read are 11, 14, 17 and so on.
		/// </summary>
		public void getCurveCalculated(int id, int indexStep)
		{
			if (dc.Results.Graph.ListCurves.Count == 0)
				return;

			bool MassPercent = coMassPercent && id == 2;
			d_Curve curve = null;
			int i = checked(dpo.indexStartCurvesGrid.Val + id);
			// Fills CountGridEl − 1 entries of Vals, taking value column 1 at the given step.
			int n = checked(CountGridEl - 1);
			for (int iGridEl = 0; iGridEl < n; iGridEl = checked(iGridEl + 1))
			{
				curve = (d_Curve)dc.Results.Graph.ListCurves[i];
				Vals[iGridEl] = curve.Values_fVal(indexStep, 1);
				if (MassPercent)
				{
					Vals[iGridEl] /= layerDensity(iGridEl);
				}
				i = checked(i + 3);
			}
		}

		/// <summary>
		/// Out-of-range curve indices are ignored and leave the control unchanged.
		/// </summary>
		public void getCurveSingleValueCalculated(int ic, int indexStep, Film_Level fl)
		{
			if (ic < dc.Results.Graph.ListCurves.Count)
			{
				double val = 0;
				d_Curve curve = (d_Curve)dc.Results.Graph.ListCurves[ic];
				val = curve.Values_fVal(indexStep, 1);

				fl.setValue(val);
				fl.Invalidate();
			}
		}

		/// <summary>
		/// Flux curves alternate heat and water from dpo.indexStartCurvesFluxes. For a start of 40,
		/// heat reads 40, 42, 44 and so on, and water reads 41, 43 and so on. Slot 0 is the
		/// boundary, then one slot per result layer.
		/// </summary>
		public void setFluxesCalculated(int id, int indexStep, Film_ComponentFlux fcf)
		{
			if (dc.Results.Graph.ListCurves.Count == 0) return;

			int i = checked(dpo.indexStartCurvesFluxes.Val + id);
			d_Curve curve = (d_Curve)dc.Results.Graph.ListCurves[i];
			double flux = curve.Values_fVal(indexStep, 1);
			fcf.setValue(0, flux);
			//пропускаем такую последовательность, т.к. кроме потока самих слоев считаются и потоки внутри слоя
			i = checked(i + 2);

			for (int iLayer = 0; iLayer < dc.Results.ListLayers.Count; iLayer = checked(iLayer + 1))
			{
				curve = (d_Curve)dc.Results.Graph.ListCurves[i];
				flux = curve.Values_fVal(indexStep, 1);
				fcf.setValue(checked(iLayer + 1), flux);
				i = checked(i + 2);
			}
			fcf.Refresh();
		}

		/// <summary>
		/// Replays one stored step. Curves first, then the four boundary indicators from curves 0
		/// to 3, then the solar and rain bars, fluxes, and finally the clock and date.
		/// </summary>
		public override void TakeDataAndDisplayFilm(int indexStep, double ActWJD, int ActDayWeek, double ProgressPercent)
		{
			//1. curves
			//Температура
			getCurveCalculated(0, indexStep);
			film_Diagram_Temperature.setCurveNewData(0, Vals);
			film_Diagram_Temperature.Invalidate();

			//Относительная влажность
			getCurveCalculated(1, indexStep);
			film_Diagram_RHWC.setCurveNewData(1, Vals);
			film_Diagram_RHWC.Invalidate();
			
			// These use the current LeftRB/RightRB; curves 2 and 3 set both controls again a few
			// lines below.
			film_RHe.setValue(LeftRB);
			film_RHe.Invalidate();
			film_RHi.setValue(RightRB);
			film_RHi.Invalidate();

			//Содержание влаги
			getCurveCalculated(2, indexStep);
			film_Diagram_RHWC.setCurveNewData(0, Vals);
			film_Diagram_RHWC.Invalidate();

			//2. single-value curves. 
			//Temperature left and right
			getCurveSingleValueCalculated(0, indexStep, film_Te);
			getCurveSingleValueCalculated(1, indexStep, film_Ti);
			getCurveSingleValueCalculated(2, indexStep, film_RHe);
			getCurveSingleValueCalculated(3, indexStep, film_RHi);
			// Solar and rain curves sit at dpo.indexStartBoundaryCond and the index after it.
			getCurveSingleValueCalculated(dpo.indexStartBoundaryCond.Val, indexStep, film_SolarRadiation);
			getCurveSingleValueCalculated(dpo.indexStartBoundaryCond.Val + 1, indexStep, film_Rain);

			//4 - потоки тепла и влаги
			setFluxesCalculated(0, indexStep, Flux_Heat);
			setFluxesCalculated(1, indexStep, flux_Water);

			//3. other data
			int day, month, year;
			double hour;
			// Splits ActWJD into calendar day, month, year and hour of day for the clock and date
			// display.
			SC_WUFIplus.WJDtoDatum(ActWJD, SC_D.BoolInt(false), out day, out month, out year, out hour);
			film_Clock1.Clock_setHour(hour);
			film_Clock1.Invalidate();
			film_Date_Progress1.setData(day, month, year, ActDayWeek, ProgressPercent);
			film_Date_Progress1.Invalidate();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Releases the designer container before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Film
		private Film_Diagram film_Diagram_Temperature;
		private Film_Various film_Clock1;
		private Film_Text film_Text1;
		private Film_Text film_Text2;
		private Film_Text film_Text3;
		private Film_Text film_Text4;
		private Film_Text film_Text5;
		private Film_Text film_Text6;
		private Film_ComponentFlux Flux_Heat;
		private Film_Level film_SolarRadiation;
		private Film_Level film_Rain;
		private Film_Level film_Te;
		private Film_Level film_Ti;
		private Film_Labels film_LabelsT;
		private Film_Labels film_LabelsSolarRadiation;
		private Film_Labels film_LabelsRain;
		private Film_Labels film_LabelsX;
		private Film_Division film_Division;
		private Film_Text film_Text7;
		private Film_Division film_Division_Thickness;
		private Film_Text film_Text8;
		private Film_Text film_Text9;
		private Film_Diagram film_Diagram_RHWC;
		private Film_Level film_RHe;
		private Film_Level film_RHi;
		private Film_Labels film_LabelsWC;
		private Film_Labels film_LabelsRH;
		private Film_ComponentFlux flux_Water;
		private Film_Date_Progress film_Date_Progress1;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Layer band transparency in percent with default 35, read in setData_ and scaled to an
		/// alpha value.
		/// </summary>
		String_NV MaterialColorTransparency = new String_NV(
				"Picture lightness", UNITid.PERCENT, 35, 4, 0, 100);//'цвет, передачи тепла во внутр слоями
		#endregion

		/// <summary>
		/// Designer layout of all film controls. Each SetChildIndex(…, 0) call moves that control
		/// to the front, so controls called later end up on top.
		/// </summary>
		private void InitializeComponent()
		{
			this.film_Diagram_Temperature = new Film_Diagram();
			this.film_Clock1 = new Film_Various();
			this.film_Text1 = new Film_Text();
			this.film_Text2 = new Film_Text();
			this.film_Text3 = new Film_Text();
			this.film_Text4 = new Film_Text();
			this.film_Text5 = new Film_Text();
			this.film_Text6 = new Film_Text();
			this.Flux_Heat = new Film_ComponentFlux();
			this.film_SolarRadiation = new Film_Level();
			this.film_Rain = new Film_Level();
			this.film_Te = new Film_Level();
			this.film_Ti = new Film_Level();
			this.film_LabelsT = new Film_Labels();
			this.film_LabelsSolarRadiation = new Film_Labels();
			this.film_LabelsRain = new Film_Labels();
			this.film_LabelsX = new Film_Labels();
			this.film_Division = new Film_Division();
			this.film_Text7 = new Film_Text();
			this.film_Division_Thickness = new Film_Division();
			this.film_Text9 = new Film_Text();
			this.film_Diagram_RHWC = new Film_Diagram();
			this.film_RHe = new Film_Level();
			this.film_RHi = new Film_Level();
			this.film_LabelsWC = new Film_Labels();
			this.film_LabelsRH = new Film_Labels();
			this.flux_Water = new Film_ComponentFlux();
			this.film_Date_Progress1 = new Film_Date_Progress();
			this.film_Text8 = new Film_Text();
			this.SuspendLayout();
			// 
			// film_Diagram_Temperature
			// 
			this.film_Diagram_Temperature.BackColor = System.Drawing.Color.White;
			this.film_Diagram_Temperature.Border_Thickness = 2;
			this.film_Diagram_Temperature.Location = new System.Drawing.Point(232, 56);
			this.film_Diagram_Temperature.Name = "film_Diagram_Temperature";
			this.film_Diagram_Temperature.Size = new System.Drawing.Size(584, 188);
			this.film_Diagram_Temperature.TabIndex = 1;
			this.film_Diagram_Temperature.type = TypeFilm.originalFilm;
			this.film_Diagram_Temperature.UseBitMap = true;
			// 
			// film_Clock1
			// 
			this.film_Clock1.BackColor = System.Drawing.Color.White;
			this.film_Clock1.Border_Thickness = 0;
			this.film_Clock1.Location = new System.Drawing.Point(850, 56);
			this.film_Clock1.Name = "film_Clock1";
			this.film_Clock1.Size = new System.Drawing.Size(100, 102);
			this.film_Clock1.TabIndex = 2;
			this.film_Clock1.type = TypeFilm.Climate;
			this.film_Clock1.UseBitMap = true;
			// 
			// film_Text1
			// 
			this.film_Text1.BackColor = System.Drawing.Color.White;
			this.film_Text1.Border_Thickness = 0;
			this.film_Text1.Caption = "Title";
			this.film_Text1.LineAlignment = StringAlignment.Far;
			this.film_Text1.Location = new System.Drawing.Point(6, 8);
			this.film_Text1.Name = "film_Text1";
			this.film_Text1.Size = new System.Drawing.Size(938, 20);
			this.film_Text1.TabIndex = 8;
			this.film_Text1.TextAlignment = StringAlignment.Center;
			this.film_Text1.TextColor = System.Drawing.Color.Black;
			this.film_Text1.TextStyle = FontStyle.Bold;
			this.film_Text1.type = TypeFilm.originalFilm;
			this.film_Text1.UseBitMap = false;
			this.film_Text1.Vertical = false;
			// 
			// film_Text2
			// 
			this.film_Text2.BackColor = System.Drawing.Color.White;
			this.film_Text2.Border_Thickness = 0;
			this.film_Text2.Caption = "xx";
			this.film_Text2.LineAlignment = StringAlignment.Far;
			this.film_Text2.Location = new System.Drawing.Point(165, 78);
			this.film_Text2.Name = "film_Text2";
			this.film_Text2.Size = new System.Drawing.Size(20, 150);
			this.film_Text2.TabIndex = 9;
			this.film_Text2.TextAlignment = StringAlignment.Center;
			this.film_Text2.TextColor = System.Drawing.Color.Red;
			this.film_Text2.TextStyle = FontStyle.Bold;
			this.film_Text2.type = TypeFilm.originalFilm;
			this.film_Text2.UseBitMap = false;
			this.film_Text2.Vertical = true;
			// 
			// film_Text3
			// 
			this.film_Text3.BackColor = System.Drawing.Color.White;
			this.film_Text3.Border_Thickness = 0;
			this.film_Text3.Caption = "xx";
			this.film_Text3.LineAlignment = StringAlignment.Near;
			this.film_Text3.Location = new System.Drawing.Point(52, 62);
			this.film_Text3.Name = "film_Text3";
			this.film_Text3.Size = new System.Drawing.Size(68, 22);
			this.film_Text3.TabIndex = 10;
			this.film_Text3.TextAlignment = StringAlignment.Far;
			this.film_Text3.TextColor = System.Drawing.Color.Black;
			this.film_Text3.TextStyle = FontStyle.Bold;
			this.film_Text3.type = TypeFilm.originalFilm;
			this.film_Text3.UseBitMap = false;
			this.film_Text3.Vertical = false;
			// 
			// film_Text4
			// 
			this.film_Text4.BackColor = System.Drawing.Color.White;
			this.film_Text4.Border_Thickness = 0;
			this.film_Text4.Caption = "xx";
			this.film_Text4.LineAlignment = StringAlignment.Near;
			this.film_Text4.Location = new System.Drawing.Point(48, 326);
			this.film_Text4.Name = "film_Text4";
			this.film_Text4.Size = new System.Drawing.Size(74, 22);
			this.film_Text4.TabIndex = 13;
			this.film_Text4.TextAlignment = StringAlignment.Far;
			this.film_Text4.TextColor = System.Drawing.Color.Black;
			this.film_Text4.TextStyle = FontStyle.Bold;
			this.film_Text4.type = TypeFilm.originalFilm;
			this.film_Text4.UseBitMap = false;
			this.film_Text4.Vertical = false;
			// 
			// film_Text5
			// 
			this.film_Text5.BackColor = System.Drawing.Color.White;
			this.film_Text5.Border_Thickness = 0;
			this.film_Text5.Caption = "Water content";
			this.film_Text5.LineAlignment = StringAlignment.Far;
			this.film_Text5.Location = new System.Drawing.Point(165, 340);
			this.film_Text5.Name = "film_Text5";
			this.film_Text5.Size = new System.Drawing.Size(20, 192);
			this.film_Text5.TabIndex = 14;
			this.film_Text5.TextAlignment = StringAlignment.Center;
			this.film_Text5.TextColor = System.Drawing.Color.Blue;
			this.film_Text5.TextStyle = FontStyle.Bold;
			this.film_Text5.type = TypeFilm.originalFilm;
			this.film_Text5.UseBitMap = false;
			this.film_Text5.Vertical = true;
			// 
			// film_Text6
			// 
			this.film_Text6.BackColor = System.Drawing.Color.White;
			this.film_Text6.Border_Thickness = 0;
			this.film_Text6.Caption = "xx";
			this.film_Text6.LineAlignment = StringAlignment.Far;
			this.film_Text6.Location = new System.Drawing.Point(862, 364);
			this.film_Text6.Name = "film_Text6";
			this.film_Text6.Size = new System.Drawing.Size(20, 154);
			this.film_Text6.TabIndex = 15;
			this.film_Text6.TextAlignment = StringAlignment.Center;
			this.film_Text6.TextColor = System.Drawing.Color.Green;
			this.film_Text6.TextStyle = FontStyle.Bold;
			this.film_Text6.type = TypeFilm.originalFilm;
			this.film_Text6.UseBitMap = false;
			this.film_Text6.Vertical = true;
			// 
			// Flux_Heat
			// 
			this.Flux_Heat.BackColor = System.Drawing.Color.White;
			this.Flux_Heat.Border_Thickness = 0;
			this.Flux_Heat.Location = new System.Drawing.Point(12, 36);
			this.Flux_Heat.Name = "Flux_Heat";
			this.Flux_Heat.Size = new System.Drawing.Size(928, 12);
			this.Flux_Heat.TabIndex = 16;
			this.Flux_Heat.type = TypeFilm.originalFilm;
			this.Flux_Heat.UseBitMap = true;
			// 
			// film_SolarRadiation
			// 
			this.film_SolarRadiation.BackColor = System.Drawing.Color.White;
			this.film_SolarRadiation.Border_Thickness = 0;
			this.film_SolarRadiation.Location = new System.Drawing.Point(96, 94);
			this.film_SolarRadiation.Name = "film_SolarRadiation";
			this.film_SolarRadiation.Size = new System.Drawing.Size(16, 150);
			this.film_SolarRadiation.TabIndex = 19;
			this.film_SolarRadiation.type = TypeFilm.originalFilm;
			this.film_SolarRadiation.UseBitMap = true;
			// 
			// film_Rain
			// 
			this.film_Rain.BackColor = System.Drawing.Color.White;
			this.film_Rain.Border_Thickness = 0;
			this.film_Rain.Location = new System.Drawing.Point(96, 364);
			this.film_Rain.Name = "film_Rain";
			this.film_Rain.Size = new System.Drawing.Size(16, 214);
			this.film_Rain.TabIndex = 20;
			this.film_Rain.type = TypeFilm.originalFilm;
			this.film_Rain.UseBitMap = true;
			// 
			// film_Te
			// 
			this.film_Te.BackColor = System.Drawing.Color.White;
			this.film_Te.Border_Thickness = 0;
			this.film_Te.Location = new System.Drawing.Point(213, 52);
			this.film_Te.Name = "film_Te";
			this.film_Te.Size = new System.Drawing.Size(18, 196);
			this.film_Te.TabIndex = 21;
			this.film_Te.type = TypeFilm.originalFilm;
			this.film_Te.UseBitMap = true;
			// 
			// film_Ti
			// 
			this.film_Ti.BackColor = System.Drawing.Color.White;
			this.film_Ti.Border_Thickness = 0;
			this.film_Ti.Location = new System.Drawing.Point(816, 50);
			this.film_Ti.Name = "film_Ti";
			this.film_Ti.Size = new System.Drawing.Size(18, 198);
			this.film_Ti.TabIndex = 22;
			this.film_Ti.type = TypeFilm.originalFilm;
			this.film_Ti.UseBitMap = true;
			// 
			// film_LabelsT
			// 
			this.film_LabelsT.BackColor = System.Drawing.Color.White;
			this.film_LabelsT.Border_Thickness = 0;
			this.film_LabelsT.Location = new System.Drawing.Point(185, 48);
			this.film_LabelsT.Name = "film_LabelsT";
			this.film_LabelsT.Size = new System.Drawing.Size(28, 204);
			this.film_LabelsT.TabIndex = 23;
			this.film_LabelsT.type = TypeFilm.originalFilm;
			this.film_LabelsT.UseBitMap = false;
			// 
			// film_LabelsSolarRadiation
			// 
			this.film_LabelsSolarRadiation.BackColor = System.Drawing.Color.White;
			this.film_LabelsSolarRadiation.BackgroundImageLayout = ImageLayout.Stretch;
			this.film_LabelsSolarRadiation.Border_Thickness = 0;
			this.film_LabelsSolarRadiation.Location = new System.Drawing.Point(46, 84);
			this.film_LabelsSolarRadiation.Name = "film_LabelsSolarRadiation";
			this.film_LabelsSolarRadiation.Size = new System.Drawing.Size(50, 168);
			this.film_LabelsSolarRadiation.TabIndex = 24;
			this.film_LabelsSolarRadiation.type = TypeFilm.originalFilm;
			this.film_LabelsSolarRadiation.UseBitMap = false;
			// 
			// film_LabelsRain
			// 
			this.film_LabelsRain.BackColor = System.Drawing.Color.White;
			this.film_LabelsRain.Border_Thickness = 0;
			this.film_LabelsRain.Location = new System.Drawing.Point(56, 350);
			this.film_LabelsRain.Name = "film_LabelsRain";
			this.film_LabelsRain.Size = new System.Drawing.Size(40, 236);
			this.film_LabelsRain.TabIndex = 25;
			this.film_LabelsRain.type = TypeFilm.originalFilm;
			this.film_LabelsRain.UseBitMap = false;
			// 
			// film_LabelsX
			// 
			this.film_LabelsX.BackColor = System.Drawing.Color.White;
			this.film_LabelsX.Border_Thickness = 0;
			this.film_LabelsX.Location = new System.Drawing.Point(204, 578);
			this.film_LabelsX.Name = "film_LabelsX";
			this.film_LabelsX.Size = new System.Drawing.Size(616, 24);
			this.film_LabelsX.TabIndex = 26;
			this.film_LabelsX.type = TypeFilm.originalFilm;
			this.film_LabelsX.UseBitMap = false;
			this.film_LabelsX.Visible = false;
			// 
			// film_Division
			// 
			this.film_Division.BackColor = System.Drawing.Color.White;
			this.film_Division.Border_Thickness = 0;
			this.film_Division.Location = new System.Drawing.Point(4, 600);
			this.film_Division.Name = "film_Division";
			this.film_Division.Size = new System.Drawing.Size(948, 22);
			this.film_Division.TabIndex = 27;
			this.film_Division.type = TypeFilm.originalFilm;
			this.film_Division.UseBitMap = false;
			// 
			// film_Text7
			// 
			this.film_Text7.BackColor = System.Drawing.Color.White;
			this.film_Text7.Border_Thickness = 0;
			this.film_Text7.Caption = "xx";
			this.film_Text7.LineAlignment = StringAlignment.Near;
			this.film_Text7.Location = new System.Drawing.Point(446, 630);
			this.film_Text7.Name = "film_Text7";
			this.film_Text7.Size = new System.Drawing.Size(148, 20);
			this.film_Text7.TabIndex = 28;
			this.film_Text7.TextAlignment = StringAlignment.Center;
			this.film_Text7.TextColor = System.Drawing.Color.Black;
			this.film_Text7.TextStyle = FontStyle.Bold;
			this.film_Text7.type = TypeFilm.originalFilm;
			this.film_Text7.UseBitMap = false;
			this.film_Text7.Vertical = false;
			// 
			// film_Division_Thickness
			// 
			this.film_Division_Thickness.BackColor = System.Drawing.Color.White;
			this.film_Division_Thickness.Border_Thickness = 0;
			this.film_Division_Thickness.Location = new System.Drawing.Point(202, 578);
			this.film_Division_Thickness.Name = "film_Division_Thickness";
			this.film_Division_Thickness.Size = new System.Drawing.Size(624, 16);
			this.film_Division_Thickness.TabIndex = 29;
			this.film_Division_Thickness.type = TypeFilm.originalFilm;
			this.film_Division_Thickness.UseBitMap = false;
			// 
			// film_Text9
			// 
			this.film_Text9.BackColor = System.Drawing.Color.White;
			this.film_Text9.BackgroundImageLayout = ImageLayout.Stretch;
			this.film_Text9.Border_Thickness = 0;
			this.film_Text9.Caption = " ";
			this.film_Text9.LineAlignment = StringAlignment.Near;
			this.film_Text9.Location = new System.Drawing.Point(26, 326);
			this.film_Text9.Name = "film_Text9";
			this.film_Text9.Size = new System.Drawing.Size(22, 22);
			this.film_Text9.TabIndex = 31;
			this.film_Text9.TextAlignment = StringAlignment.Near;
			this.film_Text9.TextColor = System.Drawing.Color.Black;
			this.film_Text9.TextStyle = FontStyle.Regular;
			this.film_Text9.type = TypeFilm.originalFilm;
			this.film_Text9.UseBitMap = true;
			this.film_Text9.Vertical = false;
			// 
			// film_Diagram_RHWC
			// 
			this.film_Diagram_RHWC.BackColor = System.Drawing.Color.White;
			this.film_Diagram_RHWC.Border_Thickness = 2;
			this.film_Diagram_RHWC.Location = new System.Drawing.Point(232, 274);
			this.film_Diagram_RHWC.Name = "film_Diagram_RHWC";
			this.film_Diagram_RHWC.Size = new System.Drawing.Size(584, 304);
			this.film_Diagram_RHWC.TabIndex = 32;
			this.film_Diagram_RHWC.type = TypeFilm.originalFilm;
			this.film_Diagram_RHWC.UseBitMap = true;
			// 
			// film_RHe
			// 
			this.film_RHe.BackColor = System.Drawing.Color.White;
			this.film_RHe.Border_Thickness = 0;
			this.film_RHe.Location = new System.Drawing.Point(213, 268);
			this.film_RHe.Name = "film_RHe";
			this.film_RHe.Size = new System.Drawing.Size(18, 314);
			this.film_RHe.TabIndex = 33;
			this.film_RHe.type = TypeFilm.originalFilm;
			this.film_RHe.UseBitMap = true;
			// 
			// film_RHi
			// 
			this.film_RHi.BackColor = System.Drawing.Color.White;
			this.film_RHi.Border_Thickness = 0;
			this.film_RHi.Location = new System.Drawing.Point(818, 268);
			this.film_RHi.Name = "film_RHi";
			this.film_RHi.Size = new System.Drawing.Size(18, 316);
			this.film_RHi.TabIndex = 34;
			this.film_RHi.type = TypeFilm.originalFilm;
			this.film_RHi.UseBitMap = true;
			// 
			// film_LabelsWC
			// 
			this.film_LabelsWC.BackColor = System.Drawing.Color.White;
			this.film_LabelsWC.Border_Thickness = 0;
			this.film_LabelsWC.Location = new System.Drawing.Point(185, 268);
			this.film_LabelsWC.Name = "film_LabelsWC";
			this.film_LabelsWC.Size = new System.Drawing.Size(28, 320);
			this.film_LabelsWC.TabIndex = 35;
			this.film_LabelsWC.type = TypeFilm.originalFilm;
			this.film_LabelsWC.UseBitMap = false;
			// 
			// film_LabelsRH
			// 
			this.film_LabelsRH.BackColor = System.Drawing.Color.White;
			this.film_LabelsRH.Border_Thickness = 0;
			this.film_LabelsRH.Location = new System.Drawing.Point(834, 268);
			this.film_LabelsRH.Name = "film_LabelsRH";
			this.film_LabelsRH.Size = new System.Drawing.Size(28, 324);
			this.film_LabelsRH.TabIndex = 36;
			this.film_LabelsRH.type = TypeFilm.originalFilm;
			this.film_LabelsRH.UseBitMap = false;
			// 
			// flux_Water
			// 
			this.flux_Water.BackColor = System.Drawing.Color.White;
			this.flux_Water.Border_Thickness = 0;
			this.flux_Water.Location = new System.Drawing.Point(12, 254);
			this.flux_Water.Name = "flux_Water";
			this.flux_Water.Size = new System.Drawing.Size(928, 12);
			this.flux_Water.TabIndex = 37;
			this.flux_Water.type = TypeFilm.originalFilm;
			this.flux_Water.UseBitMap = true;
			// 
			// film_Date_Progress1
			// 
			this.film_Date_Progress1.BackColor = System.Drawing.Color.White;
			this.film_Date_Progress1.Border_Thickness = 0;
			this.film_Date_Progress1.Location = new System.Drawing.Point(842, 166);
			this.film_Date_Progress1.Name = "film_Date_Progress1";
			this.film_Date_Progress1.Size = new System.Drawing.Size(116, 50);
			this.film_Date_Progress1.TabIndex = 38;
			this.film_Date_Progress1.type = TypeFilm.originalFilm;
			this.film_Date_Progress1.UseBitMap = true;
			// 
			// film_Text8
			// 
			this.film_Text8.BackColor = System.Drawing.Color.White;
			this.film_Text8.BackgroundImageLayout = ImageLayout.Stretch;
			this.film_Text8.Border_Thickness = 0;
			this.film_Text8.Caption = " ";
			this.film_Text8.LineAlignment = StringAlignment.Near;
			this.film_Text8.Location = new System.Drawing.Point(30, 62);
			this.film_Text8.Name = "film_Text8";
			this.film_Text8.Size = new System.Drawing.Size(22, 22);
			this.film_Text8.TabIndex = 30;
			this.film_Text8.TextAlignment = StringAlignment.Near;
			this.film_Text8.TextColor = System.Drawing.Color.Black;
			this.film_Text8.TextStyle = FontStyle.Regular;
			this.film_Text8.type = TypeFilm.originalFilm;
			this.film_Text8.UseBitMap = true;
			this.film_Text8.Vertical = false;
			// 
			// Form_FilmViewer_Component
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Silver;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(959, 654);
			this.Controls.Add(this.film_Date_Progress1);
			this.Controls.Add(this.flux_Water);
			this.Controls.Add(this.film_LabelsRH);
			this.Controls.Add(this.film_LabelsWC);
			this.Controls.Add(this.film_RHi);
			this.Controls.Add(this.film_RHe);
			this.Controls.Add(this.film_Diagram_RHWC);
			this.Controls.Add(this.film_Text9);
			this.Controls.Add(this.film_Text8);
			this.Controls.Add(this.film_Division_Thickness);
			this.Controls.Add(this.film_Text7);
			this.Controls.Add(this.film_Division);
			this.Controls.Add(this.film_LabelsX);
			this.Controls.Add(this.film_LabelsRain);
			this.Controls.Add(this.film_LabelsSolarRadiation);
			this.Controls.Add(this.film_LabelsT);
			this.Controls.Add(this.film_Ti);
			this.Controls.Add(this.film_Te);
			this.Controls.Add(this.film_Rain);
			this.Controls.Add(this.film_SolarRadiation);
			this.Controls.Add(this.Flux_Heat);
			this.Controls.Add(this.film_Text6);
			this.Controls.Add(this.film_Text5);
			this.Controls.Add(this.film_Text4);
			this.Controls.Add(this.film_Text3);
			this.Controls.Add(this.film_Text2);
			this.Controls.Add(this.film_Text1);
			this.Controls.Add(this.film_Clock1);
			this.Controls.Add(this.film_Diagram_Temperature);
			this.Name = "Form_FilmViewer_Component";
			this.Controls.SetChildIndex(this.film_Diagram_Temperature, 0);
			this.Controls.SetChildIndex(this.film_Clock1, 0);
			this.Controls.SetChildIndex(this.film_Text1, 0);
			this.Controls.SetChildIndex(this.film_Text2, 0);
			this.Controls.SetChildIndex(this.film_Text3, 0);
			this.Controls.SetChildIndex(this.film_Text4, 0);
			this.Controls.SetChildIndex(this.film_Text5, 0);
			this.Controls.SetChildIndex(this.film_Text6, 0);
			this.Controls.SetChildIndex(this.Flux_Heat, 0);
			this.Controls.SetChildIndex(this.film_SolarRadiation, 0);
			this.Controls.SetChildIndex(this.film_Rain, 0);
			this.Controls.SetChildIndex(this.film_Te, 0);
			this.Controls.SetChildIndex(this.film_Ti, 0);
			this.Controls.SetChildIndex(this.film_LabelsT, 0);
			this.Controls.SetChildIndex(this.film_LabelsSolarRadiation, 0);
			this.Controls.SetChildIndex(this.film_LabelsRain, 0);
			this.Controls.SetChildIndex(this.film_LabelsX, 0);
			this.Controls.SetChildIndex(this.film_Division, 0);
			this.Controls.SetChildIndex(this.film_Text7, 0);
			this.Controls.SetChildIndex(this.film_Division_Thickness, 0);
			this.Controls.SetChildIndex(this.film_Text8, 0);
			this.Controls.SetChildIndex(this.film_Text9, 0);
			this.Controls.SetChildIndex(this.film_Diagram_RHWC, 0);
			this.Controls.SetChildIndex(this.film_RHe, 0);
			this.Controls.SetChildIndex(this.film_RHi, 0);
			this.Controls.SetChildIndex(this.film_LabelsWC, 0);
			this.Controls.SetChildIndex(this.film_LabelsRH, 0);
			this.Controls.SetChildIndex(this.flux_Water, 0);
			this.Controls.SetChildIndex(this.film_Date_Progress1, 0);
			this.ResumeLayout(false);
		}
	}
}
