/*
 * Registers solar thermal collectors, hot water storages and heat-generator-to-storage links by
 * appending new objects to the Solarcollectors, Waterstorages and SolarStorageConnection lists.
 * The add_Solarcollector and add_WaterStorage overloads differ only in how many constructor
 * arguments the caller supplies; the shorter ones pass fixed values for the rest. No method here
 * checks IDs, so adding the same ID twice gives two entries.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

using System.Data.SqlTypes;

namespace passive
{
    public partial class c_passive
    {

        public void add_Solarcollector(int ID_, double h0_, double k1_W_m2K_, double k2_W_m2K2_, double C_kJ_m2K_, double Kdir_, double Kdfu_, double Output_kWh_m2a_, double ModuleAreaAperature_m2_, int Check_CollectorType_VTC_FPC_, double SolarCollectorArea_m2_, double DeviationFromNorth_degrees_, double AngleOfInclinationFromTheHorizontal_degrees_, double HeightOfTheCollectorField_m_, double HeightOfShadingObject_m_, double HorizontalDistanceToTheShadingObject_m_, double Additional_ShadingReductionFactor_)
        {
            // Shortest collector overload. It passes 0 for Check_SupportHeating and 1 for
            // Check_DHW_Priority to the constructor.
            Solarcollectors.Add(new c_passive.c_Solarcollector(ID_, h0_, k1_W_m2K_, k2_W_m2K2_, C_kJ_m2K_, Kdir_, Kdfu_, Output_kWh_m2a_, ModuleAreaAperature_m2_, Check_CollectorType_VTC_FPC_, SolarCollectorArea_m2_, DeviationFromNorth_degrees_, AngleOfInclinationFromTheHorizontal_degrees_, HeightOfTheCollectorField_m_, HeightOfShadingObject_m_, HorizontalDistanceToTheShadingObject_m_, Additional_ShadingReductionFactor_, 0, 1));
        }

        public void add_Solarcollector(int ID_, double h0_, double k1_W_m2K_, double k2_W_m2K2_, double C_kJ_m2K_, double Kdir_, double Kdfu_, double Output_kWh_m2a_, double ModuleAreaAperature_m2_, int Check_CollectorType_VTC_FPC_, double SolarCollectorArea_m2_, double DeviationFromNorth_degrees_, double AngleOfInclinationFromTheHorizontal_degrees_, double HeightOfTheCollectorField_m_, double HeightOfShadingObject_m_, double HorizontalDistanceToTheShadingObject_m_, double Additional_ShadingReductionFactor_, int Check_SupportHeating_, int Check_DHW_Priority_)
        {
            // Forwards both flags from the caller. It uses the constructor form without optional
            // monthly gain arrays.
            Solarcollectors.Add(new c_passive.c_Solarcollector(ID_, h0_, k1_W_m2K_, k2_W_m2K2_, C_kJ_m2K_, Kdir_, Kdfu_, Output_kWh_m2a_, ModuleAreaAperature_m2_, Check_CollectorType_VTC_FPC_, SolarCollectorArea_m2_, DeviationFromNorth_degrees_, AngleOfInclinationFromTheHorizontal_degrees_, HeightOfTheCollectorField_m_, HeightOfShadingObject_m_, HorizontalDistanceToTheShadingObject_m_, Additional_ShadingReductionFactor_, Check_SupportHeating_, Check_DHW_Priority_));
        }

        public void add_Solarcollector(int ID_, double h0_, double k1_W_m2K_, double k2_W_m2K2_, double C_kJ_m2K_, double Kdir_, double Kdfu_, double Output_kWh_m2a_, double ModuleAreaAperature_m2_, int Check_CollectorType_VTC_FPC_, double SolarCollectorArea_m2_, double DeviationFromNorth_degrees_, double AngleOfInclinationFromTheHorizontal_degrees_, double HeightOfTheCollectorField_m_, double HeightOfShadingObject_m_, double HorizontalDistanceToTheShadingObject_m_, double Additional_ShadingReductionFactor_, int Check_SupportHeating_, int Check_DHW_Priority_, double[] OptionalSolarGainDHW_, double[] OptionalSolarGainHeating_)
        {
            // Also forwards the two optional monthly gain arrays. These go to a constructor
            // overload with two extra parameters, and the arrays are passed as they are.
            Solarcollectors.Add(new c_passive.c_Solarcollector(ID_, h0_, k1_W_m2K_, k2_W_m2K2_, C_kJ_m2K_, Kdir_, Kdfu_, Output_kWh_m2a_, ModuleAreaAperature_m2_, Check_CollectorType_VTC_FPC_, SolarCollectorArea_m2_, DeviationFromNorth_degrees_, AngleOfInclinationFromTheHorizontal_degrees_, HeightOfTheCollectorField_m_, HeightOfShadingObject_m_, HorizontalDistanceToTheShadingObject_m_, Additional_ShadingReductionFactor_, Check_SupportHeating_, Check_DHW_Priority_, OptionalSolarGainDHW_, OptionalSolarGainHeating_));
        }

        public void add_WaterStorage(int ID_, int InThermalEnvelope_, int UsedForDHW_, int UsedForHeating_, int AnnualLossesOnlyFromStandby_, double TotalStorageVolume_ltr_, double LossesStandbyPartOnly_W_K_, double TotalLosses_W_K_, double AverageHeatReleaseFromStorage_, double RoomTemperature_degreeC_, double TypicalStorageWaterTemperature_degreeC_)
        {
            // Storage overload without a count. It passes 1 as the quantity to the constructor.
            Waterstorages.Add(new c_passive.c_Solarstorage(ID_, InThermalEnvelope_, UsedForDHW_, UsedForHeating_, AnnualLossesOnlyFromStandby_, TotalStorageVolume_ltr_, LossesStandbyPartOnly_W_K_, TotalLosses_W_K_, AverageHeatReleaseFromStorage_, RoomTemperature_degreeC_, TypicalStorageWaterTemperature_degreeC_, 1));
        }

        public void add_WaterStorage(int ID_, int InThermalEnvelope_, int UsedForDHW_, int UsedForHeating_, int AnnualLossesOnlyFromStandby_, double TotalStorageVolume_ltr_, double LossesStandbyPartOnly_W_K_, double TotalLosses_W_K_, double AverageHeatReleaseFromStorage_, double RoomTemperature_degreeC_, double TypicalStorageWaterTemperature_degreeC_, int Quantity_)
        {
            // Same as the shorter overload but forwards the caller's Quantity_ unchanged.
            Waterstorages.Add(new c_passive.c_Solarstorage(ID_, InThermalEnvelope_, UsedForDHW_, UsedForHeating_, AnnualLossesOnlyFromStandby_, TotalStorageVolume_ltr_, LossesStandbyPartOnly_W_K_, TotalLosses_W_K_, AverageHeatReleaseFromStorage_, RoomTemperature_degreeC_, TypicalStorageWaterTemperature_degreeC_, Quantity_));
        }

        /// <summary>
        /// Records a link as a new c_StorageConnection built with the generator ID first and the
        /// storage ID second. Neither ID is looked up in the lists, and repeated calls add repeated
        /// links.
        /// </summary>
        public void assignHeatGeneratorToStorage(int HeatGeneratorID, int StorageID)
        {
            SolarStorageConnection.Add(new c_StorageConnection(HeatGeneratorID, StorageID));
        }
    }
}
