/*
 * Holds the EN13788 kind of optional indoor climate: a humidity class, an indoor temperature and,
 * for class 5, a user-defined curve of moisture load against outdoor temperature. isMoistureOK_
 * validates that curve. CheckData_WUFIplus reports its error, and CreateDiagramTemplate_WUFIplus
 * plots the curve only when it passes. For the built-in classes the template takes its inner
 * points from SC_WUFIplus. setDataToDLL writes the class and temperature to slots 25 and 26, and
 * for class 5 it also appends the curve points after the existing end of the parameter array.
 */
using BranoRia;
using RS_Output;
using System;
using System.Drawing;

namespace Building_3D
{
    public class d_ClimateOptional_EN13788 : BranoRia.C_Basic
    {
        public d_Climate_Optional dco;
        /// <summary>
        /// 1-based selection; 5 selects the user-defined curve in List_MoistLoadUserDef, and the
        /// other values are passed on zero-based.
        /// </summary>
        public Int_NV TypeHumidityClass = new Int_NV("Humidity class", 1, SC_ProgData.indexList_OptionalClimate_EN13788);
        public String_NV IndoorTemperature = new String_NV("Indoor temperature", UNITid.Temperature, 20.0, 6, -50.0, 50.0);
        public List_EN13788_MoistureLoad List_MoistLoadUserDef = new List_EN13788_MoistureLoad();

        public d_ClimateOptional_EN13788(d_Climate_Optional dco)
        {
            this.dco = dco;
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // In modes 3 and 4 the list takes two name strings, while the other objects take one
            // each.
            if (NumGetObjects == (Num_GetObjects)3 || NumGetObjects == (Num_GetObjects)4)
                this.getObjects(this.TypeHumidityClass, "TypeHumidityClass", this.IndoorTemperature, "IndoorTemperature", this.List_MoistLoadUserDef, "MoistsLoadUserDef", "MoistLoadUserDef");
            else
                this.getObjects(this.TypeHumidityClass, this.IndoorTemperature, this.List_MoistLoadUserDef);
        }

        public void CreateDiagram_WUFIplus(bool coTemperature, C_OutputPredefined OutputPredefined, double WidthGrid, double HeightGrid, double[] xx, double[] yy, double minT, double maxT, double minRH, double maxRH)
        {
            double mitZahlen1 = 0.0;
            double mitZahlen2 = 100.0;
            double mitZahlen3 = 10.0;
            string Ausgabe;
            bool flag = true;
            string str = "";
            UNITid xunIT = UNITid.Temperature;
            if (coTemperature)
            {
                // flag turns false for an invalid indoor temperature; the frame is still drawn,
                // but no line is added.
                flag = BranoRia.SC_D.isOK(out Ausgabe, this.IndoorTemperature);
                str = BranoRia.SC_D.sNameUnit("Temperature", xunIT, true);
                // The axis is derived from the indoor temperature plus and minus 2, so 20 gives
                // inputs 18 and 22; an invalid value falls back to 18 to 22 in steps of 1.
                if (this.IndoorTemperature.isOK())
                    RS_Output.SC_Output.Calc_Min_Max_dXY(this.IndoorTemperature.Val - 2.0, this.IndoorTemperature.Val + 2.0, 4, UNITid.Temperature, false, out mitZahlen1, out mitZahlen2, out mitZahlen3);
                else
                {
                    mitZahlen1 = 18.0;
                    mitZahlen2 = 22.0;
                    mitZahlen3 = 1.0;
                }
            }
            else
            {
                xunIT = UNITid.RelativehumidityProz;
                str = BranoRia.SC_D.sNameUnit("Relative humidity", xunIT, true);
                mitZahlen1 = 0.0;
                mitZahlen2 = 100.0;
                mitZahlen3 = 20.0;
            }
            Output_Diagram diagram = OutputPredefined.NewDiagram(2.0, 0.22, 0.0, WidthGrid, HeightGrid, 0.0, 365.0, 30.0, mitZahlen1, mitZahlen2, mitZahlen3, xunIT, UNITid.Dimensionslos, true);
            diagram.descrBottom = BranoRia.SC_D.tr("Month");
            diagram.descrLeft = str;
            diagram.distTextBottom = 0.44;
            SC_ProgData.ExchangeLabelsWithMonth_Diagram(diagram, enumFont.Bild);
            if (!flag)
                return;
            if (coTemperature)
            {
                if (!this.IndoorTemperature.isOK())
                    return;
                // A constant indoor temperature is drawn as a horizontal line from day 0 to day
                // 365.
                diagram.AddCurve(1, "", enumPen.DickBlau, new double[2] { 0.0, 365.0 }, new double[2] { this.IndoorTemperature.Val, this.IndoorTemperature.Val });
            }
            else
            {
                // Humidity comes from the caller's data and is drawn only when given.
                if (yy == null)
                    return;
                diagram.AddCurve(1, "", Color.Blue, 0.1, xx, yy);
            }
        }

