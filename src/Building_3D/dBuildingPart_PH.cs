/*
 * Holds the passive-house input data of one building variant and links it to a c_passive
 * calculation object. Its fields hold the building-wide settings, and getObjects exposes different
 * subsets of them for reports, input tabs, checks and saving. CheckData_PH validates these fields
 * together with zones, components and foundation interfaces. SendData_PH sums the heated zones
 * into area- and volume-weighted totals, fills phpp_case with them and with component, zone,
 * climate, HVAC and foundation data, and SendDataCalc_PH then runs the calculation and reads
 * results back into Results and ManualJ. SendData_PH has to run before anything that reads
 * phpp_case, suV, sumTreatedArea or NumberOccupants.
 */
using System;
using System.IO;
using System.Linq;
using BranoRia;
using passive;
using System.Collections;
using RS_Output;
using System.Windows.Forms;
using RS_Forms;
using RS_Calculator;

namespace Building_3D
{
    /// <summary>
    /// Overrides getObjects and BeforeAfter_LoadSave from C_Basic. Each data field carries its own
    /// label, unit and numeric arguments, so most of the logic here decides which fields appear in
    /// which context and how zone values are combined for the calculation.
    /// </summary>
    public class dBuildingPart_PH :C_Basic
    {
        #region !Declaration Passive house spezific data
        /// <summary>
        /// Owning variant. Every zone, component, HVAC, climate and certificate lookup goes through
        /// it, so it must be set before any check, send or output method runs. The constructor
        /// stores it and also hands it to the foundation interface list.
        /// </summary>
        public d_Variant pVar;
        /// <summary>
        /// Sum of the heated zones' volumes as chosen in SendData_PH: area times clear height under
        /// regulatory compliance, net volume otherwise. It is reset to zero at the start of each
        /// SendData_PH and is the divisor for every volume-weighted rate.
        /// </summary>
        public double suV;                          // only in SendtoPassive
        /// <summary>
        /// Sum of heated-zone floor areas. SendData_PH rebuilds it and uses it as the divisor for
        /// the area-weighted capacity and humidity values.
        /// </summary>
        public double sumTreatedArea;               // only in SendtoPassive
        /// <summary>
        /// Sum of the user-defined occupants of all heated zones. SendData_PH rebuilds it and
        /// passes it to phpp_case as NumberOfOccupantsInput.
        /// </summary>
        public int NumberOccupants;                 // only in SendtoPassive


        /// <summary>
        /// Starts at -1. Listed as "IdentNr" in the report branch and in the full list used for
        /// saving.
        /// </summary>
        public Int_N IdentNr = new Int_N(-1);
        public String_N YearOfConstruction = new String_N("", "Year of construction", 5);
        public String_N Name = new String_N("", "Name", 40);

