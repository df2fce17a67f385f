/*
 * Defines the numeric codes for editions, period profile kinds, climate parameter slots,
 * calculator kinds, object types, result items, progress stages, toolbar buttons and help topics.
 * Several enums number their members by position, so reordering or inserting members changes their
 * values. Others pin values explicitly, and PeriodsNr and HelpNr add aliases that share a value
 * with an earlier member, so a number can have more than one name. When changing these enums, keep
 * every existing number fixed unless all places that store or compare the numbers change with it.
 */
using System;

namespace Building_3D
{
    /// <summary>
    /// Only WP_WUFIplus is pinned at 10, and the rest count up by one. WP_Passive is 11 and
    /// WP_WUFIPLUS_CLOUD is 15, so inserting or reordering members shifts these numbers.
    /// </summary>
    public enum Ver                { WP_WUFIplus = 10, WP_Passive, WP_WUFIfree, WP_PASSIVEfree, WP_TEST, WP_WUFIPLUS_CLOUD }
    public enum PeriodsNr
    {
        /// <summary>
        /// Every member carries an explicit value, 1 to 18 and then 100 to 104, so numbers do not
        /// depend on position and a new member needs its own value.
        /// </summary>
        Zone_MinTemperature = 1, Zone_MaxTemperature = 2, Zone_MinRelHumidity = 3, Zone_MaxRelHumidity = 4, Zone_MaxCO2Concentration = 5, Zone_Ventilation = 6, Zone_VentilationMechanical = 7,
        HVACsys_MaxHeatingPower = 8, HVACsys_MaxCoolingPower = 9, HVACsys_HumidificationCapacity = 10, HVACsys_DeHumidificationCapacity = 11, HVACsys_CapacityMechanicalSystem = 12,
        Zone_Loads=13,
        Zone_VentilationInterzone=14,
        SolarProtection_ReductionFacor=15,
        AirFlowModel_OpeningFacor=16,
        HVACsys_WaterUptake=17,
        HVACsys_ColdWaterTemperature=18,
        OldNewModel=100,
        HVACdevice_OnOff=101,
        KlimaBrunnen_WaterSupply=102,
        SplitDistributionUnit_MaxRecirculationAirFlow=103,
        WindowVentilation = 104,
        // The HVAC device form names the device codes by their numbers.
        eight = HVACsys_MaxHeatingPower, nine = HVACsys_MaxCoolingPower, ten = HVACsys_HumidificationCapacity,
        /// <summary>
        /// These aliases share numbers with the members above. Enum.ToString or Enum.GetName on
        /// such a value may return either name, while Enum.Parse accepts both. For example, eight
        /// and HVACsys_MaxHeatingPower are both 8.
        /// </summary>
        eleven = HVACsys_DeHumidificationCapacity, twelfe = HVACsys_CapacityMechanicalSystem, seventeen = HVACsys_WaterUptake,
        // The file data form names the zone conditions it reads from a file column; the loads profile
        // (five values an hour) is the heat demand one of the design conditions output.
        FileColumn_ClimateMinTemperature = Zone_MinTemperature, FileColumn_ClimateMaxTemperature = Zone_MaxTemperature,
        FileColumn_ClimateMinRelHumidity = Zone_MinRelHumidity, FileColumn_ClimateMaxRelHumidity = Zone_MaxRelHumidity,
        FileColumn_ClimateMaxCO2Concentration = Zone_MaxCO2Concentration, PeriodsProfileValueNatVentilationSystems = Zone_Ventilation,
        /// <summary>
        /// PeriodsProfileValueVentilationSystemSupply equals 7 and HeatDemandWall equals 13. A
        /// switch over PeriodsNr therefore cannot have separate case labels for an alias and its
        /// target, because C# rejects duplicate case values.
        /// </summary>
        PeriodsProfileValueVentilationSystemSupply = Zone_VentilationMechanical, HeatDemandWall = Zone_Loads
    }
    /// <summary>
    /// Members count up from 0 by position, from pi_double_CloudIndex = 0 to
    /// pi_int_epwGroundTempDepth = 35. The grouping comments do not restart the numbering.
    /// </summary>
    internal enum PARAM_INFO
    {
        // Double parameters
        pi_double_CloudIndex, pi_double_EmisTerr, pi_double_ReflShort, pi_double_ReflLong,
        pi_double_HumidityRatio, pi_double_TempShift, pi_double_heightNN, pi_double_latitude,
        pi_double_longitude, pi_double_dUTC,
        // String parameters
        pi_WET_TEMP_wetTemp,
        // bool params
        pi_bool_wetAdjustRH, // true means adjust Wet Temp to RH 80 %, false means constant RH as given =wetConstRH
        /// <summary>
        /// The explicit 12 matches the position this member already holds, after
        /// pi_bool_wetAdjustRH = 11. Inserting a member above this line would make the member
        /// before it 12 as well, giving two names one value, while members below keep their
        /// numbers.
        /// </summary>
        pi_double_wetConstRH = 12, // constant RH for wet temp calculation
        /// <summary>
        /// Numbering continues by position from the pinned 12, so pi_RAD_RAIN_wetRadType is 13 and
        /// pi_RAD_RAIN_wetRainType is 14.
        /// </summary>
        pi_RAD_RAIN_wetRadType, // false means calculated as a mean between Long Wave and ShortWave radiation
        pi_RAD_RAIN_wetRainType,
        pi_MOISTURE_LOAD_moistureLoad, // Moisture load boundary condition
        pi_double_MeanPhi, pi_double_AmplPhi, pi_double_DayMaxPhi,
        pi_double_MeanTeta, pi_double_AmplTeta, pi_double_DayMaxTeta,
        pi_int_Count,
        /// <summary>
        /// Numbering runs on past pi_int_Count = 22, so pi_double_X is 23 and pi_double_Y is 24.
        /// </summary>
        pi_double_X, pi_double_Y,
        pi_HUMIDITY_CLASS_humidityClass,
        pi_double_Teta, // = similar to pi_double_AmplTeta
        pi_AC_SYSTEM_acSystem,
        pi_double_floatShift,
        pi_double_setPointH,
        pi_double_setPointC,
        pi_double_setPointDehum,
        pi_double_humidityLoad, //for meshtheory air inputs
        pi_KLI_SIDE_climateSide,
        pi_EPW_TEMP_epwTemp,
        pi_int_epwGroundTempDepth
    };