        /// <summary>
        /// Only class 5 is checked; any other class returns true with an empty text. The list must
        /// be non-empty, each point needs a valid temperature and load, and temperatures must rise
        /// strictly, so 0, 10, 10 fails at the third point. Points after the first failure are
        /// skipped, so ertext holds only the first error, prefixed with the class name.
        /// </summary>
        public bool isMoistureOK_(out string ertext)
        {
            bool flag = true;
            ertext = "";
            if (this.TypeHumidityClass.Val == 5)
            {
                flag = this.List_MoistLoadUserDef.Count > 0;
                bool flag1 = false;
                double num = 0.0;
                if (flag)
                {
                    foreach (d_EN13788_MoistureLoad current in this.List_MoistLoadUserDef)
                    {
                        if (flag)
                        {
                            flag = BranoRia.SC_D.isOK(out ertext, current.Temperature, current.MoistLoad);
                            if (flag)
                            {
                                // num holds the previous point's temperature; flag1 is false only
                                // for the first point, which has nothing to compare against.
                                if (flag1 && num >= current.Temperature.Val)
                                {
                                    flag = false;
                                    ertext = BranoRia.SC_D.tr("Temperature not ascending");
                                }
                                num = current.Temperature.Val;
                                flag1 = true;
                            }
                        }
                    }
                }
                else
                    ertext = BranoRia.SC_D.tr("Moisture load function not defined");
            }
            if (!flag)
                ertext = BranoRia.SC_D.tr("User defined humidity class") + ", " + ertext;
            return flag;
        }

