using System.Collections.Generic;

namespace passive
{
    /// <summary>
    /// Contains user defined geometry, building attributions and declared demands.
    /// </summary>
    /// <remarks>
    /// This is the main class containing the whole defined results.
    /// </remarks>
    public partial class c_passive
    {
#if PASSIVE_FIELDS_COPY // repeats fields declared in c_passive.cs / c_passive.ConstructorAndDefaults.cs
        /// <summary>
        /// Used to store the total covered (electricity based) fraction of space heating demand [dimensionless]
        /// </summary>
        public double CovererdFractionOfSpaceHeatingDemand_Electricity;
        /// <summary>
        /// Used to store the total covered (electricity based) fraction of domestic hot water demand [dimensionless]
        /// </summary>
        public double CoveredFractionOfDHWDemand_Electricity;
        /// <summary>
        /// Used to store the total covered (heat pump based) fraction of space heating demand [dimensionless]
        /// </summary>
        public double CovererdFractionOfSpaceHeatingDemand_HeatPump;
        /// <summary>
        /// Used to store the total covered (heat pump based) fraction of domestic hot water demand [dimensionless]
        /// </summary>
        public double CoveredFractionOfDHWDemand_HeatPump;
        /// <summary>
        /// Used to store the total covered (compact heat pump based) fraction of space heating demand [dimensionless]
        /// </summary>
        public double CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit;
        /// <summary>
        /// Used to store the total covered (compact heat pump based) fraction of domestic hot water demand [dimensionless]
        /// </summary>
        public double CoveredFractionOfDHWDemand_CompactHeatPumpUnit;
        /// <summary>
        /// Used to store the total covered (combination based) fraction of space heating demand [dimensionless]
        /// </summary>
        public double CovererdFractionOfSpaceHeatingDemand_Combination;
        /// <summary>
        /// Used to store the total covered (combination based) fraction of domestic hot water demand [dimensionless]
        /// </summary>
        public double CoveredFractionOfDHWDemand_Combination;
        /// <summary>
        /// Used to store the total covered (boiler based) fraction of space heating demand [dimensionless]
        /// </summary>
        public double CovererdFractionOfSpaceHeatingDemand_Boiler;
        /// <summary>
        /// Used to store the total covered (boiler based) fraction of domestic hot water demand [dimensionless]
        /// </summary>
        public double CoveredFractionOfDHWDemand_Boiler;
        /// <summary>
        /// Used to store the total covered (district based) fraction of space heating demand [dimensionless]
        /// </summary>
        public double CovererdFractionOfSpaceHeatingDemand_DistrictHeat;
        /// <summary>
        /// Used to store the total covered (district based) fraction of domestic hot water demand [dimensionless]
        /// </summary>
        public double CoveredFractionOfDHWDemand_DistrictHeat;
        /// <summary>
        /// Used to store the total covered (other based) fraction of space heating demand [dimensionless]
        /// </summary>
        public double CovererdFractionOfSpaceHeatingDemand_Other;
        /// <summary>
        /// Used to store the total covered (other based) fraction of domestic hot water demand [dimensionless]
        /// </summary>
        public double CoveredFractionOfDHWDemand_Other;
        /// <summary>
        /// List contains all error ids based on the xml file.
        /// </summary>
        public List<int> errorCodes;
        /// <summary>
        /// List contains all warning ids based on the xml file.
        /// </summary>
        public List<c_warningCodes> warningCodes;
        /// <summary>
        /// List contains all user defined Warm Water loads.
        /// </summary>
        public List<c_MJload> MJload;
        /// <summary>
        /// List contains all user defined areas.
        /// </summary>
        /// <seealso cref="c_area"/>
        public List<c_area> area;
        /// <summary>
        /// List contains all user defined thermal briddges.
        /// </summary>
        /// <seealso cref="c_ThermalBridge"/>
        public List<c_ThermalBridge> thermalBridge;
        /// <summary>
        /// List contains all user defined general electric auxiliaries.
        /// </summary>
        /// <seealso cref="c_ElectricAuxiliary"/>
        public List<c_ElectricAuxiliary> electricAuxiliary;
        /// <summary>
        /// List contains all user defined hydronic heating devices.
        /// </summary>
        /// <seealso cref="c_hydronicHeating"/>
        public List<c_hydronicHeating> hydronicHeating;
        /// <summary>
        /// List contains all user defined distribution systems.
        /// </summary>
        /// <seealso cref="c_dhwDistribution"/>
        public List<c_dhwDistribution> dhwDistribution;
        /// <summary>
        /// List contains all user defined hot water distribution systems
        /// </summary>
        /// <seealso cref="c_HotWaterPipingDesign"/>
        public List<c_HotWaterPipingDesign> hotWaterPipingDesign;
        /// <summary>
        /// List of the user defined hot water appliances; clearAll empties it along with the rest
        /// of the hot water data.
        /// </summary>
        public List<c_HotWaterApplicance> HotWaterApplicance;
        /// <summary>
        /// List of the user defined individual pipes; clearAll empties it along with the rest of
        /// the hot water piping data.
        /// </summary>
        public List<c_IndividualPipe> IndividualPipe;
        /// <summary>
        /// List contains all user defined non-domestic electric demands.
        /// </summary>
        public List<c_ElectricDemand> electricityDemand;
        /// <summary>
        /// List contains all user defined lighting zones.
        /// </summary>
        public List<c_Lighting_Zone> lightingZone;
        /// <summary>
        /// List contains all user defined office equipments.
        /// </summary>
        public List<c_OfficeEquipment> officeEquipment;
        /// <summary>
        /// List contains all user defined non-domestic electric auxiliaries.
        /// </summary>
        public List<c_NonDomAuxElectricity> nonDomAuxElectricity;
        /// <summary>
        /// List contains all user defined ground profiles.
        /// </summary>
        public List<c_ground> ground;
        /// <summary>
        /// List contains all user defined person profiles.
        /// </summary>
        public List<c_Persons> persons;
        /// <summary>
        /// List contains all user defined hvac systems.
        /// </summary>
        public List<c_hvac_system> hvacSystem;
        /// <summary>
        /// List contains all user defined process loads.
        /// </summary>
        public List<c_ProcessLoads> processLoads;
        /// <summary>
        /// List contains all user defined summer ventilation systems.
        /// </summary>
        public List<c_SummerVentilation> summerVentilation;
        /// <summary>
        /// List of the user defined cooling distributions; clearAll empties it.
        /// </summary>
        public List<c_CoolingDistribution> CoolingDistributions;
        /// <summary>
        /// List of the user defined cooling units; clearAll empties it.
        /// </summary>
        public List<c_CoolingUnit> CoolingUnits;
        /// <summary>
        /// List of the user defined SimpleHeatPump entries; clearAll empties it.
        /// </summary>
        public List<c_SimpleHeatPump> SimpleHeatPump;
        /// <summary>
        /// List of the user defined electric heating devices; clearAll empties it.
        /// </summary>
        public List<c_ElectricHeating> ElectricHeating;
        /// <summary>
        /// List of the user defined devices; clearAll empties it.
        /// </summary>
        public List<c_UserDefinedDevice> UserDefinedDevice;
        /// <summary>
        /// List of the user defined photovoltaic modules; clearAll empties it.
        /// </summary>
        public List<c_Photovoltaic> PhotovoltaicModules;
        /// <summary>
        /// List of the connections between solar collectors and storages; clearAll empties it.
        /// </summary>
        public List<c_StorageConnection> SolarStorageConnection;
        /// <summary>
        /// List contains all user defined water storages.
        /// </summary>
        public List<c_Solarstorage> Waterstorages;
        /// <summary>
        /// List contains all user defined solar thermal systems.
        /// </summary>
        public List<c_Solarcollector> Solarcollectors;
        /// <summary>
        /// List contains all user defined utilization patterns.
        /// </summary>
        public List<c_UtilizationPattern> utilisationPattern;
        /// <summary>
        /// List contains all user defined extract ventilation systems.
        /// </summary>
        public List<c_ExhaustVentilation> ExhaustVentilation;
        /// <summary>
        /// List of the user defined ventilation utilisation patterns; clearAll empties it.
        /// </summary>
        public List<c_VentilationUtilisationPattern> VentilationUtilisationPattern;
        /// <summary>
        /// List of the user defined ventilation rooms; clearAll empties it.
        /// </summary>
        public List<c_VentilationRoom> VentilationRoom;
        /// <summary>
        /// List of the user defined ventilation units; duct sections point to these by id through
        /// Assigned_ID_VentilationUnits.
        /// </summary>
        public List<c_VentilationUnit> VentilationUnit;
        /// <summary>
        /// List of the user defined ventilation duct sections; each one holds its own list of
        /// assigned ventilation unit ids, which clearAll empties first.
        /// </summary>
        public List<c_VentilationDuctSection> VentilationDuctSection;
        /// <summary>
        /// List contains all user defined windows.
        /// </summary>
        /// <seealso cref="c_window"/>
        public List<c_window> window;
#endif
        /// <summary>
        /// Used to clear the values of all lists and reset the covered fractions.
        /// </summary>
        public void clearAll()
        {
            // Every list must already be created before clearAll runs, because Clear is called on
            // each one without a null check and a single unset list stops the reset partway
            // through.
            window.Clear();
            area.Clear();
            thermalBridge.Clear();
            persons.Clear();
            lightingZone.Clear();
            officeEquipment.Clear();
            nonDomAuxElectricity.Clear();
            utilisationPattern.Clear();
            summerVentilation.Clear();
            electricityDemand.Clear();
            electricAuxiliary.Clear();
            // Error codes and warning codes are cleared together with the geometry, so messages
            // about the old model are not shown against the new one.
            errorCodes.Clear();
            warningCodes.Clear();
            ground.Clear();
            hvacSystem.Clear();
            CoolingDistributions.Clear();
            CoolingUnits.Clear();
            SimpleHeatPump.Clear();
            UserDefinedDevice.Clear();
            ElectricHeating.Clear();
            VentilationUnit.Clear();
            VentilationRoom.Clear();
            VentilationUtilisationPattern.Clear();
            // The loop reads Count on every pass and only clears inner lists, so the section list
            // itself is not changed while it is being walked.
            for (int id_vd = 0; id_vd < VentilationDuctSection.Count; id_vd++)
            {
                // Each duct section's unit links are emptied before the sections themselves are
                // dropped, so a section object still held elsewhere keeps no references to
                // ventilation units that clearAll has just discarded.
                VentilationDuctSection[id_vd].Assigned_ID_VentilationUnits.Clear();
            }
            VentilationDuctSection.Clear();
            ExhaustVentilation.Clear();
            // Individual pipes, hot water piping designs and hot water appliances are all cleared,
            // so no part of the hot water network remains from the previous model.
            IndividualPipe.Clear();
            hydronicHeating.Clear();
            dhwDistribution.Clear();
            Waterstorages.Clear();
            Solarcollectors.Clear();
            SolarStorageConnection.Clear();
            PhotovoltaicModules.Clear();
            MJload.Clear();
            processLoads.Clear();
            hotWaterPipingDesign.Clear();
            HotWaterApplicance.Clear();
            // The calculation state is reset only after all input lists are empty, and before the
            // covered fractions are set to zero, so results from the previous model cannot survive
            // the reset.
            calc_reset();
            // All fourteen covered fractions go back to 0.0 so that a model built after clearAll
            // starts with no demand share assigned to any supply type; a fraction that was left
            // out here would carry over into the next model.
            CovererdFractionOfSpaceHeatingDemand_Electricity = 0.0;
            CoveredFractionOfDHWDemand_Electricity = 0.0;
            CovererdFractionOfSpaceHeatingDemand_HeatPump = 0.0;
            CoveredFractionOfDHWDemand_HeatPump = 0.0;
            CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit = 0.0;
            CoveredFractionOfDHWDemand_CompactHeatPumpUnit = 0.0;
            CovererdFractionOfSpaceHeatingDemand_Combination = 0.0;
            CoveredFractionOfDHWDemand_Combination = 0.0;
            CovererdFractionOfSpaceHeatingDemand_Boiler = 0.0;
            CoveredFractionOfDHWDemand_Boiler = 0.0;
            CovererdFractionOfSpaceHeatingDemand_DistrictHeat = 0.0;
            CoveredFractionOfDHWDemand_DistrictHeat = 0.0;
            CovererdFractionOfSpaceHeatingDemand_Other = 0.0;
            CoveredFractionOfDHWDemand_Other = 0.0;
        }
    }
}