    /// <summary>
    /// Values follow position: HeatLossPerMeterPipe = 0, Lambda_R_Inch = 1 and
    /// HumidityRatioFromDewPointTemperature = 2.
    /// </summary>
    public enum KindCalculator { HeatLossPerMeterPipe, Lambda_R_Inch, HumidityRatioFromDewPointTemperature };

    /// <summary>
    /// Every member has an explicit value, running without gaps from 1 to 95. No member is 0, so
    /// default(enObjectTypeNr) or an unset field has no name, and Enum.IsDefined returns false for
    /// it.
    /// </summary>
    public enum enObjectTypeNr
    {
        d_Variant = 1, d_Zone = 2, d_Component = 3, d_Climate = 4, d_Building = 5, d_BuildingAirFlow = 6, d_BuildingNumerics = 7, d_Climate_Optional = 8,
        d_ClimateOptional_ASHRAE160P = 9, d_ClimateOptional_EN13788 = 10, d_ClimateOptional_EN5026 = 11, d_ClimateOptional_FileBased = 12, d_ClimateOptional_OptionalParams = 13, d_ClimateOptional_SineCurve = 14,
        d_Component_AirFlow = 15, d_Component_MonPos = 16, d_Construction = 17, d_Construction_Layers = 18, d_CL_Source = 19,
        d_EmissionSourceBasic = 20, d_File = 21, d_FilmSettingsNU = 22, d_GenerateBuilding = 23, d_Diagram = 24, d_Curve = 25,
        d_HVAC = 26, d_HVACdevice = 27, d_HVACdeviceUsage = 28, d_HVACsys = 29, d_Material = 30, d_OptionsView = 31,
        d_PeriodicDataVentZone = 32, d_Period = 33, d_ProjectData = 34, d_SolarProtection = 35, d_VentilationInterZone = 36,
        d_WindowOverhang = 37, d_WindowType = 38,
        d_CalcParameters = 39, d_ZoneConditions = 40, d_ZoneLoads = 41,
        dPH_SupportiveDevice = 42,
        dBuildingPart_PH = 43,
        dPH_UtilisationPattern = 44, dPH_Climate = 45, dPH_Component = 46, dPH_ExhaustrVent = 47, dPH_FoundationInterface = 48,
        dPH_HeatLosspipe = 49, dPH_HomeDevice = 50, dPH_HVACdevice = 51, dPH_HVACsys = 52, d_HVACsysDistribution_Heating = 53,
        /// <summary>
        /// d_HVACsysDistribution_Vent (57) and d_HVACsysDistribution_Ventilation (55) are separate
        /// codes, as is d_HVACsysDistribution at 78.
        /// </summary>
        d_HVACsysDistribution_DHW = 54, d_HVACsysDistribution_Ventilation = 55, d_HVACsysDistribution_Cooling = 56, d_HVACsysDistribution_Vent = 57,
        dPH_Room = 58, dPH_CalcSummerVent = 59, dPH_ThermalBridge = 60, dPH_UtilisationPatternVentilation = 61, dPH_WindowType = 62,
        dPH_Zone = 63, dVariant_PH = 64, d_File_Data = 65, d_File_FileColumn = 66, d_HourData = 67, d_Load_HeatMoistureCO2 = 68,
        d_ComponentSurface = 69,
        d_ConstructionLayer = 70,
        d_ComponentResults=71,
        d_3Dobject = 72,
        d_3Ddivision = 73,
        d_BoundaryConditionTo3DObjects = 74,
        d_MonitorPos3Dobject = 75,
        d_Options = 76, d_ColorSurface = 77, d_HVACsysDistribution = 78,
        d_Radiator = 79,
        d_Tab=80,d_TabKlimaBrunnen=81,
        d_SKP=82,
        dPH_ManualJ = 83,
        d_Files=84, d_Data=85,d_3Dobjects=86,
        d_PeriodsProfilesUniversal=87,d_PeriodDB=88,d_HVACDistribution_DHW_TrunkBranchTwig=89,
        /// <summary>
        /// The last code is dPH_ProcessLoads = 95, so a new member would take 96 to keep the run
        /// unbroken.
        /// </summary>
        dPH_AdditionalNonRes=90,dPH_AuxElectricity=91,dPH_Lighting=92,dPH_OfficeEquipment=93,dPH_Persons=94,dPH_ProcessLoads=95
    };

