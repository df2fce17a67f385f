/*
 * Describes a sine-shaped annual course of temperature and relative humidity for an optional
 * climate. TypeSineCurve selects the source of the values. Type 5 uses the mean, amplitude and
 * day-of-maximum fields entered here; other types read six values from SC_WUFIplus.getResult_dll
 * at the zero-based row TypeSineCurve − 1. setDataAccordingTypeSinCurve copies the library values
 * into the fields, CreateDiagramTemp_WUFIplus plots one year of either quantity, setDataToDLL
 * packs slots 15–21 of a double array, and CheckData_WUFIplus validates the entered fields only
 * for type 5.
 */
using BranoRia;
using RS_Output;
using System;
using System.Drawing;

namespace Building_3D
{
    public class d_ClimateOptional_SineCurve : C_Basic
    {
        public d_Climate_Optional dco;
        /// <summary>
        /// Stored 1-based. The code subtracts 1 for the library row and the array slot, and it
        /// treats types 4 and 5 specially.
        /// </summary>
        public Int_NV TypeSineCurve = new Int_NV("WTA recommendation 6-2-01/E", 2, SC_ProgData.indexList_OptionalClimate_SineCurve);
        public String_NV MeanTemperature = new String_NV("Mean value", UNITid.Temperatur, 20.0, 6, -50.0, 100.0);
        public String_NV AmplitudeTemperature = new String_NV("Amplitude", UNITid.Temperatur_Difference, 2.0, 6, 0.0, 70.0);
        public String_NV MeanRH = new String_NV("Mean value", UNITid.Relative_Humidity, 50.0, 6, 0.0, 100.0);
        public String_NV AmplitudeRH = new String_NV("Amplitude", UNITid.Relative_Humidity, 0.0, 6, 0.0, 100.0);
        /// <summary>
        /// Both default dates use the current year, so DayOfYear depends on whether that year is a
        /// leap year. For example, June 3 is day 154, or day 155 in a leap year.
        /// </summary>
        public DateTime_N MaxTemperatureDate = new DateTime_N(new DateTime(DateTime.Now.Year, 6, 3), "Day of maximum");
        public DateTime_N MaxRHDate = new DateTime_N(new DateTime(DateTime.Now.Year, 8, 16), "Day of maximum");
        /// <summary>
        /// When set, the amplitude is ignored: it is sent as zero and is neither plotted nor
        /// checked.
        /// </summary>
        public Bool_N ConstantTemperature = new Bool_N(false);
        public Bool_N ConstantRH = new Bool_N(false);

        public d_ClimateOptional_SineCurve(d_Climate_Optional dco)
        {
            this.dco = dco;
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.getObjects_Clipboard_CSV || NumGetObjects == Num_GetObjects.getObjects_Excel_1_3)
            {
                base.getObjects(TypeSineCurve, "TypeSineCurve",
                    MeanTemperature, "MeanTemperature", AmplitudeTemperature, "AmplitudeTemperature",
                    MeanRH, "MeanRH", AmplitudeRH, "AmplitudeRH",
                    MaxTemperatureDate, "MaxTemperatureDate", MaxRHDate, "MaxRHDate",
                    ConstantTemperature, "ConstantTemperature", ConstantRH, "ConstantRH");
            }
            else
                base.getObjects(TypeSineCurve, MeanTemperature, AmplitudeTemperature, MeanRH, AmplitudeRH,
                    MaxTemperatureDate, MaxRHDate, ConstantTemperature, ConstantRH);
        }

        /// <summary>
        /// Reads results 154–156 for the temperature mean, amplitude and day of maximum, and
        /// results 151–153 for the humidity equivalents. All six come from the row for the current
        /// type, so type 1 reads row 0.
        /// </summary>
        public void getDataAccordingTypeSinCurve(out double Tmean, out double TAmpl, out double DayTmax,
            out double RHmean, out double RHAmpl, out double DayRHmax)
        {
            int index = TypeSineCurve.Val - 1;

            Tmean = SC_WUFIplus.getResult_dll(54 + 100, index);
            TAmpl = SC_WUFIplus.getResult_dll(55 + 100, index);
            DayTmax = SC_WUFIplus.getResult_dll(56 + 100, index);

            RHmean = SC_WUFIplus.getResult_dll(51 + 100, index);
            RHAmpl = SC_WUFIplus.getResult_dll(52 + 100, index);
            DayRHmax = SC_WUFIplus.getResult_dll(53 + 100, index);
        }

