using BranoRia;

namespace Building_3D;

public static partial class SC_ProgData
{
    /// <summary>
    /// Creates the index lists the options, the data objects and the dialogs bind to, with their
    /// names in the current language. Start-up calls it before the options are made, a language
    /// change calls it again. Each entry is number, name and, for some lists, the values their users
    /// read from the columns after the name. Lists whose entries depend on the project (zones,
    /// components, cases, files) start empty; the setList_ methods fill them. The database load
    /// replaces the absorption, Sd and language lists afterwards.
    /// </summary>
    public static void setDefList()
    {
        SC_D.coTranslateListData = true;

        IndexList_CalculationScope = SC_D.NewList_ListData(2, 3, "Hygrothermal building simulation", 4, "Passive house verification",
            5, "DIN 4108-2", 6, "EnEV");
        IndexList_OptionalClimates_InnerClimate = SC_D.NewList_ListData();
        IndexList_Components_InnerClimate = SC_D.NewList_ListData();
        IndexList_ComponentAttachement = SC_D.NewList_ListData();
        IndexList_NoVisualizedComponents = SC_D.NewList_ListData();
        IndexList_KindMaterial = SC_D.NewList_ListData(2, 1, "Material", 2, "Air layer");
        // columns 4/5 (implicit) and 6/7 (explicit): convergence limits of a zone as d_Zone.sendDataToDLL sends them,
        // air temperature [K] and relative humidity [%]; columns 2/3 are read by no caller
        IndexList_CalculationAccuracy = SC_D.NewList_ListData(8, 0, "Quick", double.NaN, double.NaN, 0.05, 0.5, 0.05, 0.5,
            1, "Medium", double.NaN, double.NaN, 0.01, 0.1, 0.01, 0.1, 2, "Exact", double.NaN, double.NaN, 0.002, 0.02, 0.002, 0.02);
        IndexList_InitializationPeriode = SC_D.NewList_ListData();
        IndexList_CalcThermalHygrothermal = SC_D.NewList_ListData(2, 1, "Thermal", 2, "Hygrothermal");
        IndexList_CopyDesignConditionsFrom = SC_D.NewList_ListData();

        // Months with their number of days (an int, added up to day positions); the short and roman
        // names label diagrams.
        IndexListMonth = SC_D.NewList_ListData(3, 1, "January", 31, 2, "February", 28, 3, "March", 31, 4, "April", 30,
            5, "May", 31, 6, "June", 30, 7, "July", 31, 8, "August", 31, 9, "September", 30, 10, "October", 31,
            11, "November", 30, 12, "December", 31);
        IndexListMonthShort = SC_D.NewList_ListData(2, 1, "Jan", 2, "Feb", 3, "Mar", 4, "Apr", 5, "May", 6, "Jun",
            7, "Jul", 8, "Aug", 9, "Sep", 10, "Oct", 11, "Nov", 12, "Dec");
        IndexListMonthRoman = SC_D.NewList_ListData(2, 1, "I", 2, "II", 3, "III", 4, "IV", 5, "V", 6, "VI",
            7, "VII", 8, "VIII", 9, "IX", 10, "X", 11, "XI", 12, "XII");

        indexList_VentilationOfVentilatedSpace = SC_D.NewList_ListData(2, 1, "Unventilated", 2, "Slightly ventilated", 3, "Well ventilated");
        indexList_VerticalHorizonthal = SC_D.NewList_ListData(2, 1, "Vertical", 2, "Horizontal");
        // Setting ways of a VariantData_NV; 6 is the calculator (d_Zone).
        indexList_SettingNetvolumeArea = SC_D.NewList_ListData(2, 1, "User defined", 2, "Visualized geometry",
            4, "Gross volume x 0.8", 5, "Floor area x room height", 6, "Calculator", 7, "Visualized gross volume");
        indexList_UnitVentilation = SC_D.NewList_ListData();
        indexList_SettingWay = SC_D.NewList_ListData();
        IndexList_ArtPartition = SC_D.NewList_ListData(2, 1, "Opaque", 2, "Transparent", 3, "Opening");
        IndexList_KindZone = SC_D.NewList_ListData(2, 1, "Heated zone", 2, "Attached zone");
        // as d_Zone's isUnheatedRoom/isCellar/isCrowlSpace/isWinterGarden/isUnheatedAttic/isSmallUnheatedRoom read them
        IndexList_KindAttachedZone = SC_D.NewList_ListData(2, 1, "Unheated room", 2, "Unheated cellar", 3, "Crawl space",
            4, "Winter garden", 5, "Unheated attic", 6, "Small unheated room");

        // orientation codes as SC_D.getOrientation and the orientation editor give them (8 is north), azimuth in column 2
        indexListOrientation = SC_D.NewList_ListData(3, 1, "South", 180.0, 2, "South-East", 135.0, 3, "South-West", 225.0, 4, "East", 90.0,
            5, "West", 270.0, 6, "North-East", 45.0, 7, "North-West", 315.0, 8, "North", 0.0, 9, "Horizontal", 0.0, 10, "Inclined", 0.0);
        indexListOrientationShort = SC_D.NewList_ListData(2, 1, "South", 2, "SouthE.", 3, "SouthWe.", 4, "East", 5, "West",
            6, "NorthEa.", 7, "NorthWe.", 8, "North", 9, "Horizo.", 10, "Incl.");
        indexListOrientationVeryShort = SC_D.NewList_ListData(2, 1, "S", 2, "SE", 3, "SW", 4, "E", 5, "W", 6, "NE", 7, "NW",
            8, "N", 9, "H", 10, "I");
        IndexList_OrientationAzimuth = SC_D.NewList_ListData(2, (int)enumTypeOrientationAzimuth.enumOrient, "Orientation", 2, "Azimuth");
        IndexList_GenerSection_ = SC_D.NewList_ListData(2, 1, "Rectangle", 2, "L-shape", 3, "U-shape");
        // roofs and bottoms as d_GenerateBuilding makes them: 1 a pitched roof over a heated attic (h1-h3), 2 one over an
        // unheated attic, 3 a flat roof over a ventilated space (h1), 4 a flat roof, 5 an adiabatic ceiling; 1 an unheated,
        // 2 a heated cellar, 3 a slab on the ground, 4 an adiabatic floor
        IndexList_Roof_ = SC_D.NewList_ListData(2, 1, "Pitched roof, heated attic", 2, "Pitched roof, unheated attic",
            3, "Flat roof, ventilated space", 4, "Flat roof", 5, "Adiabatic ceiling");
        IndexList_GenerBottom = SC_D.NewList_ListData(2, 1, "Unheated cellar", 2, "Heated cellar", 3, "Slab on grade",
            4, "Adiabatic floor");
        indexList_KindInnerFigure_ = SC_D.NewList_ListData(2, (int)KindInnerFigure.Rectangle, "Rectangle",
            (int)KindInnerFigure.Rectangle2, "Rectangle (2 sides)", (int)KindInnerFigure.Circle, "Circle",
            (int)KindInnerFigure.Rectangle4, "Rectangle (4 sides)");
        indexListGridKind = SC_D.NewList_ListData(2, 1, "Set by the volumes", 2, "Automatic");
        indexListExpandingContracting = SC_D.NewList_ListData(2, 1, "Expanding", 2, "Contracting");

        // a source's kind (d_CL_Source sends 1-3; a file is its source type 2), where in its layer it acts (1 at one depth,
        // 2 between two depths, 3 the whole layer) and, for the air infiltration source, the air tightness class with its
        // envelope infiltration q50 [m3/m2h] in column 2 (1: the user's own q50)
        indexListHygrothermalSources = SC_D.NewList_ListData(2, 1, "Heat source", 2, "Moisture source", 3, "Air change source");
        indexListHygrothermalSourcesSpreadArea = SC_D.NewList_ListData(2, 1, "At one depth", 2, "Between two depths", 3, "Whole layer");
        indexListHygrothermalSourcesSourceTypeHeat = SC_D.NewList_ListData(2, 1, "Constant", 2, "From file");
        indexListHygrothermalSourcesSourceTypeMoisture = SC_D.NewList_ListData(2, 1, "Constant", 2, "From file", 3, "Air infiltration");
        indexListHygrothermalSourcesSourceTypeAirChange = SC_D.NewList_ListData(2, 1, "Constant", 2, "From file");
        indexListHygrothermalSourcesSourceTermClipping = SC_D.NewList_ListData(2, 1, "None", 2, "Limit to saturation", 3, "Limit to 95 % RH");
        indexListHygrothermalSourcesSourceAirTightness = SC_D.NewList_ListData(3, 1, "User defined", double.NaN, 2, "Class A", 1.0,
            3, "Class B", 3.0, 4, "Class C", 5.0);
        indexListHygrothermalSourcesSourceMixWithAirFrom = SC_D.NewList_ListData(2, 1, "Outer air", 2, "Zone");
        indexListDataTypeFile = SC_D.NewList_ListData();
        indexListKindOptionalClimate = SC_D.NewList_ListData(2, 1, "File based", 2, "Sine curve", 3, "EN 13788", 4, "EN 15026",
            5, "ASHRAE 160P", 6, "Parameters of the weather file");

        indexListAbsorptionEmisionWUFI = SC_D.NewList_ListData();
        indexListAbsorptionEmisionWUFIGround = SC_D.NewList_ListData();
        indexListSurfaceSdInnerWUFI = SC_D.NewList_ListData();
        indexListSurfaceSdOuterWUFI = SC_D.NewList_ListData();
        indexListKindRainLoadWUFI = SC_D.NewList_ListData(2, -1, "No rain load", 1, "According to inclination", 2, "User defined");
        indexListKindRainAbsorptionWUFI = SC_D.NewList_ListData(2, -1, "No absorption", 1, "Depending on inclination", 2, "User defined");
        indexListSelectionRsiRse = SC_D.NewList_ListData(2, 1, "Standard values", 2, "User defined");
        indexListSelectionClimateExtern = SC_D.NewList_ListData(2, 1, "Database", 2, "User defined file");
        indexListKindHVACsys = SC_D.NewList_ListData(2, 1, "Max. heating power", 2, "Max. cooling power", 3, "Humidification capacity",
            4, "Dehumidification capacity", 5, "Mechanical system capacity");
        indexList_HVACsysDefinition = SC_D.NewList_ListData(2, (int)i_SysDef.user, "User defined",
            (int)i_SysDef.oldStyle, "Ventilation system with coils", (int)i_SysDef.dynamicHeatingQuickStart_UseStart, "Quick start",
            (int)i_SysDef.dynamicHeatingDetailed, "Radiators", (int)i_SysDef.dynamicHeatingDetailedTABS2PipeSystem, "TABS, 2-pipe system",
            (int)i_SysDef.dynamicHeatingDetailedTABS2PipeSystemOneExternalThermalLoad, "TABS, 2-pipe system, one external thermal load",
            (int)i_SysDef.dynamicHeatingDetailedTABS, "TABS and radiators", (int)HVACsys.Def.TABSdetailed_Cooling, "TABS cooling",
            (int)i_SysDef.dynamicHeatingTABS_KlimaBrunnen, "Cooling fountain",
            (int)i_SysDef.dynamicHeatingTABS_SplitDistributionUnit, "Indoor air distribution units");
        indexList_HVACtypeDistribution = SC_D.NewList_ListData();
        indexListSolarDistribution = SC_D.NewList_ListData(2, 1, "Automatic", 2, "User defined");
        indexListInnerClimateZone = SC_D.NewList_ListData(2, 1, "Optional climate", 2, "Calculated");
        indexListKindInitialCondComponent = SC_D.NewList_ListData(2, (int)Num_WUFI_InitialCondKind.ConstantRH, "Constant relative humidity",
            (int)Num_WUFI_InitialCondKind.Constant_WC, "Water content per layer");
        indexList_TypeCalculation = SC_D.NewList_ListData(2, 1, "Calculated", 2, "Design conditions", 3, "Optional climate");
        indexList_TypeZoneOterClimate = SC_D.NewList_ListData(2, 1, "Outer air", 2, "Zone");

        indexList_KindLine = SC_D.NewList_ListData(2, 1, "Line", 2, "Points", 3, "Line and points", 4, "Bars", 5, "Area");
        indexList_TimeUnit = SC_D.NewList_ListData(2, (int)TimeUnit.hour, "Hours", (int)TimeUnit.month, "Days", (int)TimeUnit.year, "Years");
        indexList_OrderLayers = SC_D.NewList_ListData(2, 1, "From inside to outside", 2, "From outside to inside");

        // Every unit with its label and the factor to its SI base unit (ListUnitsIndex); a negative
        // number is an entry without unit. ActualizeUnits rewrites the labels for the unit system.
        indexList_Units = SC_D.NewList_ListData(3, -1, "Not relevant", 1.0);
        for (UNITid u = UNITid.not_defined; u < UNITid.CountUnits; u++)
            SC_D.Add_ListData(3, (int)u, SCunits.SUnit(u, TUnitSystem.usSI), SCunits.ConvertFactorSISI(u));
        indexList_UnitsAdditional = SC_D.NewList_ListData();
        indexList_UnitWaterContent = SC_D.NewList_ListData(3, (int)UNITid.kg_m3__lb_ft3, SCunits.SUnit(UNITid.kg_m3__lb_ft3, TUnitSystem.usSI),
            SCunits.ConvertFactorSISI(UNITid.kg_m3__lb_ft3), (int)UNITid.Mpercent__Mpercent, SCunits.SUnit(UNITid.Mpercent__Mpercent, TUnitSystem.usSI),
            SCunits.ConvertFactorSISI(UNITid.Mpercent__Mpercent));
        indexList_CurveTimeSeriesMeanSum = SC_D.NewList_ListData(2, 1, "Time series", 2, "Mean layer temperature", 3, "Mean layer rel. humidity",
            4, "Weighted sum", 5, "Mean layer water content");

        // 3 is the adiabatic side (Form_ComponentWUFIplus_OptionalClimate sets it for -3), 4 a component's inner surface climate
        indexList_OuterClimateComponent = SC_D.NewList_ListData(2, 1, "Outer climate", 2, "Optional climate", 3, "Adiabatic",
            4, "Component inner surface");
        indexList_OptionalClimate_SineCurve = SC_D.NewList_ListData(2, 1, "Normal moisture load", 2, "High moisture load",
            3, "Low moisture load", 4, "Swimming pool", (int)WUFIplus_SineType.User_defined, "User defined");
        indexList_OptionalClimate_EN13788 = SC_D.NewList_ListData(2, 1, "Humidity class 1", 2, "Humidity class 2", 3, "Humidity class 3",
            4, "Humidity class 4", 5, "User defined");
        indexList_OptionalClimate_EN15026 = SC_D.NewList_ListData(2, 1, "Normal moisture load", 2, "High moisture load");
        indexList_OptionalClimate_ASHRAE160P_ACType = SC_D.NewList_ListData(2, 1, "No air conditioning", 2, "Air conditioning",
            3, "Air conditioning with dehumidification");
        indexList_OptionalClimate_ASHRAE160P_AirExchangeRate = SC_D.NewList_ListData(2, 1, "User defined", 2, "Calculated", 3, "Default");
        indexList_OptionalClimate_ASHRAE160P_NumberBedrooms = SC_D.NewList_ListData(2, 1, "1", 2, "2", 3, "3", 4, "4", 5, "5 or more");

        indexList_VentilationControl = SC_D.NewList_ListData(2, 1, "Constant", 2, "Temperature difference", 3, "Outer temperature",
            4, "Humidity difference", 5, "CO2 difference", 6, "Mixed");
        // 2 the humidistat heating, 3 the thermostat of another zone (Form_ZoneConditions_HeatingControl)
        indexList_ZoneHeatingControl = SC_D.NewList_ListData(2, 1, "Thermostat", 2, "Humidistat heating", 3, "Control according to zone");
        indexList_IfNegativeAirBalance = SC_D.NewList_ListData(2, 1, "Outer air", 2, "Ignore");
        indexList_ZoneHeatingControlParameter = SC_D.NewList_ListData(2, 1, "Air temperature", 2, "Operative temperature");
        indexList_OperationSolarProtection = SC_D.NewList_ListData(2, 1, "Always closed", 2, "Radiation limit", 3, "Periods");
        // column 2: the separator d_Separator.ToString gives; kind 3 is the user's own string (d_Separator.separator)
        indexList_SeparatorsFile = SC_D.NewList_ListData(3, 1, "Tabulator", "\t", 2, "Semicolon", ";", 3, "User defined", "",
            4, "Space", " ", 5, "Comma", ",");
        indexList_SelectionGraphics = SC_D.NewList_ListData();
        indexList_ViewAdjonedComponts = SC_D.NewList_ListData(2, 1, "Show", 2, "Hide");
        indexList_ViewEditOpeningsInsideOutside = SC_D.NewList_ListData(2, 1, "View from outside", 2, "View from inside");
        indexList_CalculationNewContinue = SC_D.NewList_ListData(2, 1, "New calculation", 2, "Continue calculation");

        indexList_TypeOpeningAirFlowElements = SC_D.NewList_ListData(2, (int)TYP_AirFlow.DirectionDependent, "Direction dependent",
            (int)TYP_AirFlow.DirectionDependent_Opening, "Direction dependent opening", (int)TYP_AirFlow.Opening, "Opening",
            (int)TYP_AirFlow.LeakageSlitDimension, "Leakage area", (int)TYP_AirFlow.Slit, "Slit", (int)TYP_AirFlow.Duct, "Duct",
            (int)TYP_AirFlow.Fan, "Fan");
        indexList_TypeFanAirFlowElements = SC_D.NewList_ListData(2, (int)TYP_AirFlow_Fan.ConstantMassFlow, "Constant mass flow",
            (int)TYP_AirFlow_Fan.ConstantVolumeFlow, "Constant volume flow", (int)TYP_AirFlow_Fan.Predefined, "Fan performance data");
        indexList_TypeFanAirFlowDirection = SC_D.NewList_ListData(2, (int)TYP_AF_FanDirection.ExtractAirOpposite, "Extract air", 2, "Supply air");
        indexList_AirFlowAdditionalControl = SC_D.NewList_ListData(2, 1, "None", 2, "Periods");
        // Terrain categories with boundary layer thickness (m) and wind profile exponent; 5 is user
        // defined (d_BuildingAirFlow).
        indexList_BoundaryLayerThicknessExponent = SC_D.NewList_ListData(4, 1, "Large city centres", 460.0, 0.33,
            2, "Urban and suburban areas, wooded areas", 370.0, 0.22, 3, "Open terrain with scattered obstructions", 270.0, 0.14,
            4, "Flat, unobstructed areas exposed to wind over water", 210.0, 0.10, 5, "User defined", 0.0, 0.0);

        indexListUnits_IP_SI = SC_D.NewList_ListData(2, (int)TUnitSystem.usSI, "SI", (int)TUnitSystem.usIP, "IP");
        indexList_Languages = SC_D.NewList_ListData();
        indexListDimesionsVisualizedGeometry = SC_D.NewList_ListData(2, 1, "Inner dimensions", 2, "Outer dimensions");
        indexListGenerallDynamic1 = SC_D.NewList_ListData();
        indexListGenerallDynamic2 = SC_D.NewList_ListData();
        indexListCalcZonesMethod = SC_D.NewList_ListData();
        indexListDimThermalBridge = SC_D.NewList_ListData(2, 2, "2D", 3, "3D");
        indexListExplicitImplicitThermalBridge = SC_D.NewList_ListData(2, 1, "Explicit", 2, "Implicit");
        indexListZoneAttachment = SC_D.NewList_ListData();
        indexListHeatedZoneAttachment = SC_D.NewList_ListData();
        indexListComponentZoneAttachment = SC_D.NewList_ListData();
        indexListComponentLayers = SC_D.NewList_ListData();
        indexListHeatedZoneGraph = SC_D.NewList_ListData();
        indexListComponentGraph = SC_D.NewList_ListData();
        indexListObjects3DGraph = SC_D.NewList_ListData();
        indexListHVACGraph = SC_D.NewList_ListData();
        indexListHeatedZoneThermostat = SC_D.NewList_ListData();
        indexListPeriodicFile = SC_D.NewList_ListData(2, 1, "Periods", (int)TYP_PeriodType.File, "File", 3, "Optional climate");
        indexListPeriodicFileOptClimate = SC_D.NewList_ListData(2, 1, "Periods", 2, "File", 3, "Optional climate");

        IndexList_AirFlowSettings = SC_D.NewList_ListData(2, (int)AFbuildingSettings.DataFromWUFIPro, "Component data",
            2, "Infiltration (ACH50)", 3, "Leakage coefficient", 4, "Effective leakage area (ELA)");   // as d_BuildingAirFlow takes them
        Index_ShadingSettings = SC_D.NewList_ListData(2, 1, "Standard", 2, "Detailed");
        Index_ShadingDirect = SC_D.NewList_ListData(2, 1, "Without direct shading", 2, "With direct shading");
        IndexList_YesNo = SC_D.NewList_ListData(2, 1, "Yes", 2, "No");
        IndexList_ReferenceUnitLoads = SC_D.NewList_ListData(2, 1, "Person", 2, "Area");
        // Day profile types and reference units carry the unit of their values in column 2; the types are the PeriodsNr
        // kinds (d_Period.getName and getStandardUnit read them by kind), with the unit d_HourData gives their values
        IndexListTypeDayProfile = SC_D.NewList_ListData(3, 1, "Minimum temperature", UNITid.Temperature__Degree,
            2, "Maximum temperature", UNITid.Temperature__Degree, 3, "Minimum relative humidity", UNITid.RelHumidity__,
            4, "Maximum relative humidity", UNITid.RelHumidity__, 5, "Maximum CO2 concentration", UNITid.Concentration__mg_m3,
            6, "Ventilation", UNITid.MoistureAbsoluteChange__kg, 7, "Mechanical ventilation", UNITid.MoistureAbsoluteChange__kg,
            8, "Max. heating power", UNITid.Power__W, 9, "Max. cooling power", UNITid.Power__W,
            10, "Humidification capacity", UNITid.MoistureAbsoluteChange__kg, 11, "Dehumidification capacity", UNITid.MoistureAbsoluteChange__kg,
            12, "Mechanical system capacity", UNITid.MoistureAbsoluteChange__kg, 13, "Loads", UNITid.not_defined,
            14, "Interzonal ventilation", UNITid.VolumeFlow__m3_h, 15, "Solar protection reduction factor", UNITid.__,
            16, "Opening factor", UNITid.__, 17, "Water uptake", UNITid.Volume_L, 18, "Cold water temperature", UNITid.Temperature__Degree);
        IndexList_ReferenceUnitDayProfile = SC_D.NewList_ListData(3, 1, "Person", UNITid.Person__Person, 2, "Area", UNITid.m2__ft2,
            5, "None", UNITid.not_defined);

        indexList_TypeHVACheatSource = SC_D.NewList_ListData(2, 600, "Air source heat exchanger");
        indexList_TypeHVACAirSourceHeatExchanger = SC_D.NewList_ListData(2, 1, "Counterflow", 2, "Cross flow");
        indexList_ControlKlimabrunnen = SC_D.NewList_ListData(2, 1, "Zone temperature", 2, "Dew point");
        IndexList_WindowVentilation = SC_D.NewList_ListData(2, 1, "Outer air to zone", 2, "Zone to outer air");
        // columns 2-8 as d_WindowLayer.setFillGasProperties copies them (its GetFillGasProperties fields): conductivity
        // a + b*T, viscosity a + b*T, specific heat a + b*T and molar mass, the gases of EN ISO 15099 (annex B)
        IndexList_WindowGasProperties = SC_D.NewList_ListData(9,
            1, "Air", 2.873e-3, 7.760e-5, 3.723e-6, 4.94e-8, 1002.737, 1.2324e-2, 28.97,
            2, "Argon", 2.285e-3, 5.149e-5, 3.379e-6, 6.451e-8, 521.9285, 0.0, 39.948,
            3, "Krypton", 9.443e-4, 2.826e-5, 2.213e-6, 7.777e-8, 248.0907, 0.0, 83.80,
            4, "Xenon", 4.538e-4, 1.723e-5, 1.069e-6, 7.414e-8, 158.3397, 0.0, 131.30,
            99, "User defined", double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN);
        IndexList_MultiplicatonAdditional = SC_D.NewList_ListData(2, 1, "User defined", 2, "From selection");
        // where the comments on the pages are written, as Form_MainWindow.setParentFormForForms places them
        IndexList_CommentsOnFormsOptions = SC_D.NewList_ListData(2, 1, "Separate window", 2, "Right of the pages", 3, "Below the pages", 4, "None");
        IndexList_Variants = SC_D.NewList_ListData();
        indexListWindowTypeLayer = SC_D.NewList_ListData(2, (int)ElementKind.SDE, "Pane", 2, "Fill gas", (int)ElementKind.DSC, "Shading");
        indexList3D_T_RH_WC = SC_D.NewList_ListData(2, 1, "Temperature", 2, "Relative humidity", 3, "Water content");

        indexListPH_Shading = SC_D.NewList_ListData(2, 1, "User defined", 2, "Simplified", 3, "Calculated");
        indexListPH_ClimateStandardRegional = SC_D.NewList_ListData(2, 1, "Standard", 2, "Regional", 3, "User defined");
        indexListPH_CertificationCriteria = SC_D.NewList_ListData(2, 1, "Passive House", 2, "PHIUS+ 2015", 3, "PHIUS+ 2018",
            (int)PH_CertificateCriteria.verificationOfRegulatoryCompliance, "Verification of regulatory compliance",
            5, "PHIUS+ 2018 input, climate zone", 6, "PHIUS+ 2018 input", 7, "Phius 2021");
        indexListPH_TargetData = SC_D.NewList_ListData(2, 1, "Calculated", 2, "User defined");
        indexListPH_ClimateRegional = SC_D.NewList_ListData();
        indexListPH_ClimateStandard = SC_D.NewList_ListData();
        // The DIN 4108-2 cases read their name again from column 1.
        indexListPH_BuildingType_ = SC_D.NewList_ListData(2, (int)PH_BuildingType.Residential, "Residential",
            (int)PH_BuildingType.nonResidential, "Non-residential");
        indexListPH_BStatus = SC_D.NewList_ListData(2, 1, "New construction", 2, "Retrofit", 3, "Mixed");
        indexListPH_Btype = SC_D.NewList_ListData(2, 1, "Single family house", 2, "Terraced house", 3, "Multi family house", 4, "Other");
        indexListPH_DefInfiltration = SC_D.NewList_ListData(2, 1, "ACH 50", 2, "Envelope airtightness at 50 Pa");
        // occupancy types as c_passive's e_Choice_UtilisationPattern numbers them (residential 1-3, non-residential 4-7,
        // 7 only for PHIUS+ 2018: dVariant_PH.AdjustToCertificateCriteria), named as its Choice_UtilisationPattern_Array
        indexListPH_UtilizationResidential = SC_D.NewList_ListData(2, (int)PH_UtilizationResidential.Passive_house, "Residential building",
            2, "Home for elderly/students", 3, "Other");
        indexListPH_UtilizationNonResidential = SC_D.NewList_ListData(2, (int)PH_UtilizationNonResidential.Offices_Service_residential,
            "Office/administrative building", 5, "School", 6, "Other", 7, "Undefined/unfinished building");
        indexListPH_TypValuesUsed = SC_D.NewList_ListData(2, 1, "Standard values", 2, "User defined");
        indexListPH_TypNumberOccupants = SC_D.NewList_ListData(2, 1, "User defined", (int)PH_TypMethod.typical35_occupancy, "35 m² per person");
        indexListPH_CalcMethod = SC_D.NewList_ListData(2, 4, "Monthly method");
        indexListPH_TypeThermalBridge = SC_D.NewList_ListData();
        indexListPH_TypeEquipment = SC_D.NewList_ListData(2, (int)i_D.ventilator, "Ventilation unit", 2, "Direct electric",
            (int)i_D.heatGenerator, "Boiler", 4, "District heating", (int)i_D.heatPump, "Heat pump", (int)i_D.solarCollector, "Solar collector",
            (int)i_D.fictituousDevice, "Ideal plant", (int)i_D.waterstorage, "Water storage", 9, "CHP", 10, "Photovoltaics",
            11, "Cooling unit", 12, "Split unit", 13, "Drain water heat recovery");
        indexListPH_TypeEquipmentDB = SC_D.NewList_ListData(2, 1, "Ventilation unit", 2, "Direct electric", 3, "Boiler", 4, "District heating",
            5, "Heat pump", 6, "Solar collector", 8, "Water storage");
        indexListPH_EnergySourceType = SC_D.NewList_ListData(2, (int)i_Eny_HG.naturalGas, "Natural gas", 2, "Oil", 3, "Wood", 4, "Other");
        indexList_TypeWaterStorage = SC_D.NewList_ListData(2, (int)i_WatStorTyp.coldStorage, "Solar storage", (int)i_WatStorTyp.hotStorage, "Buffer storage");
        indexList_WaterStorageKindElectricCharge = SC_D.NewList_ListData(2, 1, "None", 2, "Direct electric heating");
        indexListPH_SpecificCapacity = SC_D.NewList_ListData(2, 1, "Lightweight", 2, "Mixed", 3, "Massive", 6, "Calculator");
        indexListPH_RoomHeightSpecification = SC_D.NewList_ListData(2, 1, "User defined", 6, "Calculator");
        IndexList_PHZoneAttachement = SC_D.NewList_ListData();
        indexListPH_PositionPerimeterInsulation = SC_D.NewList_ListData(2, 1, "Horizontal", 2, "Vertical");
        indexListPH_TypeSetting = SC_D.NewList_ListData(2, (int)UseOfSetting.perimeterMethod, "User defined",
            (int)UseOfSetting.slabsOnGradeMethod, "Calculator");
        indexListPH_FloorSlabType = SC_D.NewList_ListData(2, 1, "Heated basement", 2, "Unheated basement", 3, "Slab on grade", 4, "Crawl space");
        // energy carriers as c_passive's e_HeatSourceType numbers them (the factors' carriers, named as dVariant_PH.PEname)
        indexListPH_EnergyCarierDistrictHeating = SC_D.NewList_ListData(2, 2, "Oil", 3, "Natural Gas", 4, "LPG", 5, "Hard Coal",
            6, "Wood", 9, "Hard Coal CGS 70% CHP", 10, "Hard Coal CGS 35% CHP", 11, "Hard Coal HS 0% CHP", 12, "Gas CGS 70% CHP",
            13, "Gas CGS 35% CHP", 14, "Gas HS 0% CHP", 15, "Oil CGS 70% CHP", 16, "Oil CGS 35% CHP", 17, "Oil HS 0% CHP");
        indexListPH_HeatPumpType = SC_D.NewList_ListData(2, 1, "Air", 2, "Ground", 3, "Cooling only", 4, "Exhaust air", 5, "Water");
        indexListPH_HeatPumpPriority = SC_D.NewList_ListData(2, 1, "Space heating", 2, "DHW");
        // home devices as c_passive.getoutputstring(5) names the types add_ElectricityDemand takes; column 2 the reference
        // of their energy demand (1 use or year, 2 day or year, 3 use, year or CEF; add_ElectricityDemand converts 1-6 by
        // it), column 3 negative where no reference is chosen (dPH_HomeDevice.Relevant_EnergyDemandReference)
        indexListPH_HomeDevice = SC_D.NewList_ListData(4, 1, "Kitchen dishwasher", 1, 0, 2, "Laundry - washer", 1, 0,
            3, "Laundry - dryer", 3, 0, 4, "Kitchen refrigerator", 2, 0, 5, "Kitchen freezer", 2, 0,
            6, "Kitchen fridge/freeze combo", 2, 0, 7, "Kitchen cooktop", 0, -1, 8, "Lighting", 0, -1, 9, "Plug loads", 0, -1,
            10, "Small applications per person", 0, -1, 11, "User defined", 2, -1, 13, "PHIUS+ 2015 MELS", 2, -1,
            14, "PHIUS+ 2015 Interior lighting", 2, -1, 15, "PHIUS+ 2015 Exterior lighting", 2, -1,
            16, "PHIUS+ 2015 Garage lighting", 2, -1, 17, "User defined lighting", 2, -1, 18, "User defined MELs", 2, -1);
        indexListPH_HomeDevice_1_2 = SC_D.NewList_ListData(2, 1, "Cold water connection", 2, "Hot water connection", 3, "None");
        indexListPH_HomeDevice_3 = SC_D.NewList_ListData(2, 1, "Clothes line", 2, "Drying closet", 3, "Drying closet in the extract air",
            4, "Condensation dryer", 5, "Electric exhaust air dryer", 6, "Gas exhaust air dryer");
        // 5 is the quantity the user enters (dPH_HomeDevice.getObjectForCount)
        indexListPH_ReferenceQuantity = SC_D.NewList_ListData(2, (int)PH_ZoneQuantityReference.NumberOfOccupants, "Occupants",
            (int)PH_ZoneQuantityReference.HeatedZonesNumberOfOccupants, "Occupants of heated zones",
            (int)PH_ZoneQuantityReference.NumberOfBedrooms, "Bedrooms", (int)PH_ZoneQuantityReference.HeatedFloorAreaTimesUnits, "Units",
            5, "User defined", (int)PH_ZoneQuantityReference.HeatedZonesArea, "Area of heated zones",
            (int)PH_ZoneQuantityReference.area, "Area", (int)PH_ZoneQuantityReference.NoReference, "No reference");
        indexListPH_HomeDevice_Reference_Use_Year = SC_D.NewList_ListData(2, 1, "kWh/use", 2, "kWh/a");
        indexListPH_HomeDevice_Reference_Day_Year = SC_D.NewList_ListData(2, 1, "kWh/d", 2, "kWh/a");
        indexListPH_HomeDevice_Reference_Use_CEF = SC_D.NewList_ListData(2, 1, "kWh/use", 2, "kWh/a", 3, "CEF");
        indexListPH_HomeDevice_7 = SC_D.NewList_ListData(2, 1, "Default", 2, "User defined");
        // extract air rooms with the default flows dPH_Room.getDefaltVolumeVent gives them (60, 40, 20, 20 m3/h); 99 takes
        // the user's own flows and an interzonal flow
        indexListPH_Room = SC_D.NewList_ListData(2, 1, "Kitchen", 2, "Bathroom", 3, "Shower", 4, "WC", 99, "User defined");
        indexListPH_typeVentilation = SC_D.NewList_ListData(2, 1, "Balanced ventilation with heat recovery", 2, "Extract air only",
            3, "Window ventilation");
        // Wind exposure with the coefficients e, f and the wind shield factor (columns 2 to 4).
        indexListPH_ExpositionVentilation_ = SC_D.NewList_ListData(5, 1, "Several sides exposed", 0.07, 15.0, 0.05,
            2, "One side exposed", 0.02, 20.0, 0.05, (int)PH_ExpositionVentilation.Individual, "User defined", 0.0, 0.0, 0.0);
        // auxiliary electricity as c_passive.getoutputstring(4) names the types add_ElectricAuxiliary takes (4 controlled, 10 with
        // its period of operation)
        indexListPH_SupportiveDevice = SC_D.NewList_ListData(2, 4, "Heating system circulation pump", 5, "Boiler heating auxiliary energy",
            6, "DHW circulating pump", 7, "DHW storage load pump", 8, "Boiler DHW system auxiliary energy",
            9, "Solarcollector auxiliary energy", 10, "Other");
        indexListPH_TypeSolarCollector = SC_D.NewList_ListData(2, 1, "Flat plate collector", 2, "Evacuated tube collector", 3, "User defined");
        indexListPH_SummerNightVent_NU = SC_D.NewList_ListData(2, 1, "None", 2, "Window", 3, "Mechanical");
        // countries of c_passive's e_Choice_LocationCountry, whose factors get_PECO2factors gives (2 the default)
        indexListPH_PE_CO2 = SC_D.NewList_ListData(2, 1, "USA", 2, "Germany", 3, "Italy", 4, "Canada", 5, "Japan", 6, "User defined");
        indexListPH_WaterStorageOptions = SC_D.NewList_ListData(2, 1, "Calculated", 2, "Measured", 3, "General");
        indexListPH_HeightUtilLevel = SC_D.NewList_ListData(2, 1, "Level 1", 2, "Level 2", 3, "Level 3");
        indexListPH_ActivityPersons = SC_D.NewList_ListData(2, 1, "Relaxed", 2, "Light activity", 3, "Office work", 4, "Moderate activity");
        // office and kitchen equipment as c_passive.getoutputstring(1) and (2) name the types it takes
        indexListPH_OfficeEquipment = SC_D.NewList_ListData(2, 1, "PC", 2, "Monitor", 3, "Copier", 4, "Printer", 5, "Server",
            6, "Telephone system", 7, "User defined");
        indexListPH_AuxElectricity = SC_D.NewList_ListData(2, 1, "Cooktop", 2, "Dishwasher", 3, "Refrigerator", 4, "User defined");
        indexListPH_AuxElectricityCooking = SC_D.NewList_ListData(2, 1, "Electric", 2, "Gas");
        indexListPH_AuxElectricityConection = SC_D.NewList_ListData(2, 1, "Cold water connection", 2, "Hot water connection");
        // Light transmission of the glazing (dValue).
        indexListPH_LightTransmissionGlazing = SC_D.NewList_ListData(3, 1, "Single glazing", 0.9, 2, "Double glazing", 0.8,
            3, "Triple glazing", 0.7, 4, "User defined", 0.0);
        indexListPH_LightingControll = SC_D.NewList_ListData(2, 1, "Manual", 2, "Daylight dependent", 3, "Presence detector");
        indexListPH_DuctType = SC_D.NewList_ListData(2, 1, "Supply air duct", 2, "Outdoor air duct");
        indexListPH_DuctShape = SC_D.NewList_ListData(2, 1, "Round", 2, "Rectangular");
        indexListPH_UtilisationPatternDynamic = SC_D.NewList_ListData();
        indexListPH_UtilisationPatternVentDynamic = SC_D.NewList_ListData();
        // summer heat recovery as c_passive controls it (1 never, 2 when it cools, 3 when it lowers the enthalpy, 4 always)
        // and the additional summer ventilation's control (2 by humidity, otherwise by temperature)
        indexListPH_SummerHRVHumidityRecovery = SC_D.NewList_ListData(2, 1, "None", 2, "Temperature controlled", 3, "Enthalpy controlled",
            4, "Always");
        indexListPH_AutomaticControlSystemVia = SC_D.NewList_ListData(2, 1, "Temperature", 2, "Humidity");
        indexListPH_ExhaustVent = SC_D.NewList_ListData(2, 1, "Kitchen", 2, "Bathroom", 3, "Other");
        indexListPH_InternalLoadsManualJ = SC_D.NewList_ListData(2, 1, "Default", 2, "User defined");
        indexListPH_ClimateZone = SC_D.NewList_ListData();
        indexListPH_OnsitUtilizationPV = SC_D.NewList_ListData(2, 1, "Calculated", 2, "User defined");
        indexListPH_OnSiteOffSitePV = SC_D.NewList_ListData(2, 1, "On site", 2, "Off site");
        indexListPH_OffSiteUtilisationPV = SC_D.NewList_ListData(2, 1, "Calculated", 2, "User defined");
        // the drain water heat recovery's fixture and location factors that dPH_HVACdevice.setDefaultVals takes
        indexListPH_DraiWaterFlowFixtureEffPreselection = SC_D.NewList_ListData(3, 1, "All showers", 1.0, 2, "Some showers", 0.5, 3, "User defined", 0.5);
        indexListPH_DraiWaterLocationPreselection = SC_D.NewList_ListData(3, 1, "Fixture and heater", 1.0, 2, "Fixture", 0.777, 3, "Heater", 0.777);
        // the values dPH_HomeDevice takes from column 2: the dishwasher's place settings (3 the user's own), the dryer's field
        // utilization factor (RESNET 301)
        indexListPH_DishWasherCapacityPreselection = SC_D.NewList_ListData(3, 1, "Standard", 12.0, 2, "Compact", 8.0, 3, "User defined", double.NaN);
        indexListPH_FieldUtilizationFactorPreselection = SC_D.NewList_ListData(3, 1, "Timer", 1.18, 2, "Moisture sensing", 1.04);
        indexListPH_CalcMethodDHWPiping = SC_D.NewList_ListData(2, 1, "Simplified", 2, "Individual pipes");
        indexListPH_DHWPipingMaterial = SC_D.NewList_ListData(2, 1, "Copper", 2, "CPVC", 3, "PEX");
        indexListPH_DHWPipingDiameter = SC_D.NewList_ListData(2, 1, "3/8 in", 2, "1/2 in", 3, "3/4 in", 4, "1 in");
        indexListPH_DHWDistributionUnitsOrFloorsSelection = SC_D.NewList_ListData(2, 1, "Units", 2, "Floors");
        // the hot water fixture effectiveness FormPH_Distribution_DHW_HotWaterPiping takes from column 2 (RESNET 301); 3 the user's own
        indexListPH_SelectionHotWaterFixtureEffectiveness = SC_D.NewList_ListData(3, 1, "Standard", 1.0, 2, "Low flow", 0.95,
            3, "User defined", double.NaN);

        // DIN 4108-2: the reports read the names from column 1, the climate regions also the
        // reference temperature (°C, column 2).
        indexListDIN4108_DayVentilation = SC_D.NewList_ListData(2, 1, "Increased day ventilation", 2, "Normal day ventilation");
        indexListDIN4108_NightVentilation = SC_D.NewList_ListData(2, 1, "No night ventilation", 2, "Increased night ventilation",
            3, "High night ventilation");
        indexListDIN4108_NightMechanicalVentilation = SC_D.NewList_ListData(2, 1, "No mechanical night ventilation",
            2, "Mechanical night ventilation");
        indexListDIN4108_ClimateRegion = SC_D.NewList_ListData(3, 1, "A", 25.0, 2, "B", 26.0, 3, "C", 27.0);
        indexListDIN4108_ChoiceClimate = SC_D.NewList_ListData(2, 1, "Climate region", 2, "Climate file");

        // Paper sizes by their System.Drawing.Printing.PaperKind number, with width and height in cm.
        indexListPaperSize = SC_D.NewList_ListData(4, 1, "Letter", 21.59, 27.94, 9, "A4", 21.0, 29.7);
        RS_Output.SC_Output.indexListPaperSize = indexListPaperSize;

        SC_D.coTranslateListData = false;
    }
}
