/*
 * Keeps the passive-house input data of one zone and moves it through saving and loading, edit and
 * summary tables, validation, export to a c_passive case and report output. getObjects is the hub:
 * for each Num_GetObjects mode it hands a different set of fields and lists to the base class.
 * CheckData_PH reuses several of those sets through getObjectsArray to validate them, and it also
 * fills sumRoomVentilation_m3_h. SendData_PH and CreateOutput then read the same fields. The
 * building type of the first PH building type decides whether the home-device list or the five
 * zone-load lists are used, and almost every method reaches geometry, nodes and the variant
 * through parentZone.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BranoRia;
using RS_Output;
using passive;
using EvreNia;

namespace Building_3D
{
    /// <summary>
    /// Per-zone data block tied to its d_Zone through parentZone. Its fields are wrapped value
    /// objects and lists that the base class reads and writes through getObjects.
    /// </summary>
    public class dPH_Zone:C_Basic
    {
        public Int_NV IdentNrBuildingTypePH = new Int_NV("PH case", 1, SC_ProgData.IndexList_PHZoneAttachement, null);
        public Int_NV NumberOccupantsUserDef = new Int_NV("Occupant quantity", UNITid.piece, 4, 0, 99999999);
        public Int_NV NumberBedrooms = new Int_NV("Number of bedrooms", UNITid.piece, 4, 0, 9999999);
        public Int_NV NumberHeavyStructures_NU = new Int_NV("Number of heavy structures", UNITid.nounit, 1, 1, 99999999);

        /// <summary>
        /// Clearance height with variants 1 and 6. The constructor fills variant 1 with 2.5.
        /// </summary>
        public VariantData_NV ClearRoomHeight = new VariantData_NV(1,"Setting way",SC_ProgData.indexListPH_RoomHeightSpecification,new int[] { 1,6},"Clearance height",UNITid.length,1,1e10,5);
        /// <summary>
        /// Specific heat capacity with variants 1, 2, 3 and 6. The constructor fills variants 1 to
        /// 3 with unit-dependent defaults.
        /// </summary>
        public VariantData_NV SpecificCapacity = new VariantData_NV(1,"Setting way",SC_ProgData.indexListPH_SpecificCapacity, new int[]{1,2,3,6} ,"Specific heat capacity",UNITid.thermCap,1,1e10,5);

        /// <summary>
        /// Cached building type. It starts at 1 and is refreshed from the first PH building type
        /// only when an XML save is running. The saving branch of getObjects uses it to choose
        /// between home devices (1) and non-residential loads (2).
        /// </summary>
        public int btypePH = 1;
        public ListPH_HomeDevice ListHomeDevice = new ListPH_HomeDevice();

        public String_NV AirChangeRateByNatural_Summer1 = new String_NV("ACH via natural ventilation (day)", UNITid.airChangeRate, "", 7, 0, 1000);
        public String_NV MechanicalVentilation_Summer3 = new String_NV("Average mechanical ventilation air change rate", UNITid.airChangeRate, "", 7, 0, 1000);
        public String_NV CorrespondingAirChangeRateNightVentilation2 = new String_NV("ACH via natural ventilation (night)", UNITid.airChangeRate, "", 7, 0, 1000);

        /// <summary>
        /// The default values here are stored as strings ("2" and "700"), not as numbers.
        /// </summary>
        public String_NV HumiditySources = new String_NV("Humidity sources", UNITid.moistureSource, "2", 7, 0, 1e10);
        public String_NV HumidityCapacityBuilding = new String_NV("Humidity capacity", UNITid.moistureCapacity, "700", 7, 0, 1e10);
        
        public ListPH_Room ListRoom = new ListPH_Room();

        // Tooltip reduction factor
        // nur bei Zonen, Erdreich, andere Bereiche
        public String_NV TemperatureDifferenceReduction = new String_NV("Temperature difference reduction factor", UNITid.piece,1,6,0,1);

        /// <summary>
        /// Set by CheckData_PH to the larger of the summed room supply and extract flows. It stays
        /// 0 until that check has run.
        /// </summary>
        public double sumRoomVentilation_m3_h = 0;

        /// <summary>
        /// Day and night calculator lists for summer air change rates. They are saved as
        /// Calculator_ACHSummerVentDay and Calculator_ACHSummerVentNight.
        /// </summary>
        public ListPH_CalcSummerVen ListPHCalcSummerVenDay = new ListPH_CalcSummerVen();
        public ListPH_CalcSummerVen ListPHCalcSummerVenNight = new ListPH_CalcSummerVen();

        // preliminary comment: these fields are avaible in complete teh input sheet, but have no meaning until now for the programme
        public String_NV VolumeFlowRate_RecirculatingAir_m3_h_NotUsedsinceVer29 = new String_NV("Recirculation air volume", UNITid.volumFlow, 0, 7, 0, 1e10);

        public ListPH_ExhaustrVent ListPHExhaustVent = new ListPH_ExhaustrVent();

        public String_NV ACHViaMechanicalVentilationExhaustAir7 = new String_NV("Additional mechanical ventilation exhaust air", UNITid.airChangeRate, "", 7, 0, 1000);
        public String_NV SpecificPowerConsumption8 = new String_NV("Specific power consumption", UNITid.specPower, "", 7, 0, 1000);

        public String_NV MechanicalAutomaticControlledVentilation4 = new String_NV("Addtional automatic controll ventilation", UNITid.airChangeRate, "", 7, 0, 1000);
        public String_NV SpecificPowerConsumptionAdditionalVentCooling5 = new String_NV("Specific power consumption cooling", UNITid.specPower, "", 7, 0, 1000);

        public String_NV NumberHeavyStructures = new String_NV("Number of heavy structures", UNITid.piece, "", 6, 0, 9.9999999e7);

        public List_ThermalBridges ListThermalBridges = new List_ThermalBridges();

        /// <summary>
        /// Five load lists, each built with its own number from 2 to 6. They are checked, sent and
        /// printed only when the building type is nonResidential.
        /// </summary>
        public ListPH_AddNonResidential ListZoneLoadsPersons = new ListPH_AddNonResidential(2);
        public ListPH_AddNonResidential ListZoneLoadsOfficeEquipment = new ListPH_AddNonResidential(3);
        public ListPH_AddNonResidential ListZoneLoadsAuxElectricity = new ListPH_AddNonResidential(4);
        public ListPH_AddNonResidential ListZoneLoadsLighting = new ListPH_AddNonResidential(5);
        public ListPH_AddNonResidential ListZoneProcessLoads = new ListPH_AddNonResidential(6);

        /// <summary>
        /// Owning zone, set once in the constructor. It supplies geometry, the error nodes for
        /// messages, and pVar for the PH variant and HVAC, so it must not be null when the methods
        /// below run.
        /// </summary>
        public d_Zone parentZone;

        /// <summary>
        /// Stores the parent zone first and then seeds defaults. The hint numbers are assigned
        /// last, after all fields exist.
        /// </summary>
        public dPH_Zone(d_Zone dZ)  // do not change (d_Zone dZ), needed in FormTool
        {
            parentZone = dZ;
            ClearRoomHeight.setValue_SI(1, 2.5, "#0.##");
            // 6 kWh/ (m2a): m=80kg -> cp=10880 J/m3K -> 6kWh/ (m2a) = 60 Wh/m2 K -> cp=60 Wh/m2 -> 60*1000/10880=5,51 
            if (SC_D.SIunits())
            {
                // 60, 132 and 204 equal 60 + 24·n for n = 0, 3 and 6, the same formula as
                // calcSpecificCapacityPH.
                SpecificCapacity.setValue_SI(1, 60);
                SpecificCapacity.setValue_SI(2, 132);
                SpecificCapacity.setValue_SI(3, 204);
            }
            else
            {
                // The non-SI branch also goes through setValue_SI, with different numbers and a
                // two-decimal display format.
                SpecificCapacity.setValue_SI(1, 62.4671, "#0.##");
                SpecificCapacity.setValue_SI(2, 130.613, "#0.##");
               SpecificCapacity.setValue_SI(3, 204.4377, "#0.##");
            }


            // Arguments alternate between a field and its hint number. The class-wide setHintNrs
            // call runs after these individual assignments.
            setHintNr(NumberOccupantsUserDef, 7, CorrespondingAirChangeRateNightVentilation2, 95,AirChangeRateByNatural_Summer1,96,
               MechanicalVentilation_Summer3,97, HumiditySources, 111, HumidityCapacityBuilding, 112, TemperatureDifferenceReduction, 235);
            SC_ProgData.setHintNrs(this);
        }

        /// <summary>
        /// Chooses which objects the base class sees for the requested mode. Saving gets named
        /// objects, the description and summary modes get subsets without names, and any other mode
        /// gets every field.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Runs before the saving branch so that btypePH reflects the current building type
            // when the home-device and non-residential checks below read it.
            if (SC_LS.coSavingXML) 
            {
                //not pooble to say, because erease all PH data
                dBuildingPart_PH bt=parentZone.pVar.PH_Variant.getPH_BuildingType(0);
                btypePH=bt.BuildingType_PH.Val;
            }



            // Both plain saving and home-device saving use this named form.
            if (NumGetObjects==Num_GetObjects.getObjectsForSaving || NumGetObjects==Num_GetObjects.SavingHomeDevice)
            {
                // Each object is followed by the name it is stored under. Lists are followed by a
                // collection name and an element name.
                base.getObjects(IdentNrBuildingTypePH, "IdentNrPH_Building", NumberOccupantsUserDef, "OccupantQuantityUserDef",NumberBedrooms, "NumberBedrooms",
                    ClearRoomHeight, "ClearanceHeight", SpecificCapacity, "SpecificHeatCapacity",
                    AirChangeRateByNatural_Summer1, "SummerNaturalVentilationDay",
                    MechanicalVentilation_Summer3,"SummerMechanicalVentilationNight",
                    CorrespondingAirChangeRateNightVentilation2, "SummerNaturalVentilationNight",
                    HumiditySources, "HumiditySources", HumidityCapacityBuilding, "HumidityCapacity",
                    ACHViaMechanicalVentilationExhaustAir7, "ACHViaMechanicalVentilationExhaustAir",
                    SpecificPowerConsumption8, "SpecificPowerConsumption",
                    MechanicalAutomaticControlledVentilation4, "MechanicalAutomaticControlledVentilation",
                    SpecificPowerConsumptionAdditionalVentCooling5, "SpecificPowerConsumptionAdditionalVentCooling",
                    NumberHeavyStructures, "NumberHeavyStructures",
                    ListThermalBridges, "ThermalBridges", "ThermalBridge",
                    ListRoom, "RoomsVentilation", "Room",   // without rooms programme crashes
                    ListPHExhaustVent, "ExhaustVents", "ExhaustVent"

                    );
                // Only use home device list when building has a residential character
                if (btypePH==1 || SC_LS.coLoad)
                {
                    // When loading, the group is requested whatever btypePH is, so stored home
                    // devices can be read back for any building type.
                    base.getObjects(ListHomeDevice, "HomeDevice", "Device");
                }

                if (btypePH == 2 || SC_LS.coLoad) 
                {
                    // Same pattern for non-residential loads: on save only when btypePH is 2, on
                    // load always.
                    base.getObjects(ListZoneLoadsPersons, "LoadsPersonsPH", "LoadPerson",
                    ListZoneLoadsOfficeEquipment, "LoadsOfficeEquipmentsPH", "LoadsOfficeEquipment",
                    ListZoneLoadsAuxElectricity, "LoadsAuxElectricitiesPH", "LoadsAuxElectricity",
                    ListZoneLoadsLighting, "LoadsLightingsPH", "LoadsLighting",
                    ListZoneProcessLoads, "ProcessLoadsPH", "ProcessLoads");
                }
                // The user-defined reduction factor is saved only for attached zones where it
                // applies, but it is always requested on load.
                if (IsreductionFactorRelevantPH() || SC_LS.coLoad) 
                {
                    base.getObjects(TemperatureDifferenceReduction, "TemperatureReductionFactorUserDefined");
                }
                // The day and night calculators are saved in every case, with "Item" as the
                // element name.
                base.getObjects(ListPHCalcSummerVenDay, "Calculator_ACHSummerVentDay", "Item",
                ListPHCalcSummerVenNight, "Calculator_ACHSummerVentNight", "Item"
                );
            }
            else if (NumGetObjects == Num_GetObjects.DescriptionInEditTable)
            {
                // Mixes fields of this zone with two fields of building type 0
                // (SummerHRVHumidityRecovery, AutomaticControlSystemVia), under one translated
                // heading.
                dBuildingPart_PH dd = parentZone.pVar.PH_Variant.getPH_BuildingType(0);  // we ignoer here zones defintion attached to residual, because not valid and not OKcalc ensured

                base.getObjects(SC_D.tr("Optional data"), MechanicalVentilation_Summer3,dd.SummerHRVHumidityRecovery,
                AirChangeRateByNatural_Summer1, CorrespondingAirChangeRateNightVentilation2,
                    MechanicalAutomaticControlledVentilation4,
                    SpecificPowerConsumptionAdditionalVentCooling5,dd.AutomaticControlSystemVia,
                    ACHViaMechanicalVentilationExhaustAir7, SpecificPowerConsumption8


                    );
            }
            else if (NumGetObjects == Num_GetObjects.DescriptionSummerVeward1)
            {
                // Natural ventilation day and night subset. CheckData_PH checks it as optional
                // input.
                base.getObjects(AirChangeRateByNatural_Summer1, CorrespondingAirChangeRateNightVentilation2
                    );
            }
            else if (NumGetObjects == Num_GetObjects.DescriptionSummerVeward2)
            {
                // Mechanical ventilation subset. CheckData_PH also checks it as optional input.
                base.getObjects(MechanicalVentilation_Summer3, MechanicalAutomaticControlledVentilation4,
                    SpecificPowerConsumptionAdditionalVentCooling5,
                    ACHViaMechanicalVentilationExhaustAir7, SpecificPowerConsumption8
                    );
            }
            else if (NumGetObjects ==Num_GetObjects.SummaryOccupanyRelated)
            {
                dBuildingPart_PH dd = parentZone.pVar.PH_Variant.getPH_BuildingType(0);  // we ignoer here zones defintion attached to residual, because not valid and not OKcalc ensured
                // Occupants and bedrooms are listed only when the occupant setting is
                // Own_calculation. Humidity sources are listed in every case.
                if (dd.SettingNumberOfOccupants_PH.Val==(int) PH_TypMethod.Own_calculation)
                    base.getObjects(NumberOccupantsUserDef,NumberBedrooms);
                base.getObjects(HumiditySources);

            }
            else if (NumGetObjects == Num_GetObjects.SummaryInnerLoads_or_Ventilation)
            {
                // A heated zone exposes the humidity capacity. An unheated zone exposes the
                // reduction factor only when IsreductionFactorRelevantPH holds, otherwise nothing.
                if (parentZone.isHeatedZone()) 
                    base.getObjects(
                        HumidityCapacityBuilding
                        ); 
                else { if (IsreductionFactorRelevantPH()) base.getObjects(TemperatureDifferenceReduction); }
            }
            else
                base.getObjects(
                    IdentNrBuildingTypePH, ClearRoomHeight, SpecificCapacity,
                    ListThermalBridges, ListHomeDevice, NumberOccupantsUserDef, ListRoom,
                    AirChangeRateByNatural_Summer1, MechanicalVentilation_Summer3, CorrespondingAirChangeRateNightVentilation2,
                    HumiditySources, HumidityCapacityBuilding,
                    VolumeFlowRate_RecirculatingAir_m3_h_NotUsedsinceVer29,
                    ListPHCalcSummerVenDay,
                    ListZoneLoadsPersons, ListZoneLoadsOfficeEquipment, ListZoneLoadsAuxElectricity, ListZoneLoadsLighting,
                    TemperatureDifferenceReduction,
                    NumberBedrooms, ACHViaMechanicalVentilationExhaustAir7,
                    SpecificPowerConsumption8, MechanicalAutomaticControlledVentilation4, 
                    SpecificPowerConsumptionAdditionalVentCooling5,
                    ListPHCalcSummerVenNight,
                    ListPHExhaustVent, NumberHeavyStructures, ListZoneProcessLoads
                    );

        }

        /// <summary>
        /// Validates the zone's PH data and reports errors against parentZone's nodes. indexZ is
        /// the zone's position: shared utilisation-pattern lists and the building-type extras are
        /// checked only when it is 0, so they are checked once and not once per zone.
        /// </summary>
        public void CheckData_PH(dBuildingPart_PH dbt, int indexZ)  //  not element Zone
        {
            
            // Refreshes the valid reference-quantity numbers before any device is checked below.
            ListHomeDevice.SetValidListNumbersReferenceQuantity();

            // Gross volume, floor area, clearance height and specific capacity are required for
            // every zone.
            SC_ProgData.CheckObject_Calc(new object[]{ parentZone.GrossVolume, parentZone.FloorArea, ClearRoomHeight, SpecificCapacity}, parentZone);
            // Net volume is required only under the PHIUS 2015 method.
            if (SC_ProgData.isPHIUS2015method(parentZone.pVar)) SC_ProgData.CheckObject_Calc(parentZone.NetVolume, parentZone);
            // The two ventilation subsets are checked as optional and reported on the ventilation
            // node. The occupancy subset is checked against the loads node.
            SC_ProgData.CheckObjectOptional_Calc(getObjectsArray(Num_GetObjects.DescriptionSummerVeward1), parentZone.Ventilation_Node,new int[] { 2});
            SC_ProgData.CheckObject_Calc(getObjectsArray(Num_GetObjects.SummaryOccupanyRelated), parentZone.Loads);
            SC_ProgData.CheckObject_Calc(getObjectsArray(Num_GetObjects.SummaryInnerLoads_or_Ventilation), parentZone);
            SC_ProgData.CheckObjectOptional_Calc(getObjectsArray(Num_GetObjects.DescriptionSummerVeward2), parentZone.Ventilation_Node,new int[] { 2});
            
            // Home devices are checked only for residential buildings. Each device gets a 1-based
            // position i.
            if (dbt.BuildingType_PH.Val == (int)PH_BuildingType.Residential)
            {
                bool is2015 = SC_ProgData.isPHIUS2015method(parentZone.pVar);
                bool isna = SC_ProgData.isPHIUS2018input(parentZone.pVar);
                int i = 1;
                foreach (dPH_HomeDevice dd in ListHomeDevice)
                {
                    // The set of valid device types depends on whether the PHIUS 2015 method or
                    // PHIUS 2018 input is active.
                    dd.setValidNumbersType(is2015 | isna);
                    dd.Type.validate();
                    dd.CheckDataCalc_PH(parentZone.Loads, i, SC_ProgData.isPHIUS2018input(dbt.pVar), dbt.pVar.HVAC.coHotWaterPipingUsed_PH());
                    i++;
                }
            }

            // nur einmalig, d.h., in nonresidential
            if (indexZ==0) SC_ProgData.d.ListUtilisationPatternVentilation.CheckData_PH(parentZone.Ventilation_Node);
            // 1-based counter used as the position number in each thermal bridge's messages.
            int nr = 0;
            foreach (dPH_ThermalBridge tb in ListThermalBridges)
            {
                nr = nr + 1;
                tb.CheckData_PH(nr, parentZone.ThermalBridges_Node);
            }

            nr=0;
            
            // Example: rooms with supply 120 and 60 and extract 150 and 20 give vsup 180 and vexh
            // 170, so sumRoomVentilation_m3_h becomes 180.
            double vsup = 0, vexh = 0;
            foreach (dPH_Room da in ListRoom)
            {
                nr=nr+1;
                da.CheckData_PH(parentZone.Ventilation_Node, parentZone.pVar.HVAC.getFirstObjectVentdevice(), nr);
                // A room's flows are added only if OKcalc is still true after its check.
                if (SC_ProgData.OKcalc)
                {
                    vsup += da.getVolumeVent_m3_h(DaPA.supply);
                    vexh += da.getVolumeVent_m3_h(DaPA.extract);
                }

            }
            // nr stays 0 only when ListRoom is empty. That case is reported as an error.
            if (nr==0) SC_ProgData.addErrorText(SC_D.tr("No rooms for ventilation defined"), parentZone.Ventilation_Node);
            // Dec 2018: auch Zone heranziehen, ob diese alternativ zu Lueftungsgeraet ohne Luftmengen definiert wird
            sumRoomVentilation_m3_h = Math.Max(vsup, vexh);

            // nicht residential building type
            if (dbt.BuildingType_PH.Val == (int)PH_BuildingType.nonResidential)
            {
                // nur einmalig, d.h., in nonresidential
                if (indexZ==0)
                {
                    SC_ProgData.d.ListUtilisationPattern.CheckData_PH(parentZone.Loads, dbt);

                    dbt.AdditionalNonRes.CheckData_PH(parentZone.Loads);   // bei nochmaliger Zone obsolet, aber ok wegen HomeDevice ident NRs == PHPP Zeile
                }
                    // These per-zone load lists are checked for every zone, not only the first
                    // one.
                    ListZoneLoadsPersons.CheckData_PH(parentZone.Loads, dbt);
                    ListZoneLoadsOfficeEquipment.CheckData_PH(parentZone.Loads, dbt);
                    ListZoneLoadsAuxElectricity.CheckData_PH(parentZone.Loads, dbt);
                    ListZoneLoadsLighting.CheckData_PH(parentZone.Loads, dbt);
                    ListZoneProcessLoads.CheckData_PH(parentZone.Loads, dbt);        
            }
            // Exhaust vents are passed a 0-based index, unlike the 1-based rooms and bridges
            // above.
            for (int i = 0; i < ListPHExhaustVent.Count; i++)
            {
                ((dPH_ExhaustrVent)ListPHExhaustVent[i]).CheckCalc(parentZone.Ventilation_Node, i);
            }
        }

        /// <summary>
        /// Sums the given flow type over all rooms without looking at OKcalc. An empty list returns
        /// 0.
        /// </summary>
        public double getSumRoomVentilation_m3_h(int itype)
        {
            double a = 0;
            foreach (dPH_Room da in ListRoom)
            {
                a = a + da.getVolumeVent_m3_h(itype);
            }
            return a;
        }

        /// <summary>
        /// Writes this zone's data into phpp_case. Negative-type thermal bridges also append their
        /// names to listTBNames, so the names appear in the same order as the bridges were added.
        /// </summary>
        public void SendData_PH(
            c_passive phpp_case,
            dBuildingPart_PH dbt, List<string> listTBNames)
        {
            // Floor area and user-defined occupant count are passed to every home device, whatever
            // the occupant setting is.
            double za_ca = parentZone.FloorArea.ActValue();

            double bu_na = NumberOccupantsUserDef.Val;
            if (dbt.BuildingType_PH.Val == (int)PH_BuildingType.Residential)
            {
                foreach (dPH_HomeDevice dd in ListHomeDevice) dd.SendData_PH(phpp_case, za_ca, bu_na, SC_ProgData.isPHIUS2018input(dbt.pVar), dbt.pVar.HVAC.coHotWaterPipingUsed_PH());
            }

            
            // Loads, rooms and thermal bridges are sent only for heated zones. Home devices before
            // this block and exhaust vents after it are sent either way.
            if (parentZone.isHeatedZone())
            {
                // nonresidental building type
                if (dbt.BuildingType_PH.Val == (int)PH_BuildingType.nonResidential)
                {
        
                        ListZoneLoadsPersons.SendData_PH(phpp_case, 0, null);
                        ListZoneLoadsOfficeEquipment.SendData_PH(phpp_case, 0, null);
                        ListZoneLoadsAuxElectricity.SendData_PH(phpp_case, 0, null);
                        // Lighting is the only load list that gets the result list of lighting
                        // names. The others get null.
                        ListZoneLoadsLighting.SendData_PH(phpp_case, 0, dbt.Results.listLightingNames);
                        ListZoneProcessLoads.SendData_PH(phpp_case, 0, null);
                }
                
                // Ventilation
                foreach (dPH_Room dd in ListRoom) 
                {
                    dd.SendData_PH_orCalc(phpp_case, false);
                }
                // Wichtig, auch für Kältebrücken weitergeben, d.h., thermal briedge links, auch speichern wie inknk abpeichern
                // bei stairwell zone und negativen lTherm unrzulässig setzen 
                foreach (dPH_ThermalBridge tb in ListThermalBridges)
                {
                    if (tb.Type.Val < 0)   // only uncconditioned stairway and unconditioned attic use negative lTherm to create thermal bridges
                    {
                        // The name is added just before the bridge, so both lists stay aligned.
                        // The negated type is sent, e.g. type -3 goes out as 3.
                        listTBNames.Add(tb.Name.s); 
                        phpp_case.add_thermalBridge(tb.Length.Val,0 - tb.Type.Val, tb.PSI.Val);
                    }
                }
            }
            // Exhaust vents are sent for heated and unheated zones alike.
            for (int i = 0; i < ListPHExhaustVent.Count; i++)
            {
                ((dPH_ExhaustrVent)ListPHExhaustVent[i]).SendData_PH(phpp_case);
            }
            
        }

        /// <summary>
        /// True only for attached zones whose kind is neither Ground nor Interior_Other. It gates
        /// the reduction factor in saving, summaries and checks.
        /// </summary>
        public bool IsreductionFactorRelevantPH()
        {
            return parentZone.isAttachedZone() && parentZone.KindAttachedZone_.Val != (int)SetKindAttachedZone.Ground && !(parentZone.KindAttachedZone_.Val == (int)SetKindAttachedZone.Interior_Other );
           
        }

        /// <summary>
        /// Adds this zone's report pages to OutputPredefined. listCWT is shared by the caller, so
        /// it collects each construction and window type once across all zones.
        /// </summary>
        public void CreateOutput(string zname, C_OutputPredefined OutputPredefined,
            
            System.Collections.ArrayList listCWT,dBuildingPart_PH bt)
        {

            // Width and height values reused by every table of this zone.
            double wQuanCal = 8.5;
            double th = 8.5;
            OutputPredefined.NewSubTopic(zname);
            bool lb = true;
            object[] oa=null;
            // Builds the general-data row list, with translated strings placed between the fields.
            SC_D.Enlarge_Array(ref oa, parentZone.Name, parentZone.KindZone, IdentNrBuildingTypePH, 
                SC_D.tr("Geometry"),parentZone.GrossVolume, parentZone.NetVolume, parentZone.FloorArea, ClearRoomHeight,
                 SC_D.tr("Other data"), SpecificCapacity,
                HumidityCapacityBuilding);

            Output_Base  Ouba= OutputPredefined.NewTable_ArraycBasic_AddFirstColumn(zname+": "+SC_D.tr("General data"), 0.55, wQuanCal, th, oa);
            Ouba.dYTop = 0.4;
            // A calculator breakdown is printed only for quantities whose input method is
            // equationSub.
            if (parentZone.ReferenceVolume.CI.Val == (int)CInr.equationSub) parentZone.Calculator_ReferenceVolume.CreateOutput(parentZone.ReferenceVolume, 0, OutputPredefined);
            if (parentZone.GrossVolume.CI.Val == (int)CInr.equationSub) parentZone.Calculator_GrossVolume.CreateOutput(parentZone.GrossVolume, 0, OutputPredefined);
            if (parentZone.NetVolume.CI.Val == (int)CInr.equationSub) parentZone.Calculator_NetVolume.CreateOutput(parentZone.NetVolume, 0, OutputPredefined);
            if (parentZone.FloorArea.CI.Val == (int)CInr.equationSub) parentZone.Calculator_FloorArea.CreateOutput(parentZone.FloorArea, 0, OutputPredefined);
            
            // oa is reset so the next table starts from an empty list.
            oa = null;
            if (bt.SettingNumberOfOccupants_PH.Val == (int)PH_TypMethod.Own_calculation) SC_D.Enlarge_Array(ref oa, NumberOccupantsUserDef);
            if (SC_ProgData.isPHIUS2015method(parentZone.pVar)) SC_D.Enlarge_Array(ref oa, NumberBedrooms);
            SC_D.Enlarge_Array(ref oa, HumiditySources);
            if (bt.BuildingType_PH.Val == (int)PH_BuildingType.nonResidential)
            {
                SC_D.Enlarge_Array(ref oa, SC_D.tr("Additional data"));
                // getObjects must run first so that objects_ holds the output set before it is
                // copied into oa.
                bt.AdditionalNonRes.getObjects(Num_GetObjects.OutputAdditionalNonResi);
                SC_D.Enlarge_Array(ref oa, bt.AdditionalNonRes.objects_.ToArray());
            }
   

            Ouba = OutputPredefined.NewTable_ArraycBasic_AddFirstColumn(SC_D.tr("Inner load / occupancy"), 0.55, wQuanCal, th, oa);
            Ouba.dYTop = 0.4;

            if (bt.BuildingType_PH.Val == (int)PH_BuildingType.nonResidential)
            {
                ListZoneLoadsPersons.CreateOutput(wQuanCal, th);
                ListZoneLoadsOfficeEquipment.CreateOutput(wQuanCal, th);
                ListZoneLoadsAuxElectricity.CreateOutput(wQuanCal, th);
                ListZoneLoadsLighting.CreateOutput(wQuanCal, th);
                ListZoneProcessLoads.CreateOutput(wQuanCal, th);
            }
            else
            {
                // The home-device table appears only when there are devices. dzAct is set to this
                // zone before the table is built.
                if (ListHomeDevice.Count > 0)
                {
                    SC_ProgData.dzAct = parentZone;
                    Output_SmallTable Ousm = SC_Output.OP.NewSmallTable("", ListHomeDevice, Num_GetObjects.OuputHomeApplince, enumFont.Output_Small, 0.8, 0.45, false,
                           new string[] { "Device", "Quantity", "In conditioned~space", "Norm demand", "Additional info" }, true, false, null,

                        new double[] { 4, 1.2, 1.8, 2, 8 }, new int[] { 1, 1, 1, 1, 1 }, new int[] { 0, 1, 1, 1, 0 }, new int[] { 0, 1, 2, 3, 4 }, new int[] { -1 });
                    Ousm.dYTop =  0.1;
                }
            }
            if (ListRoom.Count > 0)
            {
               
                // getSumsFlow supplies the four total strings placed in columns 4 to 7 of the row
                // added below.
                string[] sa = ListRoom.getSumsFlow();
                Output_SmallTable Ousm = SC_Output.OP.NewSmallTable(SC_D.tr("Ventilation / Rooms"), ListRoom, Num_GetObjects.OuputVentApplince, enumFont.Output_Small, 1.3, 0.45, false,
                       new string[] { "Name", "Room type", "Quantity", 
                           "Utilization pattern",
                           "supply air","exhaust air","supply air","exhaust air",
                           "Average air~change rate~" }, true, false, new UNITid[] {UNITid.nounit , UNITid.nounit , UNITid.nounit ,  UNITid.nounit , UNITid.nounit ,
                               UNITid.nounit , UNITid.nounit , UNITid.nounit , UNITid.airChangeRate

                        },
                    new double[] { 3, 2, 1.2, 3.7, 1.4, 1.4, 1.4,1.4, 1.5 }, new int[] { 1, 1, 1, 1, 1, 1, 1, 1,1 }, new int[] { 0, 0, 1, 0, 1, 1, 1, 1,1 }, new int[] { 0, 1, 2, 3,4,5,6,7,8 },new int[]{-1});
                Ousm.AddRow(new object[] { "", "", "", SC_D.tr("Total"), sa[0],sa[1],sa[2],sa[3], "" });
             
                // Groups columns 4–5 and 6–7 under shared headings for design and average flow.
                Ousm.Add_TitleColumns(4, 5, "Design volume flow rate", UNITid.volumFlow, true, 0.58);
                Ousm.Add_TitleColumns(6, 7, "Average volume flow rate", UNITid.volumFlow, true, 0.58);
                Ousm.dYTop = 0.55;
            }
            // Summer air change inputs are printed below the room table whether or not rooms
            // exist.
            OutputPredefined.NewTable_ArraycBasic_AddFirstColumn("", 0.55, 6.2, 3.7,AirChangeRateByNatural_Summer1, 
                MechanicalVentilation_Summer3,CorrespondingAirChangeRateNightVentilation2).dYTop = 0.05;
            OutputPredefined.NewSubTopic(zname + ": " + SC_D.tr("Visualized components"));
            bool noSC = false;
            // Two passes over all components of the building. Pass 0 prints the visualized ones
            // and pass 1 the rest, and only components whose zone number matches this zone are
            // printed.
            for (int i = 0; i < 2; i++)
            {
                foreach (d_Component da in parentZone.pVar.Building.ListComponent)
                {
                    if ((da.Visual.Val && i == 0) || (!da.Visual.Val && i == 1))
                    {
                        if (da.IdentNrZone.Val == parentZone.IdentNr.Val)
                        {
                            // lb lets the "Not visualized" heading be written once, just before
                            // the first such component. If there are none, the heading is not
                            // written.
                            if (i == 1 & lb)
                            {
                                OutputPredefined.NewSubTopic(zname + ": " + SC_D.tr("Not visualized components"));
                                lb = false;
                            }
                            da.PH_Component.CreateOutput(parentZone.Zone_Nr() + "/" + da.Component_Nr(), da, OutputPredefined);

                            // Sometimes Calculations for default with 2 materials were wrong / or has been wrong before menu was opened

   
                            if (da.is_Opaque())
                            {
                                if (da.Construction != null)
                                {
                                    // The Contains check means Add_suRsiRse runs only the first
                                    // time a construction is met, even when several zones use it.
                                    if (!listCWT.Contains(da.Construction))
                                    {
                                        da.Construction.Add_suRsiRse(da.get_Rsi_Rse());
                                        listCWT.Add(da.Construction);
                                    }
                                }
                            }
                            else if (da.is_Transparent())
                            {
                                if (da.WindowType != null)
                                {
                                    if (!listCWT.Contains(da.WindowType))
                                    {
                                        listCWT.Add(da.WindowType);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            OutputPredefined.NewSubTopic(zname + ": " + SC_D.tr("Thermal bridges"));
            // The thermal bridge heading is always written. The table is written only when the
            // list is not empty.
            if (ListThermalBridges.Count > 0)
            {
                Output_SmallTable Ousm = SC_Output.OP.NewSmallTable(SC_D.tr("Linear thermal bridges"), ListThermalBridges, Num_GetObjects.OuputThermalBridge, enumFont.Output_Small, 1.35, 0.45, false,
            new string[] { "Nr", "Name","Linear~thermal~transmittance~","Length~","Attachment" }, true, true, new UNITid[] {  UNITid.nounit ,  UNITid.nounit , UNITid.length_thk ,UNITid.length, UNITid.nounit }, new double[] { 0.5, 7, 2.5, 2.5, 4.5 }, new int[] { 1, 1, 1, 1, 1 }, new int[] { 0, 0, 1, 1, 0 }, new int[] { 0, 1, 2, 3, 4 },new int[]{-1});
            }
        }

        /// <summary>
        /// Linear in the count: 0 gives 60, 3 gives 132 and 6 gives 204.
        /// </summary>
        public static double calcSpecificCapacityPH(String_NV NumberHeavyStructures)
        {
            return 60 + NumberHeavyStructures.Val * 24;
        }


    }
}