        /// <summary>
        /// Each Int_NV choice field holds an integer index into the SC_ProgData list named in its
        /// constructor. The code compares Val against the matching PH_ enum value, for example
        /// BuildingType_PH.Val against PH_BuildingType.Residential.
        /// </summary>
        public Int_NV FloorSlabTypeSetting_Utv39 = new Int_NV("Setting", 6, SC_ProgData.indexListPH_TypeSetting);
        public Int_NV FloorSlabType_Utv39 = new Int_NV("Type", 2, SC_ProgData.indexListPH_FloorSlabType);
        public Int_NV BuildingType_PH = new Int_NV("Building category", 1, SC_ProgData.indexListPH_BuildingType_);
        public Int_NV BuildingStatuse_PH = new Int_NV("Building status", 1, SC_ProgData.indexListPH_BStatus);
        public Int_NV BuildingType1_PH = new Int_NV("Type", 1, SC_ProgData.indexListPH_Btype);
        public Int_NV DefInfiltration = new Int_NV("Input infiltration", 1, SC_ProgData.indexListPH_DefInfiltration);
        public Int_NV UtilizationResidential_PH = new Int_NV("Occupancy type", 1, SC_ProgData.indexListPH_UtilizationResidential);
        public Int_NV UtilizationNonResidential_PH = new Int_NV("Occupancy type", 4, SC_ProgData.indexListPH_UtilizationNonResidential);
        public Int_NV TypeOfValuesUsed_PH = new Int_NV("Internal gains setting", 1, SC_ProgData.indexListPH_TypValuesUsed);
        public Int_NV SettingNumberOfOccupants_PH = new Int_NV("Occupancy setting method", 1, SC_ProgData.indexListPH_TypNumberOccupants);
        /// <summary>
        /// BeforeAfter_LoadSave raises this to at least 1 after loading. SendData_PH passes its Val
        /// unchanged, and sInfoQuantityZone returns it directly for the HeatedFloorAreaTimesUnits
        /// reference.
        /// </summary>
        public Int_NV NumberHouseholds = new Int_NV("Number of units", UNITid.anzahl, 1, 1, 99999999);
        public Int_NV TypeVentilation = new Int_NV("Type of ventilation system", 1, SC_ProgData.indexListPH_typeVentilation);
        public Int_NV TypeSummerNightVentilation_NU = new Int_NV("Summer night ventilation", 1, SC_ProgData.indexListPH_SummerNightVent_NU);
        /// <summary>
        /// Decides where e, f and the wind shield factor come from. Individual uses the three wind
        /// fields further down; every other value reads them from this list's row (see get_e_f_i).
        /// </summary>
        public Int_NV ExpositionVentilation_ = new Int_NV("Building wind exposure", 2, SC_ProgData.indexListPH_ExpositionVentilation_);
        public Int_NV PositionPerimeterInsulation_Utv39 = new Int_NV("Position of the perimeter insulation",1, SC_ProgData.indexListPH_PositionPerimeterInsulation);
        public Int_NV SummerHRVHumidityRecovery = new Int_NV("Summer HRV/humidity recovery", 1, SC_ProgData.indexListPH_SummerHRVHumidityRecovery);
        public Int_NV AutomaticControlSystemVia = new Int_NV("Automatic control system via", 1, SC_ProgData.indexListPH_AutomaticControlSystemVia);
        /// <summary>
        /// SendData_PH turns a value above 4 into Choice_MoreThan5Stories = 1 and also passes the
        /// number itself.
        /// </summary>
        public Int_NV NumberOfFloors = new Int_NV("Number of floors", UNITid.ohne, 1, 1, 1000);
        /// <summary>
        /// Each String_NV numeric input carries its label, unit and further numeric arguments. The
        /// code reads Val for the number and OK or isOK to see whether a usable value is present;
        /// SendData_PH does this for TemperatureMechanicalServiceRoom.
        /// </summary>
        public String_NV InteriorTemperature = new String_NV("Indoor temperature", UNITid.C, 20d, 6, 0d, 30d);
        public String_NV MinimumAcceptableIndoorTemperatureNightVent = new String_NV("Preferred minimum indoor temperature for night ventilation", UNITid.C, 20, 6, 10, 30);
        public String_NV SupplyAirPerPerson = new String_NV("Fresh air per person", UNITid.m3_per_h, SC_D.convert(UNITid.m3_per_h, 18d, TUnitSystem.SI), 7, 0.1, 1000);
        public String_NV AirChangeRate_Utv39 = new String_NV("Basement ventilation ACH", UNITid.ACHluft, 0.5, 4, 0, 100);
        public String_NV PerimeterInsulationWidthDepth_Utv39 = new String_NV("Perimeter insulation width/depth", UNITid.Laenge, 1, 6, 0, 10);
        public String_NV PerimeterInsulationThickness_Utv39 = new String_NV("Thickness of perimeter insulation", UNITid.dicke, 0.05, 6, 0, 10);
        public String_NV ConductivityPerimeterInsulation_Utv39 = new String_NV("Conductivity perimeter insulation", UNITid.Lambda, 0.1, 6, 0, 10);
        /// <summary>
        /// DefInfiltration decides which of n50 and EnvelopeAirtightnessCoefficient applies. The
        /// ventilation tabs show one cOutputNameValuePH row with id 1 in their place, while
        /// SendData_PH passes both values and the choice to the calculation.
        /// </summary>
        public String_NV n50 = new String_NV("Infiltration (ACH 50)", UNITid.ACHluft, "", 7, 0.0000001, 100000);
        public String_NV EnvelopeAirtightnessCoefficient = new String_NV("Envelope airtightness at 50 Pa", UNITid.m3_per_hm2, "", 6, 0, 9999);
        /// <summary>
        /// Shown in the ventilation subsets only when the certificate criteria is
        /// verificationOfRegulatoryCompliance. Its paired calculator is
        /// Calculator_NetAirVolumePressTest.
        /// </summary>
        public String_NV NetAirVolumePressTest = new String_NV("Net air volume for press. test", UNITid.Volume, "", 7, 1, 100000000);
        /// <summary>
        /// Appears on the input tab only when onlyNonPassiveHouse is true. SendData_PH passes it as
        /// SpecificPowerInternal_W_m2.
        /// </summary>
        public String_NV InternalHeatGainsUserDef = new String_NV("Internal heat gains", UNITid.W_per_m2, "", 6, 0, 1000000);
        public String_NV MaxHumidityRatio_Dehumidification_g_kg = new String_NV("Max. humidity ratio (if dehumidification)", UNITid.g_per_kg, 12, 9, 0, 500);
        public String_NV OverheatingLimit = new String_NV("Overheating temperature threshold", UNITid.C, 25, 6, 22, 35);
        /// <summary>
        /// When this field is not OK, SendData_PH sends 20 instead of its value.
        /// </summary>
        public String_NV TemperatureMechanicalServiceRoom = new String_NV("Mechanical room temperature", UNITid.C, 20, 6, 0, 30);
        public String_NV PhotovoltaicAnnualElectricityGeneration_NU = new String_NV("Photovoltaic/renewable annual electricity generation", "kWh/a", "0", 5, 0, 10000000000);
        public String_NV DHW_Consumption = new String_NV("DHW consumption (60°) per person per day", UNITid.l_per_personday, "", 6, 0, 999.9);
        public String_NV AverageColdWaterTemperatureSupply = new String_NV("Average cold water temperature of the supply", UNITid.C, "", 6, 0, 30);
        public String_NV PhaseShiftMonthsGround_Utv39 = new String_NV("Phase shift months", "months", "", 6, 0, 12);
        public String_NV HarmonicfractionGround_Utv39 = new String_NV("Harmonic fraction", UNITid.percent, "", 6, -100, 100);
        public String_NV ShiftOfAverageTemperature_K_Utv39 = new String_NV("Shift of average temperature", UNITid.Kelvin, "", 6, 0, 100);
        /// <summary>
        /// The e, f and shield factor inputs are read only when ExpositionVentilation_ is
        /// Individual; otherwise get_e_f_i reads the values from the exposure list.
        /// </summary>
        public String_NV WindProtectionCoefficient_e = new String_NV("Wind screening coefficient (e)", UNITid.anzahl, "", 6, 0, 1);    //DefWindShieldingCoefficientUCe
        public String_NV WindProtectionCoefficient_f = new String_NV("Wind exposure factor (f)", UNITid.anzahl, "", 6, 0, 1000);       //DefWindShieldingCoefficientUCf
        public String_NV WindShieldFactor_Input = new String_NV("Wind shield factor", UNITid.anzahl, "", 6, 0, 1);
        public String_NV TapOpeningsPersonDay = new String_NV("Tap openings per person and day", UNITid.anzahl, 3, 6, 0, 50);
        public String_NV TapOpeningsUtilizationDaysYear = new String_NV("Tap openings utilization days per year", UNITid.Tage, 365, 6, 0, 365);
        /// <summary>
        /// Basement geometry and U-values. Each VariantData_NV starts in
        /// PH_TypeSetting.nominalValueInput with a setting chooser and lists perimeterMethod and
        /// slabsOnGradeMethod as its setting uses. Together with the other basement fields they
        /// form the ZoneDataPH subset, which is copied into the first foundation interface when
        /// older projects load.
        /// </summary>
        public VariantData_NV BasementDepth_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Depth of basement slab below ground surface", UNITid.Laenge, -1, 1000, 6);
        public VariantData_NV HeightWallAboveGround_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Height of basement wall above grade", UNITid.Laenge, 0, 1000, 8);
        public VariantData_NV AreaVentilationOpenings_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Crawlspace vent openings", UNITid.Flaeche, 0, 10000000000, 8);
        public VariantData_NV AreaFloor_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Floor slab area", UNITid.Flaeche, 0, 10000000000, 8);
        public VariantData_NV U_Floor_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexListPH_TypeSetting, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "U-Value of basement slab", UNITid.U_Value, 0.00001, 1000, 6);
        public VariantData_NV AreaCeilingUnhToCellar_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Floor / Ceiling area", UNITid.Flaeche, 0, 10000, 10);
        public VariantData_NV U_CeilingUnhToCellar_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexListPH_TypeSetting, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "U-value ceiling to unheated cellar", UNITid.U_Value, 0.00001, 1000, 6);
        public VariantData_NV U_WallBelow_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexListPH_TypeSetting, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "U-Value of basement wall", UNITid.U_Value, 0.00001, 1000, 6);
        public VariantData_NV U_WallAbove_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexListPH_TypeSetting, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "U-Value wall above ground", UNITid.U_Value, 0.00001, 1000, 6);
        public VariantData_NV Perimeter_P_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Floor slab perimeter (P)", UNITid.Laenge, 1, 10000, 7);
        public VariantData_NV BasementVolume_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Basement volume", UNITid.Volume, 1, 10000000000, 8);
        public VariantData_NV U_FloorCrowlSpace_Utv39 = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexListPH_TypeSetting, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "U-Value of crawlspace floor", UNITid.U_Value, 0.00001, 1000, 6);
        public Bool_N NonCombustibleMaterials = new Bool_N("Non combustible materials", false);

        /// <summary>
        /// Calculators paired with the floor area, ceiling area, perimeter, basement volume and
        /// vent-opening fields. They travel with the ZoneDataPH subset and with the full list used
        /// for saving.
        /// </summary>
        public d_Calculator Calculator_AreaFloor_Utv39 = new d_Calculator();
        public d_Calculator Calculator_AreaCeilingUnhToCellar_Utv39 = new d_Calculator();
        public d_Calculator Calculator_Perimeter_P_Utv39 = new d_Calculator();
        public d_Calculator Calculator_BasementVolume_Utv39 = new d_Calculator();
        public d_Calculator Calculator_AreaVentilationOpenings_Utv39 = new d_Calculator();
        public d_Calculator Calculator_NetAirVolumePressTest = new d_Calculator();
        //*** New in Version 35
        public dPH_AdditionalNonRes AdditionalNonRes = new dPH_AdditionalNonRes();              // for non-residential buildings    
        /// <summary>
        /// Constructed with argument 1. It appears only in the full list of the last getObjects
        /// branch.
        /// </summary>
        public ListPH_AddNonResidential ListUtilisationPatternNOTUSED = new ListPH_AddNonResidential(1);
        //*** New in Version 39
        public ListPH_FoundationInterface ListFoundationInterface = new ListPH_FoundationInterface();
        //*** New in Version 40
        public dPH_Results Results = new dPH_Results();
        /// <summary>
        /// Receives pVar and phpp_case as the final step of SendData_PH. After calc_passive,
        /// SendDataCalc_PH reads its results back.
        /// </summary>
        public dPH_ManualJ ManualJ = new dPH_ManualJ();
        /// <summary>
        /// Stays null until the first SendData_PH creates it, and is reused afterwards. clearAll
        /// runs before each refill.
        /// </summary>
        public passive.c_passive phpp_case = null;
        #endregion

        public Int_N tabIndex1 = new Int_N(0);
        public bool ListFoundationInterfaceNotJSONExported = true;

        #region INIT
        /// <summary>
        /// Order matters here. The foundation list gets pVar before its first Add, so a new object
        /// starts with one foundation interface. Hint numbers are assigned before
        /// SC_ProgData.setHintNrs processes this object.
        /// </summary>
        public dBuildingPart_PH(d_Variant pVar)
        {
            this.pVar = pVar;
            // ***  Utv39 (Building envelope)                      
            ListFoundationInterface.pVar = pVar;            // for setting check: is there at least one ground-cell (soil type) flagged "primary"?
            ListFoundationInterface.Add();                  // *** always in INIT
            // Takes field and hint number in alternating pairs. The residential and
            // non-residential occupancy fields share hint 3 because getObjects shows only the one
            // that matches BuildingType_PH.
            setHintNr(new Object[]{  // Reihenfolge ist Reihenfolge der ersten Nutzung der Hints
                InteriorTemperature,1,
                BuildingType_PH,2,
                UtilizationResidential_PH,3,
                UtilizationNonResidential_PH,3,
                TypeOfValuesUsed_PH,4,
                SettingNumberOfOccupants_PH,5,
                NumberHouseholds,6,
                AreaFloor_Utv39,9,
                Perimeter_P_Utv39,10,
                FloorSlabType_Utv39,23,               // Kellerboden-Setting
                BasementDepth_Utv39,24,
                AirChangeRate_Utv39,25,
                BasementVolume_Utv39,26,
                HeightWallAboveGround_Utv39,27,
                PerimeterInsulationWidthDepth_Utv39,28,
                PerimeterInsulationThickness_Utv39,29,
                ConductivityPerimeterInsulation_Utv39,30,
                PositionPerimeterInsulation_Utv39,31,
                U_FloorCrowlSpace_Utv39,32,
                U_WallBelow_Utv39,33,
                U_Floor_Utv39,35,
                AreaVentilationOpenings_Utv39,37,  // nur Zwischen-Hinweis
                WindShieldFactor_Input,39,
                PhaseShiftMonthsGround_Utv39,40,
                HarmonicfractionGround_Utv39,41,
                SupplyAirPerPerson,63,
                WindProtectionCoefficient_e,74,
                WindProtectionCoefficient_f,75,
                n50,76,
                NetAirVolumePressTest,77,
                TypeVentilation,78,
                TemperatureMechanicalServiceRoom,81,
                OverheatingLimit,94,
                MinimumAcceptableIndoorTemperatureNightVent,100,
                MaxHumidityRatio_Dehumidification_g_kg,110,
                DHW_Consumption,120,
                PhotovoltaicAnnualElectricityGeneration_NU,170,
                AverageColdWaterTemperatureSupply,232,
                ShiftOfAverageTemperature_K_Utv39,233
                });
            SC_ProgData.setHintNrs(this);  // after hint-assignment
        }
        #endregion

        #region ToString
        /// <summary>
        /// Prefixes the translated "Passive house" and then adds text chosen by category. If the
        /// occupancy is Passive_house (residential) or Offices_Service_residential
        /// (non-residential), only the category text is added; otherwise the occupancy field's text
        /// is added instead.
        /// </summary>
        public override string ToString()
        {
            string s = SC_D.tr("Passive house") + ": ";  // "Passive house" ist schon Übersetzung
            if (BuildingType_PH.Val == (int)PH_BuildingType.Residential)
            {
                if (UtilizationResidential_PH.Val == (int)PH_UtilizationResidential.Passive_house)
                    s = s + (BuildingType_PH).ToString();                   // "Residential"
                else s = s + (UtilizationResidential_PH).ToString();        // "<nicht-passives> Wohnhaus"
            }
            else
            {
                if (UtilizationNonResidential_PH.Val == (int)PH_UtilizationNonResidential.Offices_Service_residential)
                    s = s + (BuildingType_PH).ToString();                   // "Non residential"
                else s = s + (UtilizationNonResidential_PH).ToString();     // "<Nichtwohngebäudenutzung>"
            }
            return s;
        }
        #endregion

        #region getObjects: Input / NumberCheck
        /// <summary>
        /// Each Num_GetObjects value selects a different subset of fields. Report and Debug pair
        /// every field with an export name. The tab and report modes clear objects_ and build a
        /// display list in screen order. ZoneDataPH lists the basement fields. Any other value
        /// falls through to the full list used for saving.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.Report || NumGetObjects == Num_GetObjects.Debug)
            {
                base.getObjects(
                    IdentNr, "IdentNr",
                    BuildingType_PH, "BuildingCategory");
                // When SC_LS.coLoad is set, the category-dependent entries are listed whatever the
                // current category is. The same rule applies to the wind fields and
                // AdditionalNonRes below.
                if (BuildingType_PH.Val == (int)PH_BuildingType.Residential || SC_LS.coLoad) base.getObjects(UtilizationResidential_PH, "OccupancyTypeResidential");
                if (BuildingType_PH.Val == (int)PH_BuildingType.nonResidential || SC_LS.coLoad) base.getObjects(UtilizationNonResidential_PH, "OccupancyTypeNonResidential");

                base.getObjects(BuildingStatuse_PH, "BuildingStatus",
                    BuildingType1_PH, "BuildingType",
                    TypeOfValuesUsed_PH, "InternalGainsSetting",
                    SettingNumberOfOccupants_PH, "OccupancySettingMethod",
                    NumberHouseholds, "NumberUnits",
                    NumberOfFloors, "CountStories", 
                    TypeVentilation, "TypeVentilationSystem",
                    PositionPerimeterInsulation_Utv39, "PositionPerimeterInsulation",
                    InteriorTemperature, "IndoorTemperature",
                    MinimumAcceptableIndoorTemperatureNightVent, "PreferredMinimumIndoorTemperatureNightVentilation",
                    SupplyAirPerPerson, "FreshAirPerPerson",
                    AirChangeRate_Utv39, "BasementVentilationACH",
                    PerimeterInsulationWidthDepth_Utv39, "PerimeterInsulationWidthDepth",
                    PerimeterInsulationThickness_Utv39, "ThicknessPerimeterInsulation",
                    ConductivityPerimeterInsulation_Utv39, "ConductivityPerimeterInsulation",
                    DefInfiltration, "InfiltrationData",
                    NonCombustibleMaterials, "NonCombustibleMaterials",
                    n50, "InfiltrationACH50",
                    EnvelopeAirtightnessCoefficient, "EnvelopeAirtightnessCoefficient",
                    NetAirVolumePressTest, "NetAirVolumePressTest",
                    InternalHeatGainsUserDef, "InternalHeatGains",
                    MaxHumidityRatio_Dehumidification_g_kg, "MaxHumidityRatioDehumidification",
                    OverheatingLimit, "OverheatingTemperatureThreshold",
                    TemperatureMechanicalServiceRoom, "MechanicalRoomTemperature",
                    TapOpeningsPersonDay, "TapOpeningsPersonDay",
                    TapOpeningsUtilizationDaysYear, "TapOpeningsUtilizationDaysYear",
                    DHW_Consumption, "DHWConsumption60PersonDay",
                    AverageColdWaterTemperatureSupply, "AverageColdWaterTemperatureSupply",
                    AutomaticControlSystemVia, "AutomaticControlSystemVia",
                    SummerHRVHumidityRecovery, "SummerHRVHumidityRecovery",
                    FloorSlabTypeSetting_Utv39, "SettingFloorSlabType",
                    FloorSlabType_Utv39, "FloorSlabType",
                    PhaseShiftMonthsGround_Utv39, "PhaseShiftMonths",
                    ShiftOfAverageTemperature_K_Utv39, "ShiftOfAverageTemperature",
                    HarmonicfractionGround_Utv39, "HarmonicFraction",
                    BasementDepth_Utv39, "DepthBasementBelowGroundSurface",
                    HeightWallAboveGround_Utv39, "HeightBasementWallAboveGrade",
                    AreaVentilationOpenings_Utv39, "CrawlspaceVentOpenings",
                    AreaFloor_Utv39, "FloorSlabArea",
                    U_Floor_Utv39, "U_ValueBasementSlab",
                    AreaCeilingUnhToCellar_Utv39, "FloorCeilingArea",
                    U_CeilingUnhToCellar_Utv39, "U_ValueCeilingToUnheatedCellar",
                    U_WallBelow_Utv39, "U_ValueBasementWall",
                    U_WallAbove_Utv39, "U_ValueWallAboveGround",
                    Perimeter_P_Utv39, "FloorSlabPerimeter",
                    BasementVolume_Utv39, "BasementVolume",
                    U_FloorCrowlSpace_Utv39, "U_ValueCrawlspaceFloor",
                    ExpositionVentilation_, "BuildingWindExposure",
                    ListFoundationInterface, "FoundationInterfaces", "FoundationInterface"
                );
                if (ExpositionVentilation_.Val == (int)PH_ExpositionVentilation.Individual || SC_LS.coLoad)
                {
                    base.getObjects(
                        WindProtectionCoefficient_e, "WindScreeningCoefficient",
                        WindProtectionCoefficient_f, "WindExposure",
                        WindShieldFactor_Input, "WindShieldFactor");
                }
                if (BuildingType_PH.Val == (int)PH_BuildingType.nonResidential || SC_LS.coLoad)
                {
                    base.getObjects(AdditionalNonRes, "InternalGainsAdditionalData");
                }
              // Only the pressure-test calculator is named in this branch; the basement
              // calculators are not part of the named report list.
              base.getObjects(Calculator_NetAirVolumePressTest, "Calculator_NetVolumeAirPressTest");
            }
            else if (NumGetObjects == Num_GetObjects.MenuTab_PH_InputValues || NumGetObjects == Num_GetObjects.BT_PH_Dynamic)
            {
                // objects_ is cleared so the tab shows only this list. The building category then
                // decides which occupancy field is shown in the second position.
                objects_.Clear();
                object nutzArt = null;                                              // Zwei-Varianten: NutzünARt resi ode nicht-resi
                bool onlyNonPassiveHouse = false;
                if (BuildingType_PH.Val == (int)PH_BuildingType.Residential)
                {
                    nutzArt = UtilizationResidential_PH;
                    // The flag is true when the chosen occupancy is Passive_house (residential) or
                    // Offices_Service_residential (non-residential). Only then are the change
                    // message and InternalHeatGainsUserDef appended after the main list.
                    onlyNonPassiveHouse = UtilizationResidential_PH.Val == (int)PH_UtilizationResidential.Passive_house;
                }
                else
                {
                    nutzArt = UtilizationNonResidential_PH;
                    onlyNonPassiveHouse = UtilizationNonResidential_PH.Val == (int)PH_UtilizationNonResidential.Offices_Service_residential;
                }
                // The two getOutputPH entries are calculated values shown between the inputs. They
                // use HintNrFirstFree and the number after it as hint numbers.
                base.getObjects(
                    BuildingType_PH,
                    nutzArt,
                    BuildingStatuse_PH,
                    BuildingType1_PH,
                    InteriorTemperature,
                    TypeOfValuesUsed_PH,
                    pVar.PH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.SpecificPowerInternal_W_m2, enum_SF.internGainDefUtd, HintNrFirstFree),                                   // immer angezeigt
                    SettingNumberOfOccupants_PH,
                    pVar.PH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.NumberOfOccupants, enum_SF.auslastPersonenArt, HintNrFirstFree + 1),                  // immer angezeigt
                    NumberHouseholds,
                    NumberOfFloors
                    );
                if (onlyNonPassiveHouse)
                {
                    base.getObjects(
                      SC_D.enText(entext.MessageChangeLastResultsUC),
                      InternalHeatGainsUserDef
                    );
                }
            }
            else if (NumGetObjects == Num_GetObjects.MenuTab_PH_Ventilation || NumGetObjects == Num_GetObjects.BT_PH_DynamicSummer)
            {
                objects_.Clear();
                // Only the ventilation tab starts with the note text; the dynamic summer report
                // starts directly with the fields.
                if (NumGetObjects == Num_GetObjects.MenuTab_PH_Ventilation)
                    base.getObjects(SC_D.enText(entext.DATAAFTERCALCVARCHANGED));
                base.getObjects(
                    MinimumAcceptableIndoorTemperatureNightVent,
                    OverheatingLimit,
                    SupplyAirPerPerson,
                    TapOpeningsPersonDay,
                    TapOpeningsUtilizationDaysYear,
                    DefInfiltration,
                    new cOutputNameValuePH(this, 1),     // id 1: n50 or envelope airtightness, after DefInfiltration
                    NonCombustibleMaterials);
                // The net air volume for the pressure test is listed only under
                // regulatory-compliance certificate criteria, in the same way as in the static
                // ventilation subset below.
                if (pVar.PH_Variant.CertificateCriteria_PH.Val == (int)PH_CertificateCriteria.verificationOfRegulatoryCompliance)
                    base.getObjects(NetAirVolumePressTest);
                base.getObjects(
                 TypeVentilation,
                 MaxHumidityRatio_Dehumidification_g_kg,
                 ExpositionVentilation_
                );
                // The tab lists the editable e, f and shield-factor fields followed by a message.
                // The summer report instead lists the objects from get_e_f_i_NewVal, which carry
                // the values actually used for the current exposure setting.
                if (NumGetObjects == Num_GetObjects.MenuTab_PH_Ventilation)
                {
                    base.getObjects(
                      WindProtectionCoefficient_e,
                      WindProtectionCoefficient_f,
                      WindShieldFactor_Input,
                      SC_D.enText(entext.MessageChangeLastResultsUC)
                      );
                }   // don't exchange e,f,i by the temporary, because the change of ExpositionVentilation_.Val
                else base.getObjects(get_e_f_i_NewVal(0),
                      get_e_f_i_NewVal(1),
                      get_e_f_i_NewVal(2));
                base.getObjects(
                  DHW_Consumption,
                  AverageColdWaterTemperatureSupply,
                  TemperatureMechanicalServiceRoom
                 );
            }
            else if (NumGetObjects == Num_GetObjects.BT_PH_VENT_Static)
            {
                // This subset also includes InteriorTemperature. CheckData_PH checks it with level
                // 1 after the input-values subset.
                objects_.Clear();
                base.getObjects(
                    InteriorTemperature,
                    MinimumAcceptableIndoorTemperatureNightVent,
                    OverheatingLimit,
                    SupplyAirPerPerson,
                    TapOpeningsPersonDay,
                    TapOpeningsUtilizationDaysYear,
                    new cOutputNameValuePH(this, 1)      // id 1: n50 or envelope airtightness
                );
                if (pVar.PH_Variant.CertificateCriteria_PH.Val == (int)PH_CertificateCriteria.verificationOfRegulatoryCompliance)
                    base.getObjects(NetAirVolumePressTest);
                base.getObjects(
                  ExpositionVentilation_,
                  TypeVentilation,
                  MaxHumidityRatio_Dehumidification_g_kg,
                  ExpositionVentilation_
                );
            }
            else if (NumGetObjects == Num_GetObjects.BT_PH_HEAT_OPTIONS)
            {
                // This same subset is what CheckObjectOptional_Calc receives through
                // Num_GetObjects.BT_PH_HEAT_OPTIONS in CheckData_PH.
                base.getObjects(
                  DHW_Consumption,
                  AverageColdWaterTemperatureSupply,
                  TemperatureMechanicalServiceRoom
                 );
            }
            else if (NumGetObjects == Num_GetObjects.ZoneDataPH)      // not necessary for output --> only to be changeable
            {
                // CopyDataToFoundationInterfaceAfterLoad passes this subset to SC_D.AssignObjects
                // when data from versions before 40 is loaded.
                base.getObjects(
            FloorSlabTypeSetting_Utv39,
            FloorSlabType_Utv39,
            PositionPerimeterInsulation_Utv39,
            AirChangeRate_Utv39,
            PerimeterInsulationWidthDepth_Utv39,
            PerimeterInsulationThickness_Utv39,
            ConductivityPerimeterInsulation_Utv39,
            PhaseShiftMonthsGround_Utv39,
            HarmonicfractionGround_Utv39,
            BasementDepth_Utv39,
            HeightWallAboveGround_Utv39,
            AreaVentilationOpenings_Utv39,
            AreaFloor_Utv39,
            U_Floor_Utv39,
            AreaCeilingUnhToCellar_Utv39,
            U_CeilingUnhToCellar_Utv39,
            U_WallBelow_Utv39,
            U_WallAbove_Utv39,
            Perimeter_P_Utv39,
            BasementVolume_Utv39,
            U_FloorCrowlSpace_Utv39,
            Calculator_AreaFloor_Utv39,
            Calculator_AreaCeilingUnhToCellar_Utv39,
            Calculator_Perimeter_P_Utv39,
            Calculator_BasementVolume_Utv39,
            Calculator_AreaVentilationOpenings_Utv39);
            }
            else
            {                                                                           // for all other (e.g. saving bndx-data...
                // Full list for every other request, split over three calls. Besides the plain
                // inputs it includes Results, AdditionalNonRes, the foundation list, ManualJ and
                // every calculator.
                base.getObjects(
                    IdentNr,
                    FloorSlabTypeSetting_Utv39,
                    FloorSlabType_Utv39,
                    BuildingType_PH,
                    UtilizationResidential_PH,
                    UtilizationNonResidential_PH,
                    TypeOfValuesUsed_PH,
                    SettingNumberOfOccupants_PH,
                    NumberHouseholds,
                    TypeVentilation,
                    ExpositionVentilation_,
                    PositionPerimeterInsulation_Utv39,
                    InteriorTemperature,
                    SupplyAirPerPerson,
                    AirChangeRate_Utv39,
                    PerimeterInsulationWidthDepth_Utv39,
                    PerimeterInsulationThickness_Utv39,
                    ConductivityPerimeterInsulation_Utv39,
                    n50,
                    NetAirVolumePressTest,
                    BasementDepth_Utv39,
                    HeightWallAboveGround_Utv39,
                    AreaVentilationOpenings_Utv39,
                    AreaFloor_Utv39,
                    U_Floor_Utv39,
                    AreaCeilingUnhToCellar_Utv39,
                    U_CeilingUnhToCellar_Utv39,
                    U_WallBelow_Utv39,
                    U_WallAbove_Utv39,
                    Perimeter_P_Utv39,
                    BasementVolume_Utv39,
                    Results);
                base.getObjects(
                    InternalHeatGainsUserDef,
                    TypeSummerNightVentilation_NU,
                    MinimumAcceptableIndoorTemperatureNightVent,
                    MaxHumidityRatio_Dehumidification_g_kg,
                    YearOfConstruction,
                    OverheatingLimit,
                    TemperatureMechanicalServiceRoom,
                    PhotovoltaicAnnualElectricityGeneration_NU,
                    DHW_Consumption,
                    AverageColdWaterTemperatureSupply,
                    U_FloorCrowlSpace_Utv39,
                    Calculator_AreaFloor_Utv39,
                    Calculator_AreaCeilingUnhToCellar_Utv39,
                    Calculator_Perimeter_P_Utv39,
                    Calculator_BasementVolume_Utv39,
                    Calculator_AreaVentilationOpenings_Utv39,
                    Calculator_NetAirVolumePressTest,
                    PhaseShiftMonthsGround_Utv39,
                    HarmonicfractionGround_Utv39,
                    WindProtectionCoefficient_e,
                    WindProtectionCoefficient_f,
                    WindShieldFactor_Input);
                base.getObjects(
                    AdditionalNonRes,
                    ListUtilisationPatternNOTUSED,            // is defined in ListWindowType and ListConstruction
                    ShiftOfAverageTemperature_K_Utv39,
                    ListFoundationInterface,
                    DefInfiltration,
                    EnvelopeAirtightnessCoefficient,
                    TapOpeningsPersonDay,
                    TapOpeningsUtilizationDaysYear,
                    AutomaticControlSystemVia,
                    SummerHRVHumidityRecovery,
                    BuildingStatuse_PH,
                    BuildingType1_PH,
                    ManualJ,
                    NumberOfFloors,
                    NonCombustibleMaterials);
            }
        }
        #endregion

        #region CheckData_PH
        /// <summary>
        /// Runs the checks in a fixed order. Building-level subsets come first, then zones.
        /// Component and foundation-interface checks run only while SC_ProgData.OKcalc is true.
        /// </summary>
        public void CheckData_PH()
        {
          // Without any component, a single error is added and nothing else is checked.
          if (pVar.Building.ListComponent.Count == 0)
            {
                SC_ProgData.addErrorText(SC_D.tr("No components defined."), pVar.Building, 0);
                return;
            }
            SC_ProgData.CheckObject_Calc(BuildingType_PH, pVar.Building.Zones_Node);

            SC_ProgData.CheckObject_Calc(getObjectsArray(Num_GetObjects.MenuTab_PH_InputValues), pVar.Building.Zones_Node);
            SC_ProgData.CheckObject_Calc(getObjectsArray(Num_GetObjects.BT_PH_VENT_Static), pVar.Building.Zones_Node, 1);         // is in MenuTab_PH_InputValues but it has to be checked after the Ventilation-Pattern
            // The three wind values are checked only when the exposure is Individual, matching
            // where get_e_f_i reads them.
            if (ExpositionVentilation_.Val == (int)PH_ExpositionVentilation.Individual)
                SC_ProgData.CheckObject_Calc(new Object[] { WindProtectionCoefficient_e, WindProtectionCoefficient_f, WindShieldFactor_Input }, pVar.Building.Zones_Node, 1);
            // Heat-option fields go through the optional check with level 1.
            SC_ProgData.CheckObjectOptional_Calc(this, pVar.Building.Zones_Node, Num_GetObjects.BT_PH_HEAT_OPTIONS, 1);

            int countHeatedZone = 0;                  // for counting number of heated zones that have to be simulated
            foreach (d_Zone dz in pVar.Building.ListZones)
            {
                if (dz.isHeatedZone())
                {
                    dz.sumAreaPartitions_IndoorOutdoorClimate = 0;         // for checking area of components later on
                    // Each heated zone gets this object and its 0-based position among the heated
                    // zones. For zones [unheated, heated, heated], the heated ones receive 0 and
                    // 1.
                    dz.PH_Zone.CheckData_PH(this, countHeatedZone);
                    countHeatedZone += 1;
                }
                else if (dz.PH_Zone.IsreductionFactorRelevantPH())
                {       // Check all other zone types (such as unheated zones, cold climate zones etc.)
                    // Non-heated zones are checked only if IsreductionFactorRelevantPH is true,
                    // and then only on their SummaryInnerLoads_or_Ventilation subset.
                    SC_ProgData.CheckObject_Calc(dz.PH_Zone.getObjectsArray(Num_GetObjects.SummaryInnerLoads_or_Ventilation), dz, 0);
                }
            }
            // Adds an error but does not return, so the later checks still depend on
            // SC_ProgData.OKcalc.
            if (countHeatedZone == 0) SC_ProgData.addErrorText(SC_D.tr("No simulated zone(s) defined") + ".", pVar.Building, 0);
            if (SC_ProgData.OKcalc)
            {
                foreach (d_Component dc in pVar.Building.ListComponent)
                    dc.PH_Component.CheckData_PH(dc);
            }
            if (SC_ProgData.OKcalc)
            {
                // Foundation interfaces are numbered from 1 in list order, so the first one checks
                // as 1.
                int ii = 0;
                foreach (dPH_FoundationInterface dpfi in ListFoundationInterface)
                {
                    ii += 1;
                    dpfi.CheckData_PH(ii);
                }
            }
        }
        #endregion
        #region Wind...
        /// <summary>
        /// Returns e for index 0, f for index 1 and the shield factor for any other index. With
        /// Individual exposure it reads the matching input field. Otherwise it reads column
        /// index_efi + 2 of the exposure list row chosen by ExpositionVentilation_.Val, so index 0
        /// reads column 2 and index 2 reads column 4.
        /// </summary>
        public double get_e_f_i(int index_efi)
        {
            double e = 0;
            if (ExpositionVentilation_.Val == (int)PH_ExpositionVentilation.Individual)   //individual values
            {
                if (index_efi == 0) e = WindProtectionCoefficient_e.Val;
                else if (index_efi == 1) e = WindProtectionCoefficient_f.Val;
                else e = WindShieldFactor_Input.Val;
            }
            else
                e = (double)SC_D.getListDatafromNr_Object(SC_ProgData.indexListPH_ExpositionVentilation_, ExpositionVentilation_.Val, index_efi + 2);
            return e;
        }
        /// <summary>
        /// Chooses the value exactly as get_e_f_i does. It then returns what
        /// SC_D.CopyObjectWithNewValue builds from the matching wind field and that value, so the
        /// report row keeps the field's identity but shows the value in effect.
        /// </summary>
        public Object get_e_f_i_NewVal(int index_efi)
        {
            double e = 0;
            if (ExpositionVentilation_.Val == (int)PH_ExpositionVentilation.Individual)   //individual values
            {
                if (index_efi == 0) e = WindProtectionCoefficient_e.Val;
                else if (index_efi == 1) e = WindProtectionCoefficient_f.Val;
                else e = WindShieldFactor_Input.Val;
            }
            else
                e = (double)SC_D.getListDatafromNr_Object(SC_ProgData.indexListPH_ExpositionVentilation_, ExpositionVentilation_.Val, index_efi + 2);
            Object o = null;
            if (index_efi == 0) o = WindProtectionCoefficient_e;
            else if (index_efi == 1) o = WindProtectionCoefficient_f;
            else o = WindShieldFactor_Input;
            return SC_D.CopyObjectWithNewValue(o, e);
        }
        #endregion
        #region quantity Referenz Zones
        /// <summary>
        /// Builds the text for a zone's reference quantity. NoReference returns an empty string at
        /// once. The HeatedZones variants sum over all heated zones, while NumberOfOccupants and
        /// area use only dz and only if it is heated. NumberOfBedrooms sums bedrooms over all
        /// heated zones, and HeatedFloorAreaTimesUnits uses NumberHouseholds.
        /// </summary>
        public string sInfoQuantityZone(int Referencequantity, d_Zone dz)
        {
            string s = "";
            // This local variable hides the NumberOccupants field inside this method.
            double NumberOccupants = 0;    // person
            double AreaSum = 0;            //m²
            double quantity = 0;
            if (Referencequantity == (int)PH_ZoneQuantityReference.NoReference)
                return "";
            else if (Referencequantity == (int)PH_ZoneQuantityReference.HeatedZonesNumberOfOccupants
                || Referencequantity == (int)PH_ZoneQuantityReference.HeatedZonesArea
                || Referencequantity == (int)PH_ZoneQuantityReference.NumberOfOccupants
                || Referencequantity == (int)PH_ZoneQuantityReference.area)                              // residential, cin-cout or service zone
            {
                if (Referencequantity == (int)PH_ZoneQuantityReference.HeatedZonesNumberOfOccupants || Referencequantity == (int)PH_ZoneQuantityReference.HeatedZonesArea)
                {
                    foreach (d_Zone dz2 in pVar.Building.ListZones)
                    {
                        if (dz2.isHeatedZone())
                        {
                            NumberOccupants +=
                                dz2.PH_Zone.NumberOccupantsUserDef.Val;
                            // Occupants are always added, but a zone's area counts only if its
                            // FloorArea passes isOK.
                            if (dz2.FloorArea.isOK()) AreaSum += dz2.FloorArea.ActValue();
                        }
                    }
                }
                else if (Referencequantity == (int)PH_ZoneQuantityReference.NumberOfOccupants
                    || Referencequantity == (int)PH_ZoneQuantityReference.area)
                {
                    if (
                        dz.isHeatedZone())
                    {
                        NumberOccupants +=
                            dz.PH_Zone.NumberOccupantsUserDef.Val;
                        if (dz.FloorArea.isOK()) AreaSum += dz.FloorArea.ActValue();
                    }
                }
                // Area references return AreaSum passed through ConvertToIPifNecessary with the
                // area unit.
                if (Referencequantity == (int)PH_ZoneQuantityReference.HeatedZonesArea ||
                Referencequantity == (int)PH_ZoneQuantityReference.area) quantity = SC_D.ConvertToIPifNecessary(AreaSum, UNITid.Flaeche);
                else
                {
                    // With the typical35_occupancy setting, the quantity is area divided by 35,
                    // whatever the occupancy reference. For example, an AreaSum of 140 gives 4 and
                    // 150 gives 4.2857. Otherwise only the NumberOfOccupants reference takes the
                    // summed occupants.
                    if (SettingNumberOfOccupants_PH.Val == (int)PH_TypMethod.typical35_occupancy) quantity = (AreaSum / 35);
                    else if (Referencequantity == (int)PH_ZoneQuantityReference.NumberOfOccupants) quantity = NumberOccupants;
                }
            }
            else if (Referencequantity == (int)PH_ZoneQuantityReference.NumberOfBedrooms)
            {
                foreach (d_Zone dz2 in pVar.Building.ListZones)
                {
                    if (dz2.isHeatedZone())
                    {
                        {
                            quantity +=
                              dz2.PH_Zone.NumberBedrooms.Val;
                        }
                    }
                }

            }
            else if (Referencequantity == (int)PH_ZoneQuantityReference.HeatedFloorAreaTimesUnits)
            {    // area times number of residential units 
                quantity = NumberHouseholds.Val;
            }
            // Values of zero or less leave the empty string. With the "#0.#" format, 4.2857 prints
            // as "4.3" and 12 prints as "12".
            if (quantity > 0)
                s = quantity.ToString("#0.#");            // not decimal, but 0.# to print e.g. "8.5" which is common in calculation-software
            return s;    // s means blank
        }
        #endregion
        #region SendData_PH
        /// <summary>
        /// Sums the heated zones and then fills phpp_case in this order: zone totals and building
        /// settings, foundation interfaces, non-residential patterns, ventilation patterns,
        /// components, zones, climate, HVAC and ManualJ. Summer air-change values are weighted by
        /// each zone's volume c and divided by suV. Humidity values and specific capacity are
        /// weighted by floor area a and divided by sumTreatedArea.
        /// </summary>
        public void SendData_PH()
        {
            double a, b, c;     // temporary help variables
            double sumVe_m3_h = 0;                  // sum of Ventilation rates zune by zone (identical to the sum zone-by zone)
            double weightedVolume = 0;                // for computation of weighted height of living rooms
            double weightedSpecCap = 0;                // for computation of weighted specific heat capacity
            double townetVolume = 0;                ///townet
            double suACH = 0;
            double suACH_Sup = 0;
            double suACH_NV = 0;
            double suHumiditySources = 0;
            double suHumidityCapacity = 0;
            double suACH_m3_h = 0;
            double suPowerConsumption7 = 0;
            double suMechanicalVentilation4 = 0;
            double suPowerConsumption_NV = 0;
            int NumberUnventilatedZones = 0;
            int NumberBedrooms = 0;
            // The three shared totals are reset here, so repeated calls do not add up.
            NumberOccupants = 0;
            suV = 0;
            sumTreatedArea = 0;
            foreach (d_Zone dz in pVar.Building.ListZones)
            {
                if (dz.isHeatedZone())
                {
                    a = dz.FloorArea.ActValue();
                    // Under regulatory compliance, c is area times clear height, and
                    // weightedVolume collects height times c for the volume-weighted mean height.
                    // Outside that mode, c is the zone's net volume and weightedVolume is not
                    // added to.
                    if (pVar.PH_Variant.CertificateCriteria_PH.Val == (int)PH_CertificateCriteria.verificationOfRegulatoryCompliance)        // ACH 50 related to clear height
                    {
                        b = dz.PH_Zone.ClearRoomHeight.ActValue();    // summerized if more then one room
                        c = a * b;
                        // Example: zones of 100 m² at 2.5 m and 50 m² at 3 m give c = 250 and 150,
                        // weightedVolume = 625 + 450 = 1075 and suV = 400. The clear height passed
                        // on is then 1075 / 400 = 2.6875 m.
                        weightedVolume += (b * c);
                    }
                    else
                    {
                        c = dz.NetVolume.ActValue();
                    }
                    townetVolume += dz.GrossVolume.ActValue();
                    suV += c;                                 // Volume V of treated floor area V=Area * Height
                    sumTreatedArea += a;
                    // Area-weighted capacity. 100 m² at 60 and 50 m² at 120 give (6000 + 6000) /
                    // 150 = 80 Wh/m²K later on.
                    weightedSpecCap += (dz.PH_Zone.SpecificCapacity.ActValue() * a);
                    NumberOccupants += dz.PH_Zone.NumberOccupantsUserDef.Val;
                    sumVe_m3_h += dz.PH_Zone.sumRoomVentilation_m3_h;
                    // NaNifnotOK makes a single zone without a valid natural summer rate turn
                    // suACH into NaN, and so also the ACH sent on.
                    suACH += c * SC_D.NaNifnotOK(dz.PH_Zone.AirChangeRateByNatural_Summer1);
                    // A missing mechanical summer rate counts as 0 in the sum and marks the zone
                    // as unventilated for the NaN rule below.
                    suACH_Sup += c * SC_D.getValue_ifNotOKAlternative(dz.PH_Zone.MechanicalVentilation_Summer3, 0);
                    if (!dz.PH_Zone.MechanicalVentilation_Summer3.OK)
                        NumberUnventilatedZones += 1;
                    suACH_NV += c * SC_D.NaNifnotOK(dz.PH_Zone.CorrespondingAirChangeRateNightVentilation2);
                    suHumiditySources += a * dz.PH_Zone.HumiditySources.Val;
                    suHumidityCapacity += a * dz.PH_Zone.HumidityCapacityBuilding.Val;
                    suACH_m3_h += c * dz.PH_Zone.ACHViaMechanicalVentilationExhaustAir7.Val;
                    // Both specific power values are plain sums over the zones, with no weighting
                    // and no division afterwards.
                    suPowerConsumption7 += dz.PH_Zone.SpecificPowerConsumption8.Val;
                    suMechanicalVentilation4 += c * (dz.PH_Zone.MechanicalAutomaticControlledVentilation4.Val);
                    suPowerConsumption_NV += dz.PH_Zone.SpecificPowerConsumptionAdditionalVentCooling5.Val;
                    NumberBedrooms += dz.PH_Zone.NumberBedrooms.Val;
                }
            }
                // Each average divides the weighted sum by its base: heights and air-change rates
                // by suV, capacity and humidity by sumTreatedArea.
                double clearRoomHeight_m = weightedVolume / suV;
                double specificCapacity_Wh_m2K = weightedSpecCap / sumTreatedArea;     // comuted before: with cin-cout of neighboured zones
                double ACH = suACH / suV;
                double MechanicalVentilation = (suACH_Sup / suV);                          // mechanical VENTILATED without heat recovey
                // If at least one zone lacks a mechanical value and the summed rate is below 1e-6,
                // the mean becomes NaN instead of 0. Two zones both without a value give NaN; if
                // any zone supplies 0.3 1/h, the result stays numeric.
                if (NumberUnventilatedZones > 0 && suACH_Sup < .000001)
                    MechanicalVentilation = double.NaN;
                    suACH_NV /= suV;                   // night ventilation
                    suHumiditySources /= sumTreatedArea;
                    suHumidityCapacity /= sumTreatedArea;
                    suACH_m3_h /= suV;
                    suMechanicalVentilation4 /= suV;
                if (phpp_case == null) phpp_case = new c_passive();              // wird neu angelegt wenn er noch nicht existiert
                // Clears the reused object before every field is assigned again below.
                phpp_case.clearAll();
                phpp_case.RoomVentilationVolume_m3 = suV;                   // Required only to compute Ventilation rates from Volumeflow (==sumVe_m3_h)
                phpp_case.Enclosed_Volumen_Ve_m3 = townetVolume;
                phpp_case.TreatedFloorArea_m2 = sumTreatedArea;
                phpp_case.ClearRoomHeight_m=clearRoomHeight_m;
                phpp_case.Choice_BuildingType=BuildingType_PH.Val;
                phpp_case.Choice_TypeOfValuesUsed=TypeOfValuesUsed_PH.Val;
                // The occupancy field sent as the utilisation pattern follows the building
                // category, as it does in getObjects.
                if (BuildingType_PH.Val == (int)PH_BuildingType.Residential)
                    phpp_case.Choice_UtilisationPattern = UtilizationResidential_PH.Val;
                else
                    phpp_case.Choice_UtilisationPattern = UtilizationNonResidential_PH.Val;
                // For non-residential buildings the planned-occupants choice is always sent as
                // inactive.
                if (BuildingType_PH.Val == (int)PH_BuildingType.Residential)
                    phpp_case.Choice_PlanedNumberOfOccupants = SettingNumberOfOccupants_PH.Val;
                else phpp_case.Choice_PlanedNumberOfOccupants = (int)PH_TypPlannedNumberOccupants.inactive;            //not used for non-residential
                phpp_case.NumberOfOccupantsInput = NumberOccupants;
                phpp_case.NumberOfBedrooms = NumberBedrooms;
                phpp_case.NumberOfHouseholds = NumberHouseholds.Val;
                int MoreThan5;
                // Five floors or more give 1 and four or fewer give 0; for example, 5 gives 1 and
                // 4 gives 0.
                if (NumberOfFloors.Val > 4) MoreThan5 = 1;
                else MoreThan5 = 0;
                phpp_case.Choice_MoreThan5Stories =MoreThan5;
                phpp_case.NumberOfFloors = NumberOfFloors.Val;
                // The verification choice is always sent as 1 here.
                phpp_case.Choice_Verification=1;
                phpp_case.InteriorTemperature_degreeC=InteriorTemperature.Val;
                phpp_case.MinimumAcceptableIndoorTemperature_degreeC=MinimumAcceptableIndoorTemperatureNightVent.Val;
                phpp_case.SpecificCapacity_Wh_m2K=specificCapacity_Wh_m2K;
                phpp_case.TotalExtractAirDemand_m3_h=sumVe_m3_h;
                phpp_case.Choice_NonCombustible=SC_D.BoolInt(NonCombustibleMaterials.Val);
                phpp_case.Choice_InfiltrationUnit=DefInfiltration.Val;
                phpp_case.InfiltrationPressureTest_1_h=n50.Val;
                phpp_case.InfiltrationPressureTest_m3_hm2=EnvelopeAirtightnessCoefficient.Val;
                phpp_case.NetAirVolumePressureTest_m3=NetAirVolumePressTest.Val;
                phpp_case.Check_TypeOfVentilationSystem_PureExtractAir=TypeVentilation.Val;
                phpp_case.DesignSupplyVentilationACHSummer_1_h=MechanicalVentilation;
                phpp_case.Choice_HeatAndMoistureRecovery_ControlSummer=SummerHRVHumidityRecovery.Val;
                phpp_case.DesignExhaustVentilationACHSummer_1_h=suACH_m3_h;
                phpp_case.SpecificPowerConsumptionExhasutDeviceSummer_Wh_m3=suPowerConsumption7;
                phpp_case.NaturalWindowACHSummer_1_h=ACH;
                phpp_case.DesignAdditionalMechanicalACHSummer_1_h= suMechanicalVentilation4;
                phpp_case.SpecificPowerConsumptionAdditionalMechanicalSummer_Wh_m3=suPowerConsumption_NV;
                phpp_case.Choice_AdditionalMechanicalControlSummer=AutomaticControlSystemVia.Val;
                phpp_case.DesignNightWindowVentilationACHSummer_1_h=suACH_NV;
                phpp_case.HumiditySources_g_m2h=suHumiditySources;
                phpp_case.HumidityCapacityBuilding_g_g_kg_m3=suHumidityCapacity;
                phpp_case.SupplyAirPerPerson_m3_Ph=SupplyAirPerPerson.Val;
                // Sends the values in effect for the current exposure setting, not necessarily the
                // three input fields.
                phpp_case.WindProtectionCoefficient_e=get_e_f_i(0);
                phpp_case.WindProtectionCoefficient_f=get_e_f_i(1);
                phpp_case.WindShieldFactor_Input=get_e_f_i(2);
                phpp_case.SpecificPowerInternal_W_m2=InternalHeatGainsUserDef.Val;
                phpp_case.MaxHumidityRatio_Dehumidification_g_kg=MaxHumidityRatio_Dehumidification_g_kg.Val;
                phpp_case.OverheatingLimitIndoorTemperature_Summer_degreeC=OverheatingLimit.Val;
                // Falls back to 20 °C when the mechanical room temperature is not OK.
                if (TemperatureMechanicalServiceRoom.OK)
                    phpp_case.TemperatureOfMechanicalServicesRoom_degreeC=TemperatureMechanicalServiceRoom.Val;
                else phpp_case.TemperatureOfMechanicalServicesRoom_degreeC=20;
                // Missing DHW consumption or cold water temperature is sent as NaN rather than 0.
                phpp_case.DHWconsumptionPerPersonAndDay_l_personday=SC_D.NaNifnotOK(DHW_Consumption);
                phpp_case.AverageColdWaterTemperatureOfTheSupply_degreeC=SC_D.NaNifnotOK(AverageColdWaterTemperatureSupply);
                phpp_case.TapOpeningsPerPersonAndUtilisationDay=TapOpeningsPersonDay.Val;
                phpp_case.TapOpeningsUtilisationDaysPerYear=TapOpeningsUtilizationDaysYear.Val;
                                                         // UTV39:
                foreach (dPH_FoundationInterface dpfi in ListFoundationInterface)
                    dpfi.SendData_PH(phpp_case);
                // Non-residential data adds the additional internal gains and the utilisation
                // patterns, the latter evaluated with the climate latitude.
                if (BuildingType_PH.Val == (int)PH_BuildingType.nonResidential)
                {
                    AdditionalNonRes.SendData_PH(phpp_case);
                    SC_ProgData.d.ListUtilisationPattern.SendData_PH(phpp_case, pVar.Climate.PH_Climate.Latitude.Val, null);
                }
                SC_ProgData.d.ListUtilisationPatternVentilation.SendData_PH(phpp_case);  // for Ventilation and for people
                // The four name lists are emptied before components and zones refill them during
                // this same pass.
                Results.listBTnames.Clear();
                Results.listWindowNames.Clear();
                Results.listTBNames.Clear();                    
                 Results.listLightingNames.Clear();
                // Orientation parts get consecutive ids across all components, starting at 1.
                // Components with 2 and 3 parts get ids 1–2 and 3–5, and each component's ids are
                // set before that component sends its data.
                int count_number_act_part_ = 0;
                foreach (d_Component dc in pVar.Building.ListComponent)
                {
                    for (int i=0;i<dc.Results.ListPartOrientationAct.Count;i++)
                    {
                        count_number_act_part_ ++;
                        ((d_PartOrientationAct)dc.Results.ListPartOrientationAct[i]).idnr=count_number_act_part_;
                    }
                    dc.PH_Component.SendData_PH(phpp_case, dc, Results.listBTnames, Results.listWindowNames);
                }
                foreach (d_Zone dz in pVar.Building.ListZones)
                    dz.PH_Zone.SendData_PH(phpp_case,this,Results.listTBNames);
                // Climate, HVAC and ManualJ are sent last, after all building, component and zone
                // data.
                pVar.Climate.PH_Climate.SendData_PH(phpp_case);
                SendData_PH_HVAC();             // mechanical components
                ManualJ.SendData_PH(pVar,phpp_case);
        }       // ende SendData()

        /// <summary>
        /// Goes through every HVAC system. All its devices send their data, then each distribution
        /// system is sent whose generator kind is used in that system. Recirculating air flows of
        /// the cooling distributions are summed across all systems; two systems with 300 and 200
        /// m³/h give 500.
        /// </summary>
        public void SendData_PH_HVAC()
        {
          double RecirculatingAirFlow_m3_h = 0;     // adding HAVC devices
            foreach (d_HVACsys dh in pVar.HVAC.ListHVACsys)
            {
              foreach(d_HVACdevice hd in dh.ListHVACdevice)
              hd.PH_device.SendData_PH(phpp_case);
              int isOpt_WG_Vent=0;
              if (dh.ListHVACdevice.iUsed(enHVACdevice.heatGenerator))
              {
                dh.PH_HVACsys.PH_DistributionHeating.SendData_PH(phpp_case);                    // Heating Distribution (Pipe/Channel system) 
                isOpt_WG_Vent+=1;
              }
              if (dh.ListHVACdevice.iUsed(enHVACdevice.DHW_Generator)) {dh.PH_HVACsys.PH_DistributionDHW.SendData_PH(phpp_case);isOpt_WG_Vent+=1;}          // DHW distribution-System
              if (dh.ListHVACdevice.iUsed(enHVACdevice.coolingGenerator)) {dh.PH_HVACsys.PH_DistributionCooling.SendData_PH(phpp_case);isOpt_WG_Vent+=1; RecirculatingAirFlow_m3_h+=dh.PH_HVACsys.PH_DistributionCooling.VolumeFlowRate_RecirculatingAir_m3_h.Val;}   // Cooling-Distribution-System (only recirculating air device)
              if (dh.ListHVACdevice.iUsed(enHVACdevice.ventilationDevice))                                                                              // Ventilation-System
                {
                    foreach (d_HVACsysDistribution_Vent dhv in dh.PH_HVACsys.ListDistributionVent)
                    {
                      dhv.SendData_PH(phpp_case);
                    }
                    isOpt_WG_Vent+=1;
                }  
              // Auxiliary electricity is sent only for systems that sent at least one heating,
              // DHW, cooling or ventilation distribution.
              if (isOpt_WG_Vent>0)
                dh.PH_HVACsys.SendElectricAuxiliaryDistribution_PH(phpp_case); // Separation of electric auxiliary energy demand (Heating/DHW accessories)                      
          }
          // Set once after the loop, so it always holds the total over all systems.
          phpp_case.VolumeFlowRate_RecirculatingAir_m3_h =RecirculatingAirFlow_m3_h;
        }
        #endregion
        #region SendDataCalc_PH
        /// <summary>
        /// Order is required: SendData_PH creates and fills phpp_case, the variant adds its data,
        /// set_database runs before calc_passive, and only then are results read and the chart
        /// refreshed.
        /// </summary>
        public void SendDataCalc_PH()
        {
            SendData_PH();
            pVar.PH_Variant.SendData_PH(phpp_case);
            phpp_case.set_database();
            phpp_case.calc_passive();
            Results.getResults(phpp_case);
            ManualJ.getResults(phpp_case);
            SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.CHART);
            try
            {
                // Writes a results text report to a relative path in the current working
                // directory. IOException and UnauthorizedAccessException are swallowed, so a
                // failed write does not affect the finished calculation.
                File.WriteAllText("DralevelTEST.txt",phpp_case.reportToString((int)c_passive.Reportversion.resultsTreatedFloorArea));
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
        #endregion

        /// <summary>
        /// Sums four values over the heated zones and prints one row each. Index 0 is
        /// ReferenceVolume, 1 gross volume, 2 net volume (area times clear height under regulatory
        /// compliance, the same choice as in SendData_PH) and 3 floor area.
        /// </summary>
        public void CreateOutput_GeometryAllZones(double HeightRows, double WidthColumns1, double WidthColumns2, double dYtop)
        {
            double a, b, c;     // temporary help variables
            double[] sumOfInfosZones = new double[4];
            bool verificationOfRegulatoryCompliance = pVar.PH_Variant.CertificateCriteria_PH.Val == (int)PH_CertificateCriteria.verificationOfRegulatoryCompliance;
            foreach (d_Zone dz in pVar.Building.ListZones)
            {
                if (dz.isHeatedZone())
                {               // only for heated zones
                    a = dz.FloorArea.ActValue();
                    if (verificationOfRegulatoryCompliance)        // ACH 50 related to clear height
                    {
                        b = dz.PH_Zone.ClearRoomHeight.ActValue();    // summerized if more then one room
                        c = a * b;
                        sumOfInfosZones[2] += c;                                 // Volume V of treated floor area V=Area * Height
                    }
                    else
                    {
                        sumOfInfosZones[2] += dz.NetVolume.ActValue();      // *** CHANGED IN UTV39 ACCORDING TO Zone_Nr_WorksheetDETAPH
                    }
                    sumOfInfosZones[0] += dz.ReferenceVolume.ActValue();        //Zone_Nr_WorksheetDETAPH
                    sumOfInfosZones[1] += dz.GrossVolume.ActValue();            //Zone_Nr_WorksheetDETAPH
                    sumOfInfosZones[3] += a;                                // Area treateted floor area
                }
            }
            // The labels and units line up by index with sumOfInfosZones. Each row shows the
            // translated label, "!!", the unit and the value converted to IP if needed.
            string[] sText = { "Visualized volume", "Gross volume", "Net volume", "Floor area" };
            UNITid[] iUnit = { UNITid.Volume, UNITid.Volume, UNITid.Volume, UNITid.Flaeche };
            Output_SmallTable smallTable = SC_Output.OP.NewSmallTable("");
            smallTable.dYTop = dYtop;      // 0.1
            for (int i = 0; i < 4; i++)
            {
                smallTable.AddRow(
                  (Object)(SC_D.tr(sText[i]) + "!!" + SC_D.sUnit(iUnit[i], true)),
                  (Object)(SC_D.sConvertToIPifNecessary(sumOfInfosZones[i], iUnit[i], null, false)),
                  HeightRows, WidthColumns1, WidthColumns2);
            }
        }
    
        /// <summary>
        /// Non-residential buildings first print the utilisation pattern. The ventilation pattern
        /// table is printed only when that list has entries.
        /// </summary>
        public void CreateOutput_VentilationPattern()
        {
            if (BuildingType_PH.Val==(int)PH_BuildingType.nonResidential)
              { SC_ProgData.d.ListUtilisationPattern.CreateOutput(8.5d, 8.5d); }  // necessary also for ventialtion
            if (SC_ProgData.d.ListUtilisationPatternVentilation.Count > 0)
            {
                 Output_SmallTable smallTable =  SC_Output.OP.NewSmallTable(SC_D.tr("Ventilation utilization pattern"),SC_ProgData.d.ListUtilisationPatternVentilation,Num_GetObjects.ListUPV,enumFont.small,1.1d,0.45d,false,
                      new string[]{"Name","Operating~days~per week","Weeks~per year","Additional data"},true,false,null,new double[]{5.0d,2.0d,2.0d,8.0d},new int[]{1,1,1,1},new int[]{0,1,1,0},new int[]{0,1,2,3},new int[]{-1});
          // The top offset is set on the table after it is created.
          smallTable.dYTop=0.8d;
            }
        }
        /// <summary>
        /// Builds the report sections in order: general data, zone geometry totals, additional
        /// data, foundation interfaces and ventilation pattern, then one block per heated zone.
        /// outputWinCon collects the assemblies and window types the zones add while they print,
        /// and these are printed under their own topic at the end.
        /// </summary>
        public void CreateOutput_Input(C_OutputPredefined OutputPredefined)
        {
          double width1Row0=10;
          double width2Row0=7;
          ArrayList outputWinCon=new ArrayList();
          string Output_Case_Nr=pVar.Case_Nr();
          OutputPredefined.NewOutputTopic(SC_D.tr("Passive house data"), "WUFI®Passive", SC_ProgData.sFootnote(), 0, true);
          OutputPredefined.NewTable_ArraycBasic_AddFirstColumn(
                SC_D.tr("General data"), 0.55,
                width1Row0, width2Row0, getObjectsArray(Num_GetObjects.BT_PH_Dynamic));
          CreateOutput_GeometryAllZones(0.55d, width1Row0, width2Row0, 0.1d);
          OutputPredefined.NewTable_ArraycBasic_AddFirstColumn(SC_D.tr("Additional data"), 0.55,
                width1Row0, width2Row0, getObjectsArray(Num_GetObjects.BT_PH_DynamicSummer));
          CreateOutput_FoundationInterface(OutputPredefined,width1Row0,width2Row0);
          CreateOutput_VentilationPattern();
          OutputPredefined.NewOutputTopic(SC_D.tr("Zones / Components"), "WUFI®Passive", SC_ProgData.sFootnote(), 0, true);
          foreach (d_Zone dz in pVar.Building.ListZones)
          {
            if (dz.isHeatedZone())
            {
                // Each heated zone gets its own title built from the case number and zone number,
                // for example "1/2".
                dz.PH_Zone.CreateOutput(Output_Case_Nr + "/" + dz.Zone_Nr(), OutputPredefined, outputWinCon, this);// for each Zone own tabtitle
            }
          }
          OutputPredefined.NewOutputTopic(SC_D.tr("Assemblies/window types"), "WUFI®Passive", SC_ProgData.sFootnote(), 0, true);
          for (int ii = 0; ii < outputWinCon.Count; ii++)
          {
              // Entries that are not d_Construction are handled as d_WindowType.
              if (outputWinCon[ii] is d_Construction) (outputWinCon[ii] as d_Construction).CreateOutput(OutputPredefined, true);
              else (outputWinCon[ii] as d_WindowType).CreateOutput(OutputPredefined, true, null);
          }

        }

        /// <summary>
        /// Each foundation interface receives its index and the total count.
        /// </summary>
        public void CreateOutput_FoundationInterface(C_OutputPredefined OutputPredefined, double width1, double width2)
        {
          int countE=ListFoundationInterface.Count;
          for (int ii = 0; ii < countE; ii++)
          {
            ((dPH_FoundationInterface)ListFoundationInterface[ii]).CreateOutput_FoundationInterface(OutputPredefined, ii, countE, width1, width2);
         }
        }
        #region Before Load
        /// <summary>
        /// Acts only after a load (before is false and coLoad is true); saving and the before phase
        /// do nothing here.
        /// </summary>
        public override void BeforeAfter_LoadSave(bool before, bool coLoad)
        {
            if (coLoad && !before)   // !before --> after all objects are loaded in building
            {
                // Data from versions before 40 keeps its basement values on this object, so they
                // are copied into the first foundation interface.
                if (SC_LS.DataVersion < 40)  // only for loading old project-versions
                    CopyDataToFoundationInterfaceAfterLoad();
                // For example, a loaded 0 becomes 1.
                if (NumberHouseholds.Val < 1) NumberHouseholds.Val = 1;    // in case if previous version allowed '0'
            }
        }
        /// <summary>
        /// Makes sure the list has at least one entry, then uses SC_D.AssignObjects with the
        /// ZoneDataPH subset to move this object's basement fields into the first foundation
        /// interface.
        /// </summary>
        public void CopyDataToFoundationInterfaceAfterLoad()
        {
            if (ListFoundationInterface.Count == 0)
                ListFoundationInterface.Add();
            dPH_FoundationInterface dfi = (dPH_FoundationInterface)(ListFoundationInterface[0]);
            SC_D.AssignObjects(dfi, this, Num_GetObjects.ZoneDataPH);
        }
        #endregion
    }
}
