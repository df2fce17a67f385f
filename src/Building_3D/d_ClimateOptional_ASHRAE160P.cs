/*
 * Holds the ASHRAE160P kind of optional indoor climate for a d_Climate_Optional owner and passes
 * it on to the calculation. DataOK_Diagram and CheckData_WUFIplus apply the same rules about which
 * fields are required: the first returns a flag, and the second passes each required field to
 * SC_ProgData.CheckObject_Calc. setDataToDLL writes the settings into slots 27 to 32 of the shared
 * parameter array and derives the moisture value through two SC_WUFIplus result functions.
 * CreateDiagram_WUFIplus draws a one-year axis frame with an optional temperature or humidity
 * curve.
 */
using BranoRia;
using RS_Output;
using System;
using System.Drawing;

namespace Building_3D
{
    public class d_ClimateOptional_ASHRAE160P : BranoRia.C_Basic
    {
        /// <summary>
        /// Owner; supplies the label and climate object used when checks report errors.
        /// </summary>
        public d_Climate_Optional dco;
        /// <summary>
        /// ACType, TypeAirExchangeRate and NumberBedrooms are 1-based selections. ACType above 1
        /// makes the cooling set point required, and ACType 3 also requires the humidity set point.
        /// </summary>
        public Int_NV ACType = new Int_NV("AC Type", 2, SC_ProgData.indexList_OptionalClimate_ASHRAE160P_ACType);
        public Int_NV TypeAirExchangeRate = new Int_NV("Air exchange rate", 2, SC_ProgData.indexList_OptionalClimate_ASHRAE160P_AirExchangeRate);
        public Int_NV NumberBedrooms = new Int_NV("Number of bedrooms", 1, SC_ProgData.indexList_OptionalClimate_ASHRAE160P_NumberBedrooms);
        public String_NV TemperatureShift = new String_NV("Floating indoor temperature shift", UNITid.Temperature, 0.0, 6, -50.0, 50.0);
        public String_NV SetpointHeating = new String_NV("Set point for heating", UNITid.Temperature, 18.0, 6, 0.0, 30.0);
        public String_NV SetpointCooling = new String_NV("Set point for cooling", UNITid.Temperature, 27.0, 6, 0.0, 40.0);
        /// <summary>
        /// Entered in percent; setDataToDLL divides by 100, so the default 70 is passed as 0.7.
        /// </summary>
        public String_NV RHSetPoint = new String_NV("R.H. control setpoint", UNITid.RelativehumidityProz, 70.0, 6, 0.0, 100.0);
        public String_NV MoistureGenerationRate = new String_NV("Moisture generation rate", UNITid.MoistureGenerationRate, 0.0, 8, 0.0, 1E+10);
        public String_NV AirExchangeRateUserDef = new String_NV("Air exchange rate", UNITid.Ach, 0.2, 6, 0.0, 1E+10);
        /// <summary>
        /// Has no default value, unlike the other inputs, and both DataOK_Diagram and
        /// CheckData_WUFIplus always require it.
        /// </summary>
        public String_NV BuildingVolume = new String_NV("Building volume", UNITid.Volume, "", 6, 0.1, 1E+10);
        public Bool_N JettedTub = new Bool_N("Jetted tub without exhaust fan", false);
        public Bool_N UserDefMoisture = new Bool_N("User defined moisture generation rate", false);

        public d_ClimateOptional_ASHRAE160P(d_Climate_Optional dco)
        {
            this.dco = dco;
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Modes 3 and 4 pair each object with a name string; other modes take the objects
            // alone, in the same order.
            if (NumGetObjects == (Num_GetObjects)3 || NumGetObjects == (Num_GetObjects)4)
                this.getObjects(this.ACType, "ACType", this.TypeAirExchangeRate, "TypeAirExchangeRate", this.TemperatureShift, "TemperatureShift", this.SetpointHeating, "SetpointHeating", this.SetpointCooling, "SetpointCooling", this.RHSetPoint, "RHSetPoint", this.MoistureGenerationRate, "MoistureGenerationRate", this.AirExchangeRateUserDef, "AirExchangeRateUserDef", this.BuildingVolume, "BuildingVolume", this.JettedTub, "JettedTub", this.UserDefMoisture, "UserDefMoisture", this.NumberBedrooms, "NumberBedrooms");
            else
                this.getObjects(this.ACType, this.TypeAirExchangeRate, this.TemperatureShift, this.SetpointHeating, this.SetpointCooling, this.RHSetPoint, this.MoistureGenerationRate, this.AirExchangeRateUserDef, this.BuildingVolume, this.JettedTub, this.UserDefMoisture, this.NumberBedrooms);
        }

