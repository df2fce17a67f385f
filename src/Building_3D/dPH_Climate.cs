using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using BranoRia;
using RS_Output;

namespace Building_3D
{
    /// <summary>
    /// Climate of the passive house calculation: location, ground and the monthly climate data
    /// with the design days of heating and cooling load. Selection 1 is the reference climate
    /// Germany, which the passive house calculation holds itself; 2 takes the data of the database
    /// climate of the case, 3 data entered or read from a file.
    /// Rows of TRM (as the table shows them): ambient temperature, dew point, sky temperature,
    /// ground temperature, radiation north, east, south, west, global; columns: the 12 months,
    /// heating load 1 and 2, cooling load 1 and 2.
    /// </summary>
    public class dPH_Climate : C_Basic
    {
        public const int CountRows = 9;
        public const int CountColumns = 16;

        /// <summary>
        /// Row of the reference data dd for each row of TRM; dd is in the order of
        /// c_passive.set_climate_vals (its Type - 1).
        /// </summary>
        public static int[] iindex = new int[] { 0, 6, 7, 8, 1, 2, 3, 4, 5 };
        public static double[,] dd = new double[CountRows, CountColumns];

        public d_Climate Climate;

        public Int_NV Selection = new Int_NV("Climate data", 1, SC_ProgData.indexListPH_ClimateStandardRegional);
        public Int_NV ClimateZone = new Int_NV("Climate zone", 1, SC_ProgData.indexListPH_ClimateZone);
        public String_N Name = new String_N("", "Name", 100);

        public String_NV Latitude = new String_NV("Latitude", UNITid.deg, 51.3, 6, -90.0, 90.0);
        public String_NV Longitude = new String_NV("Longitude", UNITid.deg, 9.4, 6, -180.0, 180.0);
        public String_NV HeightNN = new String_NV("Height of the climate data", UNITid.m, 112.0, 6, -500.0, 10000.0);
        public String_NV dUTC = new String_NV("Time zone", SC_D.tr("Hours from UTC"), "1", 4, -12.0, 12.0);
        public String_NV HeightNNBuildingSite = new String_NV("Height of the building site", UNITid.m, 112.0, 6, -500.0, 10000.0);
        public String_NV DailyTemperatureSwingSummer = new String_NV("Daily temperature swing summer", UNITid.Kelvin, 11.7, 6, 0.0, 50.0);
        public String_NV WindVelocity10mHeight = new String_NV("Average wind velocity at 10 m height", UNITid.m_s, 4.0, 6, 0.0, 100.0);

        public String_NV GroundThermalConductivity = new String_NV("Ground thermal conductivity", UNITid.W_mK, 2.0, 6, 0.01, 100.0);
        public String_NV GroundHeatCapacitiy = new String_NV("Ground heat capacity", "MJ/m3K", 2.0, 6, 0.01, 100.0);
        public String_NV GroundDensity = new String_NV("Ground density", UNITid.Density, 2000.0, 6, 1.0, 10000.0);
        public String_NV DepthGroundwaterTable = new String_NV("Depth of the groundwater table", UNITid.m, 3.0, 6, 0.0, 1000.0);
        public String_NV FlowRateGroundwater = new String_NV("Groundwater flow rate", "m/d", 0.05, 6, 0.0, 1000.0);

        public String_NV[,] TRM = new String_NV[CountRows, CountColumns];

        static dPH_Climate()
        {
            // The reference climate is the default climate of the passive house calculation.
            passive.c_passive p = new passive.c_passive();
            double[][] months = { p.AmbientTemperature_Input_degreeC, p.RadiationNorth, p.RadiationEast, p.RadiationSouth,
                p.RadiationWest, p.RadiationGlobal, p.DewPoint, p.SkyTemperature, p.GroundTemperature_degreeC };
            double[][] heatingLoad = { p.HeatingLoad_AmbientTemperature_Input_degreeC, p.HeatingLoad_RadiationNorth_Input_W_m2,
                p.HeatingLoad_RadiationEast_Input_W_m2, p.HeatingLoad_RadiationSouth_Input_W_m2,
                p.HeatingLoad_RadiationWest_Input_W_m2, p.HeatingLoad_RadiationGlobal_Input_W_m2 };
            double[] coolingLoad1 = { p.CoolingLoad_AmbientTemperature_Input_degreeC, p.CoolingLoad_RadiationNorth_Input_W_m2,
                p.CoolingLoad_RadiationEast_Input_W_m2, p.CoolingLoad_RadiationSouth_Input_W_m2,
                p.CoolingLoad_RadiationWest_Input_W_m2, p.CoolingLoad_RadiationGlobal_Input_W_m2 };
            double[][] coolingLoad2 = { p.CoolingLoad2_AmbientTemperature_Input_degreeC, p.CoolingLoad2_RadiationNorth_Input_W_m2,
                p.CoolingLoad2_RadiationEast_Input_W_m2, p.CoolingLoad2_RadiationSouth_Input_W_m2,
                p.CoolingLoad2_RadiationWest_Input_W_m2, p.CoolingLoad2_RadiationGlobal_Input_W_m2 };
            for (int r = 0; r < CountRows; r++)
            {
                for (int c = 0; c < CountColumns; c++) dd[r, c] = double.NaN;
                for (int m = 0; m < 12; m++) dd[r, m] = months[r][m];
                if (r < 6)
                {
                    dd[r, 12] = heatingLoad[r][0];
                    dd[r, 13] = heatingLoad[r][1];
                    dd[r, 14] = coolingLoad1[r];
                    dd[r, 15] = coolingLoad2[r][1];
                }
            }
        }

