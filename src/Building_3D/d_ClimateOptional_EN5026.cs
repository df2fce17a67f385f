/*
 * Holds the EN5026 kind of optional indoor climate, which is a single moisture load selection.
 * setDataToDLL writes it to slot 15 of the parameter array. CreateDiagram_WUFIplus draws a
 * one-year frame with an optional temperature or humidity curve, and
 * CreateDiagramTemplate_WUFIplus plots indoor temperature or humidity against outdoor temperature
 * from points fetched from SC_WUFIplus.
 */
using BranoRia;
using RS_Output;
using System.Drawing;

namespace Building_3D
{
    public class d_ClimateOptional_EN5026 : BranoRia.C_Basic
    {
        public d_Climate_Optional dco;
        /// <summary>
        /// Default 1; setDataToDLL and the humidity template use the value as it stands, without
        /// subtracting 1.
        /// </summary>
        public Int_NV TypeMoistureLoad = new Int_NV("Moisture load", 1, SC_ProgData.indexList_OptionalClimate_EN15026);

        public d_ClimateOptional_EN5026(d_Climate_Optional dco)
        {
            this.dco = dco;
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == (Num_GetObjects)3 || NumGetObjects == (Num_GetObjects)4)
                this.getObjects(this.TypeMoistureLoad, "TypeMoistureLoad");
            else
                this.getObjects(this.TypeMoistureLoad);
        }

        public void CreateDiagram_WUFIplus(bool coTemperature, C_OutputPredefined OutputPredefined, double WidthGrid, double HeightGrid, double[] xx, double[] yy, double minT, double maxT, double minRH, double maxRH)
        {
            double mitZahlen1 = 0.0;
            double mitZahlen2 = 100.0;
            double mitZahlen3 = 10.0;
            string Ausgabe = "";
            UNITid xUNIT = UNITid.Temperature;
            if (coTemperature)
            {
                Ausgabe = BranoRia.SC_D.tr("Temperature") + " " + BranoRia.SC_D.sUnit(xUNIT, true);
                // SC_Output derives the temperature axis from the caller's extremes; humidity
                // always uses 0 to 100 in steps of 20.
                RS_Output.SC_Output.Calc_Min_Max_dXY(minT, maxT, 4, UNITid.Temperature, false, out mitZahlen1, out mitZahlen2, out mitZahlen3);
            }
            else
            {
                xUNIT = UNITid.RelativehumidityProz;
                Ausgabe = BranoRia.SC_D.tr("Relative humidity") + " " + BranoRia.SC_D.sUnit(xUNIT, true);
                mitZahlen1 = 0.0;
                mitZahlen2 = 100.0;
                mitZahlen3 = 20.0;
            }
            // The x axis covers days 0 to 365 in steps of 30 and is relabelled with months.
            Output_Diagram diagram = OutputPredefined.NewDiagram(2.0, 0.22, 0.0, WidthGrid, HeightGrid, 0.0, 365.0, 30.0, mitZahlen1, mitZahlen2, mitZahlen3, xUNIT, UNITid.Dimensionslos, true);
            diagram.descrBottom = BranoRia.SC_D.tr("Month");
            diagram.descrLeft = Ausgabe;
            diagram.distTextBottom = 0.44;
            SC_ProgData.ExchangeLabelsWithMonth_Diagram(diagram, enumFont.Bild);
            // Without data only the frame is drawn; temperature is red, humidity blue.
            if (yy == null)
                return;
            if (coTemperature)
                diagram.AddCurve(1, "", Color.Red, 0.1, xx, yy);
            else
                diagram.AddCurve(1, "", Color.Blue, 0.1, xx, yy);
        }

        /// <summary>
        /// Both branches build a four-point curve over outdoor temperatures from -20 to 30.
        /// getResult_dll supplies the two inner points, and each end repeats the nearer inner y
        /// value, so inner points (0, 20) and (20, 25) give y = 20, 20, 25, 25.
        /// </summary>
        public void CreateDiagramTemplate_WUFIplus(bool coTemperature, C_OutputPredefined OutputPredefined, double WidthGrid, double HeightGrid)
        {
            double[] numArray3 = new double[4];
            double[] numArray4 = new double[4];
            UNITid xUNIT1 = UNITid.Temperature;
            // xUNIT2 stays temperature for the x axis; xUNIT1 becomes relative humidity in the
            // humidity branch.
            UNITid xUNIT2 = UNITid.Temperature;
            if (coTemperature)
            {
                Output_Diagram outputDiagram = OutputPredefined.NewDiagram(1.0, 0.18, 0.0, WidthGrid, HeightGrid, -20.0, 30.0, 10.0, 19.0, 26.0, 1.0, xUNIT1, xUNIT2, true);
                outputDiagram.descrBottom = BranoRia.SC_D.tr("Outdoor air temperature") + " " + BranoRia.SC_D.sUnit(xUNIT2, true);
                outputDiagram.descrLeft = BranoRia.SC_D.tr("Indoor temp.") + " " + BranoRia.SC_D.sUnit(xUNIT1, true);
                outputDiagram.distTextBottom = 0.44;
                outputDiagram.distTextLeft = 0.95;
                // Queried with index 0, so the temperature curve does not depend on
                // TypeMoistureLoad.
                numArray3[1] = SC_WUFIplus.getResult_dll(165, 0);
                numArray4[1] = SC_WUFIplus.getResult_dll(166, 0);
                numArray3[2] = SC_WUFIplus.getResult_dll(167, 0);
                numArray4[2] = SC_WUFIplus.getResult_dll(168, 0);
                numArray3[0] = -20.0;
                numArray3[3] = 30.0;
                numArray4[0] = numArray4[1];
                numArray4[3] = numArray4[2];
                outputDiagram.AddCurve(1, "", Color.Red, 0.1, numArray3, numArray4);
            }
            else
            {
                xUNIT1 = UNITid.RelativehumidityProz;
                Output_Diagram outputDiagram = OutputPredefined.NewDiagram(1.0, 0.18, 0.0, WidthGrid, HeightGrid, -20.0, 30.0, 10.0, 0.0, 100.0, 20.0, xUNIT1, xUNIT2, true);
                outputDiagram.descrBottom = BranoRia.SC_D.tr("Outdoor air temperature") + " " + BranoRia.SC_D.sUnit(xUNIT2, true);
                outputDiagram.descrLeft = BranoRia.SC_D.tr("Indoor rel. humidity") + " " + BranoRia.SC_D.sUnit(xUNIT1, true);
                outputDiagram.distTextBottom = 0.44;
                outputDiagram.distTextLeft = 0.95;
                // The inner points of the humidity curve depend on the selected moisture load.
                int indexnr = this.TypeMoistureLoad.Val;
                numArray3[1] = SC_WUFIplus.getResult_dll(161, indexnr);
                numArray4[1] = SC_WUFIplus.getResult_dll(162, indexnr);
                numArray3[2] = SC_WUFIplus.getResult_dll(163, indexnr);
                numArray4[2] = SC_WUFIplus.getResult_dll(164, indexnr);
                numArray3[0] = -20.0;
                numArray3[3] = 30.0;
                numArray4[0] = numArray4[1];
                numArray4[3] = numArray4[2];
                outputDiagram.AddCurve(1, "", Color.Blue, 0.1, numArray3, numArray4);
            }
        }

        public void setDataToDLL(ref double[] dd)
        {
            // dd needs at least 16 elements.
            dd[15] = this.TypeMoistureLoad.Val;
        }

        public void CheckData_WUFIplus()
        {
        }
    }
}
