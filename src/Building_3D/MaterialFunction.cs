/*
 * Holds one tabulated material function, a list of X/Y rows whose kind is chosen by NrIndex from 0
 * to 6, and connects it to the database, validation and diagram output. NrIndex drives almost
 * everything: the database function number, the display name, column titles and units, which
 * checks validate applies, and how the curve is scaled and labelled. CreateOutput_Diagramm
 * revalidates edited data, turns the rows into two plotting arrays with added start, closing or
 * axis-crossing points, and adds them as a curve to a new or supplied diagram. OK and ertext are
 * shared between validate and the drawing code, so a failed check suppresses the curve and leaves
 * its message to be drawn.
 */
using System;


using RS_Output;
using System.Drawing;
using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Gleicher Aufbau für Feuchtespeicherfunktion und Wasseraufnahme / Wasserabgabe- Funktion (NrIndex 0-2)
    /// Gleicher Aufbau für Wärme und Diffusion (NrIndex 3-5)
    /// </summary>
    public class MaterialFunction : C_BasicArrayList
    {
        #region Variables
        /// <summary>
        /// Function kind from 0 to 6; every switch below has a case for each of these and falls
        /// back to empty text or unit 0 for any other value.
        /// </summary>
        public int NrIndex;
        /// <summary>
        /// Result of the last validate or Assign; the drawing code reads it without revalidating
        /// when Edited is false.
        /// </summary>
        public bool OK;
        /// <summary>
        /// When true, CreateOutput_Diagramm calls validate before drawing.
        /// </summary>
        public bool Edited;
        /// <summary>
        /// Message from the last failed validation, or the not-defined text for an empty kind 5 or
        /// 6 function.
        /// </summary>
        public string ertext;
        /// <summary>
        /// Material handed to each row created by createObject.
        /// </summary>
        d_Material dm;
        #endregion
        /// <summary>
        /// Maps NrIndex to the database function number: indices 0 to 4 give NrIndex + 1, 5 gives 7
        /// and 6 gives 6, so the last two kinds swap compared to a plain offset.
        /// </summary>
        private int NrIndexDB()
        {
            int NrIndDB = NrIndex + 1;
            if (NrIndex == 5) NrIndDB = 7;
            else if (NrIndex == 6) NrIndDB = 6;
            return NrIndDB;
        }
        /// <summary>
        /// Reads the rows of the current material (SC_DBActParams.IDNrDB) for this function kind,
        /// sorted by Value_X, the ascending order that validate checks for.
        /// </summary>
        public override string getSQLcommand_ReadDataFromDB()
        {
            return "SELECT * FROM Material_Materialfunction WHERE "
                   + "Material_Nr = " + SC_DBActParams.IDNrDB.ToString() + " AND "
                   + "Function_Nr = " + NrIndexDB().ToString()
                   + " ORDER BY Value_X";
        }
        /// <summary>
        /// Puts the database function number into the shared SC_DBActParams.IntAdditional before
        /// the base write is called, so this assignment has to stay ahead of the base call.
        /// </summary>
        public override void WriteToDB()
        {
            SC_DBActParams.IntAdditional = NrIndexDB();
            base.WriteToDB();
        }

        /// <summary>
        /// Translated name of the function kind; used as the table name in validation messages and
        /// empty for an NrIndex outside 0 to 6.
        /// </summary>
        public override String ToString()
        {
            String s = "";
            switch (NrIndex)
            {
                case 0: s = SC_D.sName(PQid.MoistureCapacFunction); break;
                case 1: s = SC_D.sName(PQid.MoistureTransmission); break;
                case 2: s = SC_D.sName(PQid.MoistureTransfer); break;
                case 3: s = SC_D.sName(PQid.HeatCapacFunction); break;
                case 4: s = SC_D.sName(PQid.MoistureResistance); break;
                case 5: s = SC_D.sName(PQid.VaporResistance); break;
                case 6: s = SC_D.sName(PQid.ThermalConductivityFunction); break;
            }
            return s;
        }
        /// <summary>
        /// Header for one quantity: translated name with the "_&amp;" marker removed, plus "~" and
        /// the unit text when withUnit is set.
        /// </summary>
        private String sCol(PQid id, bool withUnit)
        {
            String s = SC_D.tr(SC_D.PhysicalQuantity(id, SC_D.UnitSystem).Replace("_&", ""));
            if (withUnit) s += "~" + SC_D.sUnit(SC_D.PhysicalQuantity_UnitNr(id), true);
            return s;
        }
        /// <summary>
        /// Unit of the Y values when coY is true, otherwise of the X values; the pairs match the
        /// columns of getEditColumnTitles, and an unknown NrIndex gives unit 0.
        /// </summary>
        public UNITid getNumUnit(bool coY)
        {
            UNITid numUnit = 0;
            switch (NrIndex)
            {
                case 0:
                    if (coY) numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.MoistureCapacFunction_VWC);
                    else numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.MoistureCapacFunction_WC);
                    break;
                case 1:
                    if (coY) numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.MoistureTransmission_K);
                    else numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.MoistureTransmission_WC);
                    break;
                case 2:
                    if (coY) numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.MoistureTransfer_K);
                    else numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.MoistureTransfer_WC);
                    break;
                case 3:
                    if (coY) numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.c_p_);
                    else numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.TMaterial_);
                    break;
                case 4:
                    if (coY) numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.MoistureResistance_R);
                    else numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.MoistureResistance_w);
                    break;
                case 5:
                    if (coY) numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.VaporResistance_SD);
                    else numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.VaporResistance_phi);
                    break;
                case 6:
                    if (coY) numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.VaporResistance_Sp);
                    else numUnit = SC_D.PhysicalQuantity_UnitNr(PQid.VaporResistance_rh);
                    break;
            }
            return numUnit;
        }
        /// <summary>
        /// Column 1 is always the X quantity and column 2 the Y quantity of the current kind; both
        /// stay empty for an unknown NrIndex.
        /// </summary>
        public void getEditColumnTitles(out String sCol1, out String sCol2, bool withUnit)
        {
            sCol1 = ""; sCol2 = "";
            switch (NrIndex)
            {
                case 0:
                    sCol1 = sCol(PQid.MoistureCapacFunction_WC, withUnit);
                    sCol2 = sCol(PQid.MoistureCapacFunction_VWC, withUnit);
                    break;
                case 1:
                    sCol1 = sCol(PQid.MoistureTransmission_WC, withUnit);
                    sCol2 = sCol(PQid.MoistureTransmission_K, withUnit);
                    break;
                case 2:
                    sCol1 = sCol(PQid.MoistureTransfer_WC, withUnit);
                    sCol2 = sCol(PQid.MoistureTransfer_K, withUnit);
                    break;
                case 3:
                    sCol1 = sCol(PQid.TMaterial_, withUnit);
                    sCol2 = sCol(PQid.c_p_, withUnit);
                    break;
                case 4:
                    sCol1 = sCol(PQid.MoistureResistance_w, withUnit);
                    sCol2 = sCol(PQid.MoistureResistance_R, withUnit);
                    break;
                case 5:
                    sCol1 = sCol(PQid.VaporResistance_phi, withUnit);
                    sCol2 = sCol(PQid.VaporResistance_SD, withUnit);
                    break;
                case 6:
                    sCol1 = sCol(PQid.VaporResistance_rh, withUnit);
                    sCol2 = sCol(PQid.VaporResistance_Sp, withUnit);
                    break;
            }
        }
        /// <summary>
        /// Header without unit for messages: 1 selects the X column, any other number the Y column.
        /// </summary>
        public String getColumnTitle(int Column)
        {
            String sCol1 = "", sCol2 = "";
            getEditColumnTitles(out sCol1, out sCol2, false);
            if (Column == 1) return sCol1;
            else return sCol2;
        }
        #region validate
        /// <summary>
        /// Checks the table in two passes and returns OK, leaving the reason in ertext; an empty
        /// table passes. Once a row fails, the remaining rows are skipped, so only one error is
        /// reported.
        /// </summary>
        public bool validate(double MaxWater)
        {
            OK = true;
            ertext = "";
            // First pass: every X and Y must be accepted by SC_D.isOK; on failure the 1-based row
            // and the table name are put in front of the message.
            for (int ind = 0; ind < Count; ind++)
            {
                if (OK)
                {
                    // This local dm is the row and hides the material field.
                    d_MaterialFunction_XY dm = (d_MaterialFunction_XY)this[ind];
                    OK = SC_D.isOK(out ertext, dm.X);
                    if (OK) OK = SC_D.isOK(out ertext, dm.Y);
                    if (!OK)
                    {
                        ertext = SC_D.tr("Row") + ": " + (ind + 1).ToString() + ", " + ertext;
                        ertext = SC_D.enText(entext.Critical_Table) + ": " + ToString() + ",\n" + ertext;
                    }
                }
            }
            if (OK)
            {
                double prevX = 0; double prevY = 0;
                // chWC means X is a water content bounded by MaxWater (kinds 1, 2, 3); chVWC
                // bounds Y instead (kind 0); chY requires Y to rise as well (kinds 0 and 5). X
                // must rise strictly for every kind.
                bool chWC = (NrIndex == 1 || NrIndex == 2 || NrIndex == 3);
                bool chVWC = (NrIndex == 0);
                bool chY = (NrIndex == 5 || NrIndex == 0);
                // Column named in the message; it becomes 2 only when X passed and Y failed.
                int ErrColumn = 1;
                for (int ind = 0; ind < Count; ind++)
                {
                    if (OK)
                    {
                        d_MaterialFunction_XY dm = (d_MaterialFunction_XY)this[ind];
                        // Row 0 has no predecessor, so the ascending checks start at the second
                        // row; e.g. X values 0, 10, 10 fail at row 3.
                        if (ind > 0)
                        {
                            OK = dm.X.Val > prevX;
                            if (OK)
                            {
                                if (chY)
                                {
                                    OK = dm.Y.Val > prevY;
                                    if (!OK) ErrColumn = 2;
                                }
                            }
                        }
                        if (!OK)
                        {
                            ertext = SC_D.tr("Row") + ": " + (ind + 1).ToString() + ", " + getColumnTitle(ErrColumn) + " " + SC_D.tr("not ascending") + ".";

                        }
                        if (OK)
                        {// ist > Überfeuchtungswert ??
                            if (chWC)
                            {
                                // A 1 % margin is allowed: with MaxWater 300 any value up to 303
                                // passes and 303.5 fails.
                                if (dm.X.Val > 1.01 * MaxWater)
                                {
                                    OK = false;
                                    ertext = SC_D.tr("Row") + ": " + (ind + 1).ToString() + ", " + getColumnTitle(1) + " " + SC_D.tr("too high (compare with porosity)") + ".";
                                }
                            }
                            if (chVWC)
                            {
                                if (dm.Y.Val > 1.01 * MaxWater)
                                {
                                    OK = false;
                                    ertext = SC_D.tr("Row") + ": " + (ind + 1).ToString() + ", " + getColumnTitle(2) + " " + SC_D.tr("too high (compare with porosity)") + ".";
                                }
                            }
                        }
                        // The previous values come from each checked row, so every comparison is
                        // against the row directly above.
                        prevX = dm.X.Val;
                        prevY = dm.Y.Val;
                        // Puts the table name header in front of second-pass messages, as the
                        // first pass does.
                        if (!OK) ertext = SC_D.enText(entext.Critical_Table) + ": " + ToString() + ",\n" + ertext;
                    }
                }
            }
            return OK;
        }
        #endregion validate

        #region output
        /// <summary>
        /// Widens vMin and vMax by one value after SC_D.ConvertToIPifNecessary; in log mode the
        /// value becomes log10 and values at or below 1e-50 are skipped. first marks that nothing
        /// has been taken yet, so the first accepted value sets both limits; e.g. log values of
        /// 1e-3 and 0.1 give -3 and -1.
        /// </summary>
        private void checkMinMax_(UNITid numUnit, double value, ref double vMin, ref double vMax, bool Logaritmic, ref bool first)
        {
            value = SC_D.ConvertToIPifNecessary(value, numUnit);
            double dy = value;
            bool ok = true;
            if (Logaritmic)
            {
                if (value > 1e-50) dy = Math.Log10(value);
                else ok = false;
            }
            if (ok)
            {
                if (first)
                {
                    vMin = dy; vMax = dy; first = false;
                }
                else
                {
                    if (dy < vMin) vMin = dy;
                    if (dy > vMax) vMax = dy;
                }
            }
        }

        /// <summary>
        /// Y range of the rows in converted units, as log10 for the liquid transport kinds 1 and 2;
        /// stays 0 to 0 when no value is accepted.
        /// </summary>
        public void getYminMax(UNITid numUnit, out double Ymin, out double Ymax)
        {
            Ymin = 0;
            Ymax = Ymin;
            bool Logaritmic = (NrIndex == 1 || NrIndex == 2);
            bool first = true;
            foreach (d_MaterialFunction_XY dm in this)
            {
                checkMinMax_(numUnit, dm.Y.Val, ref Ymin, ref Ymax, Logaritmic, ref first);
            }
        }

        /// <summary>
        /// Finds an end point where the segment from index indexFirst to indexFirst + 1 meets the
        /// axis limits Xminmax and Yminmax; coFirst handles the lower-left end, otherwise the
        /// upper-right end. If the X spacing is at most 1e-8 the point sits at Yminmax under the
        /// chosen row; if the slope is at most 1e-8 it sits at Xminmax with the chosen row's Y.
        /// </summary>
        private void CalcXYCrossAxis(bool coFirst, double[] xx, double[] yy, int indexFirst,
                                     double Xminmax, double Yminmax,
                                     ref double x, ref double y)
        {
            double x1 = (xx[indexFirst + 1] - xx[indexFirst]);
            if (x1 > 1e-08)
            {
                // Example: rows (0.2, 10) and (0.4, 30) give m = 100 and n = -10; with coFirst,
                // Xminmax 0 and Yminmax 0, x_ = 0.1 lies right of 0, so the point becomes (0.1,
                // 0).
                double m = (yy[indexFirst + 1] - yy[indexFirst]) / x1;
                if (m > 1e-08)
                {
                    double n = yy[indexFirst] - m * xx[indexFirst];
                    // The function computes both crossings, with the Y limit (x_) and with the X
                    // limit (y_). If the Y-limit crossing lies within the X limit on that side, the
                    // point is that crossing; otherwise it is the X-limit crossing.
                    double x_ = (Yminmax - n) / m;
                    double y_ = m * Xminmax + n;
                    y = y_;
                    x = Xminmax;
                    if (coFirst)
                    {
                        if (x_ > Xminmax) { y = Yminmax; x = x_; }
                    }
                    else
                    {
                        if (x_ < Xminmax) { y = Yminmax; x = x_; }
                    }
                }
                else
                {
                    x = Xminmax;
                    if (coFirst) y = yy[indexFirst];
                    else y = yy[indexFirst + 1];
                }
            }
            else
            {
                y = Yminmax;
                if (coFirst) x = xx[indexFirst];
                else x = xx[indexFirst + 1];
            }
        }

        /// <summary>
        /// Draws the function as one curve: validates edited data, builds the RH (X) and SD (Y)
        /// arrays, creates the diagram with axes and labels when ODiagram is null, then adds the
        /// curve. Passing an existing ODiagram lets several functions share one diagram;
        /// GetYAValues false takes the Y axis from the YAmin_, YAmax_ and dYA_ arguments. DrawError
        /// prints ertext when the data is not OK.
        /// </summary>
        public void CreateOutput_Diagramm(double MaxWater,
                                          double x, double y, double dYTop,
                                          double WidthGrid, double HeightGrid,
                                          bool GetYAValues, bool DescrLeft, bool DescrBottom, bool DrawError,
                                          double YAmin_, double YAmax_, double dYA_,
                                          ref Output_Diagram ODiagram,
                                          C_OutputPredefined OutputPredefined, d_Material dm)
        {
            if (Count > 0)
            {
                UNITid numUnitY = getNumUnit(true);
                // The X unit stays 0 throughout, so X values are never converted.
                UNITid numUnitX = 0;
                // Without Edited, OK keeps its value from the last validate or Assign.
                if (Edited) validate(MaxWater);
                if (OK)
                {
                    bool WCfactor = (NrIndex == 1 || NrIndex == 2 || NrIndex == 3);
                    bool lnScale = (NrIndex == 1 || NrIndex == 2);
                    bool first = true;
                    double Ymin = 0.0; double Ymax = Ymin;
                    double YAmin, YAmax, dYA;
                    double XAmin, XAmax, dXA;
                    XAmin = 0; XAmax = 1; dXA = 0.2;
                    // nrY is the number of plotted steps; a moisture storage function (kind 0)
                    // with a single row and the material's approximation flag off gets 40
                    // generated steps instead of its table.
                    int nrY = this.Count; bool coMOisture_storage_4_approx = false;
                    if (NrIndex == 0)
                    {
                        if (!dm.GenerApproxim_MaterialFunction[0].Val)
                        {
                            if (this.Count == 1)
                            {
                                coMOisture_storage_4_approx = true;
                                nrY = 40;
                            }
                        }
                    }
                    // Y axis from the data; Calc_Min_Max_dXY turns the range into axis limits and
                    // a step. In the generated case the limits are recomputed below, overwriting
                    // the supplied ones.
                    if (GetYAValues && !coMOisture_storage_4_approx)
                    {
                        foreach (d_MaterialFunction_XY _dm in this)
                        {
                            checkMinMax_(numUnitY, _dm.Y.Val, ref Ymin, ref Ymax, lnScale, ref first);
                        }
                        SC_Output.Calc_Min_Max_dXY(Ymin, Ymax, 5, 0, false, out YAmin, out YAmax, out dYA);
                    }
                    else
                    {
                        YAmin = YAmin_; YAmax = YAmax_; dYA = dYA_;
                    }
                    // Kinds 5 and 6 get an X axis from their data; all others use 0 to 1 with step
                    // 0.2.
                    if (NrIndex == 5 || NrIndex == 6)
                    {
                        first = true;
                        double xMin = 0; double xMax = xMin;
                        foreach (d_MaterialFunction_XY _dm in this)
                        {
                            checkMinMax_(numUnitX, _dm.X.Val, ref xMin, ref xMax, lnScale, ref first);
                        }
                        SC_Output.Calc_Min_Max_dXY(xMin, xMax, 5, numUnitX, false, out XAmin, out XAmax, out dXA);
                    }
                    // For kinds 5 and 6 slot 0 is kept for a start point at the left axis,
                    // shifting rows by one, and each array has a closing point. Example: 4 rows of
                    // kind 5 give arrays of 6, rows at 1 to 4 and the end at 5.
                    int Add = 0; if (NrIndex == 5 || NrIndex == 6) Add = 1;
                    double[] RH = new double[nrY + 1 + Add];
                    double[] SD = new double[nrY + 1 + Add];
                    if (coMOisture_storage_4_approx)
                    {
                        // 41 points with X from 0 to 1 in steps of 0.025; porosity falls back to
                        // 0.999 when the material's value is not OK.
                        double v = 0;
                        double dv = 1.0 / nrY;
                        double m_p = 0.999;
                        if (dm.Porosity.OK) m_p = dm.Porosity.Val;
                        for (int ind = 0; ind <= nrY; ind++)
                        {
                            RH[ind] = v;
                            SD[ind] = dm.WC_ArtificialMoistureStorageFunction(m_p, v);
                            v += dv;
                        }
                        // Y axis from 0 up to the last generated value, in the kg_m3 unit.
                        SC_Output.Calc_Min_Max_dXY(0, SD[nrY], 5, UNITid.kg_m3, false, out YAmin, out YAmax, out dYA);
                    }
                    else
                    {
                        d_MaterialFunction_XY _dm = null;
                        for (int ind = 0; ind < this.Count; ind++)
                        {
                            _dm = (d_MaterialFunction_XY)this[ind];
                            // For kinds 1 to 3 X is divided by MaxWater so it fits the 0 to 1
                            // axis; e.g. 150 with MaxWater 300 plots at 0.5.
                            if (WCfactor) RH[ind + Add] = _dm.X.Val / MaxWater;
                            else RH[ind + Add] = _dm.X.Val;
                            if (lnScale)
                            {
                                if (_dm.Y.Val > 1e-50) SD[ind + Add] = Math.Log10(SC_D.ConvertToIPifNecessary(_dm.Y.Val, numUnitY));
                                else
                                {
                                    // A value with no usable logarithm is placed five axis steps
                                    // below the minimum, so the loop below lifts it onto the axis.
                                    SD[ind + Add] = YAmin - 5 * dYA;
                                }
                            }
                            else SD[ind + Add] = SC_D.ConvertToIPifNecessary(_dm.Y.Val, numUnitY);
                        }
                        // Closing point at the right axis end (XAmax for 5 and 6, otherwise 1.0)
                        // with the last Y, so the curve runs flat to the edge.
                        if (NrIndex == 5 || NrIndex == 6) RH[Count + Add] = XAmax; else RH[Count + Add] = 1.0;
                        SD[Count + Add] = SD[Count - 1 + Add];
                        // Points below the Y axis are raised to YAmin and moved to the X of the
                        // following point, so the curve starts on the axis instead of below it.
                        for (int ind = 0; ind < this.Count; ind++)
                        {
                            if (SD[ind + Add] < YAmin)
                            {
                                if (ind < this.Count) RH[ind + Add] = RH[ind + 1 + Add];
                                SD[ind + Add] = YAmin;
                            }
                        }
                        // Start point at the left axis with the first row's Y.
                        if (NrIndex == 5 || NrIndex == 6)
                        {
                            RH[0] = XAmin;
                            SD[0] = SD[1];
                        }
                        // For kind 5 the start and end points are replaced by crossings of the
                        // first and last segments with the axis limits; the last segment runs from
                        // array index Count - 1 to Count, and its result goes into the closing
                        // slot Count + 1.
                        if (NrIndex == 5)
                        {
                            CalcXYCrossAxis(true, RH, SD, 1, XAmin, YAmin, ref RH[0], ref SD[0]);
                            CalcXYCrossAxis(false, RH, SD, Count - 1, XAmax, YAmax, ref RH[Count + 1], ref SD[Count + 1]);
                        }
                    }
                    // Axes, number formats and labels are set only for a new diagram; a supplied
                    // diagram keeps its own.
                    if (ODiagram == null)
                    {
                        ODiagram = OutputPredefined.NewDiagram(x, y, dYTop, WidthGrid, HeightGrid, XAmin, XAmax, dXA, YAmin, YAmax, dYA, numUnitY, numUnitX, false);
                        ODiagram.sFormatXA = "#0.###";
                        ODiagram.sFormatYA = "#0.###";
                        if (NrIndex == 0 || NrIndex == 4)
                            ODiagram.descrBottom = SC_D.sNameUnit(PQid.WaterContent_, true);
                        else if (NrIndex == 5 || NrIndex == 6)
                        {
                            ODiagram.descrBottom = SC_D.sNameUnit(PQid.rh_, true);
                        }
                        else
                        {
                            ODiagram.descrBottom = SC_D.sNameUnit(PQid.MoistureTransportFunction_WC, true);
                        }
                        if (NrIndex == 0) ODiagram.descrLeft = SC_D.sNameUnit(PQid.WaterContentVol_, true);
                        else if (NrIndex == 1 || NrIndex == 2)
                        {
                            // The Y axis is log10, matching the log10 values stored in SD for
                            // these kinds.
                            ODiagram.Ylogar10 = true;
                            ODiagram.distTextLeft = 2.0;
                            ODiagram.descrLeft = SC_D.sNameUnit(PQid.LiquidTransportCoeff_, true);
                        }
                        else if (NrIndex == 3 || NrIndex == 6) ODiagram.descrLeft = SC_D.sNameUnit("Thermal conductivity", UNITid.W_m_K, true);
                        else if (NrIndex == 4)
                        {
                            ODiagram.descrLeft = SC_D.sNameUnit(PQid.Alpha, true);
                        }
                        else if (NrIndex == 5)
                        {
                            ODiagram.descrLeft = SC_D.sNameUnit(PQid.SD, true);
                            ODiagram.distTextLeft = 1.8;
                        }

                        // Labels are cleared after being set, so a caller can hide either axis
                        // description.
                        if (!DescrLeft) ODiagram.descrLeft = "";
                        if (!DescrBottom) ODiagram.descrBottom = "";
                    }
                    // Colour and legend name per kind; only kinds 1 and 2 have a name, so a legend
                    // is made only when one of them is added to a diagram that already holds
                    // another curve.
                    Color coul = Color.Red;
                    String type = "";
                    if (NrIndex == 0)
                    {
                        if (coMOisture_storage_4_approx) coul = Color.LightGreen;
                        else coul = Color.DarkGreen;
                    }
                    else if (NrIndex == 1) { coul = Color.Blue; type = "DWS"; }
                    else if (NrIndex == 2) { coul = Color.DarkBlue; type = "DWW"; }
                    else if (NrIndex == 3) coul = Color.Red;
                    else if (NrIndex == 4) coul = Color.DarkViolet;
                    else if (NrIndex == 5) coul = Color.YellowGreen;
                    else if (NrIndex == 6) coul = Color.Salmon;
                    ODiagram.AddCurve(1, type, coul, 0.08, RH, SD);
                    if (type != "" && ODiagram.ListCurves.Count > 1) ODiagram.MakeLegend_(0.1, 0.1, 2.0, 0.4);
                    // Marks the generated curve on the diagram as a theoretical default.
                    if (coMOisture_storage_4_approx)
                    {
                        ODiagram.AddString(SC_D.tr("Theoretical / default"), WidthGrid / 2.0, 0.1, Brushes.Black, false, 1, 0);
                        ODiagram.AddString(SC_D.tr("moisture storage function"), WidthGrid / 2.0, 0.4, Brushes.Black, false, 1, 0);
                    }
                }
            }
            else
            {
                // An empty table is reported only for kinds 5 and 6; for other kinds nothing is
                // drawn and ertext is left unchanged.
                if (NrIndex == 5 || NrIndex == 6)
                    ertext = SC_D.tr("Not defined") + ".";
            }
            // Runs after both branches, so with an empty table it depends on the OK left by
            // earlier calls.
            if (!OK)
            {
                if (ertext != null)
                {
                    if (DrawError) OutputPredefined.NewText(0.1, 0.3, 0, ertext, enumFont.MARGIN,
                                      OutputPredefined.paper.wPaperCm - 0.1, HeightGrid, false, 0, 0);
                }
            }
        }
        /// <summary>
        /// Draws into a new diagram with both axis labels and error text; the zero axis arguments
        /// are not used as limits, since the Y axis comes from the data or the generated curve.
        /// </summary>
        public void CreateOutput_Diagramm(double MaxWater,
                                          double x, double y, double dYTop,
                                          double WidthGrid, double HeightGrid, C_OutputPredefined OutputPredefined, d_Material dm)
        {
            Output_Diagram ODiagram = null;
            CreateOutput_Diagramm(MaxWater, x, y, dYTop, WidthGrid, HeightGrid,
                true, true, true, true,
                0, 0, 0, ref ODiagram, OutputPredefined, dm);
        }
        #endregion
        /// <summary>
        /// NrIndex and dm are fixed here and passed to every row made by createObject; OK stays
        /// false until validate or Assign sets it.
        /// </summary>
        public MaterialFunction(int NrIndex, bool Edited, d_Material dm)
        {
            this.NrIndex = NrIndex;
            this.Edited = Edited;
            this.dm = dm;
        }
        //----------------------------------------------------------------------
        #region C_BasicList-Override
        public override Object createObject()
        {
            // Each new row gets the function kind and the material field.
            return new d_MaterialFunction_XY(this.NrIndex, dm);
        }
        /// <summary>
        /// Copies the rows through the base class, then the validation state and the Edited flag;
        /// al must be a MaterialFunction or the cast throws.
        /// </summary>
        public override void Assign(C_BasicArrayList al, Num_GetObjects Assign_)
        {
            base.Assign(al, Assign_);
            OK = ((MaterialFunction)al).OK;
            ertext = ((MaterialFunction)al).ertext;
            Edited = ((MaterialFunction)al).Edited;
        }
        #endregion
        #region XML
        /// <summary>
        /// Builds attribute text from the first row's X and Y quantities, each as name without
        /// "_&amp;" plus unit, in the form "|itemsY|" Y "|itemsX|" X; an empty table gives an empty
        /// string.
        /// </summary>
        public string sAttributeXML()
        {
            if (this.Count > 0)
            {
                d_MaterialFunction_XY d = (d_MaterialFunction_XY)this[0];
                PQid numTypeX = d.X.getNamedData().NumQuantity;
                PQid numTypeY = d.Y.getNamedData().NumQuantity;
                string UQX = SC_D.PhysicalQuantity(numTypeX, SC_D.UnitSystem).Replace("_&", "") + " " + SC_D.sUnit(SC_D.PhysicalQuantity_UnitNr(numTypeX), true);
                string UQY = SC_D.PhysicalQuantity(numTypeY, SC_D.UnitSystem).Replace("_&", "") + " " + SC_D.sUnit(SC_D.PhysicalQuantity_UnitNr(numTypeY), true);
                return "|itemsY|" + UQY + "|itemsX|" + UQX;
            }
            else return "";
        }
        #endregion
    }
}