        public dPH_Climate(d_Climate Climate)
        {
            this.Climate = Climate;
            for (int r = 0; r < CountRows; r++)
            {
                string s;
                UNITid u;
                getRowData(r + 1, out s, out u);
                for (int c = 0; c < CountColumns; c++)
                    TRM[r, c] = new String_NV(s, u, "", 8, -1.0e10, 1.0e10, 0, 100 * (r + 1) + c + 1);
            }
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.LoadSaveXML || NumGetObjects == Num_GetObjects.LoadSaveXMLDB)
            {
                getObjects(Selection, "Selection", ClimateZone, "ClimateZone", Name, "Name", Latitude, "Latitude",
                    Longitude, "Longitude", HeightNN, "HeightNN", dUTC, "dUTC", HeightNNBuildingSite, "HeightNNBuildingSite",
                    DailyTemperatureSwingSummer, "DailyTemperatureSwingSummer", WindVelocity10mHeight, "WindVelocity10mHeight",
                    GroundThermalConductivity, "GroundThermalConductivity", GroundHeatCapacitiy, "GroundHeatCapacity",
                    GroundDensity, "GroundDensity", DepthGroundwaterTable, "DepthGroundwaterTable",
                    FlowRateGroundwater, "FlowRateGroundwater", TRM.Cast<String_NV>().ToArray(), "MonthlyValues", "Value"); // XML holds one-dimensional lists
            }
            else if (NumGetObjects == Num_GetObjects.SaveDB || NumGetObjects == Num_GetObjects.LoadDB)
            {
                // the monthly data set of a database climate, each value under its NrData_DB
                foreach (String_NV s in TRM) getObjects(s);
            }
            else
            {
                getObjects(Selection, ClimateZone, Name, Latitude, Longitude, HeightNN, dUTC, HeightNNBuildingSite,
                    DailyTemperatureSwingSummer, WindVelocity10mHeight, GroundThermalConductivity, GroundHeatCapacitiy,
                    GroundDensity, DepthGroundwaterTable, FlowRateGroundwater, TRM);
            }
        }

        public override string ToString()
        {
            if (Selection.Val == 1) return SC_D.tr("Reference climate Germany (DIN 4108-6)");
            return Name.s;
        }

        public void getRowData(int nrRow, out string s, out UNITid indUnit)
        {
            string[] names = { "Ambient temperature", "Dew point", "Sky temperature", "Ground temperature",
                "North", "East", "South", "West", "Global" };
            s = nrRow >= 1 && nrRow <= CountRows ? SC_D.tr(names[nrRow - 1]) : "";
            indUnit = nrRow <= 4 ? UNITid.degreeCelsiusdif : UNITid.W_Per_square_m_Radiation;
        }

        /// <summary>
        /// Value of row, column of the data in use (reference data or TRM); NaN if not defined.
        /// </summary>
        public double getVal(int row, int col)
        {
            if (Selection.Val == 1) return dd[iindex[row], col];
            return TRM[row, col].isOK() ? TRM[row, col].Val : double.NaN;
        }

        /// <summary>
        /// Ambient temperature (row 0) or dew point (row 1) of month col as text.
        /// </summary>
        public string getsVal(int row, int col, passive.c_passive phpp_case)
        {
            double d = getVal(row, col);
            if (double.IsNaN(d)) return "";
            return SC_D.ConvertToIPifNecessary(d, UNITid.degreeCelsiusdif).ToString("#0.#");
        }

