/*
 * Maintains the typed lists of the c_passive model, fits straight lines to numeric series, and
 * totals a residential cooling load from those lists. c_setIt swaps one element of whichever list
 * matches the object's exact runtime type, while add_area, add_thermalBridge and add_MJload append
 * new entries. The four linreg variants each choose or filter points and pass them to SimpleLR,
 * which returns slope, intercept, correlation and standard error in a dictionary keyed by fixed
 * strings. calc_manualJ reads the MJload, area and window lists plus many scalar design fields,
 * writes each item's computed load back onto that item, and then fills the sensible and latent
 * sums, so the lists and fields must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Converters;


namespace passive
{
    public partial class c_passive
    {
        /// <summary>
        /// Overwrites the element at Index in the one list whose element type equals newObj's
        /// runtime type, keeping its position so list order is preserved. The checks use GetType()
        /// equality, so a subclass instance matches none of them and nothing changes; an object of
        /// an unlisted type is ignored likewise. A null newObj throws on the first GetType() call.
        /// </summary>
        public void c_setIt(int Index, object newObj)
        {
            // The checks are independent ifs rather than else-ifs, but since every test names a
            // different exact type, at most one branch can run.
            if (newObj.GetType() == typeof(c_ElectricAuxiliary))
            {
                // RemoveAt runs first, so an Index outside the list throws there and the list is
                // left untouched; Insert at the same Index then puts the new object where the old
                // one was.
                electricAuxiliary.RemoveAt(Index);
                electricAuxiliary.Insert(Index, (c_ElectricAuxiliary)newObj);
            }
            if (newObj.GetType() == typeof(c_area))
            {
                area.RemoveAt(Index);
                area.Insert(Index, (c_area)newObj);
            }
            if (newObj.GetType() == typeof(c_ThermalBridge))
            {
                thermalBridge.RemoveAt(Index);
                thermalBridge.Insert(Index, (c_ThermalBridge)newObj);
            }
            if (newObj.GetType() == typeof(c_Photovoltaic))
            {
                PhotovoltaicModules.RemoveAt(Index);
                PhotovoltaicModules.Insert(Index, (c_Photovoltaic)newObj);
            }
            if (newObj.GetType() == typeof(c_ElectricHeating))
            {
                ElectricHeating.RemoveAt(Index);
                ElectricHeating.Insert(Index, (c_ElectricHeating)newObj);
            }
            if (newObj.GetType() == typeof(c_UserDefinedDevice))
            {
                UserDefinedDevice.RemoveAt(Index);
                UserDefinedDevice.Insert(Index, (c_UserDefinedDevice)newObj);
            }
            if (newObj.GetType() == typeof(c_SimpleHeatPump))
            {
                SimpleHeatPump.RemoveAt(Index);
                SimpleHeatPump.Insert(Index, (c_SimpleHeatPump)newObj);
            }
            if (newObj.GetType() == typeof(c_Lighting_Zone))
            {
                lightingZone.RemoveAt(Index);
                lightingZone.Insert(Index, (c_Lighting_Zone)newObj);
            }
            if (newObj.GetType() == typeof(c_OfficeEquipment))
            {
                officeEquipment.RemoveAt(Index);
                officeEquipment.Insert(Index, (c_OfficeEquipment)newObj);
            }
            if (newObj.GetType() == typeof(c_NonDomAuxElectricity))
            {
                nonDomAuxElectricity.RemoveAt(Index);
                nonDomAuxElectricity.Insert(Index, (c_NonDomAuxElectricity)newObj);
            }
            if (newObj.GetType() == typeof(c_hvac_system))
            {
                hvacSystem.RemoveAt(Index);
                hvacSystem.Insert(Index, (c_hvac_system)newObj);
            }
            if (newObj.GetType() == typeof(c_MeasurePoint))
            {
                MeasurePointList.RemoveAt(Index);
                MeasurePointList.Insert(Index, (c_MeasurePoint)newObj);
            }
            if (newObj.GetType() == typeof(c_SummerVentilation))
            {
                summerVentilation.RemoveAt(Index);
                summerVentilation.Insert(Index, (c_SummerVentilation)newObj);
            }
            if (newObj.GetType() == typeof(c_MJload))
            {
                MJload.RemoveAt(Index);
                MJload.Insert(Index, (c_MJload)newObj);
            }
            if (newObj.GetType() == typeof(c_window))
            {
                window.RemoveAt(Index);
                window.Insert(Index, (c_window)newObj);
            }
            if (newObj.GetType() == typeof(c_ExhaustVentilation))
            {
                ExhaustVentilation.RemoveAt(Index);
                ExhaustVentilation.Insert(Index, (c_ExhaustVentilation)newObj);
            }
            if (newObj.GetType() == typeof(c_VentilationUtilisationPattern))
            {
                VentilationUtilisationPattern.RemoveAt(Index);
                VentilationUtilisationPattern.Insert(Index, (c_VentilationUtilisationPattern)newObj);
            }
            if (newObj.GetType() == typeof(c_VentilationRoom))
            {
                VentilationRoom.RemoveAt(Index);
                VentilationRoom.Insert(Index, (c_VentilationRoom)newObj);
            }
            if (newObj.GetType() == typeof(c_VentilationUnit))
            {
                VentilationUnit.RemoveAt(Index);
                VentilationUnit.Insert(Index, (c_VentilationUnit)newObj);
            }
            if (newObj.GetType() == typeof(c_VentilationDuctSection))
            {
                VentilationDuctSection.RemoveAt(Index);
                VentilationDuctSection.Insert(Index, (c_VentilationDuctSection)newObj);
            }
            if (newObj.GetType() == typeof(c_CoolingDistribution))
            {
                CoolingDistributions.RemoveAt(Index);
                CoolingDistributions.Insert(Index, (c_CoolingDistribution)newObj);
            }
            if (newObj.GetType() == typeof(c_CoolingUnit))
            {
                CoolingUnits.RemoveAt(Index);
                CoolingUnits.Insert(Index, (c_CoolingUnit)newObj);
            }
            if (newObj.GetType() == typeof(c_UtilizationPattern))
            {
                utilisationPattern.RemoveAt(Index);
                utilisationPattern.Insert(Index, (c_UtilizationPattern)newObj);
            }
            if (newObj.GetType() == typeof(c_ground))
            {
                ground.RemoveAt(Index);
                ground.Insert(Index, (c_ground)newObj);
            }
            if (newObj.GetType() == typeof(c_ElectricDemand))
            {
                electricityDemand.RemoveAt(Index);
                electricityDemand.Insert(Index, (c_ElectricDemand)newObj);
            }
            if (newObj.GetType() == typeof(c_Solarcollector))
            {
                Solarcollectors.RemoveAt(Index);
                Solarcollectors.Insert(Index, (c_Solarcollector)newObj);
            }
            if (newObj.GetType() == typeof(c_Solarstorage))
            {
                Waterstorages.RemoveAt(Index);
                Waterstorages.Insert(Index, (c_Solarstorage)newObj);
            }
            if (newObj.GetType() == typeof(c_StorageConnection))
            {
                SolarStorageConnection.RemoveAt(Index);
                SolarStorageConnection.Insert(Index, (c_StorageConnection)newObj);
            }
            if (newObj.GetType() == typeof(c_Persons))
            {
                persons.RemoveAt(Index);
                persons.Insert(Index, (c_Persons)newObj);
            }
            if (newObj.GetType() == typeof(c_hydronicHeating))
            {
                hydronicHeating.RemoveAt(Index);
                hydronicHeating.Insert(Index, (c_hydronicHeating)newObj);
            }
            if (newObj.GetType() == typeof(c_dhwDistribution))
            {
                dhwDistribution.RemoveAt(Index);
                dhwDistribution.Insert(Index, (c_dhwDistribution)newObj);
            }
        }
        /// <summary>
        /// Fits a separate line through each adjacent pair of points, writing segment i's slope and
        /// intercept to slope[i] and intercept[i]. X_array must be at least as long as Y_array, and
        /// both output arrays need at least Y_array.Length - 1 slots; a Y_array with fewer than two
        /// values writes nothing.
        /// </summary>
        public void linreg(double[] Y_array, double[] X_array, double[] slope, double[] intercept)
        {
            // Two points give an exact fit. Example: Y={2,4,7}, X={0,1,3} gives slope 2 and
            // intercept 2 for segment 0, then slope 1.5 and intercept 4 - 1.5*1 = 2.5 for segment
            // 1.
            for (int i = 0; i < Y_array.Length - 1; i++)
            {

                List<double> data_y_array = new List<double>() { Y_array[i], Y_array[i + 1] };
                List<double> data_x_array = new List<double>() { X_array[i], X_array[i + 1] };


                Dictionary<string, double> results = SimpleLR(data_x_array, data_y_array);
                slope[i] = results["Beta"];
                // Two points with the same X make SimpleLR divide zero by zero, so a NaN slope
                // becomes 0, giving a flat segment.
                if (double.IsNaN(slope[i]))
                {
                    slope[i] = 0;
                }
                intercept[i] = results["Alpha"];
                // A NaN intercept reuses the previous segment's intercept, so together with the
                // zero slope the segment continues at the prior level; the first segment has no
                // predecessor and falls back to 0 instead.
                if (double.IsNaN(intercept[i]) && i > 0)
                {
                    intercept[i] = intercept[i - 1];
                }
                if (double.IsNaN(intercept[i]) && i == 0)
                {
                    intercept[i] = 0;
                }
            }
        }
        /// <summary>
        /// Fits one line through the first two, three or four points, with a NaN in Y marking where
        /// the series ends. Y_array needs at least three entries and, when Y_array[2] is a number,
        /// at least four; X values are not checked for NaN here.
        /// </summary>
        public void linreg4(double[] Y_array, double[] X_array, out double slope, out double intercept)
        {
            List<double> data_y_array;
            List<double> data_x_array;

            // Y_array[2] being NaN stops at two points without looking at Y_array[3]; otherwise a
            // NaN in Y_array[3] limits the fit to three, and anything else uses all four.
            if (double.IsNaN(Y_array[2]))
            {
                data_y_array = new List<double>() { Y_array[0], Y_array[1] };
                data_x_array = new List<double>() { X_array[0], X_array[1] };
            }
            else if (double.IsNaN(Y_array[3]))
            {
                data_y_array = new List<double>() { Y_array[0], Y_array[1], Y_array[2] };
                data_x_array = new List<double>() { X_array[0], X_array[1], X_array[2] };
            }
            else
            {
                data_y_array = new List<double>() { Y_array[0], Y_array[1], Y_array[2], Y_array[3] };
                data_x_array = new List<double>() { X_array[0], X_array[1], X_array[2], X_array[3] };
            }
            Dictionary<string, double> results = SimpleLR(data_x_array, data_y_array);
            slope = results["Beta"];
            // A NaN slope, as from repeated X values, is reported as 0.
            if (double.IsNaN(slope))
            {
                slope = 0;
            }
            intercept = results["Alpha"];
            if (double.IsNaN(intercept))
            {
                intercept = intercept;
            }

        }

        /// <summary>
        /// Fits one least-squares line through every index where both Y_array and X_array hold a
        /// number, so gaps in either series are skipped pairwise. X_array must be at least as long
        /// as Y_array. If no pair survives, SimpleLR gets empty lists and its slope comes back NaN,
        /// which is turned into 0 below.
        /// </summary>
        public void linreg_all(double[] Y_array, double[] X_array, out double slope, out double intercept)
        {
            List<double> data_y_array_L = new List<double>();
            List<double> data_x_array_L = new List<double>();
            for (int i = 0; i < Y_array.Length; i++)
            {
                // Only NaN is filtered; infinite values pass through to SimpleLR.
                if (!double.IsNaN(Y_array[i]) && (!double.IsNaN(X_array[i])))
                {
                    data_y_array_L.Add(Y_array[i]);
                    data_x_array_L.Add(X_array[i]);
                }
            }
            Dictionary<string, double> results = SimpleLR(data_x_array_L, data_y_array_L);
            slope = results["Beta"];
            if (double.IsNaN(slope))
            {
                slope = 0;
            }
            intercept = results["Alpha"];
            if (double.IsNaN(intercept))
            {
                intercept = intercept;
            }

        }
        /// <summary>
        /// Regresses each measure point's Temperature_Heating_Power_kW (as Y) on its
        /// Temperature_Source_degree (as X), skipping any point where either value is NaN; the
        /// result is one slope and intercept for the whole list.
        /// </summary>
        public void linreg_MeasurePoints(List<c_MeasurePoint> Measurepoints, out double slope, out double intercept)
        {
            List<double> data_y_array_L = new List<double>();
            List<double> data_x_array_L = new List<double>();

            for (int i = 0; i < Measurepoints.Count; i++)
            {
                if ((!double.IsNaN(Measurepoints[i].Temperature_Heating_Power_kW)) && (!double.IsNaN(Measurepoints[i].Temperature_Source_degree)))
                {
                    data_y_array_L.Add(Measurepoints[i].Temperature_Heating_Power_kW);
                    data_x_array_L.Add(Measurepoints[i].Temperature_Source_degree);
                }
            }
            Dictionary<string, double> results = SimpleLR(data_x_array_L, data_y_array_L);
            slope = results["Beta"];
            if (double.IsNaN(slope))
            {
                slope = 0;
            }
            intercept = results["Alpha"];
            if (double.IsNaN(intercept))
            {
                intercept = intercept;
            }

        }
        /// <summary>
        /// Ordinary least squares of Y on X, computed from running sums in one pass over each list.
        /// X and Y must have the same length. The dictionary keys are "Beta" (slope), "Alpha"
        /// (intercept), "Corelation" (spelled as written) and "StandardError", and callers read
        /// them by those exact strings.
        /// </summary>
        public static Dictionary<string, double> SimpleLR(List<double> X, List<double> Y)
        {
            int count = 0;
            double sumX = 0, sum2X = 0, sumY = 0, sum2Y = 0, sumXY = 0, tResult1 = 0, tResult2 = 0, tResult3 = 0, tResult4 = 0;
            double Rvalue = 0, slope = 0, y_intercept = 0, errSum = 0, yhat = 0, res = 0, se = 0;
            int n = 0;
            Dictionary<string, double> Result = new Dictionary<string, double>();
            count = X.Count();
            sumX = X.Sum(); sumY = Y.Sum();
            X.ForEach(i => sum2X += i * i);
            Y.ForEach(i => sum2Y += i * i);
            sumXY = Enumerable.Range(0, count).Select(i => X[i] * Y[i]).Sum();

            // tResult1 and tResult2 are count times the sum of squares minus the squared sum for X
            // and Y, and tResult3 is the same form for the cross products; they share the factor
            // count, so it cancels in the slope and correlation ratios.
            tResult1 = count * sum2X - sumX * sumX;
            tResult2 = count * sum2Y - sumY * sumY;
            tResult3 = count * sumXY - (sumX * sumY);
            tResult4 = Math.Sqrt(tResult1 * tResult2);
            Rvalue = tResult3 / tResult4;
            // When every X is equal, tResult1 is zero, and with tResult3 also zero the slope is
            // NaN; an empty list gives the same outcome, since all sums and count are zero.
            slope = tResult3 / tResult1;
            // Example with points (0,0), (1,2), (2,2): sumX=3, sumY=4, sum2X=5, sumXY=6, so
            // tResult1=6, tResult3=6, slope=1 and intercept=(4-3*1)/3=0.333; tResult2=24-16=8
            // gives Rvalue=6/sqrt(48)=0.866.
            y_intercept = (sumY - (sumX) * slope) / count;

            // Sums squared residuals of the fitted line; n is incremented inside the lambda and
            // ends equal to count, since the lambda runs once per index.
            errSum = Enumerable.Range(0, count).Aggregate(0.0, (sum, i) =>
             {
                 yhat = y_intercept + slope * X[i];
                 res = yhat - Y[i];
                 n++;
                 return sum + (res * res);
             });
            // The standard error divides by n-2 degrees of freedom, so it needs more than two
            // points; with two or fewer the fit is exact or undefined and 0 is reported. In the
            // three-point example above the residuals 0.333, -0.667 and 0.333 square to 0.667 in
            // total, giving se = sqrt(0.667/1) = 0.816.
            if (n > 2)
            {
                se = errSum / (1.0 * n - 2);
                se = Math.Pow(se, 0.5);
            }
            else
            {
                se = 0;
            }
            Result.Add("Beta", slope);
            Result.Add("Alpha", y_intercept);
            Result.Add("Corelation", Rvalue);
            Result.Add("StandardError", se);


            return Result;
        }

        /// <summary>
        /// Appends one internal-load entry; its SensibleLoad_W and LatentLoad_W are only filled in
        /// when calc_manualJ runs.
        /// </summary>
        public void add_MJload(int Type_, int Quantity_)
        {
            MJload.Add(new c_MJload(Type_, Quantity_));
        }
        /// <summary>
        /// Computes the sensible and latent cooling loads from the internal-load entries, the
        /// opaque areas, the windows, infiltration and ventilation, storing each item's part on the
        /// item and the totals on this object. It reads OutdoorTemperature_Cooling_degreeC,
        /// AltitudeCorrectionFactor, Design_ACH_Cooling_1_h, RoomVentilationVolume_m3,
        /// DesignGrains_Cooling_percent, ShadeLineMultiplier_Cooling and NumberOfBedrooms as
        /// already set. Rerunning is repeatable because every total is reset to zero before it is
        /// accumulated.
        /// </summary>
        public void calc_manualJ()
        {

            Internal_Sensible_CoolingLoad_W = 0;
            Internal_Latent_CoolingLoad_W = 0;
            for (int i = 0; i < MJload.Count; i++)
            {
                // Each Type selects a per-unit rate that is multiplied by Quantity, a shared
                // factor and sometimes a fraction. Example: Type 4 with Quantity 2 gives sensible
                // 2*155*0.29307107*0.5 = 45.43 and latent 2*84*0.29307107*0.5 = 24.62.
                switch (MJload[i].Type)
                {
                    case 0: MJload[i].LatentLoad_W = MJload[i].Quantity * 10 * 0.29307107; break;
                    case 1: MJload[i].LatentLoad_W = MJload[i].Quantity * 20 * 0.29307107; break;
                    case 2: MJload[i].LatentLoad_W = MJload[i].Quantity * 30 * 0.29307107; break;
                    case 3: MJload[i].SensibleLoad_W = MJload[i].Quantity * 1331 * 0.29307107 * 0.25; MJload[i].LatentLoad_W = MJload[i].Quantity * 717 * 0.29307107 * 0.25; break;
                    case 4: MJload[i].SensibleLoad_W = MJload[i].Quantity * 155 * 0.29307107 * 0.5; MJload[i].LatentLoad_W = MJload[i].Quantity * 84 * 0.29307107 * 0.5; break;
                    case 5: MJload[i].SensibleLoad_W = MJload[i].Quantity * 13311 * 0.29307107 * 0.0625; MJload[i].LatentLoad_W = MJload[i].Quantity * 7167 * 0.29307107 * 0.0625; break;
                    case 6: MJload[i].SensibleLoad_W = MJload[i].Quantity * 166 * 0.29307107; MJload[i].LatentLoad_W = MJload[i].Quantity * 90 * 0.29307107; break;
                    case 7: MJload[i].SensibleLoad_W = MJload[i].Quantity * 444 * 0.29307107 * 0.5; MJload[i].LatentLoad_W = MJload[i].Quantity * 239 * 0.29307107 * 0.5; break;
                    case 8: MJload[i].SensibleLoad_W = MJload[i].Quantity * 3532 * 0.29307107 * 0.1; MJload[i].LatentLoad_W = MJload[i].Quantity * 392 * 0.29307107 * 0.1; break;
                    case 9: MJload[i].SensibleLoad_W = MJload[i].Quantity * 4096 * 0.29307107 * 0.25; MJload[i].LatentLoad_W = MJload[i].Quantity * 1433 * 0.29307107 * 0.25; break;
                    case 10: MJload[i].SensibleLoad_W = MJload[i].Quantity * 4949 * 0.29307107 * 0.1875; MJload[i].LatentLoad_W = MJload[i].Quantity * 1732 * 0.29307107 * 0.1875; break;
                    case 11: MJload[i].SensibleLoad_W = MJload[i].Quantity * 1707 * 0.29307107 * 0.25; break;
                    case 12: MJload[i].SensibleLoad_W = MJload[i].Quantity * 205 * 0.29307107 * 0.25; break;
                    case 13: MJload[i].SensibleLoad_W = MJload[i].Quantity * 683 * 0.29307107; break;
                    case 14: MJload[i].SensibleLoad_W = MJload[i].Quantity * 375 * 0.29307107; break;
                    case 15: MJload[i].SensibleLoad_W = MJload[i].Quantity * 52 * 0.29307107 * 0.75; break;
                    case 16: MJload[i].SensibleLoad_W = MJload[i].Quantity * 1536 * 0.29307107 * 0.35; break;
                    case 17: MJload[i].SensibleLoad_W = MJload[i].Quantity * 512 * 0.29307107; break;
                    case 18: MJload[i].SensibleLoad_W = MJload[i].Quantity * 1365 * 0.29307107 * 0.33; break;
                    case 19: MJload[i].SensibleLoad_W = MJload[i].Quantity * 341 * 0.29307107; break;
                    case 20: MJload[i].SensibleLoad_W = MJload[i].Quantity * 700 * 0.29307107; break;
                    case 21: MJload[i].SensibleLoad_W = MJload[i].Quantity * 1000 * 0.29307107; break;
                    case 22: MJload[i].SensibleLoad_W = MJload[i].Quantity * 250 * 0.29307107; break;
                    case 23: MJload[i].SensibleLoad_W = MJload[i].Quantity * 230 * 0.29307107; MJload[i].LatentLoad_W = MJload[i].Quantity * 200 * 0.29307107; break;
                    // An unknown Type assigns nothing, and types that set only one of the two
                    // loads leave the other at whatever value the entry already held.
                    default: break;
                }
                // Both fields are added for every entry, including any left unassigned by the
                // switch above, so their prior values reach the totals.
                Internal_Sensible_CoolingLoad_W += MJload[i].SensibleLoad_W;
                Internal_Latent_CoolingLoad_W += MJload[i].LatentLoad_W;
            }
            // A NaN indoor temperature is replaced by a fixed default and written back to the
            // field, so later calls see the default rather than NaN.
            if (double.IsNaN(IndoorTemperature_Cooling_degreeC))
            {
                IndoorTemperature_Cooling_degreeC = 23.888888888888889;
            }
            // The stored difference is outdoor minus indoor exactly as computed here, without any
            // further conversion.
            TempDiff_CoolingLoad_degreeF = OutdoorTemperature_Cooling_degreeC - IndoorTemperature_Cooling_degreeC;

            SumComponentCoolingLoad_ManualJ_W = 0;
            for (int i = 0; i < area.Count; i++)
            {
                // Each opaque area's load is U-value times its CoolingLoadTemperatureDifference
                // times its input area times 0.555555556, so an area whose temperature difference
                // is 0 adds nothing.
                area[i].ComponentCoolingLoad_ManualJ_W = area[i].AverageU_Value_W_m3_K * area[i].CoolingLoadTemperatureDifference * area[i].InputArea_m_2 * 0.555555556;
                SumComponentCoolingLoad_ManualJ_W += area[i].ComponentCoolingLoad_ManualJ_W;
            }

            SumFenestration_CoolingLoad_W = 0;
            for (int i = 0; i < window.Count; i++)
            {
                // The shaded strip is the overhang depth scaled by ShadeLineMultiplier_Cooling,
                // less the gap between overhang and glazing top; a negative result means the shade
                // stops above the glass and is clamped to 0.
                double _lineShade = (ShadeLineMultiplier_Cooling * window[i].OverhangDepth_m) - window[i].DistanceFromUpperGlazingEdgeToOverhang_m;
                if (_lineShade < 0) { _lineShade = 0; }
                // Only the unshaded part of the opening counts. Example: multiplier 1.5, overhang
                // 0.6 m and gap 0.3 m give a 0.6 m strip, so a 1.2 m by 1.0 m opening leaves 0.6
                // m² for the heat-transfer multiplier to act on.
                double AffectedArea = (window[i].WindowRoughOpening_Height_m - _lineShade) * (window[i].WindowRoughOpening_Width_m);
                window[i].FenestrationCoolingLoad_ManualJ_W = window[i].HeatingTransferMultiplier_Cooling * AffectedArea * 3.154590743;
                SumFenestration_CoolingLoad_W += window[i].FenestrationCoolingLoad_ManualJ_W;
            }


            // Sensible infiltration scales with the outdoor-indoor difference multiplied by 1.8,
            // while the latent line below uses DesignGrains_Cooling_percent in its place and 0.68
            // instead of 1.1; both share the altitude factor, air change rate and volume.
            Infiltration_Sensible_CoolingLoad_W = AltitudeCorrectionFactor * 1.1 * Design_ACH_Cooling_1_h * RoomVentilationVolume_m3 * ((OutdoorTemperature_Cooling_degreeC - IndoorTemperature_Cooling_degreeC) * 1.8) / 60.0 * 10.34970716;
            Infiltration_Latent_CoolingLoad_W = AltitudeCorrectionFactor * 0.68 * Design_ACH_Cooling_1_h * RoomVentilationVolume_m3 * (DesignGrains_Cooling_percent) / 60.0 * 10.34970716;

            // Two outdoor-air demands are formed in the same flow unit as Infiltration_CFM: one
            // from room volume and one from occupancy.
            GeneralVentilationRate = 0.35 * RoomVentilationVolume_m3 / 60.0 * 59.99961876;
            OccupantsVentilationRate = 20.0 * (NumberOfBedrooms + 1) * 1.699;
            // The larger demand wins. Example: three bedrooms give 20*(3+1)*1.699 = 135.92 for the
            // occupant rate, which is used whenever the volume-based rate is lower.
            OutdoorAirRequirement = Math.Max(GeneralVentilationRate, OccupantsVentilationRate);
            Infiltration_CFM = Design_ACH_Cooling_1_h * RoomVentilationVolume_m3 / 60.0 * 59.99961876;
            Ventilation_Sensible_CoolingLoad_W = 0;
            Ventilation_Latent_CoolingLoad_W = 0;
            // Only outdoor air beyond what infiltration already supplies adds a ventilation load;
            // when infiltration meets or exceeds the requirement both ventilation loads stay at
            // the zero set just above.
            if (OutdoorAirRequirement > Infiltration_CFM)
            {
                Ventilation_Sensible_CoolingLoad_W = AltitudeCorrectionFactor * 1.1 * (OutdoorAirRequirement - Infiltration_CFM) * ((OutdoorTemperature_Cooling_degreeC - IndoorTemperature_Cooling_degreeC) * 1.8) * 0.172496215;
                Ventilation_Latent_CoolingLoad_W = AltitudeCorrectionFactor * 0.68 * (OutdoorAirRequirement - Infiltration_CFM) * (DesignGrains_Cooling_percent) * 0.172496215;
            }

            // Windows and opaque components contribute to the sensible total only, so the latent
            // total draws on infiltration, internal gains and ventilation alone.
            Sum_Sensible_CoolingLoad_W = SumFenestration_CoolingLoad_W + SumComponentCoolingLoad_ManualJ_W + Infiltration_Sensible_CoolingLoad_W + Internal_Sensible_CoolingLoad_W + Ventilation_Sensible_CoolingLoad_W;
            Sum_Latent_CoolingLoad_W = Infiltration_Latent_CoolingLoad_W + Internal_Latent_CoolingLoad_W + Ventilation_Latent_CoolingLoad_W;
        }
        /// <summary>
        /// The shortest overload passes 1 and 0 as the final two constructor arguments, the
        /// positions that longer overloads fill from TemperatureUserDefinedReductionFactor_ and
        /// CoolingLoadTemperatureDifference_.
        /// </summary>
        public void add_area(int ComponentIdentNr, double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_)
        {
            area.Add(new c_area(ComponentIdentNr, InputArea_m_2_, AreaGroup_, AverageU_Value_W_m3_K_, 1, 0));
        }
        public void add_area(int ComponentIdentNr, double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double TemperatureUserDefinedReductionFactor_)
        {
            area.Add(new c_area(ComponentIdentNr, InputArea_m_2_, AreaGroup_, AverageU_Value_W_m3_K_, TemperatureUserDefinedReductionFactor_, 0));
        }
        /// <summary>
        /// Adds absorption, emission, orientation, inclination and shading inputs, again passing 1
        /// and 0 for the two trailing constructor arguments.
        /// </summary>
        public void add_area(int ComponentIdentNr, double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double AbsorptionCoefficient_,
            double EmissionCoefficient_, double DeviationFromNorth_grad_, double InclinationFromHorizontal_grad_, double ReductionFactorShading_)
        {
            area.Add(new c_area(ComponentIdentNr, InputArea_m_2_, AreaGroup_, AverageU_Value_W_m3_K_, AbsorptionCoefficient_, EmissionCoefficient_,
                DeviationFromNorth_grad_, InclinationFromHorizontal_grad_, ReductionFactorShading_, 1, 0));
        }
        public void add_area(int ComponentIdentNr, double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double AbsorptionCoefficient_,
                           double EmissionCoefficient_, double DeviationFromNorth_grad_, double InclinationFromHorizontal_grad_, double ReductionFactorShading_, double TemperatureUserDefinedReductionFactor_)
        {
            area.Add(new c_area(ComponentIdentNr, InputArea_m_2_, AreaGroup_, AverageU_Value_W_m3_K_, AbsorptionCoefficient_, EmissionCoefficient_,
                DeviationFromNorth_grad_, InclinationFromHorizontal_grad_, ReductionFactorShading_, TemperatureUserDefinedReductionFactor_, 0));
        }
        /// <summary>
        /// The only overloads that supply CoolingLoadTemperatureDifference_, which calc_manualJ
        /// multiplies into each area's component cooling load, are this one and the eleven-input
        /// one that follows.
        /// </summary>
        public void add_area(int ComponentIdentNr, double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double TemperatureUserDefinedReductionFactor_, double CoolingLoadTemperatureDifference_)
        {
            area.Add(new c_area(ComponentIdentNr, InputArea_m_2_, AreaGroup_, AverageU_Value_W_m3_K_, TemperatureUserDefinedReductionFactor_, CoolingLoadTemperatureDifference_));
        }
        public void add_area(int ComponentIdentNr, double InputArea_m_2_, int AreaGroup_, double AverageU_Value_W_m3_K_, double AbsorptionCoefficient_, 
            double EmissionCoefficient_, double DeviationFromNorth_grad_, double InclinationFromHorizontal_grad_, double ReductionFactorShading_, double TemperatureUserDefinedReductionFactor_, double CoolingLoadTemperatureDifference_)
        {
            area.Add(new c_area(ComponentIdentNr, InputArea_m_2_, AreaGroup_, AverageU_Value_W_m3_K_, AbsorptionCoefficient_, EmissionCoefficient_, 
                DeviationFromNorth_grad_, InclinationFromHorizontal_grad_, ReductionFactorShading_, TemperatureUserDefinedReductionFactor_, CoolingLoadTemperatureDifference_));
        }
        /// <summary>
        /// Appends a thermal bridge built from its length, group number and psi value.
        /// </summary>
        public void add_thermalBridge(double Input_Length_, int ThermalBridgeGroup_, double Input_PsiValue_)
        {
            thermalBridge.Add(new c_ThermalBridge(Input_Length_, ThermalBridgeGroup_, Input_PsiValue_));
        }
    }
}
