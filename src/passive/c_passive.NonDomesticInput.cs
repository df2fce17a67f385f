/*
 * Records non-domestic inputs on the shared c_passive instance by wrapping each call's arguments
 * in a new object and appending it to one of three lists. Each add method handles one kind of
 * entry and returns nothing. Every call adds one more entry, so calling twice with the same values
 * stores a duplicate.
 */
using System.Windows.Forms;
using Newtonsoft.Json;

namespace passive
{
    public partial class c_passive
    {

        #region Lighting Zone

        /// <summary>
        /// Each call adds one lighting zone; nothing here checks the values before they are stored.
        /// </summary>
        public void add_lightingZone(
            int RoomCategory_,
            double FractionOfTreatedFloorArea_,
            double DeviationFromNorth_degree_,
            double LightTransmissionGlazing_,
            int ExistingWindows_,
            double RoomDepth_m_,
            double RoomWidth_m_,
            double RoomHeight_m_,
            double LintelHeight_m_,
            double WindowWidth_m_,
            int LightingControl_Choice_,
            int MonitorDetector_With_Without_,
            double InstalledLightningPower_UserInput_W_m2_,
            double LightingFullLoadHours_UserInput_h_a_)
        {
            // The constructor takes one more argument than the caller supplies: the fixed 0.8 sits
            // between the window width and the lighting-control choice, so callers cannot change
            // it.
            lightingZone.Add(new c_Lighting_Zone(
                RoomCategory_,
                FractionOfTreatedFloorArea_,
                DeviationFromNorth_degree_,
                LightTransmissionGlazing_,
                ExistingWindows_,
                RoomDepth_m_,
                RoomWidth_m_,
                RoomHeight_m_,
                LintelHeight_m_,
                WindowWidth_m_,
                0.8,
                LightingControl_Choice_,
                MonitorDetector_With_Without_,
                InstalledLightningPower_UserInput_W_m2_,
                LightingFullLoadHours_UserInput_h_a_));
        }

        public void add_officeEquipment(
            int ApplicationType_,
            int RoomCategory_,
            int Check_Used_,
            int Check_InThermalEnvelope_,
            double PowerRating_,
            double PowerRating_EnergySavingMode_,
            double UtilizationHoursPerYear_h_a_,
            double DurationOfUtilizationInEnergySavingMode_h_a_)
        {
            // A fixed 1 is inserted after the thermal-envelope flag, ahead of the power ratings,
            // so the stored entry always gets that value.
            officeEquipment.Add(new c_OfficeEquipment(
                ApplicationType_,
                RoomCategory_,
                Check_Used_,
                Check_InThermalEnvelope_,
                1,
                PowerRating_,
                PowerRating_EnergySavingMode_,
                UtilizationHoursPerYear_h_a_,
                DurationOfUtilizationInEnergySavingMode_h_a_));
        }


        public void add_nonDomAuxElectricity(
            int ApplicationType_,
            int RoomCategory_,
            int Check_Used_,
            int Check_InThermalEnvelope_,
            int Choice_CookingWith_,
            int Choice_Connection_,
            double NumberOfMealsPerUtilisationDay_,
            double NormDemand_kWh_d_,
            double UtilizationDaysPerYear_d_a_)
        {
            // The arguments reach the constructor in a different order from this method's
            // parameters. The envelope flag precedes the used flag, utilization days come before
            // meals and demand, and the cooking and connection choices come last, so any signature
            // change must keep this mapping aligned.
            nonDomAuxElectricity.Add(new c_NonDomAuxElectricity(
                ApplicationType_,
                RoomCategory_,
                Check_InThermalEnvelope_,
                Check_Used_,
                UtilizationDaysPerYear_d_a_,
                NumberOfMealsPerUtilisationDay_,
                NormDemand_kWh_d_,
                Choice_CookingWith_,
                Choice_Connection_));
        }
        #endregion
    }
}
