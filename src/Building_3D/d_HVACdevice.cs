/*
 * Holds the parameters of one HVAC system device and passes them to file and database storage,
 * input checks, the simulation engine and result output. The kind value picks the active parameter
 * group: getObjects and getObjects_XML_DYMOLA choose what is saved, copied or checked,
 * setDataInList sends values to the engine in a fixed order, and GenerateCurves registers result
 * curves. Six usage entries, filtered by kind through CanBeUsedFor and isUsed, record the services
 * the device provides. The parent's Definition value switches between an ideal per-usage path and
 * a detailed device path; countDevice_Ideal must run before GenerateCurves, which reads the
 * indexDev it sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BranoRia;
using TallaNia;
using JALLELIO;
using RS_Film;
using RS_Output;
using RS_Forms;

namespace Building_3D
{
    /// <summary>
    /// Builds on C_Basic, whose getObjects overloads are used in two ways here: with field and key
    /// pairs when saving, and with plain field lists for checks, copies and the engine input table.
    /// The inherited objects_ list collects the rows that getObjectsTitles returns.
    /// </summary>
    public class d_HVACdevice : C_Basic
    {
        //Database
        public Int_N IdentNr = new Int_N(-1);
        /// <summary>
        /// Record number in the device database. ReadFromDB copies it into the shared
        /// SC_DBActParams before reading, and the SQL read command, the read field list and both
        /// insert steps key the device and language rows on it.
        /// </summary>
        public Int_N IDNr_DB = new Int_N(0);

        //XML: Parameter
        public String_N Name = new String_N("", "Name", 40);
        /// <summary>
        /// Device kind, which almost every method in this class branches on. It is saved under
        /// SystemType, while kindDB, saved under TypeDevice, serves the database edit path; a
        /// database read fills both from the same Type column.
        /// </summary>
        public Int_NV kind = new Int_NV("Type", 7, SC_ProgData.indexListPH_TypeEquipment, null);

        // Database
        public Int_NV kindDB = new Int_NV("Type", 3, SC_ProgData.indexListPH_TypeEquipmentDB, null);
        /// <summary>
        /// Zone the device is assigned to, saved for water storage under LocalizationZone_IdentNr.
        /// For kind 8, CheckData_WUFIplus requires it to match a zone of the building and the
        /// DLL_in table shows it as a Location row; setDataInList appends it after the values of
        /// any kind.
        /// </summary>
        public Int_NV IdentNrZone = new Int_NV("Localization", -1, SC_ProgData.indexListZoneAttachment, null);
        /// <summary>
        /// Only the full field list at the end of getObjects handles these two delay fields. They
        /// are therefore copied and compared, but none of the kind-specific save, check or engine
        /// branches here reads them.
        /// </summary>
        public String_NV TimeDelayUpHeating_NU = new String_NV("Time delay up to max. heating power", UNITid.time, 0, 5, 0, 12);
        public String_NV TimeDelayDownHeating_NU = new String_NV("Time delay max. heating power downto zero", UNITid.time, 0, 5, 0, 12);
        /// <summary>
        /// Mass shared by the CHP branch (kind 9) and both boiler variants (kind 3). In every
        /// engine list that setDataInList builds for those kinds, it directly follows the maximal
        /// boiler power.
        /// </summary>
        public String_NV BoilerAndCircuitMass = new String_NV("Boiler and circuit mass", UNITid.mass, 50, 6, 0.01, 30000.0);
        /// <summary>
        /// Supply mass flow used by kinds 3 and 9 and saved under the key MaximalMassFlow. Its
        /// place in the engine list differs by variant: third for a condensing boiler, seventh for
        /// a non-condensing one and fifth for a CHP.
        /// </summary>
        public String_NV maximal_mass_flow_of_boiler_supply = new String_NV("Maximal\u00A0supply mass flow", UNITid.volumeflow, 0.1, 5, 0, 999.0);
        public String_NV RequestedSupplyTemperature = new String_NV("Requested supply temperature", UNITid.temperature, 80, 7, 0.0, 100.0);
        /// <summary>
        /// Minimal run and off times of kinds 3 and 9; they are the last two values of each boiler
        /// and CHP engine list, run time first.
        /// </summary>
        public String_NV minimal_run_time_for_the_base_load_boiler = new String_NV("Minimal run time", UNITid.time2, 1800, 7, 0.0, 86400.0);
        public String_NV minimal_off_time_for_the_base_load_boiler = new String_NV("Minimal off time", UNITid.time2, 1800, 7, 0.0, 86400.0);
        /// <summary>
        /// CHP efficiencies, saved only for kind 9 under ElectricalEfficiency and ThermalEfficiency
        /// and sent as the third and fourth engine values, after power and mass.
        /// </summary>
        public String_NV electrical_efficiency_in_maximum_electrical_power_point = new String_NV("Electrical efficiency in maximum electrical power point", UNITid.percent, 0.350, 4, 0.0, 1.0);
        public String_NV thermal_efficiency_in_maximum_electrical_power_point = new String_NV("Thermal efficiency in maximum electrical power point", UNITid.percent, 0.550, 4, 0.0, 1.0);
        /// <summary>
        /// Minimal boiler power, used only by the non-condensing boiler variant. It is saved for
        /// energy source type 4, checked and sent when CondensingBoiler is false, and scaled by
        /// 1000 like the maximal power before it is sent.
        /// </summary>
        public String_NV minimal_heating_power_of_boiler = new String_NV("Minimal heating power", UNITid.compressorpower, 5, 8, 0.0, 15000.0);
        /// <summary>
        /// The efficiencies at maximal and minimal load are saved under etaMax and etaMin and sent
        /// in that order, right after the scaled minimal power.
        /// </summary>
        public String_NV boiler_efficiency_at_qMaxboiler = new String_NV("Boiler efficiency at qMaxboiler", UNITid.percent, 0.9, 4, 0.0, 1.0);
        public String_NV boiler_efficiency_at_qMinboiler = new String_NV("Boiler efficiency at qMinboiler", UNITid.percent, 0.95, 4, 0.0, 1.0);
        /// <summary>
        /// Entering water temperature of the non-condensing boiler. It is the last of that
        /// variant's four extra values and precedes the shared mass flow in the engine list.
        /// </summary>
        public String_NV minimal_needed_temperature_of_entering_water = new String_NV("Minimal needed temperature of entering water", UNITid.temperature, 45, 6, 0.0, 100.0);

        /// <summary>
        /// The fields ending in NU appear only in the full field list of getObjects. They take part
        /// in copies and comparisons, but the XML, check and engine code in this class never
        /// writes, checks or sends them.
        /// </summary>
        public String_NV boiler_and_circuit_mass_of_peak_load_boilerNU = new String_NV("Boiler and circuit mass of peak load boiler", UNITid.mass, 0, 7, 0.01, 30000.0);
        public String_NV MaximalMssflowBoilerSupplyNU = new String_NV("Maximal\u00A0massflow\u00A0of\u00A0boiler\u00A0supply", UNITid.volumeflow, 0, 6, 0.0, 999.0);
        public String_NV maximal_mass_flow_of_peak_load_boiler_supplyNU = new String_NV("Maximal mass flow of peak load boiler supply", UNITid.volumeflow, 0, 6, 0.0, 999.0);
        public String_NV minimal_run_time_for_the_peak_load_boilerNU = new String_NV("Minimal run time for the peak load boiler", UNITid.time2, 0, 8, 0.0, 86400.0);
        public String_NV minimal_off_time_for_the_peak_load_boilerNU = new String_NV("Minimal off time for the peak load boiler", UNITid.time2, 0, 8, 0.0, 86400.0);
        public String_NV electrical_efficiency_in_maximum_electrical_power_point_of_peak_load_CHPNU = new String_NV("Electrical efficiency in maximum electrical power point of peak load CHP", UNITid.percent, 0, 4, 0.0, 1.0);
        public String_NV thermal_efficiency_in_maximum_electrical_power_point_of_peak_load_CHPNU = new String_NV("Thermal efficiency in maximum electrical power point of peak load CHP", UNITid.percent, 0, 4, 0.0, 1.0);

        // Database
        public String_NV evaporator_supply_temperature_1_tEvaIn1 = new String_NV("Evaporator supply temperature 1 tEvaIn1", UNITid.temperature, 0.0, 5, 0.0, 20.0);
        public String_NV evaporator_supply_temperature_2_tEvaIn2 = new String_NV("Evaporator supply temperature 2 tEvaIn2", UNITid.temperature, 5.0, 5, 0.0, 20.0);
        public String_NV evaporator_supply_temperature_3_tEvaIn3 = new String_NV("Evaporator supply temperature 3 tEvaIn3", UNITid.temperature, 10.0, 5, 0.0, 20.0);
        /// <summary>
        /// Condenser return temperatures form the second axis of the test grid. The measured heat
        /// flows and compressor powers below pair evaporator temperatures 1 and 2 with each of
        /// these three, giving six pairs per quantity.
        /// </summary>
        public String_NV condensor_return_temperature_1_tConOut1 = new String_NV("Condensor return temperature 1 tConOut1", UNITid.temperature, 35.0, 5, 25.0, 70.0);
        public String_NV condensor_return_temperature_2_tConOut2 = new String_NV("Condensor return temperature 2 tConOut2", UNITid.temperature, 45.0, 5, 25.0, 70.0);
        public String_NV condensor_return_temperature_3_tConOut3 = new String_NV("Condensor return temperature 3 tConOut3", UNITid.temperature, 55.0, 5, 25.0, 70.0);
        /// <summary>
        /// The XML keys of the six heat flows and powers follow a 3x3 numbering, with the condenser
        /// temperature as row and the evaporator temperature as column. For example, tEvaIn1 with
        /// tConOut2 is position 4 and tEvaIn2 with tConOut3 is position 8.
        /// </summary>
        public String_NV measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut1 = new String_NV("Measured condensor heat flow rate at tEvaIn1 and tConOut1", UNITid.waste, 11600.0, 8, 0, 30000000.0);
        public String_NV measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut1 = new String_NV("Measured condensor heat flow rate at tEvaIn2 and tConOut1", UNITid.waste, 13700.0, 8, 0, 30000000.0);
        public String_NV measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut2 = new String_NV("Measured condensor heat flow rate at tEvaIn1 and tConOut2", UNITid.waste, 11100.0, 8, 0, 30000000.0);
        public String_NV measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut2 = new String_NV("Measured condensor heat flow rate at tEvaIn2 and tConOut2", UNITid.waste, 12900.0, 8, 0, 30000000.0);
        public String_NV measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut3 = new String_NV("Measured condensor heat flow rate at tEvaIn1 and tConOut3", UNITid.waste, 10400.0, 8, 0, 30000000.0);
        public String_NV measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut3 = new String_NV("Measured condensor heat flow rate at tEvaIn2 and tConOut3", UNITid.waste, 10400.0, 8, 0, 30000000.0);
        /// <summary>
        /// Compressor powers use the same pair order as the heat flows; setDataInList sends all six
        /// heat flows before the first power.
        /// </summary>
        public String_NV measured_compressor_power_at_tEvaIn1_and_tConOut1 = new String_NV("Measured compressor power at tEvaIn1 and tConOut1", UNITid.waste, 2800.0, 8, 0, 30000000.0);
        public String_NV measured_compressor_power_at_tEvaIn2_and_tConOut1 = new String_NV("Measured compressor power at tEvaIn2 and tConOut1", UNITid.waste, 2700.0, 8, 0, 30000000.0);
        public String_NV measured_compressor_power_at_tEvaIn1_and_tConOut2 = new String_NV("Measured compressor power at tEvaIn1 and tConOut2", UNITid.waste, 3400.0, 8, 0, 30000000.0);
        public String_NV measured_compressor_power_at_tEvaIn2_and_tConOut2 = new String_NV("Measured compressor power at tEvaIn2 and tConOut2", UNITid.waste, 3400.0, 8, 0, 30000000.0);
        public String_NV measured_compressor_power_at_tEvaIn1_and_tConOut3 = new String_NV("Measured compressor power at tEvaIn1 and tConOut3", UNITid.waste, 4300.0, 8, 0, 30000000.0);
        public String_NV measured_compressor_power_at_tEvaIn2_and_tConOut3 = new String_NV("Measured compressor power at tEvaIn2 and tConOut3", UNITid.waste, 4300.0, 8, 0, 30000000.0);
        /// <summary>
        /// Supply mass flow and minimal times of the heat pump (kind 5). They are the last three of
        /// its 21 engine values, followed only by the zone identifier that setDataInList appends.
        /// </summary>
        public String_NV maximalMassFlowHeatpumpSupply = new String_NV("Maximal\u00A0mass flow\u00A0of heat pump supply", UNITid.volumeflow, 0.1, 8, 0.0, 999.0);
        public String_NV minimal_run_time_HeatPump = new String_NV("Minimal run time", UNITid.time2, 1800, 7, 0.0, 86400.0);
        public String_NV minimal_off_time_HeatPump = new String_NV("Minimal off time", UNITid.time2, 1800, 7, 0.0, 86400.0);
        /// <summary>
        /// Heat source of a heat pump. For kind 5 it is saved as a whole object under the
        /// HeatSource key, checked through its own CheckData call in CheckData_WUFIplus, and shown
        /// as a second input table by CreateOutput_InputData.
        /// </summary>
        public d_HVACheatSource HeatSource = new d_HVACheatSource();

        // Database
        public String_NV[,] TestDataTemperaturesSplit = new String_NV[4, 3];
        /// <summary>
        /// Together with TestDataTemperaturesSplit, this grid is filled in the constructor: 4 rows
        /// of 3 temperatures and 4 rows of 9 powers, with row texts from getRowTextHeatPumpSplit.
        /// Only kind 12 saves them to XML or sends them to the engine, and its CheckData lists only
        /// the fan power, not the grids.
        /// </summary>
        public String_NV[,] TestDataPowersSplit = new String_NV[4, 9];

        // XML
        public String_NV OutdoorAirFanPowerSplit = new String_NV("Outdoor air fan power", UNITid.waste, 108, 7, 0.0, 1e+10);

        /// <summary>
        /// Recovery efficiency used for ventilation. Kind 1 saves it under two keys:
        /// HeatRecoveryEfficiency in the detailed block and HeatRecovery in the recovery block.
        /// sendDataToDll_Ideal sends it as the first ventilation value. It is the one field given
        /// an explicit hint number in the constructor.
        /// </summary>
        public String_NV HeatRecovery = new String_NV("HRV/ERV efficiency", UNITid.percent, "0", 6, 0, 1, 1, 44);
        /// <summary>
        /// Moisture recovery value. Any value above 1e-8 makes CheckData_WUFIplus test for zones
        /// with RH-controlled mechanical ventilation. It is sent second among the five ideal
        /// ventilation values.
        /// </summary>
        public String_NV MoistureRecovery = new String_NV("Effective moisture recovery efficiency", UNITid.percent, "0", 6, 0, 1, 1, 0);
        /// <summary>
        /// Cooling coil temperature, reheating temperature, contact factor and recirculation follow
        /// HeatRecovery in the kind 1 air handling set. That set is saved, checked and sent to the
        /// engine in the same order.
        /// </summary>
        public String_NV CoolingCoilTemperature = new String_NV("Cooling coil temperature", UNITid.temperature, 9.0, 6, 0, 15);
        public String_NV ReheatingTemperature = new String_NV("Reheating temperature", UNITid.temperature, 19.0, 6, 15, 25);
        public String_NV ContactFactor = new String_NV("Contact factor", UNITid.percent, 0.8, 6, 0, 1);
        /// <summary>
        /// Recirculation flow; setDataInList divides it by 3600 for kind 1, so 7200 becomes 2.
        /// </summary>
        public String_NV Recyrculation = new String_NV("Recirculation volume flow rate", UNITid.airchange, "", 8, 0.0, 1.0E10);

        /// <summary>
        /// Optional climate for air exchange, used only with kind 1. It is saved for that kind,
        /// sent as the last two of the five ventilation values in sendDataToDll_Ideal, and checked
        /// at the end of CheckData_WUFIplus when UseOptionalClimate is set.
        /// </summary>
        public Int_NV IdNr_OptionalClimte = new Int_NV("Optional climate", -1, SC_ProgData.IndexList_OptionalClimates_InnerClimate, null);
        public Bool_N UseOptionalClimate = new Bool_N("Use optional climate for air exchange", false);

        /// <summary>
        /// Efficiency coefficients of the solar collector (kind 6), saved under c0org, c1org and
        /// c2org and sent as its first three engine values.
        /// </summary>
        public String_NV InterceptMmaximumCollectorEfficiency = new String_NV("Intercept\u00A0(maximum)\u00A0of\u00A0the\u00A0collector\u00A0efficiency", UNITid.percent, 0.8, 5, 0.0, 1.0);
        public String_NV NegativeFirstOrderCoefficientCollectorEfficiencyEquationHeatCondA = new String_NV("First-order\u00A0coefficient\u00A0in\u00A0collector\u00A0efficiency\u00A0equation", UNITid.collectorEq, 3.5, 6, 0, 9);
        public String_NV NegativeSecondOrderCoefficientCollectorEfficiencyEquationHeatCondAT = new String_NV("Second-order\u00A0coefficient\u00A0in\u00A0collector\u00A0efficiency\u00A0equation", UNITid.collectorEq2, 0.015, 6, 0, 1);
        /// <summary>
        /// Collector length. setDataInList sends the collector width as SolarCollectorArea divided
        /// by this length; for example, an area of 6 and a length of 2 give 3. The length must
        /// therefore not be zero when kind 6 is sent.
        /// </summary>
        public String_NV LengthCollector = new String_NV("Length of collector", UNITid.meter, 1.0, 5, 0.1, 99.0);
        public String_NV RequiredTemperatureDifferenceCollectorTank = new String_NV("Required\u00A0temperature\u00A0difference\u00A0between\u00A0collector\u00A0and\u00A0tank", UNITid.deltatemperature, 10.0, 5, 5.0, 20.0);
        /// <summary>
        /// Maximal collector circuit flow, the last of the nine collector engine values.
        /// </summary>
        public String_NV MaximalMassflowCollector = new String_NV("Maximal\u00A0massflow\u00A0of\u00A0collector circuit", UNITid.volumeflow, 0.020, 6, 0.0, 999.0);

        // Database
        public Int_NV TypeWaterStorage = new Int_NV("Type of water storage", 1, SC_ProgData.indexList_TypeWaterStorage, null, 40);
        /// <summary>
        /// Kind of direct electric heating, used only by storage types other than 1. It is the last
        /// value of their engine list and the last entry of the ListData array in GenerateCurves,
        /// where it is cast to double.
        /// </summary>
        public Int_NV KindDirectElectricHeating = new Int_NV("Kind of direct electric heating", 1, SC_ProgData.indexList_WaterStorageKindElectricCharge, null);

        /// <summary>
        /// Storage (kind 8) geometry and exchanger data, split by TypeWaterStorage in the check and
        /// engine lists. Type 1 uses the solar, generator and DHW exchangers. Other types drop the
        /// generator exchanger conductance and add the DHW exchanger conductance, the heating
        /// circuit heights and direct electric heating.
        /// </summary>
        public String_NV DiameterTank = new String_NV("Diameter tank", UNITid.length, 0.75, 6, 0.01, 9.0);
        public String_NV CoefficientHheatTransferTankwall = new String_NV("Heat transfer coefficient tank fluid to ambient", UNITid.collectorEq, 0.25, 6, 0, 9);
        /// <summary>
        /// The relative heights come in inlet/outlet pairs per circuit and are sent to the engine
        /// as pairs. GenerateCurves passes them again in ListData for the result side.
        /// </summary>
        public String_NV RelativeHeightHeatExchangerSolarSupply = new String_NV("Relative\u00A0height\u00A0of\u00A0solar circuit inlet", UNITid.percent, 0.5, 5, 0.0, 1.0);
        public String_NV RelativeHeightHeatExchangerSolarReturn = new String_NV("Relative\u00A0height\u00A0of\u00A0solar circuit outlet", UNITid.percent, 0.1, 5, 0.0, 1.0);
        /// <summary>
        /// Thermal conductances of the solar, generator and DHW exchangers. Type 1 storage sends
        /// the solar and generator values; other types send the solar and DHW values.
        /// </summary>
        public String_NV ThermalConductanceHeatExchangerSolar = new String_NV("Thermal\u00A0conductance\u00A0of\u00A0heat\u00A0exchanger\u00A0solar circuit", UNITid.tcoefficient, 500.0, 5, 0.0, 9999.0);
        public String_NV relative_height_of_generator_circuit_inlet = new String_NV("Relative height of generator circuit inlet", UNITid.percent, 0.9, 6, 0.0, 1.0);
        public String_NV relative_heigh_of_generator_circuit_outlet = new String_NV("Relative\u00A0height\u00A0of\u00A0generator circuit outlet", UNITid.percent, 0.60, 6, 0.0, 1.0);
        public String_NV ThermalConductanceHeatExchangerGenerator = new String_NV("Thermal\u00A0conductance\u00A0of\u00A0heat\u00A0exchanger\u00A0generator circuit", UNITid.tcoefficient, 500.0, 6, 0.0, 9999.0);
        public String_NV RelativeHeightHeatExchangerDHWinlet = new String_NV("Relative\u00A0height\u00A0of\u00A0DHW circuit inlet", UNITid.percent, 0.0, 5, 0.0, 1.0);
        public String_NV RelativeHeightHeatExchangerDHWoutlet = new String_NV("Relative\u00A0height\u00A0of\u00A0DHW circuit outlet", UNITid.percent, 1.0, 5, 0.0, 1.0);
        /// <summary>
        /// Both storage types send the sensor heights in the order bottom, middle, top, after all
        /// circuit data.
        /// </summary>
        public String_NV RelativeHeightTemperatureSensor1 = new String_NV("Relative\u00A0height\u00A0of\u00A0temperature\u00A0sensor\u00A0bottom", UNITid.percent, 0.1, 5, 0.0, 1.0);
        public String_NV RelativeHeightTemperatureSensor2 = new String_NV("Relative\u00A0height\u00A0of\u00A0temperature\u00A0sensor\u00A0middle", UNITid.percent, 0.5, 5, 0.0, 1.0);
        public String_NV RelativeHeightTemperatureSensor3 = new String_NV("Relative\u00A0height\u00A0of\u00A0temperature\u00A0sensor\u00A0top", UNITid.percent, 0.9, 5, 0.0, 1.0);
        /// <summary>
        /// The maximal tank temperature and the top and bottom loading thresholds end the type 1
        /// engine list. For other types, the direct electric heating values follow them.
        /// </summary>
        public String_NV MaximalTemperatureTank = new String_NV("Maximal\u00A0temperature\u00A0of\u00A0tank", UNITid.temperature, 90.0, 6, 0.0, 100.0);
        public String_NV temperature_of_tank_which_requires_loading_by_boiler = new String_NV("Threshold temperature\u00A0of\u00A0tank\u00A0top which\u00A0requires\u00A0loading", UNITid.temperature, 70.0, 8, 0.0, 90.0);
        public String_NV temperature_of_tank_bottom_which_requires_loading = new String_NV("Threshold temperature\u00A0of\u00A0tank\u00A0bottom which\u00A0requires\u00A0loading", UNITid.temperature, 68.0, 6, 0.0, 90.0);
        public String_NV ThermalConductanceHeatExchangerDHW = new String_NV("Thermal\u00A0conductance\u00A0of\u00A0heat\u00A0exchanger\u00A0DHW", UNITid.tcoefficient, 500.0, 6, 0.0, 9999.0);
        /// <summary>
        /// Heating circuit heights, used only by storage types other than 1. In that engine list
        /// they come after the generator heights, inlet first.
        /// </summary>
        public String_NV relative_height_of_heating_circuit_outlet = new String_NV("Relative\u00A0height\u00A0of\u00A0heating circuit outlet", UNITid.percent, 0.9, 6, 0.0, 1.0);
        public String_NV relative_height_of_heating_circuit_inlet = new String_NV("Relative height of heating circuit inlet", UNITid.percent, 0.6, 6, 0.0, 1.0);

        /// <summary>
        /// Direct electric heating data for storage types other than 1. It is saved for any storage
        /// and sent in the order inlet height, outlet height, power, mass flow, kind.
        /// </summary>
        public String_NV RelativeHeightDirectElectricHeatingInlet = new String_NV("Relative\u00A0height\u00A0of direct electric heating inlet", UNITid.percent, 0.9, 6, 0.0, 1.0);
        public String_NV RelativeHeigthDirectElectricHeatingOutlet = new String_NV("Realtive heigth of direct electric heating outlet", UNITid.percent, 0.6, 6, 0.0, 1.0);
        public String_NV MaximalDirectElectricHeatingPower = new String_NV("Maximal direct electric heating power", UNITid.waste, 000, 6, 0.0, 500000.0);
        public String_NV MaximalDirectElectricMassFlow = new String_NV("Maximal direct electric mass flow (flow heater)", UNITid.volumeflow, 000, 6, 0.0, 999.0);

        // Settings for each Usage
        public d_HVACdeviceUsage[] Usage = new d_HVACdeviceUsage[6];
        /// <summary>
        /// Holds the PH data group of the device. The constructor gives it a back-reference to this
        /// device, and getObjectsTitles builds its rows from it. Boiler power, storage volume,
        /// collector area and orientation, energy source type and the condensing flag are read from
        /// it rather than from fields here.
        /// </summary>
        public dPH_HVACdevice PH_device = new dPH_HVACdevice();

        /// <summary>
        /// Tree node of the device, created in the constructor with image index 52, the same value
        /// setIcon uses as its default. setTreeNode and the text mode of doDefault rebuild its
        /// label from ToString.
        /// </summary>
        public LinkedTreeNode TN = null;
        /// <summary>
        /// On/off schedule. isOnOffRelevant decides whether it is saved to XML, checked in
        /// CheckData_WUFIplus and given tab index 1 on the form, while the full field list copies
        /// it in every case.
        /// </summary>
        public d_PeriodsProfilesUniversal periodsOnOff;

        #region DLL-Parameter
        /// <summary>
        /// Owning system. getObjects and isOnOffRelevant allow it to be null. The DLL_in mode,
        /// CheckData_WUFIplus, CountUsed_WUFIplus, GenerateCurves and the selected mode of
        /// doDefault read it without a check, so those need a parent.
        /// </summary>
        public d_HVACsys parentHVACsys;
        /// <summary>
        /// First engine index of this device's block of ideal usages, or -1 when none is used.
        /// countDevice_Ideal sets it, and GenerateCurves tests it before adding curves.
        /// </summary>
        public int indexDev;
        /// <summary>
        /// Number of ideal usages, DHW excluded, counted by the last countDevice_Ideal call.
        /// </summary>
        public int CountDev_dll;
        #endregion

        //---------------------------------------------------------------------

        public d_HVACdevice(d_HVACsys parentHVACsys)
        {
            // The parent is stored first, before the usages and the on/off schedule receive a
            // reference to this device.
            this.parentHVACsys = parentHVACsys;
            // Each usage is created with its index 0 to 5, the same numbering that NameUsed,
            // ShortNameUsed, CanBeUsedFor and isUsed use: 0 space heating, 1 DHW, 2 cooling, 3
            // ventilation, 4 humidification, 5 dehumidification.
            int count = Usage.Length;
            for (int i = 0; i < count; i++)
                Usage[i] = new d_HVACdeviceUsage(i, this);

            // The constructor fills six usages, the split unit test data grid and the on/off
            // schedule definition.
            periodsOnOff = new d_PeriodsProfilesUniversal("OnOffSchedule", PeriodsNr.HVACdevice_OnOff, this);

            // ap1 gives the 4x3 default temperatures row by row, three per row. ap2 gives the 4x9
            // default powers row by row, nine per row, so ap2 must hold 36 values.
            double[] ap1 = { -15, 2, 15, 15, 20, 25, 22, 27, 32, 25, 35, 40 };
            double[] ap2 = { 2160, 2010, 1860, 2750, 2590, 2440, 3940, 3790, 3640, 490, 540, 580, 720, 770, 820, 850, 900, 950, 2420, 2180, 2070, 2730, 2500, 2380, 3050, 2820, 2700, 1640, 1560, 1520, 1710, 1630, 1580, 1770, 1690, 1650 };
            // at1 walks the flat default arrays in step with the nested loops, so row i and column
            // k read ap1[i*3+k]; for example, row 1, column 2 reads ap1[5], which is 25. It is
            // reset to 0 before the power grid.
            int at1 = 0;
            for (int i = 0; i < 4; i++)
            {
                for (int k = 0; k < 3; k++)
                {
                    // Each label is the row text followed by the column number; for example, row
                    // 0, column 0 gives the translated "Heating ambient temperature" followed by "
                    // 1".
                    TestDataTemperaturesSplit[i, k] = new String_NV(getRowTextHeatPumpSplit(0, i, false) + " " + (k + 1).ToString(), UNITid.temperature, ap1[at1], 6, -100, 100);
                    at1++;
                }
            }
            at1 = 0;
            for (int i = 0; i < 4; i++)
            {
                // k equals m + 1 on every step, so row 2 with m = 4 gets the label suffix "3,5".
                int k = 1;
                for (int m = 0; m < 9; m++)
                {
                    // The label uses the row number and a running column 1 to 9, unlike the XML
                    // key which uses a 3x3 pair.
                    TestDataPowersSplit[i, m] = new String_NV(getRowTextHeatPumpSplit(1, i, false) + " " + (i + 1).ToString() + "," + k.ToString(), UNITid.waste, ap2[at1], 8, 0, 1e10);
                    at1++;
                    k++;
                }
            }

            // TN is created before setHintNrs and after the data, because ToString reads TN for
            // the node number.
            TN = new LinkedTreeNode(ToString(), this, 52, 52);
            PH_device.parentDevice = this;

            setHintNr(HeatRecovery, 80);
            SC_ProgData.setHintNrs(this);

            // The schedule's single value series is registered last, with the key OnOff and a
            // percent unit; periodsOnOff.OK in CheckData_WUFIplus later validates it.
            periodsOnOff.newDataDefinition_String_NV(true, "On/off schedule", "OnOff", 0, 1, 1, double.NaN, 1, UNITid.percent);
        }
        //---------------------------------------------------------------------

        public void getObjects_XML_DYMOLA()
        {
            // SC_LS.coLoad opens every branch, so loading reads all fields regardless of kind;
            // writing only emits the fields of the current kind.
            if (kind.Val == 3 || kind.Val == 9 || SC_LS.coLoad)
            {
                // The XML names here are the keys in saved files; renaming any of them breaks
                // reading of existing files.
                getObjects(PH_device.EnergySourceType, "EnergySourceBoilerType",
                            PH_device.BoilerMaxPower, "MaximalBoilerPower",
                            BoilerAndCircuitMass, "BoilerAndCircuitMass",
                            maximal_mass_flow_of_boiler_supply, "MaximalMassFlow",
                            RequestedSupplyTemperature, "RequestedSupplyTemperature",
                            minimal_run_time_for_the_base_load_boiler, "MinimalRunTime",
                            minimal_off_time_for_the_base_load_boiler, "MinimalOffTime");
            }

            // For kind 3, the energy source type adds fields to the common boiler block. Type 1
            // adds the condensing flag and type 4 adds the minimal power, both efficiencies and
            // the entering water temperature; other types add nothing.
            if ((kind.Val == 3 && PH_device.EnergySourceType.Val == 1) || SC_LS.coLoad)
            {
                // The condensing flag is written only when the energy source type is 1.
                getObjects(PH_device.CondensingBoiler, "CondensingBoiler");
            }

            // These type 4 fields are the ones that setDataInList and CheckData use when
            // CondensingBoiler is false. Here, however, the energy source type decides whether
            // they are saved.
            if ((kind.Val == 3 && PH_device.EnergySourceType.Val == 4) || SC_LS.coLoad)
            {
                getObjects(minimal_heating_power_of_boiler, "MinimalBoilerPower",
                            boiler_efficiency_at_qMaxboiler, "etaMax",
                            boiler_efficiency_at_qMinboiler, "etaMin",
                            minimal_needed_temperature_of_entering_water, "MinimalTemperatureEnteringWater");
            }

            // Kind 9 writes the common boiler block from the first condition plus these two
            // efficiencies, which together cover the eight values of its engine list.
            if (kind.Val == 9 || SC_LS.coLoad)
            {
                getObjects(electrical_efficiency_in_maximum_electrical_power_point, "ElectricalEfficiency",
                            thermal_efficiency_in_maximum_electrical_power_point, "ThermalEfficiency");
            }
            // Without braces, this condition governs only the single call that follows. The area,
            // orientation and inclination come from PH_device; the rest comes from this device.
            if (kind.Val == 6 || SC_LS.coLoad)
                getObjects(InterceptMmaximumCollectorEfficiency, "c0org",
                            NegativeFirstOrderCoefficientCollectorEfficiencyEquationHeatCondA, "c1org",
                            NegativeSecondOrderCoefficientCollectorEfficiencyEquationHeatCondAT, "c2org",
                            PH_device.SolarCollectorArea, "AreaSolarThermalArray",
                            LengthCollector, "LengthCollector",
                            PH_device.DeviationfromNorth, "OrientationArray",
                            PH_device.AngleofInclinationfromHorizontal, "InclinationAngleArray",
                            RequiredTemperatureDifferenceCollectorTank, "MinTemperatureDifferenceCollectorTank",
                            MaximalMassflowCollector, "MaxMassFlowCollector");

            // Every storage field is written whatever TypeWaterStorage is, unlike the check and
            // engine lists, which choose a subset by type.
            if (kind.Val == 8 || SC_LS.coLoad)
            {
                getObjects(TypeWaterStorage, "TypeWaterStorage",
                                IdentNrZone, "LocalizationZone_IdentNr",
                                PH_device.TotalStorageVolume, "vTank",
                                DiameterTank, "dTank",
                                CoefficientHheatTransferTankwall, "uTank",
                                RelativeHeightHeatExchangerSolarSupply, "relHeightHX1IN",
                                RelativeHeightHeatExchangerSolarReturn, "relHeightHX1OUT",
                                ThermalConductanceHeatExchangerSolar, "uaHX1",
                                relative_height_of_generator_circuit_inlet, "relHeightGenIN",
                                relative_heigh_of_generator_circuit_outlet, "relHeightGenOUT",
                                RelativeHeightHeatExchangerDHWinlet, "relHeightHX2IN",
                                RelativeHeightHeatExchangerDHWoutlet, "relHeightHX2OUT",
                                RelativeHeightTemperatureSensor1, "relHeightTCtrl1",
                                RelativeHeightTemperatureSensor2, "relHeightTCtrl2",
                                RelativeHeightTemperatureSensor3, "relHeightTCtrl3",
                                MaximalTemperatureTank, "MaximalTemperature",
                                temperature_of_tank_which_requires_loading_by_boiler, "ThresholdTemperatureTopLoading",
                                temperature_of_tank_bottom_which_requires_loading, "ThresholdTemperatureBottomLoading",
                                RelativeHeightDirectElectricHeatingInlet, "RelativeHeightDirectElectricHeatingInlet",
                                RelativeHeigthDirectElectricHeatingOutlet, "RelativeHeigthDirectElectricHeatingOutlet",
                                MaximalDirectElectricHeatingPower, "MaximalDirectElectricHeatingPower",
                                MaximalDirectElectricMassFlow, "MaximalDirectElectricMassFlow",
                                KindDirectElectricHeating, "KindDirectElectricHeating");
                // The key uaHX2 holds the generator exchanger conductance, while relHeightHX2IN
                // and relHeightHX2OUT above hold the DHW circuit heights. Keys and circuits must
                // be matched through this list, not through the digits in the keys.
                getObjects(ThermalConductanceHeatExchangerGenerator, "uaHX2");
                getObjects(ThermalConductanceHeatExchangerDHW, "ThermalConductanceExchangerDHW",
                                    relative_height_of_heating_circuit_inlet, "relHeightHCIN",
                                    relative_height_of_heating_circuit_outlet, "relHeightHCOUT");
            }

            // The heat pump (kind 5) writes the whole test grid, its supply and time values, and
            // the HeatSource object under a single key.
            if (kind.Val == 5 || SC_LS.coLoad)
            {
                // The third evaporator temperature is saved under tEvaInEx, not tEvaIn3, and the
                // heat flow keys skip 3 and 6 to match grid positions 1,2,4,5,7,8.
                getObjects(evaporator_supply_temperature_1_tEvaIn1, "tEvaIn1",
                                    evaporator_supply_temperature_2_tEvaIn2, "tEvaIn2",
                                    evaporator_supply_temperature_3_tEvaIn3, "tEvaInEx",
                                    condensor_return_temperature_1_tConOut1, "tConOut1",
                                    condensor_return_temperature_2_tConOut2, "tConOut2",
                                    condensor_return_temperature_3_tConOut3, "tConOut3",
                                    measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut1, "qConCalc1",
                                    measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut1, "qConCalc2",
                                    measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut2, "qConCalc4",
                                    measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut2, "qConCalc5",
                                    measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut3, "qConCalc7",
                                    measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut3, "qConCalc8",
                                    measured_compressor_power_at_tEvaIn1_and_tConOut1, "p1",
                                    measured_compressor_power_at_tEvaIn2_and_tConOut1, "p2",
                                    measured_compressor_power_at_tEvaIn1_and_tConOut2, "p4",
                                    measured_compressor_power_at_tEvaIn2_and_tConOut2, "p5",
                                    measured_compressor_power_at_tEvaIn1_and_tConOut3, "p7",
                                    measured_compressor_power_at_tEvaIn2_and_tConOut3, "p8",
                                    maximalMassFlowHeatpumpSupply, "MaximalMassFlowHeatpumpSupply",
                                    minimal_run_time_HeatPump, "MinimalRunTimeHeatpump",
                                    minimal_off_time_HeatPump, "MinimalOffTimeHeatpump",
                                    HeatSource, "HeatSource");
            }

            // Kind 11 currently writes no extra XML fields.
            if (kind.Val == 11 || SC_LS.coLoad)
            {
            }

            // Kind 1 saves its air handling values here, with the efficiency under
            // HeatRecoveryEfficiency. MoistureRecovery is saved only in the recovery block of
            // getObjects.
            if (kind.Val == 1 || SC_LS.coLoad)
            {
                getObjects(HeatRecovery, "HeatRecoveryEfficiency",
                            CoolingCoilTemperature, "CoolingCoilTemperature",
                            ReheatingTemperature, "ReheatingTemperature",
                            ContactFactor, "ContactFactor",
                            Recyrculation, "Recyrculation");
            }
            // The split unit (kind 12) writes the fan power before the first marker, then both
            // test grids between the two markers.
            if (kind.Val == 12 || SC_LS.coLoad)
            {
                getObjects(OutdoorAirFanPowerSplit, "OutdoorAirFanPowerSplit");
                // The entries with a leading # and a null object appear to act as group markers
                // around the split unit measurements.
                getObjects(null, "#_MeasuredValuesSplit");
                // Temperature keys are the XML row text, then _TP, then the column number; for
                // example, row 2, column 0 gives CoolingAmbientTemperature_TP1.
                for (int i = 0; i < 4; i++)
                {
                    for (int k = 0; k < 3; k++)
                    {
                        getObjects(TestDataTemperaturesSplit[i, k], getRowTextXMLHeatPumpSplit(0, i) + "_TP" + (k + 1).ToString());
                    }
                }
                // Builds the key suffix from row and column of a 3x3 grid: for t from 0 to 8 it
                // gives 11,12,13,21,22,23,31,32,33. n counts columns to step k, the first digit,
                // and m cycles 1 to 3 as the second.
                for (int i = 0; i < 4; i++)
                {
                    int k = 1;
                    int m = 1;
                    int n = 1;
                    for (int t = 0; t < 9; t++)
                    {
                        getObjects(TestDataPowersSplit[i, t], getRowTextXMLHeatPumpSplit(1, i) + "_TP" + k.ToString() + m.ToString());
                        n++;
                        // Trace: t = 2 writes suffix 13. Then n reaches 4, so k becomes 2 and n
                        // resets, and m wraps from 4 to 1, so t = 3 writes 21.
                        if (n == 4) { k++; n = 1; }
                        m++;
                        if (m == 4) m = 1;
                    }
                }
                getObjects(null, "#_dummyOFF");
            }
            // The schedule is written only when isOnOffRelevant holds at save time, which depends
            // on the parent's Definition and the scope as well as on kind. On load it is read in
            // any case.
            if (isOnOffRelevant() || SC_LS.coLoad)
            {
                getObjects(periodsOnOff, "OnOff_Schedule");
            }
        }
        //---------------------------------------------------------------------

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // DBEdit writes only name and database type. DBWrite writes the full device, then PH
            // data, then recovery values, then the detailed XML block unless the parent definition
            // is 1.
            bool coDB = false;
            // DBEdit and DBWrite share this branch. coDB is true for DBEdit and limits the output
            // to name, database type, PH data and heat recovery.
            if (NumGetObjects == Num_GetObjects.DBWrite || NumGetObjects == Num_GetObjects.DBEdit)
            {
                if (NumGetObjects == Num_GetObjects.DBEdit) coDB = true;

                if (coDB)
                {
                    getObjects(Name, "Name",
                                kindDB, "TypeDevice");
                }
                else
                {
                    // In DBWrite, kind is stored under SystemType and kindDB under TypeDevice, so
                    // each of the two kind values has its own key.
                    getObjects(Name, "Name",
                                  IdentNr, "IdentNr",
                                  kind, "SystemType",
                                  kindDB, "TypeDevice");

                    // A kind 1 device is forced to ventilation only before the usage flags are
                    // written, so saved flags always match what isUsed reports for it.
                    if (kind.Val == 1)
                    {
                        for (int i = 0; i < Usage.Length; i++)
                            Usage[i].UsedFor.Val = false;
                        Usage[3].UsedFor.Val = true;
                    }

                    // Keys are built from ShortNameUsed; for example, usage 0 gives
                    // UsedFor_Heating and usage 3 gives UsedFor_Ventilation. The same names prefix
                    // the parameter entries, such as Cooling_Parameters.
                    for (int i = 0; i < Usage.Length; i++)
                    {
                        getObjects(Usage[i].UsedFor, "UsedFor_" + ShortNameUsed(i));
                    }

                    // Usage parameters are written only for usages in use, but read in full on
                    // load.
                    for (int i = 0; i < Usage.Length; i++)
                        if (Usage[i].UsedFor.Val || SC_LS.coLoad) getObjects(Usage[i], ShortNameUsed(i) + "_Parameters");

                    // Optional climate settings are saved only for kind 1. This matches
                    // sendDataToDll_Ideal, which sends them for usage 3, and usage 3 is possible
                    // only for kind 1.
                    if (kind.Val == 1 || SC_LS.coLoad)
                    {
                        getObjects(UseOptionalClimate, "UseOptionalClimate",
                                        IdNr_OptionalClimte, "IdentNr_OptionalClimate");
                    }
                }
                // PH data is written in both database modes, after the header fields and before
                // the recovery values.
                getObjects(PH_device, "PH_Parameters");

                bool co_HVACwritePH_DB = false;
                // Without a parent system the device is treated as not being definition 1, so the
                // detailed block is written.
                if (parentHVACsys != null)
                    co_HVACwritePH_DB = parentHVACsys.Definition.Val == 1;
                // The recovery block runs for Definition 1, for DBEdit and on load. DBEdit tests
                // kindDB and writes only HeatRecovery, while DBWrite tests kind and adds
                // MoistureRecovery.
                if (co_HVACwritePH_DB || coDB || SC_LS.coLoad)
                {
                    if (coDB)
                    {
                        if (kindDB.Val == 1 || SC_LS.coLoad) getObjects(HeatRecovery, "HeatRecovery");
                    }
                    else
                    {
                        if (kind.Val == 1 || SC_LS.coLoad) getObjects(HeatRecovery, "HeatRecovery",
                                                                        MoistureRecovery, "MoistureRecovery");
                    }
                }

                if (!coDB)
                {
                    // On load, coLoad opens both the recovery block and the detailed block, so a
                    // file holding either one is read.
                    if (!co_HVACwritePH_DB || SC_LS.coLoad) getObjects_XML_DYMOLA();
                }
            }
            else if (NumGetObjects == Num_GetObjects.CheckData)
            {
                // CheckData lists fields only in the WUFIplus scope and only with a parent. With
                // Definition 1, only kind 1 contributes. With a higher Definition, each kind lists
                // the fields its engine values come from, with the condensing flag added for kind
                // 3 and only the fan power for kind 12.
                if (SC_ProgData.Scope_WUFIplus())
                {
                    if (parentHVACsys != null)
                    {
                        if (parentHVACsys.Definition.Val == 1)
                        {
                            if (kind.Val == 1)
                            {
                                getObjects(HeatRecovery, MoistureRecovery, UseOptionalClimate);
                            }
                        }
                        else if (parentHVACsys.Definition.Val > 1)
                        {
                            if (kind.Val == 9)
                            {
                                getObjects(PH_device.BoilerMaxPower,
                                            BoilerAndCircuitMass,
                                            electrical_efficiency_in_maximum_electrical_power_point,
                                            thermal_efficiency_in_maximum_electrical_power_point,
                                            maximal_mass_flow_of_boiler_supply,
                                            RequestedSupplyTemperature,
                                            minimal_run_time_for_the_base_load_boiler,
                                            minimal_off_time_for_the_base_load_boiler);
                            }
                            else if (kind.Val == 3)
                            {
                                // Both variants list the condensing flag first, so the check rows
                                // show it however it is set. The non-condensing list adds its four
                                // extra fields after the mass.
                                if (PH_device.CondensingBoiler.Val)
                                {
                                    getObjects(PH_device.CondensingBoiler, PH_device.BoilerMaxPower,
                                                BoilerAndCircuitMass,
                                                maximal_mass_flow_of_boiler_supply,
                                                RequestedSupplyTemperature,
                                                minimal_run_time_for_the_base_load_boiler,
                                                minimal_off_time_for_the_base_load_boiler);
                                }
                                else
                                {
                                    getObjects(PH_device.CondensingBoiler, PH_device.BoilerMaxPower,
                                                BoilerAndCircuitMass,
                                                minimal_heating_power_of_boiler,
                                                boiler_efficiency_at_qMaxboiler,
                                                boiler_efficiency_at_qMinboiler,
                                                minimal_needed_temperature_of_entering_water,
                                                maximal_mass_flow_of_boiler_supply,
                                                RequestedSupplyTemperature,
                                                minimal_run_time_for_the_base_load_boiler,
                                                minimal_off_time_for_the_base_load_boiler);
                                }
                            }
                            else if (kind.Val == 6)
                                getObjects(InterceptMmaximumCollectorEfficiency,
                                            NegativeFirstOrderCoefficientCollectorEfficiencyEquationHeatCondA,
                                            NegativeSecondOrderCoefficientCollectorEfficiencyEquationHeatCondAT,
                                            PH_device.SolarCollectorArea,
                                            LengthCollector,
                                            PH_device.DeviationfromNorth,
                                            PH_device.AngleofInclinationfromHorizontal,
                                            RequiredTemperatureDifferenceCollectorTank,
                                            MaximalMassflowCollector);
                            else if (kind.Val == 8)
                            {
                                // Type 1 lists the generator exchanger conductance. Other types
                                // list the DHW exchanger conductance, the heating circuit heights
                                // and the direct electric fields instead.
                                if (TypeWaterStorage.Val == 1)
                                {
                                    getObjects(PH_device.TotalStorageVolume,
                                                DiameterTank,
                                                CoefficientHheatTransferTankwall,
                                                RelativeHeightHeatExchangerSolarSupply,
                                                RelativeHeightHeatExchangerSolarReturn,
                                                ThermalConductanceHeatExchangerSolar,
                                                relative_height_of_generator_circuit_inlet,
                                                relative_heigh_of_generator_circuit_outlet,
                                                ThermalConductanceHeatExchangerGenerator,
                                                RelativeHeightHeatExchangerDHWinlet,
                                                RelativeHeightHeatExchangerDHWoutlet,
                                                RelativeHeightTemperatureSensor1,
                                                RelativeHeightTemperatureSensor2,
                                                RelativeHeightTemperatureSensor3,
                                                MaximalTemperatureTank,
                                                temperature_of_tank_which_requires_loading_by_boiler,
                                                temperature_of_tank_bottom_which_requires_loading);
                                }
                                else
                                {
                                    getObjects(PH_device.TotalStorageVolume,
                                                DiameterTank,
                                                CoefficientHheatTransferTankwall,
                                                RelativeHeightHeatExchangerSolarSupply,
                                                RelativeHeightHeatExchangerSolarReturn,
                                                ThermalConductanceHeatExchangerSolar,
                                                RelativeHeightHeatExchangerDHWinlet,
                                                RelativeHeightHeatExchangerDHWoutlet,
                                                ThermalConductanceHeatExchangerDHW,
                                                relative_height_of_generator_circuit_inlet,
                                                relative_heigh_of_generator_circuit_outlet,
                                                relative_height_of_heating_circuit_inlet,
                                                relative_height_of_heating_circuit_outlet,
                                                RelativeHeightTemperatureSensor1,
                                                RelativeHeightTemperatureSensor2,
                                                RelativeHeightTemperatureSensor3,
                                                MaximalTemperatureTank,
                                                temperature_of_tank_which_requires_loading_by_boiler,
                                                temperature_of_tank_bottom_which_requires_loading,
                                                RelativeHeightDirectElectricHeatingInlet,
                                                RelativeHeigthDirectElectricHeatingOutlet,
                                                MaximalDirectElectricHeatingPower,
                                                MaximalDirectElectricMassFlow,
                                                KindDirectElectricHeating);
                                }
                            }
                            else if (kind.Val == 5)
                            {
                                getObjects(evaporator_supply_temperature_1_tEvaIn1,
                                            evaporator_supply_temperature_2_tEvaIn2,
                                            evaporator_supply_temperature_3_tEvaIn3,
                                            condensor_return_temperature_1_tConOut1,
                                            condensor_return_temperature_2_tConOut2,
                                            condensor_return_temperature_3_tConOut3,
                                            measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut1,
                                            measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut1,
                                            measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut2,
                                            measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut2,
                                            measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut3,
                                            measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut3,
                                            measured_compressor_power_at_tEvaIn1_and_tConOut1,
                                            measured_compressor_power_at_tEvaIn2_and_tConOut1,
                                            measured_compressor_power_at_tEvaIn1_and_tConOut2,
                                            measured_compressor_power_at_tEvaIn2_and_tConOut2,
                                            measured_compressor_power_at_tEvaIn1_and_tConOut3,
                                            measured_compressor_power_at_tEvaIn2_and_tConOut3,
                                            maximalMassFlowHeatpumpSupply,
                                            minimal_run_time_HeatPump,
                                            minimal_off_time_HeatPump);
                            }
                            else if (kind.Val == 12)
                            {
                                // The split unit test grids are not part of CheckData; only the
                                // fan power is listed.
                                getObjects(OutdoorAirFanPowerSplit);
                            }
                            else if (kind.Val == 1)
                            {
                                getObjects(HeatRecovery,
                                            CoolingCoilTemperature,
                                            ReheatingTemperature,
                                            ContactFactor,
                                            Recyrculation);
                            }
                        }
                    }
                }
            }
            else if (NumGetObjects == Num_GetObjects.DLL_in)
            {
                // For definitions above 100 the input table shows extra leading rows, the energy
                // source for kind 3 or the zone name for storage, followed by the CheckData
                // fields.
                if (parentHVACsys.Definition.Val > 100)
                {
                    if (kind.Val == 3) getObjects(PH_device.EnergySourceType);
                    else if (kind.Val == 8)
                    {
                        // The location row is a new String_N built from the zone number text,
                        // created only for display and not stored in the device.
                        getObjects(new String_N(SC_ProgData.ZoneNr(IdentNrZone.Val), "Location", 40));
                    }
                }
                // This calls the same override with CheckData, so the input table repeats the
                // check rows after any leading row. Outside the WUFIplus scope, at most the
                // leading row remains.
                getObjects(Num_GetObjects.CheckData);
            }
            else
            {
                // This list covers every field for the remaining modes, independent of kind. New
                // fields must be added here as well as in the kind-specific lists above to be
                // copied, compared or otherwise handled in these modes.
                getObjects(Name, kind, Usage, TimeDelayUpHeating_NU, TimeDelayDownHeating_NU,
                                    HeatRecovery, MoistureRecovery, PH_device, IDNr_DB, kindDB,
                                    BoilerAndCircuitMass, ThermalConductanceHeatExchangerDHW,
                                    boiler_and_circuit_mass_of_peak_load_boilerNU,
                                    temperature_of_tank_which_requires_loading_by_boiler,
                                    MaximalMssflowBoilerSupplyNU,
                                    maximal_mass_flow_of_peak_load_boiler_supplyNU,
                                    minimal_run_time_for_the_peak_load_boilerNU,
                                    minimal_off_time_for_the_peak_load_boilerNU,
                                    RequestedSupplyTemperature,
                                    electrical_efficiency_in_maximum_electrical_power_point,
                                    thermal_efficiency_in_maximum_electrical_power_point,
                                    electrical_efficiency_in_maximum_electrical_power_point_of_peak_load_CHPNU,
                                    thermal_efficiency_in_maximum_electrical_power_point_of_peak_load_CHPNU,
                                    temperature_of_tank_bottom_which_requires_loading,
                                    maximal_mass_flow_of_boiler_supply,
                                    minimal_run_time_for_the_base_load_boiler,
                                    minimal_off_time_for_the_base_load_boiler,
                                    minimal_heating_power_of_boiler,
                                    boiler_efficiency_at_qMaxboiler,
                                    boiler_efficiency_at_qMinboiler,
                                    minimal_needed_temperature_of_entering_water,
                                    evaporator_supply_temperature_1_tEvaIn1,
                                    evaporator_supply_temperature_2_tEvaIn2,
                                    evaporator_supply_temperature_3_tEvaIn3,
                                    IdentNr,
                                    condensor_return_temperature_1_tConOut1,
                                    condensor_return_temperature_2_tConOut2,
                                    condensor_return_temperature_3_tConOut3,
                                    measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut1,
                                    measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut1,
                                    measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut2,
                                    measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut2,
                                    measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut3,
                                    measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut3,
                                    measured_compressor_power_at_tEvaIn1_and_tConOut1,
                                    measured_compressor_power_at_tEvaIn2_and_tConOut1,
                                    measured_compressor_power_at_tEvaIn1_and_tConOut2,
                                    measured_compressor_power_at_tEvaIn2_and_tConOut2,
                                    measured_compressor_power_at_tEvaIn1_and_tConOut3,
                                    measured_compressor_power_at_tEvaIn2_and_tConOut3,
                                    CoolingCoilTemperature,
                                    ReheatingTemperature,
                                    ContactFactor,
                                    Recyrculation,
                                    InterceptMmaximumCollectorEfficiency,
                                    NegativeFirstOrderCoefficientCollectorEfficiencyEquationHeatCondA,
                                    NegativeSecondOrderCoefficientCollectorEfficiencyEquationHeatCondAT,
                                    LengthCollector,
                                    RequiredTemperatureDifferenceCollectorTank,
                                    MaximalTemperatureTank,
                                    MaximalMassflowCollector,
                                    DiameterTank,
                                    CoefficientHheatTransferTankwall,
                                    relative_height_of_heating_circuit_outlet,
                                    relative_heigh_of_generator_circuit_outlet,
                                    ThermalConductanceHeatExchangerSolar,
                                    RelativeHeightHeatExchangerSolarSupply,
                                    RelativeHeightHeatExchangerSolarReturn,
                                    ThermalConductanceHeatExchangerGenerator,
                                    RelativeHeightHeatExchangerDHWinlet,
                                    RelativeHeightHeatExchangerDHWoutlet,
                                    RelativeHeightTemperatureSensor1,
                                    RelativeHeightTemperatureSensor2,
                                    RelativeHeightTemperatureSensor3,
                                    relative_height_of_heating_circuit_inlet,
                                    relative_height_of_generator_circuit_inlet,
                                    IdentNrZone,
                                    TypeWaterStorage,
                                        maximalMassFlowHeatpumpSupply,
                                            minimal_run_time_HeatPump,
                                            minimal_off_time_HeatPump,
                                            HeatSource,
                                            periodsOnOff,
                                            RelativeHeightDirectElectricHeatingInlet,
                                            RelativeHeigthDirectElectricHeatingOutlet,
                                            MaximalDirectElectricHeatingPower,
                                            MaximalDirectElectricMassFlow,
                                            KindDirectElectricHeating,
                                            IdNr_OptionalClimte,
                                            UseOptionalClimate);
                // The split unit data are copied and compared too, but stay out of the binary
                // project and results files (undo_redo, resultLoad), whose field order is stored.
                if (NumGetObjects != Num_GetObjects.undo_redo && NumGetObjects != Num_GetObjects.resultLoad)
                {
                    getObjects(OutdoorAirFanPowerSplit);
                    // Each row adds its 3 temperatures, then its 9 powers, so after the fan power
                    // the two grids are interleaved row by row at 12 values per row.
                    for (int i = 0; i < 4; i++)
                    {
                        for (int k = 0; k < 3; k++) getObjects(TestDataTemperaturesSplit[i, k]);
                        for (int m = 0; m < 9; m++) getObjects(TestDataPowersSplit[i, m]);
                    }
                }
            }
        }
        //-------------------------------------------------------------

        public int ID_dll()
        {
            // Maps the user-facing device kind to the engine's device id. Kind 3 splits by
            // condensing flag into 2 and 3, and kind 9 (CHP) maps to 4. Kinds not listed pass
            // through unchanged.
            int r = kind.Val;
            // Examples: kind 7 gives 0, kind 5 gives 1 and kind 6 gives 5; a kind such as 1 or 12
            // is returned as is.
            if (kind.Val == 7) r = 0;
            else if (kind.Val == 5) r = 1;
            else if (kind.Val == 3)
            {
                if (PH_device.CondensingBoiler.Val) r = 2;
                else r = 3;
            }//if
            else if (kind.Val == 9) r = 4;
            else if (kind.Val == 6) r = 5;
            else if (kind.Val == 8)
            {
                // Storage type 1 maps to 6, any other storage type to 7.
                if (TypeWaterStorage.Val == 1) r = 6;
                else r = 7;
            }//if
            // GenerateCurves stores this engine id in ddr.kind_dll.
            return r;
        }
        //--------------------------------------------------------

        public object[] getObjectsTitles(bool co_DB, int NrGroup)
        {
            // Selects the objects shown as rows: nothing for the DIN 4108-2 scope, the CheckData
            // fields for WUFIplus, otherwise the three PH groups, each preceded by a heading only
            // when it added rows.
            C_Basic o = this;
            // This device's objects_ is cleared because the CheckData branch fills it. The PH
            // branch switches o to PH_device and clears that list instead.
            objects_.Clear();

            if (SC_ProgData.Scope_DIN4108_2() && !co_DB)
            {
            }
            else if (SC_ProgData.Scope_WUFIplus() && !co_DB) o.getObjects(Num_GetObjects.CheckData);
            else
            {
                o = PH_device;
                o.objects_.Clear();
                // ts starts at 0, so the first heading goes to the very top once group 1 has added
                // rows.
                int ts = 0;
                // The database flag or group 1 selects the DBEdit modes of the PH data; any other
                // group selects its DBRead modes.
                if (co_DB || NrGroup == 1)
                {
                    o.getObjects(Num_GetObjects.DBEdit1);
                }
                else o.getObjects(Num_GetObjects.DBRead1);
                if (o.objects_.Count > 0) o.objects_.Insert(ts, SC_D.enText(entext.Operational_data));

                // ts records the count before each group so a heading is inserted only at the
                // start of rows that group added.
                ts = o.objects_.Count;
                if (co_DB || NrGroup == 1)
                {
                    o.getObjects(Num_GetObjects.DBEdit2);
                }
                else o.getObjects(Num_GetObjects.DBRead2);
                // Example: group 1 adds 4 rows, the heading makes 5 items and ts becomes 5. If
                // group 2 then adds rows, its heading is inserted at index 5; otherwise nothing is
                // inserted.
                if (o.objects_.Count > ts) o.objects_.Insert(ts, SC_D.enText(entext.Operational_voltage));

                ts = o.objects_.Count;
                if (co_DB || NrGroup == 1)
                {
                    o.getObjects(Num_GetObjects.DBEdit3);
                }
                else o.getObjects(Num_GetObjects.DBRead3);
                if (o.objects_.Count > ts) o.objects_.Insert(ts, SC_D.enText(entext.Check_heating_device));
            }

            // Returns the list of whichever object o ended on: this device for the scope branches,
            // PH_device otherwise.
            return o.objects_.ToArray();
        }
        //-------------------------------------------------------------

        public string getName(bool coParenthesis)
        {
            string erg = "";
            string s = "";
            int count = Usage.Length;
            for (int i = 0; i < count; i++)
            {
                if (isUsed(i))
                {
                    // The first used usage is joined with a colon, later ones with commas, e.g.
                    // "(Heat pump: Heating, Cooling)".
                    if (s == "") s += ": ";
                    else s += ", ";
                    s += SC_D.tr(ShortNameUsed(i));
                }//if
            }//for
            // With coParenthesis the text is wrapped and starts with a space, ready for ToString
            // to append after the device number.
            if (coParenthesis) erg += " (" + kind.ToString() + s + ")";
            else erg += kind.ToString() + s;

            // coToStringWithName is a global switch, so the same device can produce texts with or
            // without its name depending on when it is called. An empty name is never appended.
            if (SC_ProgData.coToStringWithName)
            {
                if (Name.s != "") erg += ": " + Name.s;
            }

            return erg;
        }
        //-------------------------------------------------------------

        public override string ToString()
        {
            string r = SC_D.tr("Device");
            // TN is still null when the constructor calls ToString for the node label, so that
            // first text has no number. Later, the number is the node position plus one; for
            // example, index 0 gives "Device 1".
            if (TN != null) r += " " + (TN.Index + 1);
            r += getName(true);
            return r;
        }
        //-------------------------------------------------------------

        public string getShortName()
        {
            string r = Name.s;
            // An empty name falls back to the kind text.
            if (r == "") r = kind.ToString();
            return r;
        }
        //--------------------------------------------------------------
        public void setTreeNode(TreeNode tnp)
        {
            // setIcon runs before the node is added, so the node carries the icon for the current
            // kind and usages.
            setIcon();
            // Removing before adding makes the node end up once, at the end of tnp, even if it was
            // already there.
            tnp.Nodes.Remove(TN);
            tnp.Nodes.Add(TN);
            TN.Text = ToString();
        }
        //--------------------------------------------------------------
        public void setIcon()
        {
            // Kinds 9, 11, 12, 13 and any unlisted value keep the default index 52.
            int index = 52;
            if (kind.Val == 1) index = 56;
            else if (kind.Val == 2) index = 54;
            else if (kind.Val == 3) index = 53;
            else if (kind.Val == 4) index = 58;
            else if (kind.Val == 5) index = 55;
            else if (kind.Val == 6) index = 57;
            else if (kind.Val == 8) index = 60;
            else if (kind.Val == 7)
            {
                // A general device, kind 7, gets a usage-specific icon only when exactly one usage
                // is used; with none or several it keeps the default 52.
                int i0 = 0;
                int count_ = Usage.Length;
                for (int i = 0; i < count_; i++)
                {
                    if (isUsed(i)) i0++;
                }
                if (i0 == 1)
                {
                    // Exactly one usage is set here, so the order of these tests cannot change the
                    // result.
                    if (isUsed(0)) index = 29;
                    else if (isUsed(1)) index = 27;
                    else if (isUsed(2)) index = 30;
                    else if (isUsed(3)) index = 56;
                    else if (isUsed(4)) index = 47;
                    else if (isUsed(5)) index = 48;
                }
            }
            else if (kind.Val == 10) index = 61;

            // The selected image gets the same index, so selecting the node does not change its
            // icon.
            TN.ImageIndex = index;
            TN.SelectedImageIndex = index;
        }
        //--------------------------------------------------------

        public override void doDefault(Num_doDefault dodef)
        {
            // The shared tree node handling runs first for every mode; the switch then adds the
            // device's own step.
            SC_ProgData.doDefault_TreeNode(dodef, TN);
            switch (dodef)
            {
                case Num_doDefault.selected:
                    // The form is built before the selection is passed on, and the building of the
                    // parent system is passed as both arguments.
                    setForm();
                    SC_ProgData.formOGL.ObjectSelectedExtern(parentHVACsys.pVar.Building, parentHVACsys.pVar.Building);
                    break;

                case Num_doDefault.text:
                    TN.Text = ToString();
                    break;

                case Num_doDefault.setTabIndexes:
                    // Tabs 0 and 1 correspond to the general data and schedule tabs set up in
                    // setForm; without a relevant schedule, only tab 0 is passed.
                    if (isOnOffRelevant()) Form_BaseIntDialog.SetTabIndexe(0, 1);
                    else Form_BaseIntDialog.SetTabIndexe(0);
                    break;
            }//switch
        }
        //--------------------------------------------------------
        public void setForm()
        {
            SC_ProgData.FormMainWindow.HideAllButtonsToolStripProject();
            // Both tabs are always created: the general form receives the current kind and the
            // second form the on/off period set. The static tabIndex1 is passed along, so one
            // value is shared by every device.
            SC_ProgData.setNewFormTabs(1, this, new string[] { "General data", "Schedule on/off" },
                                            new Form[] { new Form_HVACsysDevice(kind.Val), new Form_File_Period_WUFIplus(PeriodsNr.HVACdevice_OnOff) }, tabIndex1);
        }
        //--------------------------------------------------------

        public static string NameUsed(int iNr)
        {
            // Example: NameUsed(2) gives the translated "Cooling", a space and the translated
            // "capacity".
            string s = "";
            if (iNr == 0) s = "Space heating";
            else if (iNr == 1) s = "DHW";
            else if (iNr == 2) s = "Cooling";
            else if (iNr == 3) s = "Ventilation";
            else if (iNr == 4) s = "Humidification";
            else if (iNr == 5) s = "Dehumidification";
            // An unknown number gives an empty first part, so the result starts with a space.
            return SC_D.tr(s) + " " + SC_D.tr("capacity");
        }
        //-------------------------------------------------------------

        public static string ShortNameUsed(int iNr)
        {
            // These untranslated names are part of XML keys such as UsedFor_Heating and
            // Heating_Parameters, so changing one breaks reading of saved files. getName
            // translates them for display.
            string s = "";
            if (iNr == 0) s = "Heating";
            else if (iNr == 1) s = "DHW";
            else if (iNr == 2) s = "Cooling";
            else if (iNr == 3) s = "Ventilation";
            else if (iNr == 4) s = "Humidification";
            else if (iNr == 5) s = "Dehumidification";
            return s;
        }
        //-------------------------------------------------------------

        public bool CanBeUsedFor(int iNr)
        {
            bool r = false;
            // Kind 1 allows only ventilation, and kind 7 allows everything except ventilation.
            // Kinds 10 and 12, and any value not listed, allow no usage, so isUsed is false for
            // all six and getName shows no usage list.
            if (kind.Val == 1) r = iNr == 3;
            else if (kind.Val == 2) r = iNr == 0 || iNr == 1;
            else if (kind.Val == 3) r = iNr == 0 || iNr == 1;
            else if (kind.Val == 4) r = iNr == 0 || iNr == 1;
            else if (kind.Val == 5) r = iNr == 0 || iNr == 1 || iNr == 2 || iNr == 5;
            else if (kind.Val == 6) r = iNr == 0 || iNr == 1;
            else if (kind.Val == 7) r = iNr != 3;
            else if (kind.Val == 8) r = iNr == 1;
            else if (kind.Val == 9) r = iNr == 0 || iNr == 1;
            else if (kind.Val == 11) r = iNr == 2 || iNr == 5;
            else if (kind.Val == 13) r = iNr == 1;
            return r;
        }
        //-------------------------------------------------------------

        public bool isUsed(int iNr)
        {
            // A usage counts as used only if the kind allows it; for kind 1 that is ventilation
            // regardless of the stored flag.
            bool r = CanBeUsedFor(iNr);
            if (r)
            {
                if (kind.Val == 1)
                {
                    r = iNr == 3;
                }
                else r = Usage[iNr].UsedFor.Val;
            }

            return r;
        }
        //-------------------------------------------------------------

        public override void ReadFromDB()
        {
            // SC_DBActParams is shared state, so its record number is set to this device's before
            // the base read. The PH data list is then read from WP_HVAC_Device_Data with the same
            // number.
            SC_DBActParams.IDNrDB = IDNr_DB.Val;
            base.ReadFromDB();
            PH_device.ReadListObjectsFromDB("WP_HVAC_Device_Data", SC_DBActParams.sIDNr[5],
                        IDNr_DB.Val);
        }
        //----------------------------------------------------------

        public override string getSQLcommand_ReadDataFromDB(int Nr, out bool NextAvailable)
        {
            NextAvailable = false;
            // Names the device table and its language table with their key columns. NextAvailable
            // is false because this is the only read command.
            return SC_ADO.getSQLcommand("WP_HVAC_Device", "WP_HVAC_Device_Language",
                "Device_Nr", "Language_Nr", IDNr_DB.Val);
        }
        //-----------------------

        public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
        {
            // kindDB and kind are both filled from the Type column, so after a database read they
            // hold the same value.
            oo = new object[] { IDNr_DB, this.Name, kindDB, kind };
            FieldNames = new string[] { "a.Device_Nr", "Name", "Type", "Type" };
        }
        //-----------------------

        public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
        {
            // Insertion runs in numbered steps. Step 1 writes the device row and sets
            // NextAvailable to request step 2, which writes the name to the language table; other
            // step numbers go to the base class.
            switch (Nr)
            {
                case 1:
                    sTable = "WP_HVAC_Device";
                    oo = new object[] { IDNr_DB, SC_DBActParams.Source_Nr, kindDB, 1 };
                    FieldNames = new string[] { "Device_Nr", "Datasource_Nr", "Type", "SI_IP" };
                    NextAvailable = true;
                    break;

                case 2:
                    sTable = "WP_HVAC_Device_Language";
                    oo = new object[] { IDNr_DB, this.Name };
                    FieldNames = new string[] { "Device_Nr", "Name" };
                    NextAvailable = false;
                    break;

                default:
                    base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
                    break;
            }//switch
        }
        //-----------------------

        public override bool ValidateData(Num_Validation NumValidation, out string ertext)
        {
            ertext = "";
            bool ok = true;

            // Only UpdateDBBeginning validates; any other mode returns true with an empty text.
            if (NumValidation == Num_Validation.UpdateDBBeginning)
            {
                // The name check comes first, and each later check runs only while ok is still
                // true, so ertext ends up holding the first failure's message.
                ok = SC_D.isValid_Name(ref ertext, this.Name,
                                                      "WP_HVAC_Device_Language", "Name",
                                                      IDNr_DB.Val, "Device_Nr", "Language_Nr");
                if (ok) ok = SC_D.isOK(out ertext, PH_device.getObjectsArray(Num_GetObjects.DBEdit1));

                if (ok)
                {
                    // Heat pump test data is validated only for database kind 5 and heat pump
                    // types other than 3, over an 8x2 grid, stopping at the first failure.
                    if (kindDB.Val == 5 && PH_device.HeatPumpType_.Val != 3)
                    {
                        for (int k = 0; k < 8; k++)
                        {
                            for (int m = 0; m < 2; m++)
                            {
                                // After a failure the loops still run to the end, but the guard
                                // skips every remaining isOK call.
                                if (ok) ok = SC_D.isOK(out ertext, PH_device.TestData[k, m]);
                            }
                        }
                    }
                }
            } // UpdateDBBeginning

            return ok;
        }
        //------------------------------

        public bool HeatPumpOnlyForCooling()
        {
            bool r = false;
            // During database editing this always returns false.
            if (!SC_ProgData.coDBediting)
            {
                // Reads the raw UsedFor flags. For kind 5, CanBeUsedFor allows usages 0, 1 and 2,
                // so these flags agree with isUsed here.
                if (kind.Val == 5)
                {
                    // True only for a heat pump used for cooling but neither for heating nor DHW.
                    r = !Usage[0].UsedFor.Val && !Usage[1].UsedFor.Val && Usage[2].UsedFor.Val;
                }
            }
            return r;
        }
        //------------------------------

        public static string getRowTextHeatPumpSplit(int Nr, int iRow, bool withUnit)
        {
            // Nr 0 selects the temperature rows and Nr 1 the power rows. An unknown Nr or row
            // gives an empty text, and the unit stays temperature unless Nr is 1.
            string r = "";
            UNITid u = UNITid.temperature;
            if (Nr == 0)
            {
                if (iRow == 0) r = "Heating ambient temperature";
                else if (iRow == 1) r = "Heating zone temperatur";
                else if (iRow == 2) r = "Cooling ambient temperature";
                else if (iRow == 3) r = "Cooling zone temperature"; ;
            }
            else if (Nr == 1)
            {
                u = UNITid.waste;
                if (iRow == 0) r = "Net heating power";
                else if (iRow == 1) r = "Heating compressor power";
                else if (iRow == 2) r = "Net cooling power";
                else if (iRow == 3) r = "Cooling compressor power";
            }
            r = SC_D.tr(r);
            // The constructor passes false, so the stored grid labels carry no unit text.
            if (withUnit) r += " " + SC_D.sUnit(u, true);
            return r;
        }
        //-------------------------------------------

        public static string getRowTextXMLHeatPumpSplit(int Nr, int iRow)
        {
            // Untranslated counterpart of getRowTextHeatPumpSplit. These exact strings prefix XML
            // keys in saved files, so their spelling must not change.
            string r = "";
            if (Nr == 0)
            {
                if (iRow == 0) r = "HeatingAmbientTemperature";
                else if (iRow == 1) r = "HeatingZoneTemperatur";
                else if (iRow == 2) r = "CoolingAmbientTemperature";
                else if (iRow == 3) r = "CoolingZoneTemperature"; ;
            }
            else if (Nr == 1)
            {
                if (iRow == 0) r = "NetHeatingPower";
                else if (iRow == 1) r = "HeatingCompressorPower";
                else if (iRow == 2) r = "NetCoolingPower";
                else if (iRow == 3) r = "CoolingCompressorPower";
            }
            return r;
        }
        //-------------------------------------------

        public static BranoRia.Int_N tabIndex1 = new BranoRia.Int_N(0);
        //-------------------------------------------

        public bool isOnOffRelevant()
        {
            // The on/off schedule only applies to detailed systems, definition not 1, in the
            // WUFIplus scope, and only to boilers, kind 9, heat pumps, and type-2 water storage.
            // Without a parent system it is never relevant.
            bool r = false;
            if (parentHVACsys!=null)
            {
                if (parentHVACsys.Definition.Val != 1 && SC_ProgData.Scope_WUFIplus())
                {
                    r = (kind.Val == 3 || kind.Val == 9 || kind.Val == 5 || (kind.Val == 8 && TypeWaterStorage.Val == 2));
                }
            }
            return r;
        }
        //--------------------------------------------------------------

        public void CheckData_WUFIplus()
        {
            // Checks the ideal usages for definitions 1 and 4 and the detailed device data
            // otherwise, then the optional climate for kind 1 in both cases.
            SC_ProgData.CheckObject_Calc(kind, this, 0);

            if (parentHVACsys.Definition.Val == 1 || parentHVACsys.Definition.Val == 4)
            {
                // ok_ changes only in the DIN 4108-2 scope, where it is recomputed for each used
                // usage; outside that scope every used usage is checked.
                bool ok_ = true;
                int count = Usage.Length;
                int i = 0;
                for (int j = 0; j < count; j++)
                {
                    // DHW is skipped, and i is advanced only for the usages that are not skipped,
                    // so i is the error position counted without DHW.
                    if (j == 1) continue;

                    // Example outside DIN 4108-2: usage 0 is reported at position 1 and usage 2 at
                    // position 2, because j = 1 is skipped before i is increased.
                    i++;
                    if (isUsed(j))
                    {
                        // In the DIN 4108-2 scope only ventilation counts as valid, and its errors
                        // are always reported at position 1.
                        if (SC_ProgData.Scope_DIN4108_2())
                        {
                            ok_ = (j == 3);
                            i = 1;
                        }
                        if (ok_)
                        {
                            if (j == 3)
                            {
                                // Both recovery values are checked before the moisture conflict
                                // test below.
                                SC_ProgData.CheckObject_Calc(new object[] { HeatRecovery, MoistureRecovery }, this, 0);

                                // The tiny threshold treats values close to zero as no moisture
                                // recovery, so rounding noise does not trigger the zone conflict
                                // error.
                                if (MoistureRecovery.Val > 0.00000001)
                                {
                                    // The error needs both a moisture recovery above the threshold
                                    // and at least one zone of the building assigned to mechanical
                                    // ventilation under RH control.
                                    if (parentHVACsys.ListHVAC_ZoneAssign.isZoneAssignedWithMechVent_RHControlled(parentHVACsys.pVar.Building.ListZones))
                                    {
                                        SC_ProgData.addErrorText(SC_D.tr("Zone with RH-controlled mech. ventilation can not be ventilated with moisture recovery"), this, 0);
                                    }
                                }
                            }
                            // The period or file data is checked only while no earlier error has
                            // cleared OKcalc, so later messages do not pile up on an invalid
                            // device.
                            if (SC_ProgData.OKcalc)
                            {
                                d_HVACdeviceUsage du = Usage[j];
                                string er_ = "";
                                // Every message for this usage starts with the name of its period
                                // list and a comma.
                                string s1 = d_Period.getName(du.ListPeriod.kind, 0, null) + ", ";
                                // Selection 2 means the usage takes its values from a file column;
                                // otherwise its period list is checked, and that path can also
                                // yield a warning.
                                if (du.FileData.Selection.Val == 2)
                                {
                                    if (!du.FileData.FileFileColumn.OK_(out er_, Usage[j].Unit))
                                    {
                                        SC_ProgData.addErrorText(s1 + er_, this, i);
                                    }
                                }
                                else
                                {
                                    string er2 = "";
                                    if (!du.ListPeriod.OK(out er_, out er2, null)) SC_ProgData.addErrorText(s1 + er_, this, i);
                                    if (er2 != "") SC_ProgData.addWarning(s1 + er2, this);
                                }
                            }
                        }
                    }
                } // for j
            }
            else
            {
                // This return also skips the optional climate check at the end of the method.
                if (SC_ProgData.Scope_DIN4108_2()) return;

                SC_ProgData.CheckObject_Calc(this, this, Num_GetObjects.CheckData, 0);

                // A water storage needs a zone that exists in the building; a missing or unmatched
                // zone number gives an error.
                if (kind.Val == 8)
                {
                    if (parentHVACsys.pVar.Building.ListZones.getObjectWithNr(IdentNrZone.Val) == null)
                    {
                        SC_ProgData.addErrorText(SC_D.tr("Localization of water storage not defined"), this, 0);
                    }
                }
                else if (kind.Val == 5)
                    SC_ProgData.CheckObject_Calc(HeatSource, this, Num_GetObjects.CheckData, 0);

                // Schedule errors are reported at position 1 and device errors at position 0. The
                // schedule is checked only while no earlier error has cleared OKcalc.
                if (isOnOffRelevant())
                {
                    if (SC_ProgData.OKcalc)
                    {
                        string er_;
                        string wa = "";
                        if (!periodsOnOff.OK(out er_, out wa))
                        {
                            SC_ProgData.addErrorText(d_Period.getName(periodsOnOff.listPeriod.kind, 0, periodsOnOff) + ", " + er_, this, 1);
                        }
                        if (wa != "")
                        {
                            SC_ProgData.addWarning(d_Period.getName(periodsOnOff.listPeriod.kind, 0, periodsOnOff) + ", " + wa, this);
                        }
                    }
                }
            }

            // Runs after both branches, unless the DIN 4108-2 return above has already ended the
            // method.
            if (kind.Val == 1 && UseOptionalClimate.Val)
            {
                SC_ProgData.CheckoptionalClimate(this, parentHVACsys.pVar, IdNr_OptionalClimte.Val, false, 0);
            }
        }
        //------------------------------------------------------

        public void countDevice_Ideal(ref int CountDev, ref int indexDev_dll)
        {
            // Counts the ideal usages of this device and reserves a consecutive block of engine
            // indices for them; indexDev is the first index of the block, or -1 when nothing is
            // used.
            int count;
            int i0 = 0;
            // CountDev_dll is reset on each call, while CountDev is the caller's running total
            // over all devices; both grow by one per used usage.
            CountDev_dll = 0;
            // In the DIN 4108-2 scope only usage 3 is considered, because the loop runs from 3 to
            // below 4.
            if (SC_ProgData.Scope_DIN4108_2())
            {
                count = 4;
                i0 = 3;
            }
            else count = Usage.Length;
            for (int iUse = i0; iUse < count; iUse++)
            {
                // DHW is always skipped here, and sendDataToDll_Ideal and CountUsed_WUFIplus skip
                // it in the same way, so the counts and the data sent stay aligned.
                if (iUse == 1) continue; // z.Z. DHW-Mischung nicht ideal möglich

                if (isUsed(iUse))
                {
                    CountDev_dll++;
                    CountDev++;
                }
            }
            // Example: indexDev_dll is 4 and heating and cooling are used. CountDev_dll is then 2,
            // indexDev becomes 4, and indexDev_dll moves on to 6 for the next device.
            if (CountDev_dll > 0)
            {
                indexDev = indexDev_dll;
                indexDev_dll += CountDev_dll;
            }
            else indexDev = -1;
        }
        //---------------------------------------------------------------

        public void sendDataToDll_Ideal(d_HVACsys ds, ref int ip)
        {
            // The loop bounds and skips must match countDevice_Ideal exactly, since ip advances
            // once per sent usage into the block reserved there.
            int count;
            int i0 = 0;
            if (SC_ProgData.Scope_DIN4108_2())
            {
                count = 4;
                i0 = 3;
            }
            else count = Usage.Length;

            d_HVACdeviceUsage du;
            for (int iUse = i0; iUse < count; iUse++)
            {
                if (iUse == 1) continue; // z.Z. DHW-Mischung nicht ideal möglich

                if (isUsed(iUse))
                {
                    du = Usage[iUse];

                    // Each used usage is sent to slot ip of the system with index ds.index_dll:
                    // first its usage number, then its period list or file data with its unit.
                    SC_WUFIplus.setHVACdeviceUseIdeal_dll(SC_WUFIplus.idVar, ds.index_dll,
                                        ip, iUse);

                    SC_WUFIplus.SetPeriods_dll(2, ds.index_dll, ip, -1, du.ListPeriod, du.FileData, 1, 0, du.Unit);

                    // Only ventilation, usage 3, sends recovery data; the five values are heat
                    // recovery, moisture recovery, a fixed true flag, the optional climate flag
                    // and the optional climate id, in that order.
                    if (iUse == 3)
                    {
                        SC_WUFIplus.setData_dll(SC_WUFIplus.idVar, 2, ds.index_dll,
                            ip, 5, new double[] { HeatRecovery.Val,
                                                    MoistureRecovery.Val,
                                                    SC_D.BoolDouble(true),
                                                    SC_D.BoolDouble(UseOptionalClimate.Val),
                                                    IdNr_OptionalClimte.Val });
                        // Positions 0 and 1 passed here are the places of heat and moisture
                        // recovery in the five-value array above.
                        SC_WUFIplus.SetDataIfCoded_dll(1, ds.index_dll,
                                            ip, 0, HeatRecovery);
                        SC_WUFIplus.SetDataIfCoded_dll(1, ds.index_dll,
                                            ip, 1, MoistureRecovery);
                    }
                    // ip grows only for usages actually sent, so over the call it advances by the
                    // same number that countDevice_Ideal stored in CountDev_dll.
                    ip++;
                }
            }
        }
        //---------------------------------------------------------------

        public int CountUsed_WUFIplus()
        {
            // With definition 1 each used usage except DHW counts on its own; any other definition
            // counts the device once.
            int r = 0;
            // Example with Definition 1: heating, DHW and ventilation in use give 2, because DHW
            // is skipped.
            if (parentHVACsys.Definition.Val == 1)
            {
                int count = Usage.Length;
                for (int j = 0; j < count; j++)
                {
                    if (j == 1) continue; // z.Z. DHW-Mischung nicht ideal möglich

                    if (isUsed(j)) r++;
                }
            }
            else r = 1;
            return r;
        }
        //---------------------------------------------------------------

        public void setDataInList(List<double> ld)
        {
            // The order of values in each Fill_List call is the positional interface to the
            // simulation engine and must match what it expects for that device kind; adding or
            // reordering a field shifts all later values.
            if (kind.Val == 9)
            {
                // Boiler power is multiplied by 1000, so it is held in kilo-units here and passed
                // in base units; for example 15 becomes 15000.
                SC_D.Fill_List(ld, PH_device.BoilerMaxPower.Val * 1000.0,
                                    BoilerAndCircuitMass.Val,
                                    electrical_efficiency_in_maximum_electrical_power_point.Val,
                                    thermal_efficiency_in_maximum_electrical_power_point.Val,
                                    maximal_mass_flow_of_boiler_supply.Val,
                                    RequestedSupplyTemperature.Val,
                                    minimal_run_time_for_the_base_load_boiler.Val,
                                    minimal_off_time_for_the_base_load_boiler.Val);
            }
            else if (kind.Val == 3)
            {
                if (PH_device.CondensingBoiler.Val)
                {
                    SC_D.Fill_List(ld, PH_device.BoilerMaxPower.Val * 1000.0,
                                    BoilerAndCircuitMass.Val,
                                    maximal_mass_flow_of_boiler_supply.Val,
                                    RequestedSupplyTemperature.Val,
                                    minimal_run_time_for_the_base_load_boiler.Val,
                                    minimal_off_time_for_the_base_load_boiler.Val);
                }
                else
                {
                    // Two powers are scaled here; for example, a maximal power of 20 and a minimal
                    // power of 5 are sent as 20000 and 5000.
                    SC_D.Fill_List(ld, PH_device.BoilerMaxPower.Val * 1000.0,
                                    BoilerAndCircuitMass.Val,
                                    minimal_heating_power_of_boiler.Val * 1000.0,
                                    boiler_efficiency_at_qMaxboiler.Val,
                                    boiler_efficiency_at_qMinboiler.Val,
                                    minimal_needed_temperature_of_entering_water.Val,
                                    maximal_mass_flow_of_boiler_supply.Val,
                                    RequestedSupplyTemperature.Val,
                                    minimal_run_time_for_the_base_load_boiler.Val,
                                    minimal_off_time_for_the_base_load_boiler.Val);
                }
            }
            else if (kind.Val == 6)
                SC_D.Fill_List(ld,  InterceptMmaximumCollectorEfficiency.Val,
                                    NegativeFirstOrderCoefficientCollectorEfficiencyEquationHeatCondA.Val,
                                    NegativeSecondOrderCoefficientCollectorEfficiencyEquationHeatCondAT.Val,
                                    LengthCollector.Val,
                                    PH_device.SolarCollectorArea.Val / LengthCollector.Val,
                                    PH_device.DeviationfromNorth.Val,
                                    PH_device.AngleofInclinationfromHorizontal.Val,
                                    RequiredTemperatureDifferenceCollectorTank.Val,
                                    MaximalMassflowCollector.Val);
            else if (kind.Val == 8)
            {
                if (TypeWaterStorage.Val == 1)
                {
                    // Storage volume is divided by 1000, e.g. 300 becomes 0.3.
                    SC_D.Fill_List(ld, PH_device.TotalStorageVolume.Val / 1000.0,
                                    DiameterTank.Val,
                                    CoefficientHheatTransferTankwall.Val,
                                    RelativeHeightHeatExchangerSolarSupply.Val,
                                    RelativeHeightHeatExchangerSolarReturn.Val,
                                    ThermalConductanceHeatExchangerSolar.Val,
                                    relative_height_of_generator_circuit_inlet.Val,
                                    relative_heigh_of_generator_circuit_outlet.Val,
                                    ThermalConductanceHeatExchangerGenerator.Val,
                                    RelativeHeightHeatExchangerDHWinlet.Val,
                                    RelativeHeightHeatExchangerDHWoutlet.Val,
                                    RelativeHeightTemperatureSensor1.Val,
                                    RelativeHeightTemperatureSensor2.Val,
                                    RelativeHeightTemperatureSensor3.Val,
                                    MaximalTemperatureTank.Val,
                                    temperature_of_tank_which_requires_loading_by_boiler.Val,
                                    temperature_of_tank_bottom_which_requires_loading.Val);
                }
                else
                {
                    // Storage types other than 1 send 24 values against 17 for type 1, in a
                    // different order: here the DHW exchanger data comes before the generator
                    // circuit, while type 1 sends the generator circuit first.
                    SC_D.Fill_List(ld, PH_device.TotalStorageVolume.Val / 1000.0,
                                    DiameterTank.Val,
                                    CoefficientHheatTransferTankwall.Val,
                                    RelativeHeightHeatExchangerSolarSupply.Val,
                                    RelativeHeightHeatExchangerSolarReturn.Val,
                                    ThermalConductanceHeatExchangerSolar.Val,
                                    RelativeHeightHeatExchangerDHWinlet.Val,
                                    RelativeHeightHeatExchangerDHWoutlet.Val,
                                    ThermalConductanceHeatExchangerDHW.Val,
                                    relative_height_of_generator_circuit_inlet.Val,
                                    relative_heigh_of_generator_circuit_outlet.Val,
                                    relative_height_of_heating_circuit_inlet.Val,
                                    relative_height_of_heating_circuit_outlet.Val,
                                    RelativeHeightTemperatureSensor1.Val,
                                    RelativeHeightTemperatureSensor2.Val,
                                    RelativeHeightTemperatureSensor3.Val,
                                    MaximalTemperatureTank.Val,
                                    temperature_of_tank_which_requires_loading_by_boiler.Val,
                                    temperature_of_tank_bottom_which_requires_loading.Val,
                                    RelativeHeightDirectElectricHeatingInlet.Val,
                                    RelativeHeigthDirectElectricHeatingOutlet.Val,
                                    MaximalDirectElectricHeatingPower.Val,
                                    MaximalDirectElectricMassFlow.Val,
                                    KindDirectElectricHeating.Val);
                }
            }
            else if (kind.Val == 5)
            {
                // A heat pump sends 21 values: the 6 grid temperatures, the 6 heat flows, the 6
                // compressor powers, then the supply mass flow and the two times.
                SC_D.Fill_List(ld, evaporator_supply_temperature_1_tEvaIn1.Val,
                                    evaporator_supply_temperature_2_tEvaIn2.Val,
                                    evaporator_supply_temperature_3_tEvaIn3.Val,
                                    condensor_return_temperature_1_tConOut1.Val,
                                    condensor_return_temperature_2_tConOut2.Val,
                                    condensor_return_temperature_3_tConOut3.Val,
                                    measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut1.Val,
                                    measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut1.Val,
                                    measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut2.Val,
                                    measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut2.Val,
                                    measured_condensor_heat_flow_rate_at_tEvaIn1_and_tConOut3.Val,
                                    measured_condensor_heat_flow_rate_at_tEvaIn2_and_tConOut3.Val,
                                    measured_compressor_power_at_tEvaIn1_and_tConOut1.Val,
                                    measured_compressor_power_at_tEvaIn2_and_tConOut1.Val,
                                    measured_compressor_power_at_tEvaIn1_and_tConOut2.Val,
                                    measured_compressor_power_at_tEvaIn2_and_tConOut2.Val,
                                    measured_compressor_power_at_tEvaIn1_and_tConOut3.Val,
                                    measured_compressor_power_at_tEvaIn2_and_tConOut3.Val,
                                    maximalMassFlowHeatpumpSupply.Val,
                                    minimal_run_time_HeatPump.Val,
                                    minimal_off_time_HeatPump.Val);
            }
            else if (kind.Val == 12)
            {
                // The split unit rows are sent in the order heating temperatures, heating powers,
                // cooling temperatures, cooling powers: the first pass uses rows 0 and 1, then k0
                // becomes 2 for rows 2 and 3. With 3 temperatures and 9 powers per row this gives
                // 2 x (2x3 + 2x9) = 48 values, followed by the fan power.
                int k0 = 0;
                for (int l = 0; l < 2; l++)
                {
                    for (int k = 0; k < 2; k++)
                    {
                        for (int m = 0; m < 3; m++)
                        SC_D.Fill_List(ld, TestDataTemperaturesSplit[k0 + k, m].Val);
                    }
                    for (int k = 0; k < 2; k++)
                    {
                        for (int m = 0; m < 9; m++)
                        SC_D.Fill_List(ld, TestDataPowersSplit[k0 + k, m].Val);
                    }
                    k0 = 2;
                }
                SC_D.Fill_List(ld, OutdoorAirFanPowerSplit.Val);
            }
            else if (kind.Val == 1)
            {
                // Recirculation is divided by 3600, turning a per-hour rate into a per-second one;
                // integer literal 3600 is fine here because Val is a double.
                SC_D.Fill_List(ld, HeatRecovery.Val, CoolingCoilTemperature.Val, ReheatingTemperature.Val, ContactFactor.Val,                   
                    Recyrculation.Val / 3600);
            }
            // The zone identifier is appended for every device kind, so it is always the last
            // value in the list regardless of which branch ran.
            SC_D.Fill_List(ld, IdentNrZone.Val);
        }
        //---------------------------
        
        public void GenerateCurves(int index_dll, d_HVACdeviceResults ddr, int identNr, int nrDev)
        {
            // indexDev is -1 when countDevice_Ideal found no used ideal usage, and then no curves
            // are set up and indexFirstCurve marks the device as having none.
            if (indexDev > -1)
            {
                ddr.kind_dll.Val = ID_dll();
                // The first and last curve index bracket exactly the curves added in this call, so
                // every NewCurve_ call must stay between these two assignments; moving one outside
                // breaks the range stored in ddr.
                ddr.indexFirstCurve.Val = parentHVACsys.pVar.Graph.ListCurves.Count;

                if (kind.Val == 9)
                {
                    // The array holds groups of five entries: label, unit, a number, a flag and an
                    // index. The CHP adds four curves with indices 0 to 3.
                    parentHVACsys.pVar.Graph.NewCurve_(5, identNr, index_dll,
                            indexDev,
                            -1, -1,
                            new object[] { "Heating power of CHP", UNITid.waste, 700, true, 0,
                                                "Supply temperature of CHP", UNITid.temperature, 701, false, 1,
                                                "Return temperature of CHP", UNITid.temperature, 702, false, 2,
                                                "Mass flow of CHP", UNITid.virtV, 703, false, 3});
                }
                else if (kind.Val == 3)
                {
                    // A non-condensing boiler adds no curves, so its range stays empty.
                    if (PH_device.CondensingBoiler.Val)
                    {
                        parentHVACsys.pVar.Graph.NewCurve_(5, identNr, index_dll,
                                indexDev,
                                -1, -1,
                                new object[] { "Heating power of boiler", UNITid.waste, 704, true, 0,
                                                    "Supply temperature of boiler", UNITid.temperature, 705, false, 1,
                                                    "Return temperature of boiler", UNITid.temperature, 706, false, 2,
                                                    "Mass flow of boiler", UNITid.virtV, 707, false, 3});
                    }
                    else
                    {
                    }
                }
                else if (kind.Val == 6)
                {
                    // The collector inclination is stored before the curves so the result object
                    // carries it alongside the curve range.
                    ddr.ListData.Add(PH_device.AngleofInclinationfromHorizontal.Val);
                    // Collector curves use indices 0 to 3, then 51 and 52 for the radiation and
                    // the ambient temperature.
                    parentHVACsys.pVar.Graph.NewCurve_(5, identNr, index_dll,
                            indexDev,
                            -1, -1,
                            new object[] { "Solar collector power output", UNITid.waste, 708, true, 0,
                                                "Supply temperature of collector", UNITid.temperature, 709, false, 1,
                                                "Return temperature of collector", UNITid.temperature, 710, false, 2,
                                                "Mass flow of collector", UNITid.virtV, 711, false, 3,
                                                "Solar radiation on collector", UNITid.solar, 712, true, 51,
                                                "Ambient air temperature", UNITid.temperature, 713, false, 52});
                }
                else if (kind.Val == 8)
                {
                    // The order of this array is read positionally by the result side; note
                    // heating circuit and direct electric entries are outlet before inlet, the
                    // reverse of the solar and DHW pairs.
                    ddr.ListData.Add(new object[] { DiameterTank.Val,
                                                        PH_device.TotalStorageVolume.Val,
                                                        RelativeHeightHeatExchangerDHWinlet.Val,
                                                        RelativeHeightHeatExchangerDHWoutlet.Val,
                                                        relative_height_of_generator_circuit_inlet.Val,
                                                        relative_heigh_of_generator_circuit_outlet.Val,
                                                        RelativeHeightHeatExchangerSolarSupply.Val,
                                                        RelativeHeightHeatExchangerSolarReturn.Val,
                                                        relative_height_of_heating_circuit_outlet.Val,
                                                        relative_height_of_heating_circuit_inlet.Val,
                                                        RelativeHeigthDirectElectricHeatingOutlet.Val,
                                                        RelativeHeightDirectElectricHeatingInlet.Val,
                                                        (double)KindDirectElectricHeating.Val });
                    // Indices 0 to 12 are common to both storage types; the type-specific curves
                    // that follow continue from 13.
                    parentHVACsys.pVar.Graph.NewCurve_(5, identNr, index_dll,
                            indexDev,
                            -1, -1,
                            new object[] { "Storage bottom temperature", UNITid.temperature, 714, false, 0,
                                                "Storage middle temperature", UNITid.temperature, 715, false, 1,
                                                "Storage top temperature", UNITid.temperature, 716, false, 2,
                                                "Heat losses from storage to ambient", UNITid.waste, 717, false, 3,
                                                "Temperature of solar circuit inlet", UNITid.temperature, 718, false, 4,
                                                "Temperature of solar circuit outlet", UNITid.temperature, 719, false, 5,
                                                "Mass flow of solar circuit", UNITid.virtV, 720, false, 6,
                                                "Temperature of generator circuit inlet", UNITid.temperature, 721, false, 7,
                                                "Temperature of generator circuit outlet", UNITid.temperature, 722, false, 8,
                                                "Mass flow of generator circuit", UNITid.virtV, 723, false, 9,
                                                "Temperature of DHW inlet", UNITid.temperature, 724, false, 10,
                                                "Temperature of DHW outlet", UNITid.temperature, 725, false, 11,
                                                "Mass flow of DHW", UNITid.virtV, 726, false, 12
                                         });
                    string a1 = "Temperature of solar heat exchanger top";
                    string a2 = "Temperature of solar heat exchanger bottom";
                    if (TypeWaterStorage.Val == 1)
                    {
                        parentHVACsys.pVar.Graph.NewCurve_(5, identNr, index_dll,
                                indexDev,
                                -1, -1,
                                new object[] {
                                                    a1, UNITid.temperature, 727, false, 13,
                                                    a2, UNITid.temperature, 728, false, 14,
                                                    "Temperature of generator heat exchanger top", UNITid.temperature, 729, false, 15,
                                                    "Temperature of generator heat exchanger bottom", UNITid.temperature, 730, false, 16,
                                });
                    }
                    else
                    {
                        // Curve slots 13 to 20 differ by storage type: type 1 maps 13 to 16 onto
                        // solar and generator exchanger temperatures, the other type inserts
                        // heating circuit curves first and shifts the solar exchanger curves to 16
                        // and 17.
                        parentHVACsys.pVar.Graph.NewCurve_(5, identNr, index_dll,
                                indexDev,
                                -1, -1,
                                new object[] {
                                                    "Temperature of heating circuit inlet", UNITid.temperature, 729, false, 13,
                                                    "Temperature of heating circuit outlet", UNITid.temperature, 730, false, 14,
                                                    "Mass flow of heating circuit", UNITid.virtV, 731, false, 15,
                                                    a1, UNITid.temperature, 727, false, 16,
                                                    a2, UNITid.temperature, 728, false, 17,
                                                    "Temperature of DHW heat exchanger top", UNITid.temperature, 727, false, 18,
                                                    "Temperature of DHW heat exchanger bottom", UNITid.temperature, 727, false, 19,                                                    
                                                    "Direct electric heating power", UNITid.waste, 764, false, 20,
                                        });

                    }
                    // The tank ambient temperature curve is added for any storage type, with index
                    // 51, after the type-specific curves.
                    parentHVACsys.pVar.Graph.NewCurve_(5, identNr, index_dll, indexDev,
                                -1, -1,
                                new object[] {
                                                    "Tank ambient temperature", UNITid.temperature, 739, false, 51,
                                });

                }
                else if (kind.Val == 5)
                {
                    // The heat pump adds eight curves with indices 0 to 7.
                    parentHVACsys.pVar.Graph.NewCurve_(5, identNr, index_dll,
                            indexDev,
                            -1, -1,
                            new object[] {  "Heating power of heat pump", UNITid.waste, 764, true, 0,
                                            "Temparature on condenser side inlet", UNITid.temperature, 765, false, 1,
                                             "Temperature on condenser side outlet", UNITid.temperature, 766, false, 2,
                                             "Mass flow through the condenser", UNITid.volumeflow, 767, true, 3,
                                             "Temperature on evaporator side inlet", UNITid.temperature, 768, false, 4,
                                             "Temperature on evaporator side outlet", UNITid.temperature, 769, false, 5,
                                             "Mass flow through the evaporator", UNITid.volumeflow, 770, true, 6,
                                             "Coefficient of performance for heating", UNITid.percent, 771, false, 7});
                }
                else if (kind.Val == 1)
                {
                        // This call passes 0 instead of indexDev as the device index, unlike every
                        // other device kind in this method.
                        parentHVACsys.pVar.Graph.NewCurve_(5, identNr, index_dll, 0,
                        -1, -1,
                        new object[] { "Air temperature inlet cooling coil", UNITid.temperature, 731, false, 0,
                        "Air temperature inlet heating coil", UNITid.temperature, 732, false, 1,
                        "Air temperature inlet zone", UNITid.temperature, 733, false, 2,
                        "Air RH inlet cooling coil", UNITid.rh, 734, false, 3,
                        "Air RH inlet heating coil", UNITid.rh, 735, false, 4,
                        "Air RH inlet zone", UNITid.rh, 736, false, 5,
                        "Reheating", UNITid.compressorpower, 737, true, 6,
                        "Cooling", UNITid.compressorpower, 738, false, 7,
                        "Dehumidification/Humidification", UNITid.evaporatorDehumidification, 739, false, 8});
                    }

                // If a device kind adds no curves, this sets indexLastCurve to indexFirstCurve
                // minus one, so the range is empty rather than negative-length.
                ddr.indexLastCurve.Val = parentHVACsys.pVar.Graph.ListCurves.Count - 1;
            }
            else ddr.indexFirstCurve.Val = -1;
        }
        //---------------------------

        public void CreateOutput_InputData(int sysType, C_OutputPredefined OutputPredefined)
        {
            // The table is created for this device in the DLL_in mode and titled with ToString.
            Output_SmallTable ost = OutputPredefined.NewSmallTable(ToString(), this, Num_GetObjects.DLL_in, new double[] { 10, 7 });
            // With sysType 1, each used usage except DHW is listed with its file data, period
            // list, unit and a label made of the device text followed by, for example, ", Space
            // heating capacity". Any other sysType adds only the heat source table, and only for a
            // heat pump.
            if (sysType == 1)
            {
                myArrayList mb = new myArrayList();
                int count = Usage.Length;
                for (int i = 0; i < count; i++)
                {
                    // DHW usages are left out of the input data output, in line with the engine
                    // calls.
                    if (i == 1) continue;
                    if (isUsed(i))
                    {
                        mb.add(new object[] { Usage[i].FileData,
                            Usage[i].ListPeriod,
                            (UNITid)Usage[i].Unit.Val, ToString() + ", " + NameUsed(i), -1 });
                    }//if
                }//for
                List_Period.CreateOutput_WUFIplus(ost, mb.ToArray());
            }
            else
            {
                // For a heat pump a second table shows its heat source.
                if (kind.Val == 5) OutputPredefined.NewSmallTable(SC_D.tr("Heat source")+": "+ToString(), HeatSource, Num_GetObjects.DLLin, new double[] { 10, 7 });
            }
        }

    }//class
}