        public void CreateDiagramTemplate_WUFIplus(C_OutputPredefined OutputPredefined, double WidthGrid, double HeightGrid)
        {
            // The x axis covers -20 to 30, the same range a user point's temperature allows; the y
            // axis runs from 0 to 10 in steps of 2.
            Output_Diagram outputDiagram = OutputPredefined.NewDiagram(1.0, 0.18, 0.0, WidthGrid, HeightGrid, -20.0, 30.0, 10.0, 0.0, 10.0, 2.0, UNITid.EN13788, UNITid.Temperature, true);
            outputDiagram.descrBottom = BranoRia.SC_D.sNameUnit("Outdoor air temperature", UNITid.Temperature, true);
            outputDiagram.descrLeft = BranoRia.SC_D.sNameUnit("Moisture load", UNITid.EN13788, true);
            outputDiagram.distTextBottom = 0.44;
            outputDiagram.distTextLeft = 0.95;
            double[] numArray1 = null;
            double[] numArray2 = null;
            // Zero-based, so class 5 falls into case 4.
            int humidityClass = checked(this.TypeHumidityClass.Val - 1);
            switch (humidityClass)
            {
                case 4:
                    string ertext;
                    // An invalid curve leaves the diagram with axes only.
                    if (!this.isMoistureOK_(out ertext))
                        break;
                    // Two extra slots extend the curve flat to both axis ends. Example: points (0,
                    // 4) and (20, 2) become x = -20, 0, 20, 30 and y = 4, 4, 2, 2.
                    int num = checked(this.List_MoistLoadUserDef.Count + 2);
                    numArray1 = new double[num];
                    numArray2 = new double[num];
                    int index1 = 1;
                    for (; index1 <= this.List_MoistLoadUserDef.Count; ++index1)
                    {
                        d_EN13788_MoistureLoad mLoadUserDef = (d_EN13788_MoistureLoad)this.List_MoistLoadUserDef[checked(index1 - 1)];
                        numArray1[index1] = mLoadUserDef.Temperature.Val;
                        numArray2[index1] = mLoadUserDef.MoistLoad.Val;
                    }
                    numArray1[0] = -20.0;
                    numArray2[0] = numArray2[1];
                    numArray1[checked(num - 1)] = 30.0;
                    numArray2[checked(num - 1)] = numArray2[this.List_MoistLoadUserDef.Count];
                    outputDiagram.AddCurve(1, "", Color.DarkGreen, 0.1, numArray1, numArray2);
                    break;
                default:
                    // For built-in classes, getResult_dll supplies the two inner points, which are
                    // extended flat to -20 and 30.
                    numArray1 = new double[4];
                    numArray2 = new double[4];
                    numArray1[1] = SC_WUFIplus.getResult_dll(157, humidityClass);
                    numArray2[1] = SC_WUFIplus.getResult_dll(158, humidityClass);
                    numArray1[2] = SC_WUFIplus.getResult_dll(159, humidityClass);
                    numArray2[2] = SC_WUFIplus.getResult_dll(160, humidityClass);
                    numArray1[0] = -20.0;
                    numArray1[3] = 30.0;
                    numArray2[0] = numArray2[1];
                    numArray2[3] = numArray2[2];
                    outputDiagram.AddCurve(1, "", Color.DarkGreen, 0.1, numArray1, numArray2);
                    break;
            }
        }

        /// <summary>
        /// dd needs at least 27 elements. It is passed by ref because for class 5 Array.Resize
        /// replaces it with an array 2 × count longer.
        /// </summary>
        public void setDataToDLL(ref double[] dd)
        {
            dd[25] = checked(this.TypeHumidityClass.Val - 1);
            dd[26] = this.IndoorTemperature.Val;
            if (this.TypeHumidityClass.Val != 5)
                return;
            int count = this.List_MoistLoadUserDef.Count;
            int key = dd.Length;
            // Temperature and load pairs start at the length dd had on entry. Example: length 40
            // with 3 points grows to 46, and slots 40 to 45 are filled as t, load, t, load, t,
            // load.
            Array.Resize<double>(ref dd, checked(dd.Length + 2 * count));
            for (int index = 0; index < count; ++index)
            {
                d_EN13788_MoistureLoad mLoadUserDef = (d_EN13788_MoistureLoad)this.List_MoistLoadUserDef[index];
                dd[key] = mLoadUserDef.Temperature.Val;
                key = checked(key + 1);
                dd[key] = mLoadUserDef.MoistLoad.Val;
                key = checked(key + 1);
            }
        }

        public void CheckData_WUFIplus()
        {
            string bez = this.dco.getBez();
            SC_ProgData.CheckObject_Calc(this.IndoorTemperature, this.dco.Climate, bez, 1);
            // The curve is checked only while SC_ProgData.OKcalc is still true.
            if (!SC_ProgData.OKcalc)
                return;
            string ertext;
            if (this.isMoistureOK_(out ertext))
                return;
            // Only the first curve error is reported, after the owner's label.
            SC_ProgData.addErrorText(bez + "  " + ertext, this.dco.Climate, 1);
        }
    }
}