        /// <summary>
        /// Overwrites the entered means and amplitudes with the library values for the current
        /// type, passing them through setValue_SI. The day values read from the library are
        /// discarded, and fixed dates are set instead.
        /// </summary>
        public void setDataAccordingTypeSinCurve()
        {
            double Tmean, TAmpl, DayTmax, RHmean, RHAmpl, DayRHmax;
            getDataAccordingTypeSinCurve(out Tmean, out TAmpl, out DayTmax, out RHmean, out RHAmpl, out DayRHmax);
            DateTime DayTmax_, DayRHmax_;
            DayTmax_ = new DateTime(DateTime.Now.Year, 6, 3);
            DayRHmax_ = new DateTime(DateTime.Now.Year, 8, 16);
            // Type 4 moves the maxima to July 15 and December 15. Every other type uses the June 3
            // and August 16 defaults.
            if (TypeSineCurve.Val == 4)
            {
                DayTmax_ = new DateTime(DateTime.Now.Year, 7, 15);
                DayRHmax_ = new DateTime(DateTime.Now.Year, 12, 15);
            }

            MeanTemperature.setValue_SI(Tmean);
            AmplitudeTemperature.setValue_SI(TAmpl);
            MaxTemperatureDate.Val = DayTmax_;
            MeanRH.setValue_SI(RHmean);
            AmplitudeRH.setValue_SI(RHAmpl);
            MaxRHDate.Val = DayRHmax_;
        }

        /// <summary>
        /// Draws one diagram: temperature when coTemperature is true, otherwise relative humidity.
        /// If an entered value fails SC_D.isOK, only its message followed by a period is drawn, at
        /// half the grid height.
        /// </summary>
        public void CreateDiagramTemp_WUFIplus(bool coTemperature,
            C_OutputPredefined OutputPredefined, double WidthGrid, double HeightGrid)
        {
            double Tmean = 0.0, TAmpl = 0.0, RHmean = 0.0, RHAmpl = 0.0, YMin, YMax, dY, YLimitBottom, YLimitTop;
            double DayTmax = 0.0, DayRHmax = 0.0, Day;
            string s = "";
            bool ok = true;

            // For type 5 only the quantity being drawn is validated. With the constant flag set,
            // its amplitude and day stay 0, which gives a flat line at the mean.
            if (TypeSineCurve.Val == 5)
            {
                if (coTemperature)
                {
                    ok = SC_D.isOK(out s, MeanTemperature);
                    if (ok)
                    {
                        Tmean = MeanTemperature.Val;
                        if (!ConstantTemperature.Val)
                        {
                            ok = SC_D.isOK(out s, AmplitudeTemperature);
                            if (ok)
                            {
                                TAmpl = AmplitudeTemperature.Val;
                                // The day of maximum is 1-based here, while setDataToDLL sends
                                // DayOfYear − 1.
                                DayTmax = MaxTemperatureDate.Val.DayOfYear;
                            }
                        }
                    }
                }
                else
                {
                    ok = SC_D.isOK(out s, MeanRH);
                    if (ok)
                    {
                        RHmean = MeanRH.Val;
                        if (!ConstantRH.Val)
                        {
                            ok = SC_D.isOK(out s, AmplitudeRH);
                            if (ok)
                            {
                                RHAmpl = AmplitudeRH.Val;
                                DayRHmax = MaxRHDate.Val.DayOfYear;
                            }
                        }
                    }
                }
            }
            else
                getDataAccordingTypeSinCurve(out Tmean, out TAmpl, out DayTmax, out RHmean, out RHAmpl, out DayRHmax);

            if (ok)
            {
                string sDescrLeft = "";
                UNITid unit = UNITid.Temperatur;
                if (coTemperature)
                {
                    sDescrLeft = SC_D.sNameUnit("Temperature", unit, true);
                    if (ok)
                        SC_Output.Calc_Min_Max_dXY(Tmean - TAmpl, Tmean + TAmpl, 4, UNITid.Temperatur, false,
                            out YMin, out YMax, out dY);
                    else
                    {
                        YMin = 18.0;
                        YMax = 23.0;
                        dY = 1;
                    }
                }
                else
                {
                    unit = UNITid.Relative_Humidity;
                    sDescrLeft = SC_D.sNameUnit("Relative humidity", unit, true);
                    YMin = 0.0;
                    YMax = 100.0;
                    dY = 20;
                }

                // The x axis covers days 0–365 with a tick every 30 days, and the bottom labels
                // are then replaced by month names.
                Output_Diagram dat = OutputPredefined.NewDiagram(2, 0.22, 0, WidthGrid, HeightGrid,
                    0.0, 365.0, 30.0, YMin, YMax, dY, unit, UNITid.ohne, true);
                dat.descrBottom = SC_D.tr("Month");
                dat.descrLeft = sDescrLeft;
                dat.distTextBottom = 0.44;
                SC_ProgData.ExchangeLabelsWithMonth_Diagram(dat, enumFont.normal);

                if (ok)
                {
                    if (coTemperature)
                    {
                        YLimitBottom = Tmean;
                        YLimitTop = TAmpl;
                        Day = DayTmax;
                    }
                    else
                    {
                        YLimitBottom = RHmean;
                        YLimitTop = RHAmpl;
                        Day = DayRHmax;
                    }

                    // Builds 366 points for days 0 through 365, and the cosine peaks at Day.
                    // Example: mean 20, amplitude 2 and Day 154 give y[154] = 22, and about 18
                    // half a year away.
                    double[] x = new double[366];
                    double[] y = new double[366];
                    for (int i = 0; i <= 365; i++)
                    {
                        x[i] = i;
                        y[i] = YLimitBottom + YLimitTop * Math.Cos((i - Day) / 365.0 * 2.0 * Math.PI);

                        // Humidity is clamped to 0–100. For example, a mean of 90 with an
                        // amplitude of 20 peaks at 110 and is drawn as 100.
                        if (!coTemperature)
                        {
                            if (y[i] > 100.0)
                                y[i] = 100.0;
                            if (y[i] < 0.0)
                                y[i] = 0.0;
                        }
                    }

                    if (coTemperature)
                        dat.AddCurve(1, "", Color.Red, 0.1, x, y);
                    else
                        dat.AddCurve(1, "", Color.Blue, 0.1, x, y);
                }
            }
            else
            {
                string t1 = s + ".";
                OutputPredefined.NewText(0.5, HeightGrid / 2.0, t1, enumFont.normal);
            }
        }