        public void CreateDiagram_WUFIplus(
          bool coTemperature,
          C_OutputPredefined OutputPredefined,
          double WidthGrid,
          double HeightGrid,
          double[] xx,
          double[] yy,
          double minT,
          double maxT,
          double minRH,
          double maxRH)
        {
            // Default y axis minimum, maximum and step; the temperature branch overwrites them.
            double mitZahlen1 = 0.0;
            double mitZahlen2 = 100.0;
            double mitZahlen3 = 10.0;
            string Ausgabe = "";
            UNITid xUNIT = UNITid.Temperature;
            if (coTemperature)
            {
                Ausgabe = BranoRia.SC_D.sNameUnit("Temperature", xUNIT, true);
                // SC_Output derives the axis minimum, maximum and step from the caller's
                // temperature extremes.
                RS_Output.SC_Output.Calc_Min_Max_dXY(minT, maxT, 4, UNITid.Temperature, false, out mitZahlen1, out mitZahlen2, out mitZahlen3);
            }
            else
            {
                xUNIT = UNITid.RelativehumidityProz;
                Ausgabe = BranoRia.SC_D.sNameUnit("Relative humidity", xUNIT, true);
                mitZahlen1 = 0.0;
                mitZahlen2 = 100.0;
                mitZahlen3 = 20.0;
            }
            // The x axis covers days 0 to 365 in steps of 30, and ExchangeLabelsWithMonth_Diagram
            // relabels it with months.
            Output_Diagram diagram = OutputPredefined.NewDiagram(2.0, 0.22, 0.0, WidthGrid, HeightGrid, 0.0, 365.0, 30.0, mitZahlen1, mitZahlen2, mitZahlen3, xUNIT, UNITid.Dimensionslos, true);
            diagram.descrBottom = BranoRia.SC_D.tr("Month");
            diagram.descrLeft = Ausgabe;
            diagram.distTextBottom = 0.44;
            SC_ProgData.ExchangeLabelsWithMonth_Diagram(diagram, enumFont.Bild);
            // Without data only the axis frame is drawn; temperature is red, humidity blue.
            if (yy == null)
                return;
            if (coTemperature)
                diagram.AddCurve(1, "", Color.Red, 0.1, xx, yy);
            else
                diagram.AddCurve(1, "", Color.Blue, 0.1, xx, yy);
        }

        /// <summary>
        /// Each later check runs only while the flag is still true, so the first invalid field
        /// decides the result. Example: ACType 3 with a valid cooling set point but an invalid
        /// humidity set point returns false.
        /// </summary>
        public bool DataOK_Diagram()
        {
            bool flag = this.TemperatureShift.isOK() && this.SetpointHeating.isOK() && this.BuildingVolume.isOK();
            if (this.ACType.Val > 1 && flag)
            {
                flag = this.SetpointCooling.isOK();
                if (this.ACType.Val == 3 && flag)
                    flag = this.RHSetPoint.isOK();
            }
            if (this.UserDefMoisture.Val && flag)
                flag = this.MoistureGenerationRate.isOK();
            if (this.TypeAirExchangeRate.Val == 1 && flag)
                flag = this.AirExchangeRateUserDef.isOK();
            return flag;
        }

        /// <summary>
        /// dd needs at least 33 elements; only slots 27 to 32 are written.
        /// </summary>
        public void setDataToDLL(ref double[] dd)
        {
            double num;
            // The moisture input is either the user's rate or result function 1 of SC_WUFIplus,
            // applied to the bedroom count and the jetted tub flag.
            if (this.UserDefMoisture.Val)
            {
                num = this.MoistureGenerationRate.Val;
            }
            else
            {
                double[] varlist = new double[2]
                {
          this.NumberBedrooms.Val,
          BranoRia.SC_D.BoolDouble(this.JettedTub.Val)
                };
                num = SC_WUFIplus.getResultFunction(SC_WUFIplus.idVar, 1, varlist);
            }
            // Result function 2 combines the moisture input with the zero-based air exchange
            // selection, the user-defined rate and the building volume, and its result goes to
            // dd[32].
            double[] varlist1 = new double[4]
            {
        num,
        checked (this.TypeAirExchangeRate.Val - 1),
        this.AirExchangeRateUserDef.Val,
        this.BuildingVolume.Val
            };
            num = SC_WUFIplus.getResultFunction(SC_WUFIplus.idVar, 2, varlist1);
            // Selections are stored zero-based, so ACType 2 becomes 1.0; checked makes an int
            // overflow throw instead of wrapping.
            dd[27] = checked(this.ACType.Val - 1);
            dd[28] = this.TemperatureShift.Val;
            dd[29] = this.SetpointHeating.Val;
            dd[30] = this.SetpointCooling.Val;
            dd[31] = this.RHSetPoint.Val / 100.0;
            dd[32] = num;
        }

        /// <summary>
        /// Uses the same conditions as DataOK_Diagram, but checks every field instead of stopping
        /// at the first failure, so rule changes must be made in both methods.
        /// </summary>
        public void CheckData_WUFIplus()
        {
            string str1 = this.dco.getBez();
            SC_ProgData.CheckObject_Calc(new object[3]
            {
        this.TemperatureShift,
        this.SetpointHeating,
        this.BuildingVolume
            }, this.dco.Climate, str1, 1);
            if (this.ACType.Val > 1)
            {
                SC_ProgData.CheckObject_Calc(this.SetpointCooling, this.dco.Climate, str1, 1);
                if (this.ACType.Val == 3)
                    SC_ProgData.CheckObject_Calc(this.RHSetPoint, this.dco.Climate, str1, 1);
            }
            if (this.UserDefMoisture.Val)
                SC_ProgData.CheckObject_Calc(this.MoistureGenerationRate, this.dco.Climate, str1, 1);
            // The user-defined air exchange rate is checked only for selection 1.
            if (this.TypeAirExchangeRate.Val != 1)
                return;
            SC_ProgData.CheckObject_Calc(this.AirExchangeRateUserDef, this.dco.Climate, str1, 1);
        }
    }
}