        /// <summary>
        /// Humidity ratio of month col in g/kg from temperature and dew point; with coDehumidification
        /// the part above the maximal humidity ratio.
        /// </summary>
        public string getsHumitityRatio(bool coDehumidification, String_NV MaxHumidityRatio_g_kg, int col, passive.c_passive phpp_case)
        {
            double t = getVal(0, col), dp = getVal(1, col);
            if (double.IsNaN(t) || double.IsNaN(dp)) return "";
            double x = SC_D.HumidityRatio_kg_kg(t, dp) * 1000.0;
            if (coDehumidification)
            {
                if (MaxHumidityRatio_g_kg == null || !MaxHumidityRatio_g_kg.isOK()) return "";
                x = Math.Max(0.0, x - MaxHumidityRatio_g_kg.Val);
            }
            return SC_D.ConvertToIPifNecessary(x, UNITid.HumidityRatioGrperKg).ToString("#0.##");
        }

        /// <summary>
        /// Reads monthly data from a text file: each line with 12 to 16 numbers (separated by
        /// semicolon, tab or blanks) gives the next row of TRM, in the order of the rows.
        /// </summary>
        public bool loadExternFile(string fileName, out string ertext)
        {
            ertext = "";
            string[] lines;
            try { lines = File.ReadAllLines(fileName); }
            catch (Exception e) { ertext = e.Message; return false; }
            int row = 0;
            double[,] vals = new double[CountRows, CountColumns];
            foreach (string line in lines)
            {
                if (row >= CountRows) break;
                string[] parts = line.Split(new char[] { ';', '\t', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                double[] v = new double[parts.Length];
                bool numeric = parts.Length >= 12 && parts.Length <= CountColumns;
                for (int i = 0; i < parts.Length && numeric; i++)
                    numeric = double.TryParse(parts[i].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]);
                if (!numeric) continue;
                for (int c = 0; c < CountColumns; c++) vals[row, c] = c < v.Length ? v[c] : double.NaN;
                row++;
            }
            if (row < 5)
            {
                ertext = SC_D.tr("No monthly climate data found in file") + ":\n" + fileName;
                return false;
            }
            for (int r = 0; r < CountRows; r++)
                for (int c = 0; c < CountColumns; c++)
                {
                    if (r < row && !double.IsNaN(vals[r, c])) TRM[r, c].setValue_SI(vals[r, c], "#0.###");
                    else TRM[r, c].s = "";
                }
            Name.s = Path.GetFileNameWithoutExtension(fileName);
            return true;
        }

        public void SendData_PH(passive.c_passive phpp_case)
        {
            phpp_case.Latitude_degree = SC_D.NaNifnotOK(Latitude);
            phpp_case.LongitudeEast_degree = SC_D.NaNifnotOK(Longitude);
            phpp_case.AltitudeMeasuredDate_m = SC_D.NaNifnotOK(HeightNN);
            phpp_case.AltitudeBuildingSite_m = SC_D.NaNifnotOK(HeightNNBuildingSite);
            phpp_case.DailyTemperatureSwingSummer_K = SC_D.NaNifnotOK(DailyTemperatureSwingSummer);
            phpp_case.AverageWindVelocityAt10mHeight_m_s = SC_D.NaNifnotOK(WindVelocity10mHeight);
            // The reference climate is already the default of the calculation.
            if (Selection.Val == 1) return;
            for (int r = 0; r < CountRows; r++)
            {
                double[] v = new double[CountColumns];
                for (int c = 0; c < CountColumns; c++) v[c] = getVal(r, c);
                phpp_case.set_climate_vals(iindex[r] + 1, v);
            }
        }

        public void CheckData_PH()
        {
            SC_ProgData.CheckObject_Calc(new object[] { Latitude, Longitude, HeightNN, DailyTemperatureSwingSummer }, Climate, 0);
            SC_ProgData.CheckObject_Calc(new object[] { GroundThermalConductivity, GroundHeatCapacitiy }, Climate, 0);
            if (Selection.Val == 1 || !SC_ProgData.OKcalc) return;
            // ambient temperature and the radiation of the months and of the heating load are needed
            int[] rows = { 0, 4, 5, 6, 7, 8 };
            foreach (int r in rows)
                for (int c = 0; c < 13; c++)
                {
                    if (double.IsNaN(getVal(r, c)))
                    {
                        string s;
                        UNITid u;
                        getRowData(r + 1, out s, out u);
                        SC_ProgData.addErrorText(SC_D.tr("Climate data") + ": " + s + ", " + SC_D.tr("value missing"), Climate, 1);
                        return;
                    }
                }
        }

        public void CreateOutput(C_OutputPredefined OutputPredefined)
        {
            OutputPredefined.NewTable_ArraycBasic_AddFirstColumn(ToString(), 0.55, 10, 7, new object[] { Latitude, Longitude,
                HeightNN, dUTC, HeightNNBuildingSite, DailyTemperatureSwingSummer, WindVelocity10mHeight,
                GroundThermalConductivity, GroundHeatCapacitiy, GroundDensity, DepthGroundwaterTable, FlowRateGroundwater });
            CreateOutputGraph(OutputPredefined, true, 6.0);
            CreateOutputGraph(OutputPredefined, false, 6.0);
        }

        /// <summary>
        /// Diagram of the monthly temperatures (coTemperature) or radiation, one curve per row.
        /// </summary>
        public void CreateOutputGraph(C_OutputPredefined OutputPredefined, bool coTemperature, double HeightGrid)
        {
            newGraph(OutputPredefined, coTemperature, 2.0, 0.22, 12.0, HeightGrid, enumFont.Bild, 0.1, null);
        }

        /// <summary>
        /// The same diagram for the passive house report: at x, y with the grid width and height given,
        /// month labels in fontLabels, axis captions in fontDescriptions, distLabels between axis and
        /// labels, curves thickness wide, and a legend xLegend from the grid's left with dYLegend a row.
        /// With the calculation case (PHP) the temperatures are the ones the case was calculated with.
        /// </summary>
        public void CreateOutputGraph(C_OutputPredefined OutputPredefined, bool coTemperature, double x, double y, double width, double height,
            enumFont fontLabels, enumFont fontDescriptions, double distLabels, double thickness, double xLegend, double dYLegend,
            passive.c_passive PHP = null)
        {
            Output_Diagram diagram = newGraph(OutputPredefined, coTemperature, x, y, width, height, fontLabels, thickness, PHP);
            diagram.enumfontDescriptions_ = fontDescriptions;
            diagram.distLabels = distLabels;
            diagram.MakeLegend_(xLegend, 0.1, width - xLegend, dYLegend);
        }

        /// <summary>
        /// Value of row, month m; the temperature rows from the case when it is given.
        /// </summary>
        private double graphVal(int r, int m, passive.c_passive PHP)
        {
            double[] caseVals = null;
            if (PHP != null && r < 4)
                caseVals = new double[][] { PHP.AmbientTemperature_Input_degreeC, PHP.DewPoint, PHP.SkyTemperature, PHP.GroundTemperature_degreeC }[r];
            return caseVals != null ? caseVals[m] : getVal(r, m);
        }

        private Output_Diagram newGraph(C_OutputPredefined OutputPredefined, bool coTemperature, double X, double Y, double Width,
            double HeightGrid, enumFont fontLabels, double thickness, passive.c_passive PHP)
        {
            int r0 = coTemperature ? 0 : 4, r1 = coTemperature ? 4 : CountRows;
            UNITid u = coTemperature ? UNITid.degreeCelsiusdif : UNITid.W_Per_square_m_Radiation;
            double min = double.MaxValue, max = double.MinValue;
            for (int r = r0; r < r1; r++)
                for (int m = 0; m < 12; m++)
                {
                    double d = graphVal(r, m, PHP);
                    if (double.IsNaN(d)) continue;
                    min = Math.Min(min, d);
                    max = Math.Max(max, d);
                }
            if (min > max) { min = 0; max = 1; }
            double ymin, ymax, ystep;
            SC_Output.Calc_Min_Max_dXY(min, max, 5, u, false, out ymin, out ymax, out ystep);
            Output_Diagram diagram = OutputPredefined.NewDiagram(X, Y, 0.0, Width, HeightGrid, 0.0, 365.0, 30.0,
                ymin, ymax, ystep, u, UNITid.Dimensionslos, true);
            diagram.descrBottom = SC_D.tr("Month");
            diagram.descrLeft = SC_D.sNameUnit(coTemperature ? "Temperature" : "Solar radiation", u, true);
            SC_ProgData.ExchangeLabelsWithMonth_Diagram(diagram, fontLabels);
            Color[] colors = { Color.Red, Color.Blue, Color.Green, Color.Brown, Color.Black };
            for (int r = r0; r < r1; r++)
            {
                int n = 0;
                double[] x = new double[12], y = new double[12];
                for (int m = 0; m < 12; m++)
                {
                    double d = graphVal(r, m, PHP);
                    if (double.IsNaN(d)) continue;
                    x[n] = 365.0 * (m + 0.5) / 12.0;
                    y[n++] = d;
                }
                if (n < 2) continue;
                Array.Resize(ref x, n);
                Array.Resize(ref y, n);
                string s;
                UNITid ui;
                getRowData(r + 1, out s, out ui);
                diagram.AddCurve(1, s, colors[(r - r0) % colors.Length], thickness, x, y);
            }
            return diagram;
        }
    }
}