        /// <summary>
        /// Writes slots 15–21 of dd, so dd needs at least 22 elements. Humidity values are divided
        /// by 100, so a mean of 50 becomes 0.5. Days are sent zero-based, so June 3 in a non-leap
        /// year becomes 153.
        /// </summary>
        public void setDataToDLL(ref double[] dd)
        {
            // The type is sent zero-based, the same row used in getDataAccordingTypeSinCurve.
            dd[15] = TypeSineCurve.Val - 1;

            dd[16] = MeanRH.Val / 100.0;
            if (ConstantRH.Val)
                dd[17] = 0.0;
            else
                dd[17] = AmplitudeRH.Val / 100.0;
            dd[18] = MaxRHDate.Val.DayOfYear - 1;

            dd[19] = MeanTemperature.Val;
            if (ConstantTemperature.Val)
                dd[20] = 0.0;
            else
                dd[20] = AmplitudeTemperature.Val;
            dd[21] = MaxTemperatureDate.Val.DayOfYear - 1;
        }

        /// <summary>
        /// Only type 5 has entered values to check. Messages name the climate and the quantity, and
        /// each amplitude is skipped when its constant flag is set.
        /// </summary>
        public void CheckData_WUFIplus()
        {
            if (TypeSineCurve.Val == 5)
            {
                string msg = dco.getBez() + ", " + SC_D.tr("Temperature") + ",  ";
                SC_ProgData.CheckObject_Calc(MeanTemperature, dco.Climate, msg, 1, 0);
                if (!ConstantTemperature.Val)
                    SC_ProgData.CheckObject_Calc(AmplitudeTemperature, dco.Climate, msg, 1, 0);

                msg = dco.getBez() + ", " + SC_D.tr("Relative humidity") + ",  ";
                SC_ProgData.CheckObject_Calc(MeanRH, dco.Climate, msg, 1, 0);
                if (!ConstantRH.Val)
                    SC_ProgData.CheckObject_Calc(AmplitudeRH, dco.Climate, msg, 1, 0);
            }
        }
    }
}