    //PH:old WUFI ver 3.4:;
    public enum enumPHres
    {
        /// <summary>
        /// Values follow position, from SiteEnergyDemand_Total_kWh_m2a = 0 to
        /// DesignAirFlowRate_Max_m3_h = 9.
        /// </summary>
        SiteEnergyDemand_Total_kWh_m2a, SpecificPowerInternal_W_m2, LenghtHeatPeriod_Monatsv_d_a,
        SupplyAirDemand_m3_h, TotalExtractAirDemand_m3_h, AverageAirFlowRate_m3_h, AverageAirChangeRate_1_h, NumberOfOccupants, VolumetricAirDemand_m3_h, DesignAirFlowRate_Max_m3_h
    };
    /// <summary>
    /// WufiPreprocess is 0, ThermalCalc is 1 and PHShadingCalc is 2, by position.
    /// </summary>
    public enum enumForm_WUFICalcProgress { WufiPreprocess, ThermalCalc,PHShadingCalc };

    /// <summary>
    /// NewCopy is 0 and Delete is 1, by position.
    /// </summary>
    public enum Num_ButtonsToolStripProject { NewCopy, Delete }

    public enum HelpNr
    {
        /// <summary>
        /// noHelp is 0, and the members after it count up by one, reaching
        /// Form_EditPeriods_WUFIplus = 110. Five explicit values (1110, 1218, 1319, 1378 and 1466)
        /// each start a new run, and every run ends below the next explicit value. Adding members
        /// to a run must keep it below that value, or two topics would share a number.
        /// </summary>
        noHelp = 0,
        toolStripMenuItemManualWp, toolStripMenuItemManualPH, mainLinked_TreeView, formOGL,
        FormInfoInMainWindow_, Form_AllZones, Form_3Dobject, Form_3DobjectMonitors, Form_3Dobjects, Form_AirFlowSettings, Form_AirFlowPressurizationTest,
        Form_AssignData, Form_AttachedZones, Form_Info, Form_AviExport, Form_BatchMode, Form_Building_AdditionalData_, Form_Building_Numerics,
        Form_BuildingGeneral, Form_CalculatorUniversal, Form_CalcZoneSources, Form_Cases, Form_ChangeOrientation_WUFIplus, Form_CheckIfObjectIsUsed,
        Form_CheckPW, Form_Climate, Form_ClimateEditDB, Form_ClimateEditGeneralDB, Form_ClimateGenerall_WUFIplus, Form_ClimateGenerallData_WUFIplus,
        Form_ClimateOptional_ASHRAE160P, Form_ClimateOptional_EN13788, Form_OptionalClimate_EN15026, Form_ClimateOptional_FileBased, Form_Climateoptional_OptionalParams, Form_ClimateOptional_SineCurve,
        Form_Variant_Generall, Form_ClimateGenerall_PH, FormInt_OptionsView, FormInt_OptionsUsibility, FormInt_OptionsDefaultData, FormInt_OptionsColors, FormInt_OGL_3Dobject, FormInt_OGL,
        Form_ZoneConditionsVentilation_WUFIplus, Form_ZoneConditionsTemperature_WUFIplus, Form_ZoneConditionsRelHumidity_WUFIplus, Form_ZoneConditions_WUFIplus, Form_ZoneConditions_HeatingControl,
        Form_Zone_Generall, Form_Zone_CalcParams_WUFIplus, Form_WUFICalcProgress, Form_WindowOverhang_WUFIplus, Form_WaitingEndTimeStep, Form_VectorFlatCopyMove,
        Form_Vector, Form_Variant_WUFIplus_Reports, Form_Variant_WUFIplus_1, Form_Variant_PlugIn, Form_SolarProtection_WUFIplus,
        Form_SKPimport_Progress, Form_resultsOutputScope, Form_ProjectData_Image, Form_ProjectData_Data, Form_ProjectData, Form_Polygon_EditFlat,
        Form_PointsCopyMove, Form_Output, Form_OptionsUseSKP, Form_Options, Form_NotRelevantElements, Form_NewPoints, Form_NewInnerPolygon, Form_Material_Thickness_Edit_WUFIplus,
        Form_Material_Thickness_DB, Form_Material_Edit_WUFIplus, Form_Material_Edit_BasicData, Form_InfoInMainWindow, FormPH_HVAsysSimplified,
        Form_HVACsys_ZonesShare, Form_HVACsysPredefined, Form_HVACsysDistributionDHWOtherData, Form_HVACsysDistribution, Form_HVACsysDevice_Generall,
        Form_HVACsysDevice, Form_HVACDistributionFlows, Form_HVACDeviceSplit, Form_HVAC, Form_HeatedZones_, Form_GraphResults,
        Form_GenerateBuilding, Form_FlimViewer_HVACsys, Form_FlimViewer_Diagram, Form_FilmViewer_VariantDiagnostics, Form_FilmViewer_Settings,
        Form_FilmViewer_Component, Form_FilmViewer_Climate_TRH, Form_FilmViewer_Climate_Analyze, Form_FilmViewer_ChoosingBase, Form_Files, Form_File_Period_WUFIplus,
        Form_File_Edit, Form_Extern, Form_ExportResults, Form_ExportProgress, Form_EmissionSourcesBasic_Edit, Form_EditWindowTypeNEW,
        /// <summary>
        /// Form_EditOpenings jumps to 1110, so Form_EditFileData_WUFIplus becomes 1111 and
        /// Form_Edit_TempratureScaleTo3DObjects 1112. The run continues to Form_DB_Universal =
        /// 1118.
        /// </summary>
        Form_EditWindowType, Form_editWindowFrameDetailed, Form_EditPeriods_WUFIplus, Form_EditOpenings = 1110, Form_EditFileData_WUFIplus, Form_Edit_TempratureScaleTo3DObjects,
        Form_Edit_NameAndData, Form_Edit_BoundaryConditionTo3DObjects, Form_Edit_1Double, Form_DiagramSimple, Form_DBImportExportXML, Form_DB_Universal,
        /// <summary>
        /// Form_DB_EditCatalogues restarts at 1218, so Form_DB_Edit is 1219. Form_CurveDrawSimple
        /// restarts at 1319, so Form_ConstructionLayer_Sources is 1320.
        /// </summary>
        Form_DB_EditCatalogues = 1218, Form_DB_Edit, Form_CurveDrawSimple = 1319, Form_ConstructionLayer_Sources, Form_Construction_Edit, Form_ComponentWUFIplus_Surface_Thermal,
        Form_ComponentWUFIplus_Surface_Moisture, Form_ComponentWUFIplus_Surface, Form_ComponentWUFIplus_OptionalClimate, Form_Components, Form_ComponentKind, Form_ComponentAssembly,
        /// <summary>
        /// Form_Component_WUFIplus_Reports restarts at 1378, and its run ends at
        /// Form_Components_NotVisual = 1418.
        /// </summary>
        Form_Component_WUFIplus_Reports = 1378, Form_Component_WUFIplus_Report, Form_Component_WUFIplus_Numerics, Form_Component_WUFIplus_InitialCond, Form_Component_SolarProtection,
        Form_Component_Generall, Form_Component_AirFlowModel, Form_Surface_AirFlow, Form_Component, Form_ClimateOptional_WUFIplus, FormPH_ZoneLoads_Persons, FormPH_ZoneLoads_UtilPattern,
        FormPH_ZoneVentilation, FormPH_ZoneVentilationSummer, FormPH_ZoneLoads_OfficeEquipment, FormPH_ZoneLoads_Lighting, FormPH_ZoneLoads_AuxElectricity, FormPH_ZoneLoads,
        FormPH_Zone, FormPH_ThermalBridges, FormPH_SummerVentCalculator, FormPH_SolarProtectionDevice, FormPH_SolarProtection, FormPH_Rooms_UtilPatternVent,
        FormPH_PECO2Factor, FormPH_MainAdditionalData, FormPH_ExhaustVent, FormPH_Distribution_Ventilation, FormPH_Distribution_SupportDevice, FormPH_Distribution_Heating,
        FormPH_Distribution_DHW, FormPH_Distribution_Cooling, FormPH_Distribution, FormPH_Component_Surface, FormPH_ClimateMonthVals, FormPH_Calculator_1Input__NU,
        /// <summary>
        /// FormPH_Calculator restarts at 1466, so the trailing members run up to
        /// FormPH_ZoneLoadsNonResidential_ProcessLoads = 1472.
        /// </summary>
        FormPH_BootomSlab, Form_FilmViewer_Window, Form_Components_NotVisual, FormPH_Calculator = 1466, FormPH_Manual_J, FormInt_OptionsExport, FormInt_OptionsPassive,
        Form_EditWindowTypeNEW_Layer, FormPH_Distribution_DHW_HotWaterPiping, FormPH_ZoneLoadsNonResidential_ProcessLoads,
        // Names setHelp gives: the main window's panes, and the manuals as general topics.
        treeView = mainLinked_TreeView, MapWidow = formOGL, InfoWindow = FormInfoInMainWindow_,
        /// <summary>
        /// etc equals toolStripMenuItemManualWp (1), PH_Help equals 2, treeView 3, MapWidow 4 and
        /// InfoWindow 5. As with any shared value, ToString may report either name.
        /// </summary>
        PH_Help = toolStripMenuItemManualPH, etc = toolStripMenuItemManualWp
    }
}
