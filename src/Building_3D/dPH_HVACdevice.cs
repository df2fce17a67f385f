/*
 * Holds every input a building-services device can carry on one object: boiler, heat pump,
 * ventilation unit, solar collector, water storage, district heat, user-defined device, PV and
 * drain-water heat recovery. The parent device's kind picks which of these inputs apply. The
 * getObjects overloads gather the relevant subset into the inherited objects_ list for
 * XML/database saving, checking, output tables and copying, and several modes are built by running
 * other modes one after another. CheckData_PH validates that subset before a calculation, and
 * SendData_PH then passes the values to the passive.c_passive case through the add_… call chosen
 * by device kind and heat pump type. parentDevice must be assigned first, because nearly every
 * branch reads its kind, usages or parent system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Logo_W;
using Newtonsoft.Json.Linq;
using passive;
using RS_Calculator;
using BranoRia;
using JALLELIO;
using RS_Film;
using RS_Forms;
using TallaNia;
using EvreNia;
using RS_Output;
using SD = BranoRia.SC_D;

namespace Building_3D
{
    /// <summary>
    /// Device-specific data record of a d_HVACdevice. Which fields count is decided by
    /// parentDevice.kind or parentDevice.kindDB, and fromDB_getObjects and forOutputExpanded
    /// overwrite kindDB with kind before listing. Inputs are kept as String_NV, Int_NV and Bool_N
    /// wrappers so that unit, name, hint number and validity (isOK) stay with each value.
    /// </summary>
    public class dPH_HVACdevice : C_Basic
	{
		/// <summary>
		/// Owning device, read for its kind, kindDB, Usage entries, coverage, IdentNr and
		/// parentHVACsys. The constructor never sets it, so it must be assigned before any
		/// getObjects mode, CheckData_PH, SendData_PH or output method runs.
		/// </summary>
		public d_HVACdevice parentDevice;

		#region variables

		/// <summary>
		/// Boiler sub-type. Values below 3 select the condensing/part-load input set and values of
		/// 3 or more select the basic-cycle set, both in every getObjects mode and in SendData_PH.
		/// getSubKind returns this object for boiler devices, so its text appears in the output
		/// title.
		/// </summary>
		public Int_NV EnergySourceType = new Int_NV("Energy source/boiler type", 1, SC_ProgData.indexListPH_EnergySourceType, null, 40);	//energy source for boiler
		// boiler data
		public String_NV BoilerMaxPower = new String_NV("Maximal heating power", UNITid.kW, 10, 6, 0.1, 30000, 0, 1);                  // maximal power of boiler[kW]
		public String_NV BoilerEfficiency30 = new String_NV("Boiler efficiency at 30 % load", UNITid.dimLess, "", 6, .05, 2, 0, 2); //Efficiency at % load
		public String_NV BoilerEfficiencyNominalOutput = new String_NV("Boiler efficiency at nominal output", UNITid.dimLess, "", 6, .05, 2, 0, 3);	// efficiency at output (related to lower heating value)
		/// <summary>
		/// unitsChanged overwrites this label so that the 70 °C in it follows the current unit
		/// system.
		/// </summary>
		public String_NV BoilerStandbyHeatLoss70 = new String_NV("Standby heat loss boiler at 70 °C", UNITid.dimLess, "", 6, 0.001, 1, 0, 4);	// standby heat loss of boiler
		public String_NV BoilerAverageReturnTempMeasured30 = new String_NV("Average return temperature measured at 30% Load", UNITid.degC, "", 6, 1, 100, 0, 5);	//average return temperature measured at 30% load
		public String_NV BoilerEfficiencyBasicCycle = new String_NV("Efficiency of heat generator in basic cycle", UNITid.dimLess, "", 6, .05, 2, 0, 6);	// efficiency of heat generator in basic cycle (basic cycle is for only pellets and wood chips boilers)
		public String_NV BoilerEfficiencyConstantOperation = new String_NV("Efficiency of heat generator in constant operation", UNITid.dimLess, "", 6, .05, 2, 0, 7);	// efficicny of heat generator in constant operation (only for pellets and wood chips boilers)
		public String_NV BoilerAvFractionOutputToHeatingCirciut = new String_NV("Average fraction of heat output released to heating circuit", UNITid.dimLess, "", 6, 0, 1, 0, 8); //average fraction of heat output released to heating circuit (only for pellets a dn wood chips)
		public String_NV BoilerTemperatureDiffOnOff = new String_NV("Temperature difference betw. power-on and power-off", UNITid.degC, "", 6, 1, 100, 0, 9);	// temperature difference between power on / off (only for wood, chips and pellets boilers)
		public String_NV BoilerUsefulHeatBasicCycle = new String_NV("Useful heat output per basic cycle", UNITid.kWh, "", 6, 0.1, 999999, 0, 10);	// heat output per basic cycle (only pellets and wood chips)
		public String_NV BoilerAveragePowerOutput = new String_NV("Average power output of the heat generator", UNITid.kW, "", 6, 0.1, 999999, 0, 11);	// average power output of heat generator (only pellets and wood chips)
		/// <summary>
		/// Required by forChecking_ifOK only when EnergySourceType is 3 or more, together with
		/// BoilerUsefulHeatBasicCycle, BoilerAveragePowerOutput and PowerConsumptionStatRun_Input.
		/// </summary>
		public String_NV HE_DemandBasicCycle_Input = new String_NV("Demand of basic cycle", UNITid.Wh, "", 6, 0, 999999, 0, 12);	// demand of basic cycle (only pellets and wood chips)
		public String_NV PowerConsumptionStatRun_Input = new String_NV("Power consumption stationar run", UNITid.W, "", 6, 0, 999999, 0, 13);	//power consumption of stationary run
		/// <summary>
		/// Listed for boilers only when EnergySourceType is above 2, in both getObjectsXML and
		/// forChecking_OkObj_OKobjAll.
		/// </summary>
		public String_NV AreaMechanicalRoom = new String_NV("Area of mechanical room", UNITid.m2, "", 6, 0.000001, 100000, 0, 36);	// area of mechanical room
		/// <summary>
		/// The three design-temperature labels are rebuilt by unitsChanged; the fixed names given
		/// here only last until the constructor calls it.
		/// </summary>
		public String_NV AverageBoilerTemperatureDesign70_55 = new String_NV("Average boiler temperature at design 70°C/55°C", UNITid.degC, "", 6, 0, 100, 0, 47);	//average boiler temperature at design 70/55°C 
		public String_NV AverageBoilerTemperatureDesign55_45 = new String_NV("Average boiler temperature at design 55°C/45°C", UNITid.degC, "", 6, 0, 100, 0, 48);	//average boiler temperature at design 55/45°C 
		public String_NV AverageBoilerTemperatureDesign35_28 = new String_NV("Average boiler temperature at design 35°C/28°C", UNITid.degC, "", 6, 0, 100, 0, 49);	//average boiler temperature at design 35/28°C


		// districitheating
		public String_NV SolarFractionForSpaceHeating_DistrictHeat = new String_NV("Solar fraction for space heating", UNITid.dimLess, "0", 6, 0, 1);               //unitlos"
		/// <summary>
		/// Read by SendData_PH as HeatSource_DistrictHeating for district heat devices (kind 4).
		/// </summary>
		public Int_NV EnergyCarierDistrictHeat = new Int_NV("Energy carrier district heat", 3, SC_ProgData.indexListPH_EnergyCarierDistrictHeating, null);	// energy carrier for district heat

		public String_NV UtilisationFactorOfHeatTransferStation = new String_NV("Utilization factor of heat transfer station", UNITid.dimLess, "", 6, 0.00001, 1.5, 0, 37);	// utilization factor of heat transferstation

		// boiler
		public String_NV SolarFractionForSpaceHeating_Boiler = new String_NV("Solar fraction for space heating", UNITid.dimLess, "", 6, 0, 1);  // solar fraction for space heating when combined with a boiler
		/// <summary>
		/// This flag and Check_OnlyControl are shown for boilers only when EnergySourceType is 3 or
		/// more; SendData_PH sends both as 0/1 for every boiler.
		/// </summary>
		public Bool_N Check_NoTransportForPellets_input = new Bool_N("No transport for pellets",false);	// no transport for pellets
		public Bool_N Check_OnlyControl = new Bool_N("Only control (no ventilator/ignition support)",false);	// boiler is only control (no ventilator or ignition support)
		/// <summary>
		/// SendData_PH forwards this flag only when EnergySourceType is below 3 and sends 0
		/// otherwise.
		/// </summary>
		public Bool_N CondensingBoiler = new Bool_N("Condensing boiler",false, 46);	// Check if boiler is a condensing boiler

		// heat pump data
		public Int_NV HeatPumpType_ = new Int_NV("Type", 3, SC_ProgData.indexListPH_HeatPumpType, null, 41);	//type of heat pump
		/// <summary>
		/// Listed by fromDB_GetValue only for heat pump type 1. SendData_PH sends it for both
		/// package types.
		/// </summary>
		public Int_NV HeatPumpPriority = new Int_NV("Heat pump priority", 1, SC_ProgData.indexListPH_HeatPumpPriority, null, 51);	// priority for use when heat pump is installed
		public String_NV AnnualCOP = new String_NV("Annual coefficient of performance (COP)", UNITid.dimLess, "", 6, 1, 10000, 0, 14);	// annual COP for heating of heat pump for package type
		public String_NV AnnualCoolingCOP = new String_NV("Annual cooling COP", UNITid.dimLess, "", 6, 1, 10000, 0, 15);	// annual COP for cooling of heat pump for package type
		public String_NV SpecificHeatLossStorageInclConnections = new String_NV("Specific heat loss storage incl. connections", UNITid.QspecificInW_m2K_V, "", 6, 0.0001, 1000, 0, 16);	// specific heat loss water tank
		public String_NV AverageStorageTemperatureinStandbyMode = new String_NV("Average storage temperature in standby mode", UNITid.degC, "", 6, 10, 100, 0, 17);	// specific heat loss water tank
		public String_NV VolumeFlowRateofAddedExhaustAir = new String_NV("Flow rate of added exhaust air (0 if not applicable)", UNITid.m3_h, "", 6, 0, 999999.9, 0, 45);	//input, use Attachment 11 on page 20
		public String_NV TotalSystemPerformanceRatioOfHeatGenerator_HeatPump = new String_NV("Total system performance ratio of heat generator", UNITid.dimLess, "", 6, 0, 999999.9, 0, 18);	//in HPHandbook it is named Total system performance ratio (diversified)
		public String_NV ElectricEfficiencyHP = new String_NV("Electric efficiency", UNITid.Wh_m3, "", 6, 0, 10000, 0, 19);	//electric efficiency of the heat pump
		public String_NV EffectiveHeatRecoveryEfficiencyHP = new String_NV("Effective heat recovery efficiency", UNITid.dimLess, "", 6, 0, 1, 0, 20);	// Effective heat recovery efficiency (page 19-20, item 15)
		public String_NV EfficiencySHXExhaustAirMixingHP = new String_NV("Efficiency SHX exhaust air mixing", UNITid.dimLess, "", 6, 0, 1, 0, 21);	//Efficiency of the SHX exhaust air mixing, if applicable (see page 20, Attachment 12)
		public String_NV SolarFractionForSpaceHeating_Compact = new String_NV("Solar fraction for space heating", UNITid.dimLess, "", 6, 0, 1);	//solar fraction for space heating when combined with a compact unit
		public String_NV SolarFractionForSpaceHeating_Combined = new String_NV("Solar fraction for space heating", UNITid.dimLess, "", 6, 0, 1);	//solar fraction for space heating when combined with a heat pump
		public String_NV RatedCOP1 = new String_NV("Rated COP 1", UNITid.dimLess, "", 6, 1, 10000, 0, 57);	//rated COP 1 (only for HP-water heater type)
		public String_NV RatedCOP2 = new String_NV("Rated COP 2", UNITid.dimLess, "", 6, 1, 10000, 0, 58);	//rated COP 2 (only for HP-water heater type)
		public String_NV AmbientTemperature1 = new String_NV("Ambient Temperature 1", UNITid.degC, "", 6, -50, 100, 0, 59);	//ambient temperature 1 (only for HP-water heater type)
		public String_NV AmbientTemperature2 = new String_NV("Ambient Temperature 2", UNITid.degC, "", 6, -50, 100, 0, 60); //ambient temperature 2 (only for HP-water heater type)
		public String_NV HPWH_EH = new String_NV("HPWH EF", UNITid.dimLess, "", 6, 1, 10000, 0, 61); //HPWH EF (Entering Fluid)
		/// <summary>
		/// Listed by fromDB_GetValue only for heat pump type 2, and sent as 0/1 for both package
		/// types.
		/// </summary>
		public Bool_N FrostProtectionHydraulic = new Bool_N("Frost protection hydronic",false, 50);	//check confirm FrostProtectionHydraulic
		/// <summary>
		/// Indexed [row, test point]. Rows 0–2 hold heating, rows 3–7 DHW and rows 8–10 standby,
		/// with labels and units from getRowText and getRowUnit. The constructor fills all 44
		/// entries.
		/// </summary>
		public String_NV[,] TestData = new String_NV[11, 4];	// data of heat pump measurement; o heating, 1 DHW, 2 standby 
		/// <summary>
		/// Ventilation unit value, distinct from ElectricEfficiencyHP, which carries the heat
		/// pump's electric efficiency.
		/// </summary>
		public String_NV ElectricEfficiency = new String_NV("Electric efficiency", UNITid.Wh_m3, "", 6, 0, 10000, 0, 23);

		// package/compact unit data
		public String_NV SHXefficiency = new String_NV("Subsoil heat exchanger efficiency", UNITid.dimLess, "0", 6, 0, 1, 0, 24);	// efficiency of SHX, normally grounduse default value of 0
		/// <summary>
		/// Defaults to true; add_VentilationUnit receives it as 0/1.
		/// </summary>
		public Bool_N NoSummerBypass = new Bool_N("No summer bypass feature (summer ventilation with HRV/ERV)",true);	// no summer bypass feature means there is humidity migration within the unit
		public String_NV EffectiveHumidityRecovery = new String_NV("Humidity recovery efficiency", UNITid.dimLess, 0, 6, 0, 1, 0, 22);	// humidity recovery efficiency for default calcs

		// solar collector, yield
		public String_NV SolarCollectorArea = new String_NV("Area of solar thermal array", UNITid.m2, "", 6, 0.001, 10000, 0, 25);	// area of solar collector in m2
		/// <summary>
		/// Defaults to 180 degrees; with the label's convention of positive east from north, that
		/// value is south.
		/// </summary>
		public String_NV DeviationfromNorth = new String_NV("Orientation of array (positive east from north)", UNITid.deg, "180", 6, 0, 360);	// deviation of north, 0 equal north
		/// <summary>
		/// Defaults to 30 degrees from horizontal.
		/// </summary>
		public String_NV AngleofInclinationfromHorizontal = new String_NV("Inclination angle of array", UNITid.deg, "30", 6, 0, 90);	// inclination of collector from horizontal, 90 is vertical
		public String_NV HeightofCollectorField = new String_NV("Vertical distance between upper and lower edge of module(s)", UNITid.m, "", 6, 0, 10000);	// height between upper and lower edge
		public String_NV Heightofshadingobject = new String_NV("Vertical distance between shading obstruction and lower edge of module(s)", UNITid.m, 0, 6, 0, 100000000);	// height of shading obstruction, must be 0 or greater
		public String_NV HorizontaldistancetoShadingObject = new String_NV("Horizontal distance between shading obstruction and array", UNITid.m, "", 6, 0, 10000);	// Horizontaldistancetoshadingobstruction
		/// <summary>
		/// Defaults to 1, meaning full exposure by its label. SendData_PH passes NaN when the value
		/// is not OK.
		/// </summary>
		public String_NV AdditionalReductionFactor = new String_NV("Other shading fraction of solar exposure (1=full exposure, 0=total shading))", UNITid.dimLess, 1, 6, 0, 1);	// additional reduction factor (i.e., vegetation)
		/// <summary>
		/// Storage devices list it for checking only when WithinThermalEnvelope is false.
		/// </summary>
		public String_NV TankAmbientTemperature = new String_NV("Storage ambient temperature", UNITid.degC, "", 6, -100, 100);

		// solar collector data
		public String_NV h0 = new String_NV("Total efficiency", UNITid.dimLess, "", 6, 0.00000001, 1, 0, 29);       // h0
		public String_NV k1 = new String_NV("Heat loss coefficient k1", UNITid.W_m2K, "", 6, 0.000001, 100000, 0, 30);      // k1
		public String_NV k2 = new String_NV("Temperature dependence of heat loss coefficient k2", UNITid.W_m2K2, "", 6, 0.000001, 100000, 0, 31);	// k2
		public String_NV C = new String_NV("Effective thermal capacity", UNITid.J_m2K, "", 6, 0.000001, 100000, 0, 32);         // c
		public String_NV Kdir = new String_NV("Incidence angle modifier (kdir50°)", UNITid.dimLess, "", 6, 0.000001, 100000, 0, 33);	// Kdir50
		public String_NV Kdfu = new String_NV("Incidence angle modifier (kdfu)", UNITid.dimLess, "", 6, 0.000001, 100000, 0, 34);	// Kdfu
		public String_NV Output = new String_NV("Solar thermal yield", UNITid.kWh_m2, "", 6, 0.000001, 100000, 0, 35);      // Output
		public String_NV AreaApertur = new String_NV("Area of module", UNITid.m2, "", 6, 0.000001, 100000, 0, 36);  // Area_of_module
		/// <summary>
		/// Sub-kind returned by getSubKind for solar collectors, and added on its own in
		/// forXMLExport for kindDB 6.
		/// </summary>
		public Int_NV CollectorType = new Int_NV("Collector type", 1, SC_ProgData.indexListPH_TypeSolarCollector, null, 42);	// type of collector

		// Water storage data (only for solar collector)
		public Int_N IdentNrStorageDevice = new Int_N(-1);	// is a Int_N object because it is hidden in dialogDevice
		/// <summary>
		/// Defaults to true and goes to add_Solarcollector as 0/1.
		/// </summary>
		public Bool_N DHWpriority = new Bool_N("DHW priority", true, 56); //check confirm DHW priority

		//other heat gain
		public String_NV[,] OptionalExternalHeatGainCalc = new String_NV[2, 12];	//optional external heat gain 
		/// <summary>
		/// Defaults to 1000 l. CheckData_PH drops it from the required inputs when no solar
		/// collector is assigned to this storage.
		/// </summary>
		public String_NV TotalStorageVolume = new String_NV("Storage capacity", UNITid.l, 1000, 6, 10, 50000, 0, 26);
		/// <summary>
		/// Kept for TankInputOptions 2; deleteNotDBobjects removes it for options 1 and 3.
		/// </summary>
		public String_NV SolarStorageLossesStandbyPart = new String_NV("Specific storage losses standby part only", UNITid.QspecificInW_m2K_V, "", 6, 0.000001, 100000, 0, 27);	// standby losses of water storage tank
		/// <summary>
		/// Kept for TankInputOptions 1; deleteNotDBobjects removes it for options 2 and 3.
		/// </summary>
		public String_NV SolarStorageTotalLosses = new String_NV("Specific total thermal storage losses", UNITid.QspecificInW_m2K_V, "", 6, 0.00001, 10000000, 0, 28);	// only storage total losses
		public String_NV TypicalStorageWaterTemperature = new String_NV("Typical storage water temperature", UNITid.degC, "", 6, 20, 100);
		/// <summary>
		/// Only used with TankInputOptions 3; SendData_PH passes NaN for any other option.
		/// </summary>
		public String_NV AverageHeatReleaseStorage = new String_NV("Average heat release from storage", UNITid.W, "", 6, 0.00001, 1E+20);
		/// <summary>
		/// Chooses which storage-loss input applies: 1 uses total losses, 2 the standby part and 3
		/// the average heat release. The choice is enforced by deleteNotDBobjects and read in
		/// SendData_PH.
		/// </summary>
		public Int_NV TankInputOptions = new Int_NV("Input options", 1, SC_ProgData.indexListPH_WaterStorageOptions, null);	// water tank input options
		public Int_NV QuantityWaterStorage = new Int_NV("Quantity", UNITid.unitLess, 1, 1, 99999);	// quantity of water storage tank

		//electric auxiliary calculation
		public String_NV AuxilieryEnergy = new String_NV("Auxiliary energy (electric power)", UNITid.W, "", 6, 0, 999999, 0, 38);	// Electrical auxiliary energy for solar collector or normal auxiliary energy page 9
		public String_NV AuxilieryEnergyDHW = new String_NV("Auxiliary energy DHW (electric power)", UNITid.W, "", 6, 0, 999999, 0, 39);	// auxiliary energy for DHW used
		/// <summary>
		/// A single flag shared by every kind. forChecking_OK_OKobj renames it, and for ventilation
		/// also changes its hint number, so its label reflects the last kind processed.
		/// </summary>
		public Bool_N WithinThermalEnvelope = new Bool_N("In conditioned space",false);	// input for all devices

		//ventilation device
		public Bool_N DefrosterHX = new Bool_N("Defrost active",false);	// Check if heat exchanger has defroster functionality
		public String_NV DefrostingHXfrom = new String_NV("Temperature below which defrost must be used", UNITid.degC, "", 6, -50, 10);	// heat exchanger defrostes from temperature below 

		// PV device
		public Int_NV Technology_PV_NU = new Int_NV("", "unit", 1, 0, 0);  //technology of PV
		/// <summary>
		/// Location choice: 1 is onsite and 2 offsite. set_OnsiteUtilizationPV limits it to 1 under
		/// criteria 5 or 7.
		/// </summary>
		public Int_NV Selection_OnOffSitePV = new Int_NV("Location", 1, SC_ProgData.indexListPH_OnSiteOffSitePV, null);	// app checks if onsite or offsite PV --> then user can choose if generation or certificates are taken
		public Int_NV Selection_OnSiteUtilizationPV = new Int_NV("Onsite utilization", 1, SC_ProgData.indexListPH_OnsitUtilizationPV, null);	// selection if onsite PV is used or offsite
		public Int_NV Selection_offSiteUtilizationPV = new Int_NV("Utilization", 1, SC_ProgData.indexListPH_OffSiteUtilisationPV, null);	// if it is not so clear for offsite which utilization factor should be taken
		public String_NV PhotovoltaicRenewableEnergyPV = new String_NV("Photovoltaic / renewable energy", UNITid.kWh, "", 6, 0, 9999999999);	// Photovoltaic/renewable electricity generation
		/// <summary>
		/// Under PHIUS 2018 input or criteria 8, set_OnsiteUtilizationPV overwrites it from the
		/// location and offsite choices before checks run.
		/// </summary>
		public String_NV OnsiteUtilizationPV = new String_NV("Utilization factor", UNITid.dimLess, 1, 6, 0, 1);	// utilization factor of generation
		public String_NV ArraySizePV = new String_NV("Array size", "kW", "", 6, 0, 9999999999);	// array size of PV Array
		public String_NV Lifespan_NU = new String_NV("Lifespan", UNITid.durationInYears, "", 6, 1, 1000);	// Lifespan of the PV module in years
		public String_NV RatedCurrent_NU = new String_NV("Rated current", UNITid.A, "", 6, 0.1, 50);	// rated current of PV module
		public String_NV RatedVoltage_NU = new String_NV("Rated voltage", UNITid.Voltage, "", 6, 0.1, 50);	// rated voltage of PV module
		public String_NV TemperatureCircuitCurrent_NU = new String_NV("Temperature coefficient of short circuit current", UNITid.percentPerK, "", 6, -1, 1);	// Temperature coefficient of short circuit current of the PV module
		public String_NV TemperatureCircuitVoltage_NU = new String_NV("Temperature coefficient of open circuit voltage", UNITid.percentPerK, "", 6, -1, 1);	// temperature coefficient of open circuit voltage
		public String_NV QuantityModularUnits_NU = new String_NV("Quantity modular units", UNITid.dimLess, "", 6, 1, 1000);	// quantity of modular units
		public String_NV OrientationEN_NU = new String_NV("Orientation of array (positive east from north)", UNITid.deg, "", 6, 0, 360);	// Orientation/deviation from north of PV
		public String_NV InclinationArray_NU = new String_NV("Inclination angel of array", UNITid.deg, "", 6, 0, 90);     // inclination of array
		/// <summary>
		/// Listed in forChecking_OK_OKobj for onsite utilization choice 2. CheckData_PH removes it
		/// before checking, so it is shown but never required as input.
		/// </summary>
		public C_Erg ResultOnsiteUtilizationPV = new C_Erg("Utilization factor", UNITid.dimLess);	// result utilization factor of PV

		//DWHR device
		public Int_NV preSelection_DraiWaterFlowFixtureEff = new Int_NV("Connection of showers to DWHR units", 1, SC_ProgData.indexListPH_DraiWaterFlowFixtureEffPreselection, null);	// should be preselection of variable DrainWaterFlowFixtureEffectivness
		/// <summary>
		/// Its list data entry 2 sets PerformanceFactorBasedInstallationLocation in setDefaultVals.
		/// </summary>
		public Int_NV preSeletion_DrainWaterLocation = new Int_NV("Supplies pre-heated water to", 1, SC_ProgData.indexListPH_DraiWaterLocationPreselection, null);	// should be a preselection of variable DrainWaterLocationEffectivness
		public String_NV DWHeatRecoveryUnitIndoorTemp = new String_NV("DW heat recovery unit indoor temp", UNITid.degC, 36.1111, 6, 0, 1000);
		public String_NV DWHeatRecoveryUnitEfficiency = new String_NV("DW heat recovery unit efficiency", UNITid.dimLess, 0.45, 6, 0, 1);
		public String_NV PipeLength = new String_NV("Pipe length", UNITid.m, 22.86, 6, 0, 10000000000);
		public String_NV PerformanceFactorBasedInstallationLocation = new String_NV("Performance factor based on the installation location of the DWHR", UNITid.dimLess, 1, 6, 0, 1);
		public String_NV FixtureFactor = new String_NV("Fixture factor", UNITid.dimLess, 0.5, 6, 0, 1);

		// default calculations, heatgenerator, heatpump or boiler
		public String_NV PerformanceRatioHeatGenerator = new String_NV("Performance ratio of heat generator", UNITid.dimLess, "", 6, 0.0000001, 10000);	// performance ratio of heat generator
		public String_NV PrimaryEnergyFactor = new String_NV("Primary energy factor", UNITid.PEF_kWhPE_kWh, "", 6, 0, 15);	// primary energy factor
		public String_NV CO2EmissionsFactor = new String_NV("CO2 emissions factor", UNITid.CO2EF_gCO2_kWh, "", 6, 0, 100000);	// CO2 emission factor

		// ventilation device
		public Int_NV Quantity = new Int_NV("Quantity", UNITid.unitLess, 1, 1, 99999);	// quantity of HRV/ERV
		/// <summary>
		/// Holds 11 entries. Indices 0–9 are five rows by two airflow columns (index = 2·row +
		/// column), and index 10 is the design airflow.
		/// </summary>
		public C_SimpleArrayList HRV_ERV_EfficiencyCalculator = new C_SimpleArrayList(kindSimpleArrayList.ASNVinCol2);	// data for HRV efficiency calc
		/// <summary>
		/// Indexed [row, column]: column 0 is a daily operating schedule limited to 24, and column
		/// 1 is a percentage of peak design airflow limited to 100. Row labels come from
		/// dPH_UtilisationPatternVentilation.getRowText_ARCcalc.
		/// </summary>
		public String_NV[,] ACRcalculation = new String_NV[4, 2];	// data for air change rate calculation 0 heating, 1 DHW, 2 cooling
		/// <summary>
		/// Together with VolumeFlowRateTo, sent to add_VentilationUnit as the unit's airflow range.
		/// </summary>
		public String_NV VolumeFlowRateFrom = new String_NV("Volume flow rate from", UNITid.m3_h, "", 6, 0.01, 10000000000, 0, 52);	// volume flow rate from (range) needed for FrostProtection calc
		public String_NV VolumeFlowRateTo = new String_NV("Volume flow rate to", UNITid.m3_h, "", 6, 0.01, 10000000000, 0, 53);	// volume flow rate to (range) needed for FrostProtection calc
		public String_NV ExternalPressurePerLine = new String_NV("External pressure per line", UNITid.Pa, "", 6, 0.01, 10000000000, 0, 54);	// external pressure per line
		public String_NV FittingsPressureSubtraction = new String_NV("Fittings pressure subtraction", UNITid.Pa, "", 6, 0.01, 10000000000, 0, 55);	// fittings pressure subtraction
		/// <summary>
		/// The three pressure-loss fields appear only in the default full list.
		/// ExternalPressurePerLine and FittingsPressureSubtraction are also listed in
		/// forXML_AsIfOnlyForThisDevice.
		/// </summary>
		public String_NV PressureLossSupplyAir = new String_NV("Pressure loss supply air (outdoor air)", UNITid.Pa, "", 6, 0.01, 10000000000);	// pressure loss supply air
		public String_NV PressureLossExtractAir = new String_NV("Pressure loss extract air (exhaust air)", UNITid.Pa, "", 6, 0.01, 10000000000);	// pressure loss extract air

		// ventilator, HRV/ERV
		public String_NV AdditionalPressureLoss = new String_NV("Additional pressure loss", UNITid.Pa, "", 6, 0.01, 10000000000);	// additional pressure loss is sum of pressure loss supply air and extract air

		// variables for XML not DB
		public Bool_N HeatingUsage = new Bool_N(false);
		public Bool_N DHWUsage = new Bool_N(false);

		/// <summary>
		/// Listed for ventilation units and sent to add_VentilationUnit as 0/1.
		/// </summary>
		public Bool_N FrostProtection = new Bool_N("Equipped with frost protection", false, 43);	// Check if HRV_ERV has implemented temperatur control for frost protection and the temperature range
		/// <summary>
		/// ii1 and ii2 are both reset to 0 at the start of the default getObjects branch; only ii2
		/// is listed there.
		/// </summary>
		public Int_N ii1 = new Int_N(0);
		public Int_N ii2 = new Int_N(0);
		#endregion variables

		#region unity functions
		public dPH_HVACdevice()
		{
			// k is incremented before each use, so the 44 test-data entries get 10001 to 10044 as
			// their last constructor argument, row by row. For example, row 1, test point 1 gets
			// 10005.
			int k = 10000;
			string sTest = ", " + SC_D.tr("Test point");
			for (int i1 = 0; i1 < 11; i1++)
			{
				for (int i2 = 0; i2 < 4; i2++)
				{
					k++;
					// Label is the row text, then ", Test point", then the point number 1–4, with
					// the unit from getRowUnit. For example, row 2 gives "Measured COP heating,
					// Test point" followed by 1 to 4.
					TestData[i1, i2] = new String_NV(getRowText(i1, false) + sTest + (i2 + 1).ToString(), getRowUnit(i1), "", 6, -100, 100, 0, k);
					// The hint number depends on the row only: row 0 gets 175 and row 10 gets 185,
					// shared by its four test points.
					TestData[i1, i2].HintNr = 175 + i1;
				}
			}

			string[] sSetting = new string[] { SD.tr("Ventilation operation schedule"), SD.tr("% of peak design airflow") };
			double max;
			for (int i1 = 0; i1 < 4; i1++)
			{
				for (int i2 = 0; i2 < 2; i2++)
				{
					// The schedule column is limited to 24 and the percentage column to 100.
					if (i2 == 0)
					{
						max = 24;
					}
					else
					{
						max = 100;
					}
					ACRcalculation[i1, i2] = new String_NV(dPH_UtilisationPatternVentilation.getRowText_ARCcalc(true,i1) + ", " + sSetting[i2], UNITid.unitLess, "", 6, 0, max);
					// Every cell starts at 0.
					ACRcalculation[i1, i2].setValue_SI(0);


				}
			}
			// Runs after the loop, so only row 0's percentage column starts at 100 while all other
			// cells stay 0.
			ACRcalculation[0, 1].setValue_SI(100);
			string sType, sMonth;
			// Row 0 of the monthly gain table is labelled DHW and row 1 heating; SendData_PH
			// relies on this order when it splits the rows.
			for (int i1 = 0; i1 < 2; i1++)
			{
				if (i1 == 0)
				{
					sType = "DHW";
				}
				else
				{
					sType = "heating";
				}
				for (int i2 = 0; i2 < 12; i2++)
				{
					// Month names come from the month index list, numbered from 1, so i2 = 0
					// yields month 1.
					sMonth = SC_D.getListDatafromNr_Name(SC_ProgData.IndexListMonth, i2 + 1);
					OptionalExternalHeatGainCalc[i1, i2] = new String_NV("External heat gain, " + sType + ", " + sMonth, UNITid.kWh_mon, "", 6, 0, 999999, 0, 38);
				}

			}

			// Builds entries 0–9 in row-major order, five rows times two columns. A percent row is
			// limited to 100 and the m³/h airflow row to 1E+20. For example, Net Sensible Cooling
			// at 75% is row 2, column 1, which is index 5.
			for (int i1 = 0; i1 < 5; i1++)
			{
				sType = getRowText_HRVERVCalc(true, i1, false, out UNITid ui);
				if (ui == UNITid.percent)
				{
					max = 100;
				}
				else
				{
					max = 1E+20;
				}
				for (int i2 = 0; i2 < 2; i2++)
				{
					string sPercent = getRowText_HRVERVCalc(false, i2, false, out UNITid ui2);
					String_NV nv = new String_NV(sType + ", " + sPercent, ui, "", 10, 0, max);
					HRV_ERV_EfficiencyCalculator.Add(nv);
				}
			}

			
			// Must be added after the ten row/column entries, because Calc_HRV_ERV and
			// create_HRVERVel_Calculator both treat index 10 as the design airflow.
			HRV_ERV_EfficiencyCalculator.Add(new String_NV("Design airflow", UNITid.m3_h, "", 10, 0, 1E+20));	//last value, design flow

			// The list calls this callback to build a new entry for a given index.
			HRV_ERV_EfficiencyCalculator.create_object = create_HRVERVel_Calculator;

			// Runs after all fields exist, so the boiler temperature labels are rewritten once in
			// the current unit system.
			unitsChanged();

			// Pairs each field with its hint number. SolarFractionForSpaceHeating_Compact and
			// SolarFractionForSpaceHeating_Combined share 171.
			setHintNr(new object[]{ SHXefficiency,91,NoSummerBypass,98,EffectiveHumidityRecovery,101,SolarCollectorArea,129,DeviationfromNorth,130,AngleofInclinationfromHorizontal,131,HeightofCollectorField,132,Heightofshadingobject,133,HorizontaldistancetoShadingObject,134,AdditionalReductionFactor,135, TankAmbientTemperature,136,h0,137,k1,138,k2,139,C,140,Kdir,141,Kdfu,142,Output,143,AreaApertur,144, CollectorType,145, TotalStorageVolume,146, SolarStorageLossesStandbyPart,147, SolarStorageTotalLosses,148, AuxilieryEnergy,156, DefrosterHX,161, DefrostingHXfrom,162, PerformanceRatioHeatGenerator,164, AnnualCOP,167, TotalSystemPerformanceRatioOfHeatGenerator_HeatPump,168, 
										   AnnualCoolingCOP,169, SolarFractionForSpaceHeating_Compact,171, SolarFractionForSpaceHeating_Combined,171, EfficiencySHXExhaustAirMixingHP,172, EffectiveHeatRecoveryEfficiencyHP,173, ElectricEfficiencyHP,174, SpecificHeatLossStorageInclConnections,186, AverageStorageTemperatureinStandbyMode,187, HeatPumpPriority,188, VolumeFlowRateofAddedExhaustAir,189, SolarFractionForSpaceHeating_Boiler,190, WithinThermalEnvelope,191, BoilerMaxPower,192,
										   BoilerEfficiency30,193, BoilerEfficiencyNominalOutput,194, BoilerStandbyHeatLoss70,195, BoilerAverageReturnTempMeasured30,196, AverageBoilerTemperatureDesign70_55,197, AverageBoilerTemperatureDesign55_45,198, AverageBoilerTemperatureDesign35_28,199, BoilerEfficiencyBasicCycle,200, BoilerEfficiencyConstantOperation,201, BoilerAvFractionOutputToHeatingCirciut,202, BoilerTemperatureDiffOnOff,203, AreaMechanicalRoom,204, BoilerUsefulHeatBasicCycle,205, BoilerAveragePowerOutput,206, 
											HE_DemandBasicCycle_Input,207, PowerConsumptionStatRun_Input,208, Check_NoTransportForPellets_input,209, 
											Check_OnlyControl,210, SolarFractionForSpaceHeating_DistrictHeat,211, UtilisationFactorOfHeatTransferStation,212, EnergyCarierDistrictHeat,214,ElectricEfficiency,245});

			// Hint numbers from SC_ProgData are applied after the explicit pairs. setDefaultVals
			// runs last because it reads the DWHR selection lists created as fields.
			SC_ProgData.setHintNrs(this);
			setDefaultVals();
		}

		public object create_HRVERVel_Calculator(int index)
		{
			// Index 10 returns the design airflow entry. Other indices are halved: r1 =
			// floor(index/2) picks the row, and r2 is 1 when the half exceeds 0.4. For example,
			// index 0 gives row 0, column 0 ("Volume airflow, 100% AHRI Rated Airflow"), and index
			// 1 gives d = 0.5, row 0, column 1 (75%).
			if (index == 10)
			{
				return new String_NV("Design airflow", UNITid.m3_h, "", 10, 0, 1E+20); //last value, design flow
			}
			else
			{
				double d = Convert.ToDouble(index) / 2;
				double min = 0;
				double max = 1E+20;
				int r1 = (int)Math.Floor(d);
				int r2 = 0;
				if (d > .4) r2 = 1;

				string sType = getRowText_HRVERVCalc(true, r1, false, out UNITid ui);
				string sPercent = getRowText_HRVERVCalc(false, r2, false, out UNITid ui2);
				// As in the constructor, percent rows are limited to 100 and the airflow row to
				// 1E+20; min stays 0.
				if (ui == UNITid.percent)
				{
					max = 100;
				}
				else
				{
					max = 1E+20;
				}
				return new String_NV(sType + ", " + sPercent, ui, "", 10, min, max);
			}
		}
		#endregion unity functions
		
		#region copy function
		//AssociatedDataDevice
		public static UNITid getRowUnit(int iRow)
		{
			// Rows 0, 3 and 8 are ambient temperatures in °C, and rows 1, 4, 5 and 9 are thermal
			// powers in kW. Rows 2, 6, 7 and 10 (the COP rows) stay dimensionless.
			UNITid ui = UNITid.dimLess;
			if (iRow == 0 || iRow == 3 || iRow == 8) ui = UNITid.degC;
			else if (iRow == 1 || iRow == 4 || iRow == 5 || iRow == 9)
			{
				ui = UNITid.kW;
			}
			return ui;
		}

		public static string getRowText(int iRow, bool withUnit)
		{
			// Rows 0, 3 and 8 share the label "Ambient air temperature". A row outside 0–10 yields
			// the translation of an empty string. withUnit appends the unit from getRowUnit.
			string sRow = "";
			if (iRow == 0 || iRow == 3 || iRow == 8) sRow = "Ambient air temperature";
			else if (iRow == 1) sRow = "Measured thermal power heat pump heating";
			else if (iRow == 2) sRow = "Measured COP heating";
			else if (iRow == 4) sRow = "Measured thermal power DHW storage heating-Up";
			else if (iRow == 5) sRow = "Measured thermal power DHW storage reload";
			else if (iRow == 6) sRow = "Measured COP DHW storage heating-up";
			else if (iRow == 7) sRow = "Measured COP DHW storage reload";
			else if (iRow == 9) sRow = "Measured thermal power heat pump standby";
			else if (iRow == 10) sRow = "Measured COP standby";
			sRow = SD.tr(sRow);
			if (withUnit) sRow += " " + SD.sUnit(getRowUnit(iRow),true);
			return sRow;
		}

		public static string getRowTextXML(int iRow)
		{
			// Unlike getRowText, every row here gets a distinct name. getObjectsXML appends "_TP"
			// plus the test point, so row 4, point 2 becomes "DHWStorageHeatingUp_TP2". An unknown
			// row returns an empty string.
			string sRow = "";
			if (iRow == 0) sRow = "HeatingAmbientAirTemperature";
			else if (iRow == 1) sRow = "HeatingPower";
			else if (iRow == 2) sRow = "HeatingCOP";
			else if (iRow == 3) sRow = "DHWAmbientAirTemperature";
			else if (iRow == 4) sRow = "DHWStorageHeatingUp";
			else if (iRow == 5) sRow = "DHWStorageReload";
			else if (iRow == 6) sRow = "DHWCOPStorageHeatingUp";
			else if (iRow == 7) sRow = "DHWCOPStorageReload";
			else if (iRow == 8) sRow = "StandbyAmbientAirTemperature";
			else if (iRow == 9) sRow = "StandbyHeatPump";
			else if (iRow == 10) sRow = "StandbyCOP";
			return sRow;
		}

		public static string getRowText_HRVERVCalc(bool coRowCol, int iRowCol, bool withUnit, out UNITid ui)
		{
			// coRowCol true returns a row label and false a column label. Rows report percent
			// except row 0 (m³/h), and columns report unitLess. Only column indices 0 and 1 have
			// text.
			string sRow = "";
			ui = UNITid.percent;
			if (coRowCol)
			{
				if (iRowCol == 0)
				{
					sRow = "Volume airflow";
					ui = UNITid.m3_h;
				}
				else if (iRowCol == 1) sRow = "Net Sensible Heating";
				else if (iRowCol == 2) sRow = "Net Sensible Cooling";
				else if (iRowCol == 3) sRow = "Net Latent Heating";
				else if (iRowCol == 4) sRow = "Net Latent Cooling";
			}
			else
			{
				ui = UNITid.unitLess;
				if (iRowCol == 0) sRow = "100% AHRI Rated Airflow";
				else if (iRowCol == 1) sRow = "75% AHRI Rated Airflow";
			}
			sRow = SD.tr(sRow);
			if (withUnit) sRow += " " + SD.sUnit(ui,true);
			return sRow;
		}

		public static double Calc_HRV_ERV(passive.c_passive phpp_case, C_SimpleArrayList list_EfficiencyCalculator)
		{
			double NetSensibleHeating, NetSensibleCooling, LatentHeating, LatentCooling;
			// Passes the design airflow (index 10) and the 100% volume airflow (index 0), then
			// indices 2–9. These are net sensible heating and cooling, then latent heating and
			// cooling, each at 100% and 75%. The four out values are not used; only the efficiency
			// is returned.
			double effec = phpp_case.calc_AHRI_heatrecoveryefficiency(list_EfficiencyCalculator.dVal(10), list_EfficiencyCalculator.dVal(0), list_EfficiencyCalculator.dVal(2), list_EfficiencyCalculator.dVal(3), list_EfficiencyCalculator.dVal(4), list_EfficiencyCalculator.dVal(5), list_EfficiencyCalculator.dVal(6), list_EfficiencyCalculator.dVal(7), list_EfficiencyCalculator.dVal(8), list_EfficiencyCalculator.dVal(9), out NetSensibleHeating, out NetSensibleCooling, out LatentHeating, out LatentCooling);
			String_NV airFlow = list_EfficiencyCalculator.SNV(1);
			return effec;
		}

		/// <summary>
		/// Loading reads the device twice: which values getObjectsXML lists depends on its type (heat pump type,
		/// boiler energy source), which the file gives before them, so the second reading takes the type's values.
		/// </summary>
		public override void LoadSave_XML(System.Xml.XmlElement root, int index_)
		{
			base.LoadSave_XML(root, index_);
			if (SC_LS.coLoad) base.LoadSave_XML(root, index_);
		}

		#region get objects
		public void getObjectsXML(Num_GetObjects NumGetObjects, bool coLS_DB)
		{
			// Save/load list. A branch runs when the parent device matches its kind, or for every
			// kind when SC_ProgData.OKobjAll is set. coLS_DB true (forXMLDBSaveOnly) leaves out
			// the inputs that are not database values. The element names passed with each object
			// must stay stable, since they name the stored XML elements.
			int HeatPumpType = 0;
			// boiler
			if (parentDevice.kind.Val == 3 || SC_ProgData.OKobjAll)
			{
				// Boiler inputs. This branch tests kind, whereas the heat pump, ventilation, solar
				// collector and storage branches test kindDB.
				if (!coLS_DB)
				{
					getObjects(EnergySourceType, "EnergySourceBoilerType", BoilerMaxPower, "MaximalBoilerPower", SolarFractionForSpaceHeating_Boiler, "SolarFractionBoilerSpaceHeating");
				}
				// EnergySourceType below 3 lists the part-load and design-temperature set; 3 or
				// more lists the basic-cycle set below. OKobjAll lists both.
				if (EnergySourceType.Val < 3 || SC_ProgData.OKobjAll)
				{
					getObjects(CondensingBoiler, "CondensingBoiler", BoilerEfficiency30, "BoilerEfficiency30", BoilerEfficiencyNominalOutput, "BoilerEfficiencyNominalOutput", BoilerAverageReturnTempMeasured30, "AverageReturnTemperatureMeasured30Load", AverageBoilerTemperatureDesign70_55, "AverageBoilerTemperatureDesign70_55", AverageBoilerTemperatureDesign55_45, "AverageBoilerTemperatureDesign55_45", AverageBoilerTemperatureDesign35_28, "AverageBoilerTemperatureDesign35_28");
					if (!coLS_DB)
					{
						getObjects(BoilerStandbyHeatLoss70, "StandbyHeatLossBoiler70");
					}
				}
				if (EnergySourceType.Val >= 3 || SC_ProgData.OKobjAll)
				{
					getObjects(BoilerEfficiencyBasicCycle, "EfficiencyHeatGeneratorBasicCycle", BoilerEfficiencyConstantOperation, "EfficiencyHeatGeneratorConstantOperation", BoilerAvFractionOutputToHeatingCirciut, "AverageFractionHeatOutputReleasedHeatingCircuit", BoilerTemperatureDiffOnOff, "TemperatureDifferencePowerOnPowerOff");
					if (!coLS_DB)
					{
						getObjects(BoilerUsefulHeatBasicCycle, "UsefulHeatOutputBasicCycle", BoilerAveragePowerOutput, "AveragePowerOutputHeatGenerator", HE_DemandBasicCycle_Input, "DemandBasicCycle", PowerConsumptionStatRun_Input, "PowerConsumptionStationarRun", Check_NoTransportForPellets_input, "NoTransportPellets", Check_OnlyControl, "OnlyControl");
					}
				}
				// Same threshold as the basic-cycle branch; AreaMechanicalRoom is only written
				// outside database-only saving.
				if (EnergySourceType.Val > 2 || SC_ProgData.OKobjAll)
				{
					if (!coLS_DB)
					{
						getObjects(AreaMechanicalRoom, "AreaMechanicalRoom");
					}
				}
			}

			if (parentDevice.kindDB.Val == 5 || SC_ProgData.OKobjAll)
			{
				// Effective type, which is 3 for a cooling-only heat pump. It drives the branches
				// below, while HeatPumpType_ itself is saved first, so that on reload the type is
				// known before its dependent values.
				HeatPumpType = this.HeatPumpType();
				getObjects(HeatPumpType_, "HPType");	// to determine later, which parameters are needed
				// Package and other non-simple types store the storage, airflow and efficiency
				// inputs.
				if (HeatPumpType != 3 || SC_ProgData.OKobjAll)
				{
					getObjects(SpecificHeatLossStorageInclConnections, "SpecificHeatLossStorage", AverageStorageTemperatureinStandbyMode, "AverageStorageTemperatureStandbyMode", VolumeFlowRateofAddedExhaustAir, "FlowRateAddedExhaustAir",  EffectiveHeatRecoveryEfficiencyHP, "HeatRecoveryEfficiency", ElectricEfficiencyHP, "ElectricEfficiency", EfficiencySHXExhaustAirMixingHP, "EfficiencySHXExhaustAirMixing");

					getObjects(HeatPumpPriority, "HeatPumpPriority");
					getObjects(FrostProtectionHydraulic, "FrostProtectionHydronic");
					if (!coLS_DB)
					{
						getObjects(SolarFractionForSpaceHeating_Compact, "SolarFractionHPSpaceHeating", SolarFractionForSpaceHeating_Combined, "SolarFractionHPCSpaceHeating");
					}
				}
				if (!coLS_DB)
				{
					// Equivalent to type 3 and not cooling-only, so a simple heating heat pump
					// stores its AnnualCOP and total performance ratio here.
					if (!(HeatPumpType != 3 ||parentDevice.HeatPumpOnlyForCooling()) || SC_ProgData.OKobjAll)
					{
						
							getObjects(AnnualCOP, "AnnualCOP", TotalSystemPerformanceRatioOfHeatGenerator_HeatPump, "TotalSystemPerformanceRatioHeatGenerator");
					}
					// Database-only saving always writes the cooling COP. Other saves write it
					// only when cooling usage is on (or OKobjAll) and the certificate criterion is
					// not 2.
					if (NumGetObjects == Num_GetObjects.forXMLDBSaveOnly)
						getObjects(AnnualCoolingCOP, "AnnualCoolingCOP");
					else
					{
						if (((parentDevice.Usage[2].UsedFor.Val) ||SC_ProgData.OKobjAll) && parentDevice.parentHVACsys.pVar.PH_Variant.CertificateCriteria_PH.Val != 2) getObjects(AnnualCoolingCOP, "AnnualCoolingCOP");
					}
				}
				if (HeatPumpType != 3 || SC_ProgData.OKobjAll)
				{
					// The 44 measured values are written between two null marker entries named
					// "#_MeasuredValues" and "#_dummyOFF", each named by getRowTextXML plus "_TP1"
					// to "_TP4".
					getObjects(null, "#_MeasuredValues");
					for (int ir = 0; ir < 11; ir++)
					{
						for (int it = 0; it < 4; it++)
						{
							getObjects(TestData[ir, it], getRowTextXML(ir) + "_TP" + (it + 1).ToString());
						}
					}
					getObjects(null, "#_dummyOFF");
				}
				if (!coLS_DB)
				{
					// Equivalent to type 4 and not cooling-only: writes the two rated COPs and
					// their ambient temperatures.
					if (!(HeatPumpType != 4 || parentDevice.HeatPumpOnlyForCooling()) || SC_ProgData.OKobjAll)
					{
						getObjects(RatedCOP1, "RatedCOP1", RatedCOP2, "RatedCOP2", AmbientTemperature1, "AmbientTemperature1", AmbientTemperature2, "AmbientTemperature2");
					}
					// Equivalent to type 5 and not cooling-only. This writes AnnualCOP and the
					// total performance ratio under the same element names as the type 3 branch,
					// plus HPWH_EF.
					if (!(HeatPumpType != 5 || parentDevice.HeatPumpOnlyForCooling()) || SC_ProgData.OKobjAll)
					{
						getObjects(AnnualCOP, "AnnualCOP", TotalSystemPerformanceRatioOfHeatGenerator_HeatPump, "TotalSystemPerformanceRatioHeatGenerator", HPWH_EH, "HPWH_EF");
					}
				}
			}

			// ventilation device
			if (parentDevice.kindDB.Val == 1 || SC_ProgData.OKobjAll)
			{
				// These three ventilation values are written even for database-only saving.
				// ElectricEfficiency, EffectiveHumidityRecovery and FrostProtection are listed
				// again in the calls below.
				getObjects(EffectiveHumidityRecovery, "HumidityRecoveryEfficiency", ElectricEfficiency, "ElectricEfficiency", FrostProtection, "FrostProtection");
				if (!coLS_DB)
				{
					// Suffixes separate the two columns of each air-change-rate row, so row names
					// from getRowText_ARCcalc do not collide.
					string[] sXMLendText = new string[] { "_VOS", "_PP" };	// because the XML elemets must have, different names
					getObjects(Quantity, "Quantity", ElectricEfficiency, "ElectricEfficiency", SHXefficiency, "SubsoilHeatExchangeEfficiency", EffectiveHumidityRecovery, "HumidityRecoveryEfficiency", VolumeFlowRateFrom, "VolumeFlowRateFrom", VolumeFlowRateTo, "VolumeFlowRateTo", DefrostingHXfrom, "TemperatureBelowDefrostUsed");
					// The HRV calculator list is passed with two names, "HRVCalculatorData" and
					// "HRVCalcData".
					getObjects(FrostProtection, "FrostProtection", DefrosterHX, "DefrostRequired", NoSummerBypass, "NoSummerBypass", HRV_ERV_EfficiencyCalculator, "HRVCalculatorData", "HRVCalcData");
					for (int ir = 0; ir < 4; ir++)
					{
						for (int it = 0; it < 2; it++)
						{
							getObjects(ACRcalculation[ir, it], dPH_UtilisationPatternVentilation.getRowText_ARCcalc(false,ir) + sXMLendText[it]);
						}
					}
				}
			}

			// solar collector
			if (parentDevice.kindDB.Val == 6 || SC_ProgData.OKobjAll)
			{
				// in rRoomsList multiple variables are created because they take  the default value in the xml file if the provided values are not within the range
				getObjects(h0, "TotalEfficiency", k1, "k1", k2, "k2", C, "ThermalCapacity", Kdir, "Kdir5", Kdfu, "Kdfu", Output, "SolarThermalYield", AreaApertur, "AreaModule");
				getObjects(CollectorType, "CollectorType");
				if (!coLS_DB)
				{
					getObjects(SolarCollectorArea, "AreaSolarThermalArray", DeviationfromNorth, "OrientationArray", AngleofInclinationfromHorizontal, "InclinationAngleArray", HeightofCollectorField, "VerticalDistanceUpperLowerEdge", Heightofshadingobject, "VerticalDistanceShadingObstructionLowerEdge", HorizontaldistancetoShadingObject, "HorizontalDistanceShadingObstruction", AdditionalReductionFactor, "OtherShading", DHWpriority, "DHWPriority", IdentNrStorageDevice, "ConnectedToWaterStorageNr");
					string sUnit = "|unit|" + SD.sUnit(UNITid.CWh_mon_K_l, false);
					// Writes the two monthly gain rows, flattened to one-dimensional arrays, with
					// the monthly unit appended to the element name after "|unit|". Each month is
					// written as "Item". The block is enclosed by null markers named "#_unitsOFF"
					// and "#_unitsON".
					getObjects(null, "#_unitsOFF", (object[])SD.get1DimArrayFrom2DimArray(OptionalExternalHeatGainCalc, 0),  "SolarGainDHWMonthly" + sUnit, "Item", (object[])SD.get1DimArrayFrom2DimArray(OptionalExternalHeatGainCalc, 1),  "SolarGainHeatingMonthly" + sUnit, "Item", null, "#_unitsON");
				}
			}

			// water storage
			if (parentDevice.kindDB.Val == 8 || SC_ProgData.OKobjAll)
			{
				// Storage capacity and both loss inputs are always written for storage, regardless
				// of TankInputOptions.
				getObjects(TotalStorageVolume, "SolarThermalStorageCapacity", SolarStorageLossesStandbyPart, "StorageLossesStandby", SolarStorageTotalLosses, "TotalSolarThermalStorageLosses");
				if (!coLS_DB)
				{
					getObjects(TankInputOptions, "InputOption", AverageHeatReleaseStorage, "AverageHeatReleaseStorage", TankAmbientTemperature, "TankRoomTemp", TypicalStorageWaterTemperature, "TypicalStorageWaterTemperature", QuantityWaterStorage, "QauntityWS");
				}
			}

			// DistrictHeat
			if (parentDevice.kind.Val == 4 || SC_ProgData.OKobjAll)
			{
				// District heat has no database-only distinction; all three values are always
				// written.
				getObjects(EnergyCarierDistrictHeat, "EnergyCarrierDistrictHeat");	// Energy carrier district heat
				getObjects(SolarFractionForSpaceHeating_DistrictHeat, "SolarFractionDistrictHSpaceHeating", UtilisationFactorOfHeatTransferStation, "UtilizationFactorHeatTransferStation");	// CapacityDistrictHeating,  not used in pub version
			}

			// user defined device
			if (parentDevice.kind.Val == 7 || SC_ProgData.OKobjAll)
			{
				if (!coLS_DB)
				{
					// User-defined device: factors and, under the same rule as heat pumps, the
					// cooling COP.
					getObjects(PerformanceRatioHeatGenerator, "PerformanceRatioHeatGenerator", PrimaryEnergyFactor, "PrimaryEnergyFactor", CO2EmissionsFactor, "CO2EmissionFactor");
					if (NumGetObjects == Num_GetObjects.forXMLDBSaveOnly)
						getObjects(AnnualCoolingCOP, "AnnualCoolingCOP");
					else
					{
						if (((parentDevice.Usage[2].UsedFor.Val) || SC_ProgData.OKobjAll) && parentDevice.parentHVACsys.pVar.PH_Variant.CertificateCriteria_PH.Val != 2) getObjects(AnnualCoolingCOP, "AnnualCoolingCOP");
					}
				}
			}

			// PV
			if (parentDevice.kind.Val == 10 || SC_ProgData.OKobjAll)
			{
				// onsite uses mixing element, offsite should just be a C_Desription_DevicesPV, no UU, Lifespan etc. needed as parameter
				getObjects(Selection_OnOffSitePV, "SelectionLocation", Selection_OnSiteUtilizationPV, "SelectionOnSiteUtilization", Selection_offSiteUtilizationPV, "SelectionUtilization", ArraySizePV, "ArraySizePV", PhotovoltaicRenewableEnergyPV, "PhotovoltaicRenewableEnergy", OnsiteUtilizationPV, "OnsiteUtilization");
			}

			// Drain-water heat recovery (kind 13) values are written in every save mode.
			if (parentDevice.kind.Val == 13 || SC_ProgData.OKobjAll) getObjects(DWHeatRecoveryUnitIndoorTemp, "DWHeatRecoveryUnitIndoorTemp", DWHeatRecoveryUnitEfficiency, "DWHeatRecoveryUnitEfficiency", PipeLength, "PipeLength", preSelection_DraiWaterFlowFixtureEff, "ChoiceDrainWaterFlow", preSeletion_DrainWaterLocation, "ChoiceSuppliesPreheatedWater", PerformanceFactorBasedInstallationLocation, "PerformanceFactorIL", FixtureFactor, "FixtureFactor");

			// Auxiliary energies and the conditioned-space flag are written for every kind, but
			// not in database-only saving.
			if (!coLS_DB)
			{
				getObjects(AuxilieryEnergy, "AuxiliaryEnergy");
				getObjects(AuxilieryEnergyDHW, "AuxiliaryEnergyDHW");
				getObjects(WithinThermalEnvelope, "InConditionedSpace");
			}
		}

		/// <summary>
		/// JSON export lists every field, whatever the device kind, under short keys. Some objects
		/// appear under several keys, and other code may read those keys.
		/// </summary>
		public void getObjectsJSON(C_Basic cb)
		{
			int HeatPumpType = 0;
			// boiler
			cb.getObjects(EnergySourceType, "enSB", BoilerMaxPower, "mPowB", SolarFractionForSpaceHeating_Boiler, "solFrB");
			cb.getObjects(CondensingBoiler, "condB", BoilerEfficiency30, "eff30B", BoilerEfficiencyNominalOutput, "effNOB", BoilerAverageReturnTempMeasured30, "rTm30B", AverageBoilerTemperatureDesign70_55, "t7055B", AverageBoilerTemperatureDesign55_45, "t5545B", AverageBoilerTemperatureDesign35_28, "t3528B", BoilerStandbyHeatLoss70, "hl70B");
			cb.getObjects(BoilerEfficiencyBasicCycle, "effbB", BoilerEfficiencyConstantOperation, "effcB", BoilerAvFractionOutputToHeatingCirciut, "hrelcB", BoilerTemperatureDiffOnOff, "tOnOfB");
			cb.getObjects(BoilerUsefulHeatBasicCycle, "uHbcB", BoilerAveragePowerOutput, "avPowB", HE_DemandBasicCycle_Input, "demCycB", PowerConsumptionStatRun_Input, "psRunB", Check_NoTransportForPellets_input, "nTrPB", Check_OnlyControl, "ccB");
			cb.getObjects(AreaMechanicalRoom, "areaMRB");
			
			// Stored only in a local that the export never uses; the raw HeatPumpType_ is what
			// gets written.
			HeatPumpType = this.HeatPumpType();
			cb.getObjects(HeatPumpType_, "tHP");	// to determine later, which parameters are needed
			cb.getObjects(SpecificHeatLossStorageInclConnections, "hLscHP", AverageStorageTemperatureinStandbyMode, "tStdHP", VolumeFlowRateofAddedExhaustAir, "fAdExHP", EffectiveHeatRecoveryEfficiencyHP, "eHRHP", ElectricEfficiencyHP, "elEfHP", EfficiencySHXExhaustAirMixingHP, "efSHXHP");
		
			cb.getObjects(HeatPumpPriority, "pHP");
			cb.getObjects(FrostProtectionHydraulic, "frostPHP");
			
			cb.getObjects(SolarFractionForSpaceHeating_Compact, "solFCHP", SolarFractionForSpaceHeating_Combined, "solFcHP");
	
			cb.getObjects(AnnualCOP, "aCOP", TotalSystemPerformanceRatioOfHeatGenerator_HeatPump, "tSysPHP");
			cb.getObjects(AnnualCoolingCOP, "acCOPHP");

			
			// One key per test-data row, in row order 0–10; each value is a JArray of the four
			// test points.
			string[] sO = new string[] { "athHP", "powhHP", "cophHP", "aatWHP", "powWHP", "powrWHP", "copsWHP", "copsrWHP", "atsHP", "powsHP", "copsHP" };
			for (int ir = 0; ir < 11; ir++)
			{
				JArray ja = new JArray();
				for (int it = 0; it < 4; it++)
				{
					ja.Add(TestData[ir, it].getValueJSON());
				}
				cb.getObjects(ja, sO[ir]);
			}
			cb.getObjects(RatedCOP1, "rCOP1HP", RatedCOP2, "rCOP2HP", AmbientTemperature1, "aT1HP", AmbientTemperature2, "aT2HP");
			cb.getObjects(AnnualCOP, "aCOPHP", TotalSystemPerformanceRatioOfHeatGenerator_HeatPump, "pHGHP", HPWH_EH, "hpWHHP");
		
			cb.getObjects(EffectiveHumidityRecovery, "mRecV", ElectricEfficiency, "elEffV", FrostProtection, "frostPV");
			cb.getObjects(Quantity, "quantV", SHXefficiency, "sHXeffV", DefrostingHXfrom, "defrTV");
			cb.getObjects(DefrosterHX, "defrAV");
			JObject j = new JObject();
			int iVal = 0;
			int i2 = 0;
			// Pairs consecutive calculator entries into two-element arrays, one per key in sO2.
			// With the constructor's 11 entries, (0,1) becomes volAFV and (8,9) becomes nLatCV.
			// Entry 10 becomes desAFV with "NaN" as its second element, since no entry 11 exists.
			int i4 = HRV_ERV_EfficiencyCalculator.CountVal();
			string[] sO2 = new string[] { "volAFV", "nSHV", "nSCV", "nLatHV", "nLatCV", "desAFV" };
			while (iVal < i4)
			{
				JArray ja = new JArray();
				ja.Add(HRV_ERV_EfficiencyCalculator.SNV(iVal++).getValueJSON());
				if (iVal < i4)
					ja.Add(HRV_ERV_EfficiencyCalculator.SNV(iVal).getValueJSON());
				else
					ja.Add("NaN");
				j[sO2[i2]] = ja;
				// iVal was already advanced once inside the JArray step; this second increment
				// moves it past the pair.
				iVal++;
				i2++;
			}
			cb.getObjects(j, "calcEMV");

			cb.getObjects(CollectorType, "typeSC", h0, "tEffSC", k1, "k1SC", k2, "k2SC", C, "tCapSC", Kdir, "kdirSC", Kdfu, "kdfuSC", Output, "tYieldSC", AreaApertur, "areaASC", AuxilieryEnergy, "auxEnSC");
			cb.getObjects(SolarCollectorArea, "areaSC", DeviationfromNorth, "devNSC", AngleofInclinationfromHorizontal, "inclSC", HeightofCollectorField, "hccfSC", Heightofshadingobject, "hsoSC", HorizontaldistancetoShadingObject, "hdsoSC", AdditionalReductionFactor, "arfSC", DHWpriority, "priorSC", IdentNrStorageDevice, "idsSC");
		
			cb.getObjects(TotalStorageVolume, "volWS", SolarStorageLossesStandbyPart, "lStWS", SolarStorageTotalLosses, "totLWS", TankInputOptions, "inOptWS", AverageHeatReleaseStorage, "aHreWS", TankAmbientTemperature, "ambTWS", TypicalStorageWaterTemperature, "tTWS", QuantityWaterStorage, "qauntWS");
		
			cb.getObjects(EnergyCarierDistrictHeat, "eCarrDH");

				cb.getObjects(SolarFractionForSpaceHeating_DistrictHeat, "solFrDH", UtilisationFactorOfHeatTransferStation, "uFTrSDH");
				cb.getObjects(PerformanceRatioHeatGenerator, "perfHG", PrimaryEnergyFactor, "pEF", CO2EmissionsFactor, "eCO2", WithinThermalEnvelope, "inTEnvUD");
			
			cb.getObjects(AnnualCoolingCOP, "acCOPu");
			
			// OnsiteUtilizationPV is written twice, under "sUtilPV" and "sUtilPVro".
			cb.getObjects(Selection_OnOffSitePV, "sitePV", Selection_OnSiteUtilizationPV, "suPV", Selection_offSiteUtilizationPV, "ouPV", ArraySizePV, "aSizePV", PhotovoltaicRenewableEnergyPV, "renEnPV", OnsiteUtilizationPV, "sUtilPV", OnsiteUtilizationPV, "sUtilPVro");
		
			cb.getObjects(DWHeatRecoveryUnitIndoorTemp, "tDW", DWHeatRecoveryUnitEfficiency, "efDW", PipeLength, "plDW", preSelection_DraiWaterFlowFixtureEff, "pWFDW", preSeletion_DrainWaterLocation, "locDW", PerformanceFactorBasedInstallationLocation, "pfDW", FixtureFactor, "fFDW");
	

			cb.getObjects(HeatingUsage, "uSH", DHWUsage, "uDHW");
		
			cb.getObjects(AuxilieryEnergy, "auxEn");
			cb.getObjects(AuxilieryEnergyDHW, "auxEnDHW");
			cb.getObjects(WithinThermalEnvelope, "inCondSp");
			// WithinThermalEnvelope is written under four keys besides "inTEnvUD" above, one per
			// device context.
			cb.getObjects(WithinThermalEnvelope, "inCondSpV");
			cb.getObjects(WithinThermalEnvelope, "auxEncsSC");
			cb.getObjects(WithinThermalEnvelope, "inTEnvWS");
		}

		#endregion get objects
		/// <summary>
		/// Dispatcher over Num_GetObjects modes. Save modes go to getObjectsXML; the others add
		/// objects to objects_ directly or by running other modes in sequence. Callers clear
		/// objects_ first where needed, because no mode clears it itself. Order inside a mode
		/// matters for dialogs with several tabs, according to the existing notes.
		/// </summary>
		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			bool coLS_DB = false;
			// forXMLDBSaveOnly passes coLS_DB = true; ForDB goes through the same path with
			// coLS_DB = false.
			if (NumGetObjects == Num_GetObjects.forXMLDBSaveOnly || NumGetObjects == Num_GetObjects.ForDB)
			{
				if (NumGetObjects == Num_GetObjects.forXMLDBSaveOnly) coLS_DB = true;
				getObjectsXML(NumGetObjects, coLS_DB);
			}
			else
			{
				// important: (all) are values only needed for LS --> but during DB loading they must be in objects_
				// sequence of variables in dialogs are not taken into account in this function. Only sequence in objects_ list
				// in variables with multiple tabs sequence is important. Tab is included already in this functions
				int HeatPumpType = 0;

				// Core database values per kindDB: the heat recovery efficiency, humidity
				// recovery, electric efficiency and frost protection of a ventilation unit, and
				// the sub-type-specific values of boilers, heat pumps, collectors and storage.
				if (NumGetObjects == Num_GetObjects.fromDB_GetValue)
				{
					if (parentDevice.kindDB.Val == 1)
					{
						getObjects(parentDevice.HeatRecovery, EffectiveHumidityRecovery, ElectricEfficiency, FrostProtection);
					}
					else if (parentDevice.kindDB.Val == 3)
					{
						if (EnergySourceType.Val < 3) getObjects(CondensingBoiler, BoilerEfficiency30, BoilerEfficiencyNominalOutput, BoilerAverageReturnTempMeasured30, AverageBoilerTemperatureDesign70_55, AverageBoilerTemperatureDesign55_45, AverageBoilerTemperatureDesign35_28);
						else getObjects(BoilerEfficiencyBasicCycle, BoilerEfficiencyConstantOperation, BoilerAvFractionOutputToHeatingCirciut, BoilerTemperatureDiffOnOff);
					}
					else if (parentDevice.kindDB.Val == 5)
					{
						HeatPumpType = this.HeatPumpType();
						// Only heat pump types below 4 other than 3, that is the package types 1
						// and 2, list these values.
						if (HeatPumpType != 3 && HeatPumpType < 4)
						{
							getObjects(SpecificHeatLossStorageInclConnections, AverageStorageTemperatureinStandbyMode, VolumeFlowRateofAddedExhaustAir,  EffectiveHeatRecoveryEfficiencyHP, ElectricEfficiencyHP);
							if (HeatPumpType == 1) getObjects(HeatPumpPriority);
							else if (HeatPumpType == 2) getObjects(FrostProtectionHydraulic);
						}
					}
					else if (parentDevice.kindDB.Val == 6)
					{
						getObjects(h0, k1, k2, C, Kdir, Kdfu, Output, AreaApertur);
					}
					else if (parentDevice.kindDB.Val == 8)
					{
						getObjects(TotalStorageVolume, SolarStorageTotalLosses, SolarStorageLossesStandbyPart);
					}
				}
				else if (NumGetObjects == Num_GetObjects.forChecking_ifOK)
				{
					// Inputs a calculation needs in addition to the core values. For boilers,
					// EnergySourceType again picks between the standby-loss set and the
					// basic-cycle set.
					if (parentDevice.kindDB.Val == 3)
					{
						if (EnergySourceType.Val < 3) getObjects(BoilerMaxPower, BoilerStandbyHeatLoss70, AuxilieryEnergy, AuxilieryEnergyDHW);
						else getObjects(BoilerMaxPower, BoilerUsefulHeatBasicCycle, BoilerAveragePowerOutput, HE_DemandBasicCycle_Input, PowerConsumptionStatRun_Input);
					}
					else if (parentDevice.kindDB.Val == 5)
					{
						HeatPumpType = this.HeatPumpType();
						if (HeatPumpType != 3 && HeatPumpType < 4)
						{
							getObjects(EfficiencySHXExhaustAirMixingHP);
						}
					}
					else if (parentDevice.kindDB.Val == 6)
					{
						getObjects(AuxilieryEnergy);
					}
				}
				else if (NumGetObjects == Num_GetObjects.forChecking_VarTab)
				{
					// Adds nothing; the tab page is determined elsewhere.
					return;	// tab page index is determined later. No calculation needed
				}
				else if (NumGetObjects == Num_GetObjects.forChecking_OK_OKobj)
				{
					// User-facing inputs per kind. This mode also renames the shared
					// WithinThermalEnvelope and, for ventilation and boilers, resets its hint
					// number, so later displays show the label of the last kind processed.
					if (parentDevice.kind.Val == 1)
					{
						WithinThermalEnvelope.Change_Name("HRV/ERV in conditioned space" );
						WithinThermalEnvelope.HintNr = 79;
						getObjects(Quantity, WithinThermalEnvelope, NoSummerBypass, DefrosterHX, DefrostingHXfrom);
					}
					else if (parentDevice.kind.Val == 3)
					{
						WithinThermalEnvelope.Change_Name("Within thermal envelope");
						WithinThermalEnvelope.HintNr = -1;
						if (EnergySourceType.Val < 3) getObjects(WithinThermalEnvelope);
						else getObjects(Check_NoTransportForPellets_input, Check_OnlyControl, WithinThermalEnvelope);

						// Only has an effect when AuxilieryEnergyDHW is already listed, for
						// example from forChecking_ifOK run earlier in forOutputExpanded. It is
						// dropped when DHW usage is off.
						if (!parentDevice.isUsed(1)) objects_.Remove(AuxilieryEnergyDHW);
					}
					else if (parentDevice.kind.Val == 4) getObjects(SolarFractionForSpaceHeating_DistrictHeat, UtilisationFactorOfHeatTransferStation);	// CapacityDistrictHeating not used in PUB version
					else if (parentDevice.kind.Val == 5)
					{
						HeatPumpType = this.HeatPumpType();
						// Simple heat pump that is not cooling-only; type 4 and type 5 get their
						// own sets below.
						if (HeatPumpType == 3 && !parentDevice.HeatPumpOnlyForCooling() && HeatPumpType < 4)
						{
							getObjects(AnnualCOP, TotalSystemPerformanceRatioOfHeatGenerator_HeatPump);
						}
						else if (!parentDevice.HeatPumpOnlyForCooling())// if Heatpump is used only for cooling this should not be added
						{
						}
						if (HeatPumpType == 4) getObjects(RatedCOP1, AmbientTemperature1, RatedCOP2, AmbientTemperature2);
						else if (HeatPumpType == 5) getObjects(AnnualCOP, TotalSystemPerformanceRatioOfHeatGenerator_HeatPump, HPWH_EH);

						// Cooling COP is required only with cooling usage on and the PH standard
						// method.
						if (parentDevice.Usage[2].UsedFor.Val && SC_ProgData.isPHStandardMethod(parentDevice.parentHVACsys.pVar)) getObjects(AnnualCoolingCOP);
					}
					else if (parentDevice.kind.Val == 6)
					{
						WithinThermalEnvelope.Change_Name("Auxiliary energy used in conditioned space");
						getObjects(SolarCollectorArea, DeviationfromNorth, AngleofInclinationfromHorizontal, DHWpriority, WithinThermalEnvelope);
					}
					else if (parentDevice.kind.Val == 8)
					{
						WithinThermalEnvelope.Change_Name("Within thermal envelope");
						getObjects(WithinThermalEnvelope);
						// The ambient temperature matters only when the tank is outside the
						// envelope, so it is listed only then.
						if (!WithinThermalEnvelope.Val) getObjects(TankAmbientTemperature);	// input not avaible, variable not needed for AV calc, but probably needed for SAVE
						if (TankInputOptions.Val == 3) getObjects(AverageHeatReleaseStorage);
						getObjects(QuantityWaterStorage);
					}
					else if (parentDevice.kind.Val == 7)
					{
						WithinThermalEnvelope.Change_Name("Within thermal envelope");
						// Heating or DHW usage requires the heat generator factors; cooling usage
						// under the PH standard method adds the cooling COP.
						if (parentDevice.isUsed(0) || parentDevice.isUsed(1))
						{
							getObjects(PerformanceRatioHeatGenerator, PrimaryEnergyFactor, CO2EmissionsFactor);
						}
						if (parentDevice.isUsed(2) && SC_ProgData.isPHStandardMethod(parentDevice.parentHVACsys.pVar)) getObjects(AnnualCoolingCOP);
						getObjects(WithinThermalEnvelope);

					}
					else if (parentDevice.kind.Val == 10)
					{
						// For onsite utilization choice 2, the generation and result factor are
						// listed. Onsite location also adds the array size, except under PHIUS
						// 2018 input without criterion 7; criterion 5 always adds it. Other
						// choices list generation with the editable utilization factor.
						if (Selection_OnSiteUtilizationPV.Val == 2)
						{
							getObjects(PhotovoltaicRenewableEnergyPV);
							if (Selection_OnOffSitePV.Val == 1)
							{
								if (!(SC_ProgData.isPHIUS2018input(parentDevice.parentHVACsys.pVar) && !SC_ProgData.isPHCriteria(7, parentDevice.parentHVACsys.pVar)) || SC_ProgData.isPHCriteria(5, parentDevice.parentHVACsys.pVar)) getObjects(ArraySizePV);
							}
							getObjects(ResultOnsiteUtilizationPV);
						}
						else
							getObjects(PhotovoltaicRenewableEnergyPV, OnsiteUtilizationPV);
					}
					else if (parentDevice.kind.Val == 13) getObjects(DWHeatRecoveryUnitIndoorTemp, DWHeatRecoveryUnitEfficiency, PipeLength, preSeletion_DrainWaterLocation, PerformanceFactorBasedInstallationLocation, preSelection_DraiWaterFlowFixtureEff, FixtureFactor);
				}
				else if (NumGetObjects == Num_GetObjects.forChecking_OkObj_OKobjAll)
				{
					// Optional inputs: a boiler's solar fraction, plus the mechanical room area
					// for EnergySourceType above 2.
					if (parentDevice.kind.Val == 3)
					{
						getObjects(SolarFractionForSpaceHeating_Boiler);
						if (EnergySourceType.Val > 2) getObjects(AreaMechanicalRoom);
					}
					else if (parentDevice.kind.Val == 4) getObjects(AuxilieryEnergy);
					else if (parentDevice.kindDB.Val == 5)
					{
						HeatPumpType = this.HeatPumpType();
						if (HeatPumpType != 3 && HeatPumpType < 4)
						{
							// Type 1 uses the compact-unit solar fraction and type 2 the combined
							// one, matching the SendData_PH fields.
							if (HeatPumpType == 1) getObjects(SolarFractionForSpaceHeating_Compact);
							else getObjects(SolarFractionForSpaceHeating_Combined);
						}
					}
					else if (parentDevice.kind.Val == 6) getObjects(HeightofCollectorField, Heightofshadingobject, HorizontaldistancetoShadingObject, AdditionalReductionFactor);
					else if (parentDevice.kind.Val == 1)
					{
						getObjects(SHXefficiency);
					}
					else if (parentDevice.kind.Val == 7) getObjects(AuxilieryEnergy);
					else if (parentDevice.kind.Val == 8)
					{
						// The typical storage temperature is optional only when heat release is
						// not given directly (option 3).
						if(TankInputOptions.Val != 3)
						getObjects(TypicalStorageWaterTemperature);
					}
				}
				else if (NumGetObjects == Num_GetObjects.forChecking_VarTab_OKobjAll)
				{
					return;
				}
				else if (NumGetObjects == Num_GetObjects.fromDB_getObjects)
				{
					// kindDB is overwritten with kind first, so fromDB_GetValue, which branches on
					// kindDB, lists the current device's values. Then the defrost temperature and
					// storage inputs that do not apply are removed.
					parentDevice.kindDB.Val = parentDevice.kind.Val;
					getObjects(Num_GetObjects.fromDB_GetValue);
					getObjects(Num_GetObjects.forChecking_OK_OKobj);
					if (!DefrosterHX.Val) objects_.Remove(DefrostingHXfrom);

					deleteNotDBobjects();
				}
				else if (NumGetObjects == Num_GetObjects.forXMLExport)
				{
					// Storage exports only its three capacity/loss values. The other kinds combine
					// the database and calculation inputs and then add their sub-type selector,
					// with test data for heat pumps whose raw type is not 3.
					if (parentDevice.kindDB.Val == 8)
					{
						getObjects(TotalStorageVolume, SolarStorageLossesStandbyPart, SolarStorageTotalLosses);
					}
					else
					{
						getObjects(Num_GetObjects.fromDB_GetValue);
						getObjects(Num_GetObjects.forChecking_ifOK);
						getObjects(Num_GetObjects.forChecking_VarTab);
						if (parentDevice.kindDB.Val == 3) getObjects(EnergySourceType);
						else if (parentDevice.kindDB.Val == 6) getObjects(CollectorType);
						else if (parentDevice.kindDB.Val == 5)
						{
							getObjects(HeatPumpType_);
							if (HeatPumpType_.Val != 3)
							{
								foreach (String_NV nv in TestData)
								{
									getObjects(nv);
								}

							}
						}
					}
				}
				else if (NumGetObjects == Num_GetObjects.forXML_AsIfOnlyForThisDevice)
				{
					{
						// Full parameter set of one device kind as a single export, listing both
						// boiler input sets and all heat pump test data regardless of sub-type.
						if (parentDevice.kindDB.Val == 1)
						{
							getObjects(parentDevice.HeatRecovery,EffectiveHumidityRecovery, ElectricEfficiency, FrostProtection, VolumeFlowRateFrom, VolumeFlowRateTo, ExternalPressurePerLine, FittingsPressureSubtraction);
						}
						else if (parentDevice.kindDB.Val == 3)
						{
							getObjects(EnergySourceType, CondensingBoiler, BoilerEfficiency30, BoilerEfficiencyNominalOutput, BoilerAverageReturnTempMeasured30, AverageBoilerTemperatureDesign70_55, AverageBoilerTemperatureDesign55_45, AverageBoilerTemperatureDesign35_28, BoilerEfficiencyBasicCycle, BoilerEfficiencyConstantOperation, BoilerAvFractionOutputToHeatingCirciut, BoilerTemperatureDiffOnOff, BoilerMaxPower, BoilerStandbyHeatLoss70, AuxilieryEnergy, AuxilieryEnergyDHW, BoilerUsefulHeatBasicCycle, BoilerAveragePowerOutput, HE_DemandBasicCycle_Input, PowerConsumptionStatRun_Input);

						}
						else if (parentDevice.kindDB.Val == 5)
						{
							getObjects(HeatPumpType_, SpecificHeatLossStorageInclConnections, AverageStorageTemperatureinStandbyMode,  VolumeFlowRateofAddedExhaustAir, EffectiveHeatRecoveryEfficiencyHP, ElectricEfficiencyHP, HeatPumpPriority, FrostProtectionHydraulic, EfficiencySHXExhaustAirMixingHP);
							foreach (String_NV nv in TestData)
							{
								getObjects(nv);
							}
						}
						else if (parentDevice.kindDB.Val == 6)
						{
							getObjects(CollectorType, 
									   h0, k1, k2, C, Kdir, Kdfu, Output, AreaApertur, AuxilieryEnergy);
							
						}
						else if (parentDevice.kindDB.Val == 8)
						{
							getObjects(TotalStorageVolume, SolarStorageLossesStandbyPart, SolarStorageTotalLosses);
						}
					}
				}
				else if (NumGetObjects == Num_GetObjects.forOutput)
				{
					// Output for a database entry: core values plus calculation inputs.
					getObjects(Num_GetObjects.fromDB_GetValue);
					getObjects(Num_GetObjects.forChecking_ifOK);
					getObjects(Num_GetObjects.forChecking_VarTab);
				}
				else if (NumGetObjects == Num_GetObjects.forOutputExpanded)
				{
					// Expanded output lists everything the user can see for the current kind, with
					// kindDB synced to kind first. forChecking_OK_OKobj runs last, so its removal
					// of the DHW auxiliary energy can act on the entry listed earlier.
					parentDevice.kindDB.Val = parentDevice.kind.Val;
					getObjects(Num_GetObjects.fromDB_GetValue);
					getObjects(Num_GetObjects.forChecking_ifOK);
					getObjects(Num_GetObjects.forChecking_OkObj_OKobjAll);
					getObjects(Num_GetObjects.forChecking_VarTab);
					getObjects(Num_GetObjects.forChecking_VarTab_OKobjAll);
					getObjects(Num_GetObjects.forChecking_OK_OKobj);
				}
				else
				{
					// Default branch: every field of every kind, used when the whole object is
					// handled at once. TestData, ACRcalculation and OptionalExternalHeatGainCalc
					// are passed as whole arrays.
					ii1.Val = 0;
					ii2.Val = 0;
					getObjects(EnergySourceType, BoilerMaxPower, BoilerEfficiency30, BoilerEfficiencyNominalOutput, BoilerStandbyHeatLoss70, BoilerAverageReturnTempMeasured30, BoilerEfficiencyBasicCycle, BoilerEfficiencyConstantOperation,
						IdentNrStorageDevice, ii2, BoilerAvFractionOutputToHeatingCirciut, BoilerTemperatureDiffOnOff,
						BoilerUsefulHeatBasicCycle, BoilerAveragePowerOutput, AnnualCOP, SHXefficiency, SolarCollectorArea, DeviationfromNorth, AngleofInclinationfromHorizontal, HeightofCollectorField, Heightofshadingobject,
						HorizontaldistancetoShadingObject, AdditionalReductionFactor, TotalStorageVolume, SolarStorageLossesStandbyPart, SolarStorageTotalLosses, TankAmbientTemperature,
						EnergyCarierDistrictHeat, PerformanceRatioHeatGenerator, PrimaryEnergyFactor);
					
					getObjects(SolarFractionForSpaceHeating_DistrictHeat, UtilisationFactorOfHeatTransferStation, HeatPumpType_, TestData, HeatPumpPriority, AuxilieryEnergy, WithinThermalEnvelope, ACRcalculation,
					ElectricEfficiency, FrostProtection, h0, k1, k2, C, Kdir, Kdfu, Output, AreaApertur, CollectorType,
					TotalSystemPerformanceRatioOfHeatGenerator_HeatPump, HE_DemandBasicCycle_Input, PowerConsumptionStatRun_Input, Check_NoTransportForPellets_input, Check_OnlyControl, ElectricEfficiencyHP, EffectiveHeatRecoveryEfficiencyHP,
				EfficiencySHXExhaustAirMixingHP, EffectiveHumidityRecovery, AnnualCoolingCOP, SpecificHeatLossStorageInclConnections, AverageStorageTemperatureinStandbyMode, VolumeFlowRateofAddedExhaustAir,
				 AuxilieryEnergyDHW, AreaMechanicalRoom, FrostProtectionHydraulic, AverageBoilerTemperatureDesign70_55, AverageBoilerTemperatureDesign55_45, AverageBoilerTemperatureDesign35_28, CondensingBoiler, CO2EmissionsFactor,
				 NoSummerBypass, SolarFractionForSpaceHeating_Boiler, SolarFractionForSpaceHeating_Compact, SolarFractionForSpaceHeating_Combined, DefrosterHX, DefrostingHXfrom, VolumeFlowRateFrom, VolumeFlowRateTo, ExternalPressurePerLine, FittingsPressureSubtraction, PressureLossSupplyAir, PressureLossExtractAir, AdditionalPressureLoss, Quantity, AverageHeatReleaseStorage, TypicalStorageWaterTemperature, TankInputOptions);
					getObjects(Technology_PV_NU, PhotovoltaicRenewableEnergyPV, OnsiteUtilizationPV, Lifespan_NU, RatedCurrent_NU, RatedVoltage_NU, TemperatureCircuitCurrent_NU, TemperatureCircuitVoltage_NU,
				QuantityModularUnits_NU, OrientationEN_NU, InclinationArray_NU,
				DWHeatRecoveryUnitIndoorTemp, DWHeatRecoveryUnitEfficiency, PipeLength, PerformanceFactorBasedInstallationLocation, FixtureFactor, DHWpriority, QuantityWaterStorage, OptionalExternalHeatGainCalc, HRV_ERV_EfficiencyCalculator,
				RatedCOP1, RatedCOP2, AmbientTemperature1, AmbientTemperature2, HPWH_EH, Selection_OnSiteUtilizationPV, ArraySizePV, Selection_OnOffSitePV, Selection_offSiteUtilizationPV, preSelection_DraiWaterFlowFixtureEff, preSeletion_DrainWaterLocation);
				}
			}
		}
		#endregion copy function

		#region functions
		public Int_NV getSubKind(bool coDB)
		{
			// Returns the selector that refines the device kind: EnergySourceType for boilers, the
			// heat pump type object for heat pumps and CollectorType for collectors. It returns
			// null for every other kind. coDB chooses whether kindDB or kind is tested.
			Int_NV subKind = null;
			if (coDB)
			{
				if (parentDevice.kindDB.Val == 1)	// HRV ERV
				{ }
				else if (parentDevice.kindDB.Val == 2) // electric Heating
				{ }
				else if (parentDevice.kindDB.Val == 3) // Boiler
				{
					subKind = EnergySourceType;
				}
				else if (parentDevice.kindDB.Val == 4) // District heat
				{ }
				else if (parentDevice.kindDB.Val == 5) // Heatpump
				{
					// For a cooling-only heat pump this is a new Int_NV fixed to type 3, not
					// HeatPumpType_.
					subKind = Int_NV_HeatPumpType();
				}
				else if (parentDevice.kindDB.Val == 6) // Solar collector
				{
					subKind = CollectorType;
				}
			}
			else
			{
				if (parentDevice.kind.Val == 1)	// HRV ERV
				{ }
				else if (parentDevice.kind.Val == 2) // electric Heating
				{ }
				else if (parentDevice.kind.Val == 3) // Boiler
				{
					subKind = EnergySourceType;
				}
				else if (parentDevice.kind.Val == 4) // District heat
				{ }
				else if (parentDevice.kind.Val == 5) // Heatpump
				{
					subKind = Int_NV_HeatPumpType();
				}
				else if (parentDevice.kind.Val == 6) // Solar collector
				{
					subKind = CollectorType;
				}
			}
			return subKind;
		}

		public void CheckData_PH()
		{	// needed because calculation is done before
			// check all devices being entered and variables (necessary for energy calculation)
			set_OnsiteUtilizationPV();
			if (SC_ProgData.OKcalc)
			{
				// Rebuilds objects_ from scratch, because the getObjects modes only add entries.
				objects_.Clear();
				if (parentDevice.kind.Val == 8)
				{
					objects_.Clear();
					getObjects(Num_GetObjects.fromDB_getObjects);
					// The storage volume is required only when a solar collector is assigned to
					// this storage.
					if (!parentDevice.parentHVACsys.SolarCollectorAssignedToStorage(parentDevice.IdentNr.Val))
					{
						objects_.Remove(TotalStorageVolume);
					}
					SC_ProgData.CheckObject_Calc(objects_.ToArray(), parentDevice);
				}
				else
				{
					getObjects(Num_GetObjects.fromDB_getObjects);
					// The result factor is output, not input, so it is kept out of the
					// required-input check.
					objects_.Remove(ResultOnsiteUtilizationPV);
					SC_ProgData.CheckObject_Calc(objects_.ToArray(), parentDevice);
					// Package heat pumps only: rows 0–7 (heating and DHW) at test points 1 and 2
					// are required. Standby rows and test points 3 and 4 are left out of this
					// check, matching the asterisks in CreateOutput.
					if (parentDevice.kind.Val == 5 && HeatPumpType() != 3 && !parentDevice.HeatPumpOnlyForCooling() && HeatPumpType_.Val != 4 && HeatPumpType_.Val != 5)
					{
						for (int i = 0; i < 8; i++)
						{
							for (int k = 0; k < 2; k++)
							{
								SC_ProgData.CheckObject_Calc(TestData[i, k], parentDevice);
							}
						}
					}
				}
				if (parentDevice.kind.Val == 6)
				{
					// Reports an error, attached to the storage object found or else to this
					// device, when the linked storage number does not resolve. All 24 monthly
					// gains are checked as optional.
					if (!parentDevice.parentHVACsys.WaterStorageExists(IdentNrStorageDevice.Val, out object o)) SC_ProgData.addErrorText(SD.tr("Solar collector not connected to water storage"), o ?? parentDevice);
					for (int i = 0; i < 2; i++)
						for (int k = 0; k < 12; k++) SC_ProgData.CheckObjectOptional_Calc(OptionalExternalHeatGainCalc[i, k], parentDevice);

				}
				else if (parentDevice.kind.Val == 5)
				{

					if (HeatPumpType_.Val == 5)
					{
						// A type 5 heat pump passes only with DHW on, heating and cooling off, and
						// Usage[3] off.
						if (!(!parentDevice.Usage[0].UsedFor.Val && parentDevice.Usage[1].UsedFor.Val && !parentDevice.Usage[2].UsedFor.Val) || parentDevice.Usage[3].UsedFor.Val)
						{//in microCHP this is still possible(combined heat and power unit)
							SC_ProgData.addErrorText(SD.tr("Heat Pump (Water Heater Type)") + ": " + parentDevice.ToString() +", "+ SD.tr("can only be used for DHW"), parentDevice.parentHVACsys);
						}
					}
				}
				// Optional inputs are checked first, then the inputs forChecking_ifOK adds for the
				// calculation.
				SC_ProgData.CheckObjectOptional_Calc(this, parentDevice, Num_GetObjects.forChecking_OkObj_OKobjAll);

				SC_ProgData.CheckObjectOptional_Calc(this, parentDevice, Num_GetObjects.forChecking_ifOK);
			}
		}
		private void setCoverage(out double CoverageHeating, out double CoverageDHW)
		{
			// An unused service contributes 0 coverage instead of whatever Coverage_ holds.
			if (parentDevice.isUsed(0)) CoverageHeating = parentDevice.Usage[0].Coverage_.Val; else CoverageHeating = 0;
			if (parentDevice.isUsed(1)) CoverageDHW = parentDevice.Usage[1].Coverage_.Val; else CoverageDHW = 0;
		}
		private double[] getRowTestData(int i)
		{
			// One TestData row as four doubles, one per test point, with NaN wherever an entry is
			// not OK.
			return new double[] { SD.NaNifnotOK(TestData[i, 0]), SD.NaNifnotOK(TestData[i, 1]), SD.NaNifnotOK(TestData[i, 2]), SD.NaNifnotOK(TestData[i, 3]) };
		}
		public void SendData_PH(passive.c_passive phpp_case)
		{
			// iE is the auxiliary-energy code that the device branch selects; the final step
			// registers electric auxiliary energy only when it is positive.
			int iE = -1;
			if (parentDevice.kind.Val == 1)	// HRV ERV send data to PHPP
			{
				phpp_case.add_VentilationUnit(parentDevice.IdentNr.Val, Quantity.Val, WithinThermalEnvelope.ToInt(), 0, 0, 0, SD.NaNifnotOK(SHXefficiency), VolumeFlowRateFrom.Val, VolumeFlowRateTo.Val, 0, 0, parentDevice.HeatRecovery.Val, ElectricEfficiency.Val, FrostProtection.ToInt(), NoSummerBypass.ToInt(), DefrosterHX.ToInt(), DefrostingHXfrom.Val, EffectiveHumidityRecovery.Val);
			}
			else if (parentDevice.kind.Val == 2) // electric Heating
			{
				setCoverage(out double d1, out double d2);
				phpp_case.add_ElectricHeating(d1, d2);
			}
			else if (parentDevice.kind.Val == 3) // Boiler
			{
				phpp_case.BoilerTypeID = EnergySourceType.Val;
				phpp_case.Check_InEnvelopeBoiler = WithinThermalEnvelope.ToInt();
				phpp_case.DesignOutput_Boiler_kW_Input = SD.NaNifnotOK(BoilerMaxPower);
				// Only boilers with EnergySourceType below 3 can report condensing; the others
				// send 0.
				if (EnergySourceType.Val < 3) phpp_case.Check_Boiler_Condensing = CondensingBoiler.ToInt();
				else phpp_case.Check_Boiler_Condensing = 0;
				phpp_case.BoilerEfficiencyAt30Load_Input = BoilerEfficiency30.Val;
				phpp_case.BoilerEfficiencyAtNormalOutput_Input = BoilerEfficiencyNominalOutput.Val;
				phpp_case.StandbyHeatLossBoilerAt70C_Input = SD.NaNifnotOK(BoilerStandbyHeatLoss70);
				phpp_case.AverangeReturnTemperatureMeasuredAd30Load_Input = BoilerAverageReturnTempMeasured30.Val;
				phpp_case.AverageBoilerTemperatureDesign_70_55_degreeC = AverageBoilerTemperatureDesign70_55.Val;
				phpp_case.AverageBoilerTemperatureDesign_55_45_degreeC = AverageBoilerTemperatureDesign55_45.Val;
				phpp_case.AverageBoilerTemperatureDesign_35_28_degreeC = AverageBoilerTemperatureDesign35_28.Val;

				phpp_case.EfficiencyOfHeatGeneratorInBasicCycle_Input = BoilerEfficiencyBasicCycle.Val;
				phpp_case.EfficiencyOfHeatGeneratorInConstantOperation_Input = BoilerEfficiencyConstantOperation.Val;
				phpp_case.AverageFractionOfHeatOutputReleasedToHeatingCircuit_Input = BoilerAvFractionOutputToHeatingCirciut.Val;
				phpp_case.TemperatureDifferenceBetweenPowerOnOff_K_Input = BoilerTemperatureDiffOnOff.Val;
				phpp_case.AreaOfMechanicalRoom_m2_Input = SD.NaNifnotOK(AreaMechanicalRoom);

				phpp_case.UsefulHeatOutputPerBasicCycle_Input = SD.NaNifnotOK(BoilerUsefulHeatBasicCycle);
				phpp_case.AveragePowerOutputOfTheHeatGenerator_Input = SD.NaNifnotOK(BoilerAveragePowerOutput);
				phpp_case.HE_DemandBasicCycle_Input = SD.NaNifnotOK(HE_DemandBasicCycle_Input);
				phpp_case.PowerConsumptionStatRun_Input = SD.NaNifnotOK(PowerConsumptionStatRun_Input);
				phpp_case.Check_NoTransportForPellets_input = Check_NoTransportForPellets_input.ToInt();
				phpp_case.Check_OnlyControl = Check_OnlyControl.ToInt();
				if (EnergySourceType.Val < 3)	// boiler
				{
					// Code 5 is used only when heating usage is on, and the final step then adds
					// AuxilieryEnergy for it. DHW usage adds code 8 directly with
					// AuxilieryEnergyDHW.
					if (parentDevice.Usage[0].UsedFor.Val) iE = 5;	// boiler
					if (parentDevice.Usage[1].UsedFor.Val)
					{
						phpp_case.add_ElectricAuxiliary(8, 1, WithinThermalEnvelope.ToInt(), SD.NaNifnotOK(AuxilieryEnergyDHW));
					}
				}
				else
				{
					// For EnergySourceType 3 and above, code 5 is always added, and code 8 when
					// DHW is used, both with NaN power. iE stays -1, so the final step adds
					// nothing more.
					iE = -1;
					phpp_case.add_ElectricAuxiliary(5, 1, WithinThermalEnvelope.ToInt(), double.NaN);
					if (parentDevice.Usage[1].UsedFor.Val) phpp_case.add_ElectricAuxiliary(8, 1, WithinThermalEnvelope.ToInt(), double.NaN);
				}

				phpp_case.SolarFractionForSpaceHeating = SD.NaNifnotOK(SolarFractionForSpaceHeating_Boiler);
				// The coverage values are written straight into the case's boiler fields through
				// out parameters.
				setCoverage(out phpp_case.CovererdFractionOfSpaceHeatingDemand_Boiler, out phpp_case.CoveredFractionOfDHWDemand_Boiler);
			}
			else if (parentDevice.kind.Val == 4) // District heat
			{
				phpp_case.SolarFractionForSpaceHeating_DistrictHeat = SolarFractionForSpaceHeating_DistrictHeat.Val;
				phpp_case.HeatSource_DistrictHeating = EnergyCarierDistrictHeat.Val;
				phpp_case.UtilisationFactorOfHeatTransferStation = UtilisationFactorOfHeatTransferStation.Val;
				iE = 21;
				setCoverage(out phpp_case.CovererdFractionOfSpaceHeatingDemand_DistrictHeat, out phpp_case.CoveredFractionOfDHWDemand_DistrictHeat);
			}
			else if (parentDevice.kind.Val == 5) // Heatpump
			{
				// Effective type, so a cooling-only heat pump of any raw type takes the
				// simple-heat-pump branch.
				int hpType = HeatPumpType();
				if (hpType == 4)
				{	// add values for HP,  cop 1 and 2, Tj 1 and 2
					setCoverage(out double d1, out double d2);
					// Type 4 fills the ambient temperatures and rated COPs and passes NaN for the
					// annual COP, performance ratio and HPWH value.
					phpp_case.add_SimpleHeatPump(parentDevice.IdentNr.Val, d1, d2, double.NaN, double.NaN, AmbientTemperature1.Val, AmbientTemperature2.Val, RatedCOP1.Val, RatedCOP2.Val, double.NaN);
					// Type 4 passes the entered cooling COP, or 3 when none is entered.
					if (parentDevice.Usage[2].UsedFor.Val) phpp_case.add_CoolingUnit(parentDevice.Usage[2].Coverage_.Val, AnnualCoolingCOP.isOK() ? AnnualCoolingCOP.Val : 3);
				}
				else if (hpType == 5)
				{
					setCoverage(out double d1, out double d2);
					// Type 5 passes AnnualCOP, the performance ratio and HPWH_EH, with NaN in the
					// four type-4 slots.
					phpp_case.add_SimpleHeatPump(parentDevice.IdentNr.Val, d1, d2, AnnualCOP.Val, TotalSystemPerformanceRatioOfHeatGenerator_HeatPump.Val, double.NaN, double.NaN, double.NaN, double.NaN, HPWH_EH.Val);
				}
				else // package type
				{
					// measured by manucterurer, HPHandbook part B chapter 6.2.5
					if (hpType != 3)
					{
						// Each row becomes a four-point array in the order of the TestData rows,
						// so the row layout must stay in step with getRowText and getRowUnit.
						phpp_case.CompactUnit.AmbientAirTemperature_degreeC = getRowTestData(0);
						phpp_case.CompactUnit.MeasuredThermalPowerHeatPumpHeating_kW = getRowTestData(1);
						phpp_case.CompactUnit.MeasuredCOPHeating = getRowTestData(2);
						phpp_case.SolarFractionForSpaceHeating_CompactUnit = SD.NaNifnotOK(SolarFractionForSpaceHeating_Compact);	// if package unit used solar fraction is taken from package unit data
						phpp_case.SolarFractionForSpaceHeating_HPcombination = SD.NaNifnotOK(SolarFractionForSpaceHeating_Combined);

						phpp_case.CompactUnit.AmbientAirTemperatureDHW_degreeC = getRowTestData(3);
						phpp_case.CompactUnit.MeasuredThermalPowerDHWStorageHeatingUp_kW = getRowTestData(4);
						phpp_case.CompactUnit.MeasuredThermalPowerDHWStorageReload_kW = getRowTestData(5);
						phpp_case.CompactUnit.MeasuredCOPDHWStorageHeatingUp = getRowTestData(6);
						phpp_case.CompactUnit.MeasuredCOPDHWStorageReload = getRowTestData(7);

						phpp_case.CompactUnit.AmbientAirTemperatureStandby_degreeC = getRowTestData(8);
						phpp_case.CompactUnit.MeasuredThermalPowerHeatPumpStandby_kW = getRowTestData(9);
						phpp_case.CompactUnit.MeasuredCOPStandby = getRowTestData(10);

						phpp_case.CompactUnit.SpecificHeatLossStorageInclConnections_kW = SpecificHeatLossStorageInclConnections.Val;
						phpp_case.CompactUnit.AverageStorageTemperatureInStandbyMode_degreeC = AverageStorageTemperatureinStandbyMode.Val;
						phpp_case.CompactUnit.Check_HeatPumpPriorityDHW = HeatPumpPriority.Val;	// is zero if not applicable
						phpp_case.CompactUnit.VolumeFlowRateOfAddedExhaustAir_m3_h = VolumeFlowRateofAddedExhaustAir.Val;
						phpp_case.CompactUnit.Check_FrostProtection_Hydraulic = FrostProtectionHydraulic.ToInt();	// is zero if not applicable
						phpp_case.CompactUnit.EffectiveHeatRecoveryEfficiency = EffectiveHeatRecoveryEfficiencyHP.Val;	// is zero if not applicable
						phpp_case.CompactUnit.ElectricEfficiency_Wh_m3 = ElectricEfficiencyHP.Val;	// is zero if not applicable

						// The SHX mixing efficiency is only assigned when OK; otherwise the case
						// keeps the value it already holds.
						if (EfficiencySHXExhaustAirMixingHP.isOK())
							phpp_case.EfficiencySHXExhaustAirMixing = EfficiencySHXExhaustAirMixingHP.Val;	// if not present, default it is used

						if (hpType == 1)
						{ // compact unit
							setCoverage(out phpp_case.CovererdFractionOfSpaceHeatingDemand_CompactHeatPumpUnit, out phpp_case.CoveredFractionOfDHWDemand_CompactHeatPumpUnit);
						}
						else if (hpType == 2)// combined heat pump with cooling and (hot) water heating
						{
							setCoverage(out phpp_case.CovererdFractionOfSpaceHeatingDemand_Combination, out phpp_case.CoveredFractionOfDHWDemand_Combination);
						}
					}
					else // simple heat pump
					{
						setCoverage(out double d1, out double d2);
						// Simple heat pump, also used for cooling-only devices through
						// HeatPumpType().
						phpp_case.add_SimpleHeatPump(parentDevice.IdentNr.Val, d1, d2, AnnualCOP.Val, TotalSystemPerformanceRatioOfHeatGenerator_HeatPump.Val);
					}
					// Applies to types 1–3. Unlike type 4, the cooling COP is passed without a
					// fallback.
					if (parentDevice.Usage[2].UsedFor.Val)
					{	// cooling (only available when reversible heat pump)
						phpp_case.add_CoolingUnit(parentDevice.Usage[2].Coverage_.Val, AnnualCoolingCOP.Val);

					}
				}
			}
			else if (parentDevice.kind.Val == 6) // solar collector
			{
				double[] dO = new double[12];
				double[] d2 = new double[12];
				for (int i = 0; i < 12; i++)
				{
					// Row 0 (DHW gains) goes in dO and row 1 (heating gains) in d2, in that order
					// in the add_Solarcollector call.
					dO[i] = SD.NaNifnotOK(OptionalExternalHeatGainCalc[0, i]);
					d2[i] = SD.NaNifnotOK(OptionalExternalHeatGainCalc[1, i]);
				}
				phpp_case.add_Solarcollector(parentDevice.IdentNr.Val, h0.Val,k1.Val, k2.Val, C.Val, Kdir.Val, Kdfu.Val, Output.Val, AreaApertur.Val, CollectorType.Val,
					  SolarCollectorArea.Val, DeviationfromNorth.Val, AngleofInclinationfromHorizontal.Val, SD.NaNifnotOK(HeightofCollectorField), SD.NaNifnotOK(Heightofshadingobject), SD.NaNifnotOK(HorizontaldistancetoShadingObject), SD.NaNifnotOK(AdditionalReductionFactor),
					  parentDevice.Usage[0].UsedFor.ToInt(), DHWpriority.ToInt(), dO, d2);

				// Links this collector to its storage by identity number; iE 9 then adds the
				// collector's auxiliary energy.
				phpp_case.assignHeatGeneratorToStorage(parentDevice.IdentNr.Val, IdentNrStorageDevice.Val);
				iE = 9;
			}
			else if (parentDevice.kind.Val == 8) // water storage tank
			{
				double d1;
				// Heat release is only passed for input option 3; the BoolInt(option == 2)
				// argument below tells the case which loss input applies.
				if (TankInputOptions.Val != 3) d1 = double.NaN;
				else d1 = AverageHeatReleaseStorage.Val;
				phpp_case.add_WaterStorage(parentDevice.IdentNr.Val, WithinThermalEnvelope.ToInt(), SD.BoolInt(parentDevice.isUsed(1)), SD.BoolInt(parentDevice.isUsed(0)), SD.BoolInt(TankInputOptions.Val == 2), SD.NaNifnotOK(TotalStorageVolume), SD.NaNifnotOK(SolarStorageLossesStandbyPart), SD.NaNifnotOK(SolarStorageTotalLosses), d1, SD.NaNifnotOK(TankAmbientTemperature), SD.NaNifnotOK(TypicalStorageWaterTemperature), QuantityWaterStorage.Val);
			}
			else if (parentDevice.kind.Val == 7) // user defined device
			{
				if (parentDevice.Usage[0].UsedFor.Val || parentDevice.Usage[1].UsedFor.Val)
				{
					setCoverage(out double d1, out double d2);
					phpp_case.add_UserDefinedDevice(d1, d2, PerformanceRatioHeatGenerator.Val, PrimaryEnergyFactor.Val, CO2EmissionsFactor.Val);
				}
				if (parentDevice.Usage[2].UsedFor.Val)
				{
					phpp_case.add_CoolingUnit(parentDevice.Usage[2].Coverage_.Val, AnnualCoolingCOP.Val);
				}
				iE = 10;
			}
			else if (parentDevice.kind.Val == 10) // PV
			{
				int iU;
				// Onsite uses the onsite utilization choice. Under PHIUS 2018 input, that choice
				// is forced to 1 unless the certificate criterion is 2, 5 or 7. Offsite uses the
				// offsite choice as it stands.
				if (Selection_OnOffSitePV.Val == 1)	// onsite
				{
					iU = Selection_OnSiteUtilizationPV.Val;
					if (!SD.EqaulOneOf(parentDevice.parentHVACsys.pVar.PH_Variant.CertificateCriteria_PH.Val, 2, 5, 7))	// no input necessary in this case, takes certificates
					{
						if (SC_ProgData.isPHIUS2018input(parentDevice.parentHVACsys.pVar)) iU = 1;
					}
				}
				else
					iU = Selection_offSiteUtilizationPV.Val;
				phpp_case.add_Photovoltaic(parentDevice.IdentNr.Val, Selection_OnOffSitePV.Val, iU, PhotovoltaicRenewableEnergyPV.Val, OnsiteUtilizationPV.Val, SD.NaNifnotOK(ArraySizePV));
			}
			else if (parentDevice.kind.Val == 13)   // dHWHRU
			{
				phpp_case.add_HotWaterApplicance_DrainWaterHeatRecovery(parentDevice.IdentNr.Val, DWHeatRecoveryUnitIndoorTemp.Val, DWHeatRecoveryUnitEfficiency.Val, PipeLength.Val, PerformanceFactorBasedInstallationLocation.Val, FixtureFactor.Val);
			}

			// Shared final step: registers one unit of auxiliary energy under iE, with
			// AuxilieryEnergy or NaN when it is not OK, for iE 5 (heating boiler), 21 (district
			// heat), 9 (solar collector) and 10 (user-defined).
			if (iE > 0)
			{
				if (iE == 1)	// HRV/ERV
					phpp_case.add_ElectricAuxiliary(iE, 1, WithinThermalEnvelope.ToInt(), 0);
				else phpp_case.add_ElectricAuxiliary(iE, 1, WithinThermalEnvelope.ToInt(), SD.NaNifnotOK(AuxilieryEnergy));
			}
		}
		#endregion functions

		#region output
		public void CreateOutputRowsTable(Output_SmallTable ost, string subTitle, int startIndex, int Count,double d1, double d2)
		{
			// Section title spanning the full table width: d1 + 4·d2, for example 8.6 + 4·2.1 =
			// 17.0.
			ost.AddRow(SD.tr(subTitle), d1  + 4 * d2, 0);
			int iR = startIndex;
			string sRow;

			for (int i = 0; i < Count; i++)
			{
				// Each row shows the row label and unit, joined by "!!", followed by the four
				// test-point values; iR walks Count rows from startIndex.
				sRow = getRowText(iR, false) + "!!" + SD.sUnit(getRowUnit(iR), true);
				ost.AddRow(new object[] {sRow, TestData[iR, 0], TestData[iR, 1], TestData[iR, 2], TestData[iR, 3] }, new double[] { d1, d2, d2, d2, d2 },new int[5]{0,0,0,0,0});
				iR++;
			}
		}
		public void CreateOutput(C_OutputPredefined OutputPredefined, bool coDB, C_BasicArrayList listRooms)
        {
			// Builds the device table. The title is the kind, then the sub-kind and name when
			// present. A coverage or ventilated-rooms row follows for the current device, and for
			// package heat pumps a table of measured test-point values.
			bool coHP = false;
			bool coHRV_ERV = false;
			string sDevice;
			if (coDB)
			{
				sDevice = parentDevice.kindDB.ToString();
				coHP = (parentDevice.kindDB.Val == 5 && HeatPumpType() != 3);
			}
			else
			{
				sDevice = parentDevice.kind.ToString();
				int iHeatPumpType = HeatPumpType();
				// For the current device, only package types 1 and 2 show the test table. The
				// database path excludes only type 3.
				coHP = (parentDevice.kind.Val == 5 && iHeatPumpType != 3 && iHeatPumpType < 4);
				coHRV_ERV = parentDevice.kind.Val == 1;
			}
			Int_NV iSubKind = getSubKind(coDB);
			if (iSubKind != null) sDevice += ", " + iSubKind.ToString();
			if (parentDevice.Name.s != "") sDevice += ": " + parentDevice.Name.s;
			objects_.Clear();
			// objects_ is cleared and refilled so that the table lists exactly the objects of the
			// chosen output mode.
			if (coDB) getObjects(Num_GetObjects.forOutput);
			else getObjects(Num_GetObjects.forOutputExpanded);

			double firstColumnWidth = 10.7;
			double otherColumnWidth = 6.3;
			double rowHight = 0.45;


			Output_SmallTable ost = OutputPredefined.NewSmallTable(sDevice, objects_.ToArray(), new double[] { firstColumnWidth, otherColumnWidth });
			if (!coDB)
			{
				string sText = "";
				string sText2 = "";
				if (parentDevice.kindDB.Val != 6)
				{
					if (parentDevice.kindDB.Val == 1)	// rooms ventilated by device, if too long a longer row hight is used
					{
						sText2 = "Rooms ventilated by this unit";
						sText = getTextRoomsVentilatedByThisUnit(listRooms);
						double d = OutputPredefined.drawer.TextWidth_cm(sText);
						// Row height grows with the wrapped lines: text 15 cm wide in a 6.3 cm
						// column gives floor(15/6.3) = 2 extra lines, so 0.45 × 3 = 1.35.
						if (d > otherColumnWidth) rowHight *= (1 + Math.Floor(d / otherColumnWidth));
					}
					else
					{
						sText2 = "Coverage";
						sText = getTextCoverage();
					}
					if (sText!="")
					{
						ost.AddRow(SD.tr(sText2), sText, rowHight, firstColumnWidth, otherColumnWidth, 0, 0);
					}
				}
			}
			objects_.Clear();

			if (coHP)
			{
				// The test table narrows the columns so that the label plus four test points fit:
				// 8.6 + 4 × 2.1 = 17.0.
				otherColumnWidth = 2.1;
				firstColumnWidth = 8.6;
				string sTestPoints = SD.tr("Test point") + " ";

				ost.AddRow(SD.tr("Measured values from laboratory test"), firstColumnWidth + 4 * otherColumnWidth, 0);
				ost.AddRow(0.55, new object[] { SD.tr("Specification"), sTestPoints + "1" , sTestPoints + "2", sTestPoints + "3*", sTestPoints + "4*" }, new double[] { firstColumnWidth, otherColumnWidth, otherColumnWidth, otherColumnWidth, otherColumnWidth }, new int[] { 1, 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3, 4 });
				// Heating covers rows 0–2, DHW rows 3–7 and standby rows 8–10, matching the
				// TestData layout.
				CreateOutputRowsTable(ost, "Heating", 0, 3, firstColumnWidth, otherColumnWidth);
				CreateOutputRowsTable(ost, "DHW", 3, 5, firstColumnWidth, otherColumnWidth);
				CreateOutputRowsTable(ost, "Standby*", 8, 3, firstColumnWidth, otherColumnWidth);
				ost.AddRow(SD.tr("* Optional input (if not defined, default value will be calculated)"), firstColumnWidth + 4 * otherColumnWidth, 0);
				// The footnote is the last row added, so it is fetched from the end of ListRows
				// and set in italics.
				RowSmallTable rST = (RowSmallTable)(ost.ListRows[ost.ListRows.Count - 1]);
				rST.enfont = enumFont.italic;
			}
			objects_.Clear();
		}

		public void deleteNotDBobjects()
		{
			if (parentDevice.kind.Val == 8)
			{
				// Keeps only the loss input that the chosen option uses; option 3 removes both,
				// because it uses AverageHeatReleaseStorage instead.
				if (TankInputOptions.Val == 1) objects_.Remove(SolarStorageLossesStandbyPart);
				else if (TankInputOptions.Val == 2) objects_.Remove(SolarStorageTotalLosses);
				else if (TankInputOptions.Val == 3)	{ objects_.Remove(SolarStorageLossesStandbyPart);objects_.Remove(SolarStorageTotalLosses);	}
			}
		}
		#endregion output

		#region unit handling
		/// <summary>
		/// Formats a °C value in the current unit system, rounded to a whole number (#0), for
		/// example 35.4 becomes "35", followed by the unit text.
		/// </summary>
		private string sCF(double t_SI) { return SD.ConvertToIPifNecessary(t_SI, UNITid.degC).ToString("#0") + SD.sUnit(UNITid.degC, false); }
		private string ssCF(double t1_SI, double t2_SI) { return sCF(t1_SI) + "/" + sCF(t2_SI); }
		public override void unitsChanged()
		{
			// Base handling runs first, then the labels that embed design temperatures are
			// rebuilt, because their numbers change with the unit system.
			base.unitsChanged();
			string s = SD.tr("Average boiler temperature at design") + " ";
			AverageBoilerTemperatureDesign70_55.Change_Name(s + ssCF(70, 55));
			AverageBoilerTemperatureDesign55_45.Change_Name(s + ssCF(55, 45));
			AverageBoilerTemperatureDesign35_28.Change_Name(s + ssCF(35, 28));
			BoilerStandbyHeatLoss70.Change_Name(SD.tr("Standby heat loss boiler at") + " " + sCF(70));
		}
		
		public int HeatPumpType()
		{
			// Every branch that depends on the heat pump sub-type should use this method rather
			// than HeatPumpType_.Val, so that cooling-only devices are treated as type 3.
			int iHeatPumpType = HeatPumpType_.Val;
			if (parentDevice.HeatPumpOnlyForCooling()) iHeatPumpType = 3;	// heat pump for cooling only, is calculated as a compact heat pump 
			return iHeatPumpType;
		}
		public Int_NV Int_NV_HeatPumpType()
		{
			// A new object is created on each call, so changes made to the returned value are not
			// kept.
			if (parentDevice.HeatPumpOnlyForCooling()) return new Int_NV("Type", 3, SC_ProgData.indexListPH_HeatPumpType, new int[] { 3 }); //heat pump for cooling only,  --> Type  is compact heatpump for PHPP calc (naming in output etc.)
			else return HeatPumpType_;
		}

		public string getTextCoverage()
		{
			string s = "";
			// Joins the short name and coverage text of each used service among usages 0–3 with ",
			// ", giving one entry per used service; no used service gives an empty string, and
			// CreateOutput then skips the row.
			for (int i = 0; i < 4; i++)
			{
				if (parentDevice.isUsed(i))
				{
					if (s != "") s += ", ";
					s += d_HVACdevice.ShortNameUsed(i) + " " + parentDevice.Usage[i].Coverage_.s;
				}
			}
			return s;

		}

		public string getTextRoomsVentilatedByThisUnit(C_BasicArrayList listRooms)
        {
			string s = "";
			// Collects the names of rooms whose ventilation device number equals this device's
			// IdentNr, separated by "; ".
			foreach (ConnectedObject item in listRooms)
			{
				if (item.dr.IdentNrVentDevice.Val == parentDevice.IdentNr.Val)
				{
					if (s != "") s += "; ";
					s += item.name;
				}
			}
			return s;
        }
		#endregion unit handling
		#region functions and checking
		public void set_OnsiteUtilizationPV()
		{
			if (parentDevice.parentHVACsys == null) return;	// then it is used in LSdb or Design Explorer
			if (parentDevice.kind.Val == 10) // check if onsite utilization input is possible
			{
				// PHIUS 2018 input: onsite fixes the factor at 1, and offsite takes entry 2 of the
				// offsite list data, or 1 when that entry is missing.
				if (SC_ProgData.isPHIUS2018input(parentDevice.parentHVACsys.pVar))
				{
					if (Selection_OnOffSitePV.Val == 1) OnsiteUtilizationPV.setValue_SI(1);    // onsite, only UF of generation is takeninto accout --> 1
					else
					{
						object o = Selection_offSiteUtilizationPV.getObjectFromListData(2);
						if (o != null) OnsiteUtilizationPV.setValue_SI((double)o);  // on site, Net Generation (NG) (Net Electricity) --> 0.9
						else OnsiteUtilizationPV.setValue_SI(1);    // equal to on site, only uf of generation
					}
				}
				// Criteria 5 and 7 allow only onsite and force the selection to it; every other
				// criterion allows both locations.
				if (SC_ProgData.isPHCriteria(5, parentDevice.parentHVACsys.pVar) || SC_ProgData.isPHCriteria(7, parentDevice.parentHVACsys.pVar))	// Classic EnerPHit and PassivHaus 2015
				{
					Selection_OnOffSitePV.Change_ValidListNumbers(1); // offsite not possible
					Selection_OnOffSitePV.Val = 1;
				}
				else Selection_OnOffSitePV.Change_ValidListNumbers(1, 2);	// other certificates

				// Criterion 8 repeats the rule with offsite list entry 3. Running last, it decides
				// the factor when both conditions hold.
				if (SC_ProgData.isPHCriteria(8, parentDevice.parentHVACsys.pVar))
				{
					if (Selection_OnOffSitePV.Val == 1) OnsiteUtilizationPV.setValue_SI(1);    // onsite, only UF of generation is takeninto accout --> 1
					else
					{
						object o = Selection_offSiteUtilizationPV.getObjectFromListData(3);
						if (o != null) OnsiteUtilizationPV.setValue_SI((double)o);  // on site, Net Generation (NG) (Net Electricity) --> 0.9
						else OnsiteUtilizationPV.setValue_SI(1);    // equal to on site, only uf of generation
					}
				}
			}
		}
	    public void setDefaultVals()
		{
			// Default DWHR factors are taken from entry 2 of each selection list's data; the cast
			// assumes that entry holds a double.
			PerformanceFactorBasedInstallationLocation.setValue_SI((double)preSeletion_DrainWaterLocation.getObjectFromListData(2));
			FixtureFactor.setValue_SI((double)preSelection_DraiWaterFlowFixtureEff.getObjectFromListData(2));
		}
		#endregion functions and checking

	}
}
