using System;
using System.Drawing;
using BranoRia;
using RS_Output;
using passive;

namespace Building_3D
{
    public partial class dPH_Results : C_Basic
    {
#if DPH_RESULTS_COPY
        public C_MainResult SpecificHeatingDemand_kWh_m2a;
        public C_MainResult SpecificHeatingLoad_W_m2;
        public C_MainResult InfiltrationPressureTest_1_h;
        public C_MainResult PE_Value_Total_kWh_m2a;
        public C_MainResult FrequencyOfOverheating;
        public C_MainResult SpecificCoolingDemand_kWh_m2a;
        public C_MainResult SpecificCoolingLoad;
        public C_MainResult SpecificDehumidificationEnergyDemand;
        public C_MainResult AverageU_Value_ExteriorWallAmbient_W_m2K;
        public C_MainResult AverageU_Value_ExteriorWallGround_W_m2K;
        public C_MainResult AverageU_Value_RoofCeilingAmbient_W_m2K;
        public C_MainResult AverageU_Value_FloorSlapBasementCeiling_W_m2K;
        public C_MainResult AverageU_Value_TB_W_m2K;
        public C_MainResult AverageU_Value_WindowTotal_W_m2K;
        public C_MainResult EffectiveHeatRecoveryEfficiency;
        public C_MainResult SpecificPrimaryEnergyDemandSolarElectricity;
        public Int_N UnsatisfiedCollingDemand;
        private bool coUnitNotVisible;
#endif

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.OutputToScreen)
            {
                // The screen list is rebuilt from scratch on each call, so repeated calls do not
                // pile up duplicate rows.
                objects_.Clear();
                getObjects(SpecificHeatingDemand_kWh_m2a, SpecificCoolingDemand_kWh_m2a, SpecificDehumidificationEnergyDemand,
                           SpecificHeatingLoad_W_m2, SpecificCoolingLoad, PE_Value_Total_kWh_m2a, InfiltrationPressureTest_1_h);

                // On screen the overheating frequency appears only when
                // UnsatisfiedCollingDemand.Val is 1. Every other output path lists it
                // unconditionally.
                if (UnsatisfiedCollingDemand.Val == 1) getObjects(FrequencyOfOverheating);

                getObjects( AverageU_Value_ExteriorWallAmbient_W_m2K, AverageU_Value_ExteriorWallGround_W_m2K,
                            AverageU_Value_RoofCeilingAmbient_W_m2K, AverageU_Value_FloorSlapBasementCeiling_W_m2K,
                            AverageU_Value_TB_W_m2K, AverageU_Value_WindowTotal_W_m2K, EffectiveHeatRecoveryEfficiency);
            }
            else
            {
                getObjects(SpecificHeatingDemand_kWh_m2a, SpecificHeatingLoad_W_m2, InfiltrationPressureTest_1_h, PE_Value_Total_kWh_m2a, FrequencyOfOverheating,
                           SpecificCoolingDemand_kWh_m2a, SpecificCoolingLoad, SpecificDehumidificationEnergyDemand,
                           AverageU_Value_ExteriorWallAmbient_W_m2K, AverageU_Value_ExteriorWallGround_W_m2K, AverageU_Value_RoofCeilingAmbient_W_m2K, 
                           AverageU_Value_FloorSlapBasementCeiling_W_m2K, AverageU_Value_TB_W_m2K, AverageU_Value_WindowTotal_W_m2K, EffectiveHeatRecoveryEfficiency, 
                           SpecificPrimaryEnergyDemandSolarElectricity, UnsatisfiedCollingDemand);
            }
        }
        public void getResults(c_passive phpp_case)
        {
            // Demands, loads and the efficiency use the energy format, and the U-values use the
            // U-value format.
            string sf = SCReport.sFormat(enumOP.eEnergy), sfU = SCReport.sFormat(enumOP.eUvalue);
            SpecificHeatingDemand_kWh_m2a.setErg_SI(phpp_case.SpecificHeatingDemand_kWh_m2a, sf);
            SpecificHeatingLoad_W_m2.setErg_SI(phpp_case.SpecificHeatingLoad_W_m2, sf);
            InfiltrationPressureTest_1_h.setErg_SI(phpp_case.InfiltrationPressureTest_1_h, sf);
            PE_Value_Total_kWh_m2a.setErg_SI(phpp_case.PE_Value_Total_kWh_m2a, sf);
            FrequencyOfOverheating.setErg_SI(phpp_case.FrequencyOfOverheating, sf);
            SpecificCoolingDemand_kWh_m2a.setErg_SI(phpp_case.SpecificCoolingDemand_kWh_m2a, sf);
            SpecificCoolingLoad.setErg_SI(phpp_case.SpecificMaximumCoolingLoad_W_m2, sf);
            SpecificDehumidificationEnergyDemand.setErg_SI(phpp_case.UsefullCoolingDemand_kWh_m2a, sf);
            AverageU_Value_ExteriorWallAmbient_W_m2K.setErg_SI(phpp_case.AverageU_Value_ExteriorWallAmbient_W_m2K, sfU);
            AverageU_Value_ExteriorWallGround_W_m2K.setErg_SI(phpp_case.AverageU_Value_ExteriorWallGround_W_m2K, sfU);
            AverageU_Value_RoofCeilingAmbient_W_m2K.setErg_SI(phpp_case.AverageU_Value_RoofCeilingAmbient_W_m2K, sfU);
            AverageU_Value_FloorSlapBasementCeiling_W_m2K.setErg_SI(phpp_case.AverageU_Value_FloorSlapBasementCeiling_W_m2K, sfU);
            AverageU_Value_TB_W_m2K.setErg_SI(phpp_case.AverageU_Value_TB_W_m2K, sfU);
            AverageU_Value_WindowTotal_W_m2K.setErg_SI(phpp_case.AverageU_Value_WindowTotal_W_m2K, sfU);
            // The efficiency is scaled from a fraction to a percentage, so 0.82 becomes 82. This
            // is the scale on which it is checked against the " > 75.0" target.
            EffectiveHeatRecoveryEfficiency.setErg_SI(phpp_case.EffectiveHeatRecoveryEfficiency * 100, sf);
            InfiltrationPressureTest_1_h.setErg_SI(phpp_case.InfiltrationPressureTest_1_h, sfU);
            UnsatisfiedCollingDemand.Val = phpp_case.UnsatisfiedCollingDemand;
        }
        public override void unitsChanged()
        {
            base.unitsChanged();
            // This runs after the base update so the target comments are rebuilt for the units now
            // selected.
            setComments_SI_IP();
        }
        public void setComments_SI_IP()
        {
            object[] oo = {SpecificHeatingDemand_kWh_m2a, " < ", 15.0, SpecificHeatingLoad_W_m2, " < ", 10.0, InfiltrationPressureTest_1_h, " < ", 0.6, PE_Value_Total_kWh_m2a, " < ", 120.0, FrequencyOfOverheating, " < ", 10.0,
                           SpecificCoolingDemand_kWh_m2a, " < ", 15.0,
                           AverageU_Value_ExteriorWallAmbient_W_m2K, " < ", 0.15, AverageU_Value_ExteriorWallGround_W_m2K, " < ", 0.23,
                           AverageU_Value_RoofCeilingAmbient_W_m2K, " < ", 0.13, AverageU_Value_FloorSlapBasementCeiling_W_m2K, " < ", 0.23,
                           AverageU_Value_WindowTotal_W_m2K, " < ", 0.85,
                           EffectiveHeatRecoveryEfficiency, " > ", 75.0 };

            // Each entry in oo is a triple of result, comparison text and target limit, so the
            // array length must stay a multiple of three. Limits must be written as doubles (15.0,
            // not 15) because unboxing an int with (double) throws. Results not listed here get no
            // target comment.
            for (int i = oo.Length, ii = 0; ii < i; ii += 3) ((C_MainResult)oo[ii]).setCommentBasedOnValue((double)oo[ii + 2], (string)oo[ii + 1]);
        }

        public void CreateOutput_Results(C_OutputPredefined OutputPredefined)
        {
            OutputPredefined.NewOutputTopic(SC_D.tr("Results"), "WUFI®Passive", SC_ProgData.sFootnote());
            // The results table is built only when a calculation succeeded; otherwise the
            // no-results output is written instead.
            if (SC_ProgData.OKcalc)
            {
                // The screen selection is used here, so the printed table shows the same rows as
                // the screen, including the overheating condition.
                OutputPredefined.NewTable_ArraycBasic_AddFirstColumn(SC_D.tr("Main results"), 0.55, 10, 7, getObjectsArray(Num_GetObjects.OutputToScreen), enumFont.eDefault, enumFont.eDefault, enumFont.eDefaultBold, 0);
            }
            else SC_ProgData.GenerateOutput_NoResults(OutputPredefined);
        }

        private void TextRect( C_OutputPredefined OutputPredefined, double x, double y, double Width, double Height, string stext, enumFont nrFont, int AlignX, Color col, bool coRect )
        {
            // Color.Empty means no background rectangle is drawn, but the text is still written.
            if (col != Color.Empty) OutputPredefined.NewRectangle(x, y, Width, Height, col, false);
            OutputPredefined.NewText(x, y, 0, stext, nrFont, Width, Height, coRect, AlignX);
        }
        public void CreateOutput_data(double x, ref double y, double dy, string s, double dxLeft, double dxRight)
        {
            enumFont nrF = enumFont.eDefault;
            double dx = SC_Output.OP.drawer.TextWidth_cm(s, nrF);
            // Text wider than dxLeft moves right by dxRight, and text wider than both also drops
            // to the small font. With dxLeft 4 and dxRight 3, a 5 cm text is shifted only, while
            // an 8 cm text is shifted and shrunk.
            if (dx > dxLeft)
            {
                x += dxRight;
                if (dx > dxLeft + dxRight) nrF = enumFont.eDefaultMiniNormal;
            }
            SC_Output.OP.NewText(x, y, 0, s, nrF, false, 2, 0);
            y = y + dy;
        }
        public void CreateOutput_data(double x, double y, double dy, params string[] ss)
         {
            for (int i = 0; i < ss.Length; i++)
            {
                // An empty label draws nothing but still uses one row, which keeps later labels
                // aligned with their values.
                if (ss[i] != "")
                SC_Output.OP.NewText(x, y, 0, (SC_D.tr(ss[i]) + ":"), enumFont.eDefaultBold, false);
                y = y + dy;
            }
        }
        public void CreateOutput_dataNoColon(double x, double y, double dy, params string[] ss)
        {
            for (int i = 0; i < ss.Length; i++)
            {
                SC_Output.OP.NewText(x, y, 0, SC_D.tr(ss[i]), enumFont.eDefaultBold, false);
                y = y + dy;
            }
        }
        private void CreateOutput_data(object oUnit, string sFormat, double x, bool coBold2string, int iposobjectX, ref double y, double dy, params object[] oo)
        {
            string s = "", ssUnit = "";
            double dVal;
            bool bConv = true;
            UNITid iu = UNITid.No_unit;

            // oUnit may be a UNITid or any object whose ToString gives the unit text. In the
            // second case iu stays No_unit, so values are not converted.
            if (oUnit is UNITid)
            {
                iu = (UNITid)oUnit;
                if (iu != UNITid.No_unit) ssUnit = SC_D.sUnit(iu);
            }
            else ssUnit = oUnit.ToString();

            for (int j = 0; j < oo.Length; j++)
            {
                bConv = true;
                if (oo[j] is string)
                {
                    s = (string)oo[j];
                    bConv = false;
                }
                else if (oo[j] is double)
                {
                    // NaN marks a missing result. It is printed without conversion and without a
                    // unit.
                    if (double.IsNaN((double)oo[j]))//NoResult
                    {
                        s = SC_D.DoubleToString((double)oo[j], sFormat);
                        bConv = false;
                    }
                    else
                    {
                        dVal = SC_D.ConvertToIPifNecessary((double)oo[j], iu);
                        s = dVal.ToString(sFormat);
                    }
                }
                if (s != "")
                {
                    enumFont enum_font;
                    if (coBold2string) enum_font = enumFont.eDefaultBold;
                    else enum_font = enumFont.eDefaultNormal;
                    SC_Output.OP.NewText(x, y, 0, s, enum_font, false, iposobjectX);
                    if (ssUnit != "" & bConv)
                    {
                        double xx = 0;
                        // The unit follows the value text only when iposobjectX is 0. Otherwise it
                        // is placed at a fixed 0.15 cm from x.
                        if (iposobjectX == 0) xx = SC_Output.OP.drawer.TextWidth_cm(s, enum_font);
                        SC_Output.OP.NewText(x + 0.15 + xx, y, 0, ssUnit, enumFont.eDefaultNormal, false);
                    }
                }
                y = y + dy;
            }
        }
        private void CreateOutput_data(double x1, double x2, ref double y, double dy, t_row_data[] trd)
        {
            int icount = trd.Length, imax;
            string sFormat = "", s = "";
            double dVal;
            bool bConv = true, bArr = false;
            double[] dd = null;
            for (int i = 0; i < icount; i++)
            {
                s = "";
                double xx_ = x2;
                int iPos = 2;
                if (trd[i].bd != null)
                { 
                    SC_Output.OP.NewText(x1, y, 0, trd[i].bd.Name_() + ":", enumFont.eDefaultBold, false);
                    s = trd[i].bd.ToString();
                    // The unit from bd is written back into the caller's row entry and replaces
                    // any unit already set there.
                    trd[i].iu = trd[i].bd.Unit_id();
                }
                if (trd[i].sn != "")
                    SC_Output.OP.NewText(x1, y, 0, SC_D.tr(trd[i].sn) + ":", enumFont.eDefaultBold, false);
                // The format carries over between rows: a row with an empty sf reuses the format
                // of the last row that set one.
                if (trd[i].sf != "") sFormat = trd[i].sf;
                if (trd[i].o != null)
                {
                    // A string in o replaces any text taken from bd.
                    if (trd[i].o is string) s = (string)trd[i].o;
                    else
                    {
                        bArr = false;
                        imax = 0;
                        if (trd[i].o is Array)
                        {
                            // Any array in o must be a double[], because the cast throws for other
                            // array types.
                            dd = (double[])trd[i].o;
                            imax = dd.Length;
                            bArr = true;
                        }
                        else if (trd[i].o is double)
                        {
                            imax = 1;
                            dd = new double[1];
                            dd[0] = (double)(trd[i].o);
                        }
                        for (int j = 0; j < imax; j++)
                        {
                            // Array values are joined with " / ". With format "0.0", {1.2, 3.4}
                            // gives "1.2 / 3.4".
                            if (bArr && s != "") s = s + " / ";
                            dVal = dd[j];
                            if (double.IsNaN(dVal))//NoResult
                            {
                                bConv = true;
                                s = s + SC_D.DoubleToString(dVal, sFormat);
                            }
                            else
                            {
                                dVal = SC_D.ConvertToIPifNecessary(dVal, trd[i].iu);
                                s = s + SC_D.DoubleToString(dVal, sFormat);
                                bConv = true;
                            }
                        }
                    }
                }
                if (s != "")
                {
                    SC_Output.OP.NewText(xx_, y, 0, s, enumFont.eDefault, false, iPos);
                    if (trd[i].iu != UNITid.No_unit & bConv)
                    {
                        SC_Output.OP.NewText(xx_ + 0.15, y, 0, SC_D.sUnit(trd[i].iu), enumFont.eDefaultNormal, false);
                    }
                }
                y = y + dy;
            }
        }
        private Output_Chart BarChart(int type, bool coSideBySide, bool coVertical, double X, double Y, double Width, double dBarSpace, UNITid idUnit,
                                     double ValLimitSI, double AminSI, double AmaxSI, int Count_SI, double AminIP, double AmaxIP, int Count_IP,
                                     int iVerification, bool CoLeftRight, bool coMin1Left, double[][] vals, string[][] ss, Color[][] colors)
        {
            int iVals = vals.Length, iVal;
            for (int i = 0; i < iVals; i++)
            {
                iVal = vals[i].Length;
                for (int j = 0; j < iVal; j++)
                {
                    // A single NaN anywhere in vals means no chart is created and null is
                    // returned. Callers must check for null before using the chart.
                    if (double.IsNaN(vals[i][j])) return null;
                }
            }

            // The unit is shown on the chart unless coUnitNotVisible is set.
            return SC_Output.BarChart(type, coSideBySide, coVertical, !coUnitNotVisible, X, Y, Width, dBarSpace, idUnit,
                                      ValLimitSI, AminSI, AmaxSI, Count_SI, AminIP, AmaxIP, Count_IP,
                                      iVerification, CoLeftRight, coMin1Left, vals, ss, colors);
        }

        private void CreateOuputGainLossWindows(double y, double x, double Width, c_passive chpp)
        {
            double BarWidth = Width, dBarSpace = 0.6, dx = 0.15;
            double dWidth = (2 - 2 * dx);
            UNITid idUnit = UNITid.Energy;
            // Each row is one orientation, with the gain positive and the loss negated so they
            // fall on opposite sides of zero. A gain of 500 and a loss of 300 becomes {500, -300}.
            // Row order must match the label order passed below.
            double[][] dLoss = new double[][] 
            {                   new double[] {chpp.HeatGainsSolarRadiationWindowsHorizontal_kWh_a, -chpp.TransmissionLossesWindowsHorizontal_kWh_a},
                                new double[] {chpp.HeatGainsSolarRadiationWindowsWest_kWh_a, -chpp.TransmissionLossesWindowsWest_kWh_a},
                                new double[] {chpp.HeatGainsSolarRadiationWindowsSouth_kWh_a, -chpp.TransmissionLossesWindowsSouth_kWh_a},
                                new double[] {chpp.HeatGainsSolarRadiationWindowsEast_kWh_a, -chpp.TransmissionLossesWindowsEast_kWh_a},
                                new double[] {chpp.HeatGainsSolarRadiationWindowsNorth_kWh_a, -chpp.TransmissionLossesWindowsNorth_kWh_a}};

            // The chart starts 0.6 cm below the given y, leaving room for the caption drawn at y -
            // 0.35.
            y = y + 0.6;
            Output_Chart oc;
            oc=BarChart(1, false, false, x, y, BarWidth, dBarSpace, idUnit, 0, 0, 0, 4, 0, 0, 4, 2, true, true, dLoss,
                                  new string[][] { new string[]{SC_D.tr("SKYLIGHT"), ""},new string[]{SC_D.tr("WEST"), ""},
                                                   new string[]{SC_D.tr("SOUTH"), ""},new string[]{SC_D.tr("EAST"), ""}, new string[]{SC_D.tr("NORTH"), ""} },
                                  new Color[][] { new Color[] { Color.LightBlue, Color.DarkCyan} });

            if (oc != null)
            {
                // The chart settings are applied only when a chart exists, but the caption and
                // unit text are drawn either way.
                oc.ValZero = 0;
                oc.sTextLeftTopLimit = SC_D.tr("LOSS");
                oc.sTextRightTopLimit = SC_D.tr("GAIN");
            }

            SC_Output.OP.NewText(x, y - 0.35, SC_D.tr("Heat gain/loss heating period") + ":", 2, 0);
            // The unit label is centred horizontally under the chart, 3.35 cm below its top.
            SC_Output.OP.NewText(x + 0.5 * BarWidth, y + 3.35, SC_D.sUnit(idUnit, true), 1, 0);
        }
        private void NewPage(ref double y, ref int nrPage, double offsetTop = 0)
        {
            nrPage++;
            // The first call has no open group, so a previous group is closed only from the second
            // page onward.
            if (nrPage > 1) SC_Output.OP.EndGroup(y + 0.1, 17.5, 0, 0, false);
            SC_Output.OP.NewGroup();
            SC_Output.OP.lastOutputGroup.offsetTop_cm = offsetTop;
            // Positions inside the new group are relative, so y restarts at 0.
            y = 0;
        }
        public Output_Chart Output_Chart_Translate(int type, double X, double Y, double WidthHeight, UNITid idUnit, Color color1, Color color2, double[] vals_, params string[] ss_)
        {
            // The strings are translated in place, so an array passed in directly comes back
            // translated. Passing it again would translate it twice.
            for (int i = 0; i < ss_.Length; i++) ss_[i] = SC_D.tr(ss_[i]);
            return new Output_Chart(type, X, Y, WidthHeight, idUnit, color1, color2, vals_, ss_);
        }
        private void addRawClimateFor(dBuildingPart_PH bt, myArrayList ls, string sn, int i, UNITid ui, c_passive phpp_case)
        {
            // The row label joins the translated name and the unit with "!!". Columns 12, 13 and
            // 14 are taken from the climate data for index i.
            ls.add(new object[] { SC_D.tr(sn) + "!!" + SC_D.sUnit(ui, true), bt.pVar.Climate.PH_Climate.getsVal(i, 12, phpp_case),
                                                      bt.pVar.Climate.PH_Climate.getsVal(i, 13, phpp_case),
                                                      bt.pVar.Climate.PH_Climate.getsVal(i, 14, phpp_case),
                                                      enumG.Curve});
        }
    }
}
