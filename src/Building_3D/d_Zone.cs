/*
 * Models one building zone, either heated (KindZone 1) or attached (KindZone 2), and carries it
 * through input, calculation and reporting. getObjects persists and lists the input fields
 * according to the requested mode. CalcAutomaticdata and calcVolume_tetrahedra derive floor area,
 * floor height and the visualized, gross and net volumes from the variant's component geometry.
 * Before a run, GenerateCurves registers the zone's result curves and records where each optional
 * block starts, CheckData_WUFIplus checks the inputs, and sendDataToDLL passes the zone record,
 * conditions, loads and thermal bridges to the engine under index_. After a run, endWUFIplusCalc
 * writes results into the ResDouble lists at fixed positions, and the output methods read those
 * same positions back, so writer and readers must keep one layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BranoRia;
using RS_Forms;
using TallaNia;
using RS_Output;
using System.Windows.Forms;
using System.Drawing;
using RS_Calculator;

namespace Building_3D
{
    /// <summary>
    /// Holds one zone of a variant. It overrides getObjects, ToString, doDefault and
    /// BeforeAfter_LoadSave from C_Basic, and most methods first split on KindZone: 1 for a heated
    /// zone, 2 for an attached zone. The fields below fall into three groups: inputs that are
    /// persisted, running sums filled during preparation, and curve indices and result lists filled
    /// around a calculation.
    /// </summary>
    public class d_Zone : C_Basic
    {
        /// <summary>
        /// Creation indexes of the second tab row that the components' error paths name: the
        /// surface pages air flow (2), climate on external surface (3) and window ventilation (4),
        /// and the solar protection's window overhang (1).
        /// </summary>
        public enum PagesTabZones { Construction = 1, AirFlowNatural = 2, GlobalClimates = 3, Windows = 4 }

        /// <summary>
        /// Starts at -1. Components name their zones by this number in IdentNrZone and
        /// IdentNrZoneTo, graph curves, pages and diagrams name their owner by it, and it is sent
        /// to the engine, so it must stay unique within the variant.
        /// </summary>
        public Int_N IdentNr = new Int_N(-1);
        /// <summary>
        /// Position in pVar.Graph.ListCurves of the zone's first base curve, set by GenerateCurves.
        /// The value -1 means no curves exist, and makeDiagram and makeDiagramDIN4108 then return
        /// null. It is persisted as "IndexFirstCurveResults" so that stored results can still find
        /// their curves.
        /// </summary>
        public Int_N IndexFirstCurve = new Int_N(-1);
        public String_N Name = new String_N("", "Name", 40);
        /// <summary>
        /// isHeatedZone tests this for 1 and isAttachedZone tests it for 2. Persistence, tree
        /// layout, checks, data sent to the engine and output all branch on it.
        /// </summary>
        public Int_NV KindZone = new Int_NV("Type", 1, SC_ProgData.IndexList_KindZone, new int[] { 1, 2 });
        /// <summary>
        /// A value of 3 makes the optional climate id persisted and checked. CheckData_WUFIplus
        /// forces this field to 1 before checking, and the value is sent to the engine as it
        /// stands.
        /// </summary>
        public Int_NV TypeCalculationInnerClimate = new Int_NV("Inner climate", 1, SC_ProgData.indexList_TypeCalculation, null);
        public Int_NV TypeCalculationOuterClimate_NU = new Int_NV("Ventilation air from", 1, SC_ProgData.indexList_TypeZoneOterClimate, null);
        /// <summary>
        /// Defaults to -1. A heated zone uses it when TypeCalculationInnerClimate is 3, and an
        /// attached zone uses it when KindInnerClimateAttachedZone is 1. Both cases store it under
        /// the same key, "IdentNr_OptionalClimate".
        /// </summary>
        public Int_NV IdNr_OptionalClimte = new Int_NV("Optional climate",
            -1, SC_ProgData.IndexList_OptionalClimates_InnerClimate, null);
        public Int_NV IdNr_OptionalOuterClimte_NU = new Int_NV("Optional outer air parameters",
            -1, SC_ProgData.IndexList_OptionalClimates_InnerClimate, null);
        /// <summary>
        /// CheckData_WUFIplus sets this to 1, and sendDataToDLL sends 1 as the control type
        /// whatever the field holds.
        /// </summary>
        public Int_NV HeatingControl = new Int_NV("Control options", 1, SC_ProgData.indexList_ZoneHeatingControl, null);
        public Int_NV HeatingControlParameter = new Int_NV("Control parameter", 1, SC_ProgData.indexList_ZoneHeatingControlParameter, null);
        /// <summary>
        /// Defaults to -1. It is persisted as "ThermostatZoneIdentNr", which matches zone identity
        /// numbers.
        /// </summary>
        public Int_NV HeatingThermostatinZone = new Int_NV("Control according to zone",
            -1, SC_ProgData.indexListHeatedZoneThermostat, null);
        /// <summary>
        /// Values 1 to 7 select the attached-zone kind that the is* predicates test and setIconNr
        /// maps to an icon.
        /// </summary>
        public Int_NV KindAttachedZone_ = new Int_NV("Type of attached zone", 1, SC_ProgData.IndexList_KindAttachedZone, new int[] { 1, 2, 3,4,5, 6 });
        /// <summary>
        /// Slot 2 is filled by calcVolume_tetrahedra from the geometry. Choice 6 takes the value
        /// from Calculator_ReferenceVolume. Whichever value is active feeds GrossVolume and
        /// NetVolume in CalcAutomaticdata.
        /// </summary>
        public VariantData_NV ReferenceVolume = new VariantData_NV(2, "Setting way",
            SC_ProgData.indexList_SettingNetvolumeArea, new int[] { 2, 6 }, "Visualized volume", UNITid.Volume, 0.001, 10000000000.0, 8);
        /// <summary>
        /// Slot 7 is filled by CalcAutomaticdata from ReferenceVolume. Its active value, in turn,
        /// gives the NetVolume slots 4 and 5 and the FloorArea slot 4.
        /// </summary>
        public VariantData_NV GrossVolume = new VariantData_NV(6, "Setting way",
           SC_ProgData.indexList_SettingNetvolumeArea, new int[] { 7, 6 }, "Gross volume", UNITid.Volume, 0.001, 10000000000.0, 8);
        /// <summary>
        /// The automatic slots 7, 4 and 5 are all filled by CalcAutomaticdata. The active value is
        /// sent to the engine as the zone volume and turns air flows into air change rates in the
        /// overheating diagram.
        /// </summary>
        public VariantData_NV NetVolume = new VariantData_NV(6, "Setting way",
            SC_ProgData.indexList_SettingNetvolumeArea, new int[] { 7, 4, 5, 6 }, "Net volume", UNITid.Volume, 0.001, 10000000000.0, 8);
        /// <summary>
        /// Slot 2 holds the floor area measured from downward-facing components, and slot 4 holds
        /// an estimate from the gross volume. The active value is sent to the engine, and it is
        /// checked in DIN 4108-2 scope.
        /// </summary>
        public VariantData_NV FloorArea = new VariantData_NV(6, "Setting way",
            SC_ProgData.indexList_SettingNetvolumeArea, new int[] { 2, 4, 6 }, "Floor area", UNITid.Area, 0.001, 10000000000.0, 15);
        /// <summary>
        /// Slot 2 holds the area-weighted mean floor height above Z_Ground, written by
        /// CalcAutomaticdata. The allowed range is -1000 to 1000. It is checked only when the air
        /// flow model or an attached zone's air flow makes it relevant.
        /// </summary>
        public VariantData_NV HeightFloorAboveGround = new VariantData_NV(6, "Setting way",
           SC_ProgData.indexList_SettingNetvolumeArea, new int[] { 2, 6 }, "Floor height above ground", UNITid.Length, -1000.0, 1000.0, 6);
        /// <summary>
        /// Each of these four calculators is persisted only when its field's choice is 6, or while
        /// loading. CreateOutput_General_WUFIplus prints them under the same condition.
        /// </summary>
        public d_Calculator Calculator_ReferenceVolume=new d_Calculator();
        public d_Calculator Calculator_GrossVolume=new d_Calculator();
        public d_Calculator Calculator_NetVolume=new d_Calculator();
        public d_Calculator Calculator_FloorArea = new d_Calculator();
        public Bool_N KindRoomAutAfterNew = new Bool_N(true);
        public Bool_N CalcRoomVolumeAut = new Bool_N(true);
        public Bool_N ReduceMechVentHumidistatHeating = new Bool_N("Reduce mechanical ventilation", false);
        public Bool_N AllowDropMinTemperatureHumidistatHeating = new Bool_N("Allow temperature below minimal design value", false);
        public Bool_N InnerLongwaveExchange_ = new Bool_N("Longwave radiation exchange on inner surfaces", false);
        /// <summary>
        /// Allowed range -50 to 50. It reaches the engine as dTminH only under humidistat control
        /// (type 2) with AllowDropMinTemperatureHumidistatHeating set. Otherwise 999 is sent in its
        /// place.
        /// </summary>
        public String_NV MinimalTemperatureHumidistatHeating = new String_NV("Minimal heating temperature", UNITid.Temperature, 7, 6, -50.0, 50.0);
        public Color_N ColorBoundaryCondition = new Color_N(Color.Yellow);
        /// <summary>
        /// Loads and CalcParams are built by field initializers without the zone, so the
        /// constructor sets their back reference afterwards.
        /// </summary>
        public d_ZoneLoads Loads = new d_ZoneLoads();
        public d_CalcParameters CalcParams = new d_CalcParameters();
        /// <summary>
        /// These three are created in the constructor, because their constructors take the zone
        /// itself.
        /// </summary>
        public d_ZoneConditions Conditions;
        public dPH_Zone PH_Zone;
        public dDIN4108_2_Zone DIN4108_2_Zone;
        public Int_NV KindInnerClimateAttachedZone = new Int_NV("Inner climate", 1, SC_ProgData.indexListInnerClimateZone, null);
        /// <summary>
        /// Copied only in the copycreateAttVar mode, together with the result lists.
        /// </summary>
        public Int_N CountSurfacesLastCalc = new Int_N(-1);
        /// <summary>
        /// The owning variant, reached for the building, graph, HVAC, climate and calculation
        /// settings. It may be null in the constructor. setVariant replaces it and passes the new
        /// variant on to the tree helpers.
        /// </summary>
        public d_Variant pVar;
        /// <summary>
        /// Flat result list with fixed positions, written by endWUFIplusCalc. Positions 0 to 3 hold
        /// the four demand sums, 4 to 21 the curve statistics, 22 to 23 the period lengths, 28 to
        /// 35 the category percentages and 36 to 38 the balance dimensions. The output methods and
        /// numUnit_Result index into it directly.
        /// </summary>
        public C_SimpleArrayList ResDouble = new C_SimpleArrayList(kindSimpleArrayList.Double);
        /// <summary>
        /// Start state for a continued calculation. Positions 0 to 2 hold air temperature, relative
        /// humidity in percent and CO2, and five values of result 359 follow at 3 to 7.
        /// </summary>
        public C_SimpleArrayList ResDouble_Other = new C_SimpleArrayList(kindSimpleArrayList.Double);
        /// <summary>
        /// The energy-balance cube, flattened in i/j/k order. Its three sizes are ResDouble
        /// positions 36, 37 and 38.
        /// </summary>
        public C_SimpleArrayList ResDouble_sum_V_O_W_3D_IG_SG = new C_SimpleArrayList(kindSimpleArrayList.Double);
        /// <summary>
        /// Air flow statistics. Position 0 holds the volume used for air change rates, 1 the count
        /// of linked zones, 2 to 19 supply and exhaust min/max/mean for infiltration, natural and
        /// mechanical ventilation, and from 20 onward 13 values per linked zone.
        /// </summary>
        public C_SimpleArrayList ResDouble_AirFlow = new C_SimpleArrayList(kindSimpleArrayList.Double);
        public Bool_N IncludingHVAC_NU = new Bool_N("Including HVAC", true);
        public Bool_N UseAirFlowModel_NU = new Bool_N("Use airflow model for ventilation", false);
        /// <summary>
        /// Tree node of the zone. ToString, Z_Nr and Zone_Nr number the zone by its Index plus 1,
        /// and that number is also sent to the engine. After a move, the text must therefore be
        /// refreshed.
        /// </summary>
        public LinkedTreeNode TN;
        public Universal_TreeNode VisualComponents_Node;
        public Universal_TreeNode NonVisualComponents_Node;
        public Universal_TreeNode ThermalBridges_Node;
        public Universal_TreeNode Ventilation_Node;
        /// <summary>
        /// Its RsVdown, RsVup and RsH values are sent with the zone record for both zone kinds. The
        /// constructor sets the defaults.
        /// </summary>
        public d_BoundaryConditionTo3DObjects BoundaryConditionTo3DObjects = new d_BoundaryConditionTo3DObjects();

        /// <summary>
        /// Checked in CheckData_WUFIplus. A heated zone whose value is below 0.00001 gets an error.
        /// </summary>
        public double TotalInnerPartitionsArea_;
        /// <summary>
        /// Film diagrams are defined in the constructor. Each curve there names a result id, and
        /// the list is copied in copyFilm mode.
        /// </summary>
        public List_FilmItemToDisplay listFilmItemToDisplay = new List_FilmItemToDisplay();
        public double sumPercentageSolarComponents; //for check balance to 1
        /// <summary>
        /// Gates the mean window surface temperature curve. In the overheating diagram it also
        /// divides solar gain, with a value of 0.0001 m² or less giving a factor of 0.
        /// </summary>
        public double TotalWindowsArea_m2;
        public double sumSurface3DObjects; //for check only
        /// <summary>
        /// When the air flow model applies, a value below 0.001 gives an error in
        /// CheckData_WUFIplus or CheckAirFlowExtraCalc.
        /// </summary>
        public double sumAreaPartitions_IndoorOutdoorClimate;
        public double[] suCoverageFromSystems = new double[6];
        /// <summary>
        /// The zone's index in every engine call here: zone data, thermal bridges, result reads and
        /// curve creation.
        /// </summary>
        public int index_;
        /// <summary>
        /// The start of each optional curve block. GenerateCurves resets these to -1 and sets them
        /// only when the block is created, and the diagram code tests them with "&gt; 0".
        /// </summary>
        public int IndexCurvesInterZone;
        public int IndexCurves3DObjects;
        /// <summary>
        /// Stays -1 for a zone without windows. Otherwise it is the index of the single mean window
        /// temperature curve.
        /// </summary>
        public int IndexCurveMeanTempWindows;
        /// <summary>
        /// Start of a two-curve pair. The dew point is at +0, and the design maximal temperature is
        /// at +1, which makeDiagramDIN4108 type 13 reads.
        /// </summary>
        public int IndexCurveDewPoint;
        /// <summary>
        /// Not reset by GenerateCurves. Every reader checks pVar.PlugIn.UsePlugIn first, the same
        /// test under which the block is created, and then reads +0 heat, +1 moisture and +2 air.
        /// </summary>
        public int indexCurvePlugIn;
        public int indexCurveAirFlowModel;
        public int indexCurveHeatingExtension;
        public int indexCurveWindowVentilation;
        public int indexAirFlow;
        /// <summary>
        /// For an attached zone this enables the air flow flag sent to the engine and the checks of
        /// net volume, height and outdoor area.
        /// </summary>
        public bool coAttachedZoneAirFlowRelevant;
        /// <summary>
        /// Sent to the engine as a 0/1 flag in the heated zone record.
        /// </summary>
        public bool coHasPrecalculatedViewFactors;
        /// <summary>
        /// When set, GenerateCurves creates the three window ventilation curves, and the heat,
        /// moisture and air flow diagrams add them.
        /// </summary>
        public bool coWindowVentilationRelevant;
        public System.Collections.ArrayList alist = new System.Collections.ArrayList();
        /// <summary>
        /// Holds the list that ToggleResults sets aside on save (action 0). Restore (action 1) puts
        /// it back, and action 999 drops it.
        /// </summary>
        public C_SimpleArrayList ResDouble_PrevCalc = null;

        /// <summary>
        /// Static, so one selected-tab index is shared by all zones for each form. tabIndexWP
        /// belongs to the three-tab form, tabIndexPH to the single-tab form and tabIndexResults to
        /// the report form.
        /// </summary>
        public static Int_N tabIndexWP = new Int_N(0);
        public static Int_N tabIndexPH = new Int_N(0);
        public static Int_N tabIndexResults = new Int_N(0);

        /// <summary>
        /// The steps run in a set order. Sub-objects that need the zone come first, then the tree
        /// helpers, then the back references. After that the period lists are aligned with the
        /// calculation period, the boundary defaults are set, and the five film diagrams are
        /// defined.
        /// </summary>
        public d_Zone(d_Variant pVar)
        {
            this.pVar = pVar;
            PH_Zone = new dPH_Zone(this);
            DIN4108_2_Zone = new dDIN4108_2_Zone(this);
            // Conditions must exist before ActualizeStartEndDateTime below, which reads its period
            // lists together with those of Loads.
            Conditions = new d_ZoneConditions(this);
            TN = new LinkedTreeNode("Zone", this, 4, 4);
            VisualComponents_Node = new Universal_TreeNode(4, pVar, this);
            NonVisualComponents_Node = new Universal_TreeNode(5, pVar, this);
            ThermalBridges_Node = new Universal_TreeNode(6, pVar, this);
            Ventilation_Node = new Universal_TreeNode(10, pVar, this);
            Conditions.dZ = this;
            // Conditions already received the zone in its constructor. Loads and CalcParams came
            // from field initializers, so this is where they first learn their zone.
            Loads.dZ = this;
            CalcParams.dZ=this;
            if (pVar != null)
            {
                // Period lists are not updated while a file is being read, because the stored data
                // is loaded as it is.
                if (!SC_LS.coLoadingReading) ActualizeStartEndDateTime(pVar.CalcStart.Val, pVar.CalcEnd.Val);
            }
            // These defaults set the surface resistances down, up and horizontal, plus the colour.
            // They can be overwritten on load.
            BoundaryConditionTo3DObjects.setVals(0.13, 0.17, 0.1, Color.Yellow);
            BoundaryConditionTo3DObjects.kind.Val = 2;

            // Five film items follow, in this order: temperatures, relative humidity, heat flows,
            // moisture flows and air flows. Each AddCurve call lists groups of name, result id and
            // two colours.
            String title = "Zone inner/outer temperature";
            d_FilmItemToDisplay fi = listFilmItemToDisplay.NewITD(title);
            d_FilmDiagram d = fi.addFilmDiagram(true, title, "Temperature", -10, 40, 10, UNITid.Temperature, UNITid.Temperature_difference, UNITid.Time, false, true);
            // These numbers are the same result ids as passed to getResult_dll and NewCurve_.
            d.AddCurve("indoor air temperature", 301, Color.Red, Color.LightSalmon, "outdoor air temperature", 332, Color.Blue, Color.LightBlue, "mean inner surface temperature", 319, Color.Green, Color.LightGreen);

            title = "Zone inner/outer relative humidity";
            fi = listFilmItemToDisplay.NewITD(title);
            d = fi.addFilmDiagram(true, title, "Relative humidity", 0, 100, 20, UNITid.Relative_humidity, UNITid.Relative_humidity, UNITid.Time, false, true);
            d.AddCurve("indoor RH", 302, Color.Green, Color.LightGreen, "outdoor RH", 333, Color.Blue, Color.LightBlue);
            title = "Heat flows";
            fi = listFilmItemToDisplay.NewITD(title);
            d = fi.addFilmDiagram(true, title, title, -20, 20, 5, UNITid.Power, UNITid.Power, UNITid.Time, false, true);
            d.AddCurve("heating", 303, Color.Red, Color.LightSalmon, "cooling", 304, Color.Blue, Color.LightBlue, "solar gain", 307, Color.Coral, Color.LightCoral,
                "inner source convective", 308, Color.Bisque, Color.LightYellow, "inner source radiant", 318, Color.DarkRed, Color.Goldenrod,
                "exchange with opaque components", 309, Color.Brown, Color.BurlyWood, "exchange with windows", 310, Color.Olive, Color.OliveDrab,
                "ventilation", 311, Color.Cyan, Color.LightCyan, "interzone ventilation", 331, Color.DarkCyan, Color.Ivory);
            title = "Moisture flows";
            fi = listFilmItemToDisplay.NewITD(title);
            d = fi.addFilmDiagram(true, title, "Moisture flow", -2, 2, 1, UNITid.Moisture_mass_flow, UNITid.Moisture_mass_flow, UNITid.Time, false, true);
            d.AddCurve("inner moisture source", 330, Color.DarkBlue, Color.Cyan, "natural ventilation", 340, Color.Blue, Color.LightBlue,
                "mechanical ventilation", 341, Color.Blue, Color.LightBlue, "interzonal ventilation", 342, Color.DarkBlue, Color.LightCyan,
                "moisture exchange with opaque partitions", 312, Color.Aqua, Color.Aquamarine, "humidification", 305, Color.CadetBlue, Color.CornflowerBlue,
                "dehumidification", 306, Color.Green, Color.GreenYellow);
            title = "Air flows";
            fi = listFilmItemToDisplay.NewITD(title);
            d = fi.addFilmDiagram(true, title, "Air flow", -500, 500, 200, UNITid.Air_flow, UNITid.Air_flow, UNITid.Time, false, true);
            d.AddCurve("ventilation natural", 314, Color.Blue, Color.LightBlue, "ventilation mechanical", 315, Color.DarkBlue, Color.LightCyan, "ventilation interzone", 334, Color.Lime, Color.LimeGreen);

            // Pairs KindZone with hint 234 and KindAttachedZone_ with hint 236, before the general
            // hint assignment for the zone runs.
            setHintNr(new object[] { KindZone, 234, KindAttachedZone_, 236 });
            SC_ProgData.setHintNrs(this);
        }
        #region get/set
        /// <summary>
        /// The air flow model is never used in DIN 4108-2 scope, whatever the building setting.
        /// </summary>
        public bool UseAirFlowModel()
        {
            if (SC_ProgData.Scope_DIN4108_2())
                return false;
            // Outside DIN 4108-2 scope, the building's numeric setting decides, so every zone of a
            // variant gives the same answer.
            return pVar.Building.BuildingNumerics.AirFlowCalculation.Val;
        }
        public bool InnerLongwaveExchange()
        {
            if (SC_ProgData.Scope_DIN4108_2())
                return false;
            return false;
        }
        private void getObjectsCommonXML()
        {
            // Each field comes before its storage key. These XML keys and the short keys in
            // getObjectsCommonJSON are different, so stored files depend on both staying as they
            // are.
            getObjects(new object[] { ReferenceVolume, "VisualizedVolume", GrossVolume, "GrossVolume", NetVolume, "NetVolume", FloorArea, "FloorArea",
                HeightFloorAboveGround,"HeightFloorAboveGround"});
            // Calculator data is written only when the value comes from the calculator (choice 6).
            // When loading, it is always read, because the choice is not known yet at that point.
            if ((ReferenceVolume.CI.Val == 6) || SC_LS.coLoad)
                getObjects(new object[] { Calculator_ReferenceVolume, "Calculator_ReferenceVolume", });
            if ((GrossVolume.CI.Val == 6) || SC_LS.coLoad)
                getObjects(new object[] { Calculator_GrossVolume, "Calculator_GrossVolume", });
            if ((NetVolume.CI.Val == 6) || SC_LS.coLoad)
                getObjects(new object[] { Calculator_NetVolume, "Calculator_NetVolume", });
            if ((FloorArea.CI.Val == 6) || SC_LS.coLoad)
                getObjects(new object[] { Calculator_FloorArea, "Calculator_FloorArea", });
        }
        /// <summary>
        /// Covers the same fields under the same conditions as getObjectsCommonXML, with short
        /// keys. A field added to one list needs adding to the other.
        /// </summary>
        private void getObjectsCommonJSON()
        {
            getObjects(new object[] { ReferenceVolume, "visVolZ", GrossVolume, "grossVolZ", NetVolume, "netVolZ", FloorArea, "flAreaZ", 
                HeightFloorAboveGround,"hFlaGZ"});
            if ((ReferenceVolume.CI.Val == 6) || SC_LS.coLoad)
                getObjects(new object[] { Calculator_ReferenceVolume, "calculVVolZ", });
            if ((GrossVolume.CI.Val == 6) || SC_LS.coLoad)
                getObjects(new object[] { Calculator_GrossVolume, "calculGVolZ", });
            if ((NetVolume.CI.Val == 6) || SC_LS.coLoad)
                getObjects(new object[] { Calculator_NetVolume, "calculNVolZ", });
            if ((FloorArea.CI.Val == 6) || SC_LS.coLoad)
                getObjects(new object[] { Calculator_FloorArea, "calculFlAZ", });
        }
        #endregion
        #region getObject
        /// <summary>
        /// Dispatches on the mode. The persistence and copy modes use keyed lists. Calc,
        /// documentation, lists, copies and the default mode each pass their own set of fields.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // In these two modes every object is followed by its key string. An object is read or
            // written only when its branch condition holds, and while loading every condition is
            // true.
            if ((NumGetObjects == Num_GetObjects.cVariant) || (NumGetObjects == Num_GetObjects.copy))
            {
                // Read first, because KindZone decides which branch stores the rest when saving.
                getObjects(new object[] { Name, "Name", KindZone, "KindZone", IdentNr, "IdentNr", });
                // When loading, both branches run, so any stored field is read whatever the zone
                // kind.
                if ((KindZone.Val == 1) || SC_LS.coLoad)
                {
                    getObjectsCommonXML();
                    // IndexFirstCurve is kept with the heated zone, so that graph pages rebuilt
                    // from stored results point at the right curves.
                    getObjects(new object[] { TypeCalculationInnerClimate, "TypeCalculationInnerClimate", IndexFirstCurve, "IndexFirstCurveResults", });
                    if ((TypeCalculationInnerClimate.Val == 3) || SC_LS.coLoad)
                        getObjects(new object[] { IdNr_OptionalClimte, "IdentNr_OptionalClimate", });
                    // These three sub-objects are processed as whole objects under their keys, and
                    // each one handles its own fields.
                    getObjects(new object[] { Conditions, "DesignConditions", Loads, "Loads", CalcParams, "CalcParameters", });
                    getObjects(new object[] { HeatingControl, "HeatingControl", HeatingControlParameter, "HeatingControlParameter", HeatingThermostatinZone, "ThermostatZoneIdentNr", ReduceMechVentHumidistatHeating, "ReduceMechVentHumidistatH", AllowDropMinTemperatureHumidistatHeating, "AllowLowerTempHumidistatH", MinimalTemperatureHumidistatHeating, "MinimalTempHumidistatH", InnerLongwaveExchange_, "InnerLongwaveExchange", });
                    if (SC_LS.coLoad)
                        getObjects(new object[] { ResDouble, "Results_1", "Result", ResDouble_Other, "Results_2", "Result", ResDouble_sum_V_O_W_3D_IG_SG, "Results_3", "Result", });
                }
                if ((KindZone.Val != 1) || SC_LS.coLoad)
                {
                    getObjects(new object[] { KindAttachedZone_, "KindAttachedZone", KindInnerClimateAttachedZone, "TypeInnerClimate"});
                    getObjectsCommonXML();
                    // This is the same key as in the heated branch. While loading, both branches
                    // read it, and the stored value ends up in IdNr_OptionalClimte either way.
                    if (KindInnerClimateAttachedZone.Val == 1 || SC_LS.coLoad)
                        getObjects(new object[] { IdNr_OptionalClimte, "IdentNr_OptionalClimate", });
                }
                // Processed for both zone kinds. PH_Zone is passed with an empty key.
                getObjects(new object[] { BoundaryConditionTo3DObjects, "BoundaryCondition", });
                getObjects(new object[] { PH_Zone,""});
                getObjects(new object[] { DIN4108_2_Zone, "DIN4108_2" });
            }
            else if (NumGetObjects == Num_GetObjects.Calc)
            {
                // The fields put through calculation handling. The height joins only when the air
                // flow model is on, which matches the conditions under which CheckData_WUFIplus
                // checks it.
                getObjects(new object[] { ReferenceVolume, GrossVolume, NetVolume, FloorArea, });
                if (UseAirFlowModel()) getObjects(new object[] { HeightFloorAboveGround, });
            }
            else if (NumGetObjects == Num_GetObjects.Documentation)
            {
                // The documentation mode lists the inputs and all four result lists, without keys.
                getObjects(new object[] { Name, KindZone, KindAttachedZone_, 
                    ReferenceVolume, NetVolume, FloorArea,
                    Calculator_ReferenceVolume, Calculator_GrossVolume, Calculator_NetVolume, Calculator_FloorArea,
                    KindRoomAutAfterNew, CalcRoomVolumeAut, ColorBoundaryCondition});
                getObjects(new object[] { Conditions, Loads, CalcParams, 
                    KindInnerClimateAttachedZone, ResDouble, TypeCalculationInnerClimate, IdNr_OptionalClimte, 
                    BoundaryConditionTo3DObjects, ResDouble_Other, ResDouble_sum_V_O_W_3D_IG_SG, ResDouble_AirFlow, });
            }
            else if (NumGetObjects == Num_GetObjects.copycreateAttVar)
                getObjects(new object[] { ResDouble, ResDouble_Other, ResDouble_sum_V_O_W_3D_IG_SG, CountSurfacesLastCalc,ResDouble_AirFlow,DIN4108_2_Zone });
            else if (NumGetObjects == Num_GetObjects.copyFilm)
            {
                // copyVariantInCreateAttVar has no branch of its own in this method, so this call
                // falls into the final else branch and its identity fields, before the film list
                // is added.
                getObjects(Num_GetObjects.copyVariantInCreateAttVar);
                getObjects(new object[] { listFilmItemToDisplay });
            }
            else if (NumGetObjects == Num_GetObjects.useLists)
            {
                // This list feeds the "General data" table of CreateOutput_General_WUFIplus. The
                // plain strings between the objects head the groups that follow them, and the DIN
                // fields appear only in that scope.
                getObjects(new object[] { Name });
                if (SC_ProgData.Scope_DIN4108_2()) getObjects(new object[] { DIN4108_2_Zone.BuildingType_DIN4108 });
                getObjects(new object[] { SC_D.tr("Geometry"), GrossVolume, NetVolume, FloorArea, });
                if (SC_ProgData.Scope_DIN4108_2())
                {
                    getObjects(new object[] { "Ventilation 4102-2", DIN4108_2_Zone.DayVentilation,
                    DIN4108_2_Zone.NightVentilation, DIN4108_2_Zone.NightMechanicalVentilation  });
                }
                getObjects(new object[] { SC_D.tr("Other parameters"), CalcParams.InitialTemperature,
                    CalcParams.InitialRelHumidity, CalcParams.InitialCO2Concentration, CalcParams.KindSolarDistribution, 
                    CalcParams.SolarRadDirectToAir});
            }
            else
            {
                // The identity fields always come through. The full set follows only when
                // coGetObjectsAll is set.
                getObjects(new object[] { IdentNr, Name, KindZone, KindAttachedZone_ });
                if (SC_ProgData.coGetObjectsAll)
                {
                    getObjects(new object[] { ReferenceVolume, NetVolume, FloorArea, Calculator_ReferenceVolume, Calculator_NetVolume,
                    Calculator_FloorArea, KindRoomAutAfterNew,CalcRoomVolumeAut, ColorBoundaryCondition });
                    getObjects(new object[] { Conditions, Loads, CalcParams, 
                    KindInnerClimateAttachedZone, CountSurfacesLastCalc, ResDouble, TypeCalculationInnerClimate,
                    IdNr_OptionalClimte,IncludingHVAC_NU, TypeCalculationOuterClimate_NU, IdNr_OptionalOuterClimte_NU,
                    BoundaryConditionTo3DObjects,ResDouble_Other});
                    getObjects(new object[] { HeatingControl, UseAirFlowModel_NU, HeightFloorAboveGround, 
                    PH_Zone, GrossVolume, Calculator_GrossVolume, 
                    ResDouble_sum_V_O_W_3D_IG_SG, DIN4108_2_Zone, InnerLongwaveExchange_, ResDouble_AirFlow,HeatingThermostatinZone,
                    HeatingControlParameter, IndexFirstCurve,ReduceMechVentHumidistatHeating,AllowDropMinTemperatureHumidistatHeating,
                    MinimalTemperatureHumidistatHeating});
                }
            }
        }
        #endregion
        #region C_Basic    
        /// <summary>
        /// Example: a heated zone at tree index 0 named "Office" gives "Zone 1: Office" when names
        /// are on. In DIN 4108-2 scope it gives "Zone/Room 1: Office", and an attached zone gives
        /// "Attached zone 1". An empty name adds nothing.
        /// </summary>
        public override string ToString()
        {
            String s;
            if (KindZone.Val == 1)
            {
                s = SC_D.tr("Zone");
                if (SC_ProgData.Scope_DIN4108_2())
                    s += "/" + SC_D.tr("Room");
            }
            else s = SC_D.tr("Attached zone");
            s += " " + (TN.Index + 1);
            if (SC_ProgData.coToStringWithName)
            {
                if (Name.s != "") s += ": " + (Name.s);
            }
            return s;
        }
        /// <summary>
        /// Short label, such as "Z.1" or "A.Z.2". The loss/gain table uses it to prefix components
        /// seen from a neighbouring zone.
        /// </summary>
        public String Z_Nr()
        {
            string s;
            if (KindZone.Val == 1)
                s = "Z.";
            else s = "A.Z.";
            return (SC_D.tr(s) + (TN.Index + 1));
        }
        /// <summary>
        /// Long label, such as "Zone 1". CreateOutput_WUFIplus uses it as the zone name in every
        /// heading and sub-topic.
        /// </summary>
        public String Zone_Nr()
        {
            string s;
            if (KindZone.Val == 1)
                s = "Zone";
            else s = "Attached zone";
            return (SC_D.tr(s) + " " + (TN.Index + 1));
        }
        /// <summary>
        /// A heated zone uses image 4, and attached kinds 1 to 7 map to their own images. Any other
        /// kind value leaves image 0.
        /// </summary>
        public void setIconNr()
        {
            int inr = 0;
            if (KindZone.Val == 1) inr = 4;
            else
            {
                switch (KindAttachedZone_.Val)
                {
                    case 1: inr = 11; break;
                    case 2: inr = 10; break;
                    case 3: inr = 14; break;
                    case 4: inr = 12; break;
                    case 5: inr = 15; break;
                    case 6: inr = 16; break;
                    case 7: inr = 17; break;
                }
            }
            TN.ImageIndex = inr;
            TN.SelectedImageIndex = inr;
        }
        public void setTreeNode(TreeNode tnp)
        {
            setIconNr();
            // Children are cleared here because setTreeNode() below rebuilds them to suit the zone
            // kind and scope.
            TN.Nodes.Clear();
            tnp.Nodes.Remove(TN);
            // Removing first keeps the node from being added twice when it is already under tnp.
            tnp.Nodes.Add(TN);
            setTreeNode();
        }
        /// <summary>
        /// Rebuilds the child nodes from the zone kind and scope. While the calculation runs in
        /// that scope, the thermal bridge, load, condition, ventilation and parameter nodes are
        /// left out. The text is set last, so the number shown matches the node's position.
        /// </summary>
        public void setTreeNode()
        {
            TN.Nodes.Clear();
            VisualComponents_Node.setTreeNode(TN);
            // A heated zone always gets visual and non-visual component nodes. An attached zone
            // gets only visual ones, plus non-visual ones in the two scopes below.
            if (isHeatedZone())
            {
                NonVisualComponents_Node.setTreeNode(TN);
                if (!SC_ProgData.isWUFIplusCalculating)
                    ThermalBridges_Node.setTreeNode(TN);
                if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                {
                    if (!SC_ProgData.isWUFIplusCalculating)
                    {
                        Loads.setTreeNode(TN);
                        Conditions.setTreeNode(TN);
                        Ventilation_Node.setTreeNode(TN);
                        CalcParams.setTreeNode(TN);
                    }
                }
                else if (SC_ProgData.Scope_PassiveHouse())
                {
                    Loads.setTreeNode(TN);
                    Ventilation_Node.setTreeNode(TN);
                }
            }
            else
            {
                if (SC_ProgData.Scope_WUFIplus())
                {
                    if (!SC_ProgData.isWUFIplusCalculating)
                    {
                       NonVisualComponents_Node.setTreeNode(TN);
                    }
                }
                else if (SC_ProgData.Scope_PassiveHouse())
                    NonVisualComponents_Node.setTreeNode(TN);
            }
            TN.Text = ToString();
        }
        public void SetParentTreeNode(bool coSelect)
        {
            // Default selection is switched off while nodes move, so the tree does not select them
            // along the way. It is switched back on at the end.
            LinkedTreeView.doDefaultSelection = false;
            TreeNode TNParent = null;
            // The parent depends on the zone kind. Heated zones go under Zones_Node and attached
            // zones under AttachedZones_Node.
            if (isHeatedZone())
                TNParent = pVar.Building.Zones_Node.TN;
            else if (isAttachedZone())
                TNParent = pVar.Building.AttachedZones_Node.TN;
            if (TN.Parent == null)
            {
               // This assumes the zone is heated or attached. For any other kind TNParent stays
               // null.
               TNParent.Nodes.Add(TN);
               setTreeNode();
            }
            else if (TN.Parent != TNParent)
            {
                TreeNode tnOldParent = TN.Parent;
                TN.Parent.Nodes.Remove(TN);
                // Siblings are renumbered after removal because ToString shows the tree index.
                foreach (LinkedTreeNode tn1 in tnOldParent.Nodes) ((d_Zone)tn1.pData).TN.Text = ((d_Zone)tn1.pData).ToString();
                TNParent.Nodes.Add(TN);
                setTreeNode();
            }
            if (coSelect)
            {
                // The node is selected while default selection is still off. The 3D view is then
                // told about the same object, so the tree and the view agree.
                TN.TreeView.SelectedNode = TN;
                SC_ProgData.formOGL.ObjectSelectedExtern(pVar.Building, this);
            }
            LinkedTreeView.doDefaultSelection = true;
        }
        /// <summary>
        /// deleteObject does nothing here. setText refreshes the node text. getZF picks tab sets
        /// for the active dialog. All other requests go to the shared tree-node handler, and
        /// coModifyGeometry then also opens the form and selects the zone in the 3D view.
        /// </summary>
        public override void doDefault(Num_doDefault dodef)
        {
            if (dodef == Num_doDefault.deleteObject)
            {
            }
            else if (dodef == Num_doDefault.setText)
            {
                TN.Text = ToString();
            }
            else if (dodef == Num_doDefault.getZF)
            {
                // The dialog numbers 1, 2 and 3 are the first arguments of the setNewFormTabs and
                // CreateFormTabs calls in this class. While calculating, only tab 2, the third tab
                // ("Film") in setForm's list, is passed and remembered in tabIndexWP.
                if (Form_BaseIntDialog.NrActDialog == 1)
                {
                    if (SC_ProgData.isWUFIplusCalculating)
                    {
                        tabIndexWP.Val = 2;
                        Form_BaseIntDialog.SetTabIndexe(new int[] { 2 });
                    }
                    else
                    {
                        // An attached zone gets only the first tab index, and a heated zone gets
                        // the first two.
                        if (isHeatedZone()) Form_BaseIntDialog.SetTabIndexe(new int[] { 0, 1 });
                        else Form_BaseIntDialog.SetTabIndexe(new int[] { 0 });
                    }
                }
                else if (Form_BaseIntDialog.NrActDialog == 2)
                {
                    Form_BaseIntDialog.SetTabIndexe(new int[] { 0 });
                }
                else if (Form_BaseIntDialog.NrActDialog == 3)
                {
                    // The second report tab ("Graphs") is included only when temporary result
                    // files exist and the scope is one of the two that build this report form.
                    if (pVar.NrFileTmpResults > 0 && (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2()))
                        Form_BaseIntDialog.SetTabIndexe(new int[] { 0, 1 });
                    else Form_BaseIntDialog.SetTabIndexe(new int[] { 0 });
                }
                else if (Form_BaseIntDialog.NrActDialog == 4)
                {
                    Form_BaseIntDialog.SetTabIndexe(new int[] { 0, 1,2,3,4,5 });
                }
                else if (Form_BaseIntDialog.NrActDialog == 5)
                {
                    Form_BaseIntDialog.SetTabIndexe(new int[] { 0, 1,2,3 });
                }
            }
            else
            {
                // Runs before the switch, so the tree-node handler has already seen the request
                // when coModifyGeometry adds its form and selection steps.
                SC_ProgData.doDefault_TreeNode(dodef, TN);
                switch (dodef)
                {
                    case Num_doDefault.coModifyGeometry:
                        setForm();
                        SC_ProgData.formOGL.ObjectSelectedExtern(pVar.Building, this);
                        break;
                }
            }
        }
        /// <summary>
        /// The dynamic file list is rebuilt before any form is made. The tabbed form is built only
        /// when coNewForm allows it, and its layout depends on the scope.
        /// </summary>
        public void setForm()
        {
            SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic1, SC_ProgData.d.FilesData.ListFiles, false);
            if (SC_ProgData.coNewForm(this))
            {
                if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                {
                    // Dialog 1 holds three tabs. The second tab is itself a tabbed form from
                    // Create_FormZoneWUFIplusReport, and the selected tab is kept in the static
                    // tabIndexWP.
                    SC_ProgData.setNewFormTabs(1,
                        this, new string[] { "General", "Report: data & results", "Film" },
                        new Form[] { new Form_Zone_Generall(), Create_FormZoneWUFIplusReport(), new Form_FilmViewer_ChoosingBase() }, tabIndexWP);
                }
                else if (SC_ProgData.Scope_PassiveHouse())
                {
                    SC_ProgData.setNewFormTabs(2, this, new string[] { "General" }, new Form[] { new FormPH_Zone() }, tabIndexPH);
                }
            }
        }
        #endregion
        #region Report: data & results
        /// <summary>
        /// Builds the nested report form with the tabs "Report: data &amp; results" and "Graphs".
        /// Its selected tab persists in tabIndexResults, and doDefault's getZF for dialog 3 decides
        /// which of these tabs is offered.
        /// </summary>
        public Form_BaseIntDialog Create_FormZoneWUFIplusReport()
        {
            return SC_ProgData.CreateFormTabs(3, 1, this,
                new string[] { "Report: data & results", "Graphs" },
                new Form[] { new Form_Output(), new Form_GraphResults() }, tabIndexResults);
        }
        #endregion
        #region Dynamic
        /// <summary>
        /// Moves the zone and its visual, non-visual and thermal bridge helpers to another variant.
        /// The thermal bridge node also gets the zone set again.
        /// </summary>
        public void setVariant(d_Variant pVar)
        {
            this.pVar = pVar;
            VisualComponents_Node.pVar = pVar;
            NonVisualComponents_Node.pVar = pVar;
            ThermalBridges_Node.pVar = pVar;
            ThermalBridges_Node.Zone = this;
        }
        #endregion
        #region Graph
        /// <summary>
        /// Graph items store their owner as a type code plus an identity number. Items with type 2
        /// and this zone's IdentNr get the zone object attached here, and every curve draw gets the
        /// variant's graph whoever owns it.
        /// </summary>
        public void SetObjectsToGraphics()
        {
            foreach (d_Curve curve in pVar.Graph.ListCurves)
            {
                if (curve.Identity.TypeObject.Val == 2)
                {
                    if (curve.Identity.Object_IdNr.Val == IdentNr.Val)
                        curve.o = (object)this;
                }
            }
            foreach (d_Page page in pVar.Graph.ListPage)
            {
                if (page.Type_ObjectCreated.Val == 2)
                {
                    if (page.IdentNr_ObjectCreated.Val == IdentNr.Val)
                        page.o = (object)this;
                }
                foreach (d_Diagram diag in page.ListDiagram)
                {
                    if (diag.Type_ObjectCreated.Val == 2)
                    {
                        if (diag.IdentNr_ObjectCreated.Val == IdentNr.Val)
                            diag.o = (object)this;
                    }
                    foreach (d_CurveDraw curveDraw in diag.ListCurveDraw)
                    {
                        if (curveDraw.Type_ObjectCreated.Val == 2)
                            if (curveDraw.IdentNr_ObjectCreated.Val == IdentNr.Val)
                                curveDraw.o = (object)this;

                        curveDraw.graph = pVar.Graph;
                    }
                }
            }
        }
        #endregion
        #region conditions
        /// <summary>
        /// Returns true by default. In passive house scope the first building-type entry decides,
        /// with type 1 counting as residential, and otherwise the DIN building type decides in the
        /// same way. sendDataToDLL sends the result as a flag.
        /// </summary>
        public bool isResidential()
        {
            bool b = true;
            if (SC_ProgData.Scope_PassiveHouse())
            {
               
                // Only the first passive house building type decides this. The list must have at
                // least one entry.
                dBuildingPart_PH bt = (dBuildingPart_PH)pVar.PH_Variant.ListBuildingTypePH[0];
                if (bt != null)
                    b = bt.BuildingType_PH.Val == 1;
            }
            else
            {
                b = DIN4108_2_Zone.BuildingType_DIN4108.Val == 1;
            }
            return b;
        }
        #endregion

        public override void BeforeAfter_LoadSave(bool before, bool coLoad)
        {
            if (before)
            {
                // Older files use different option sets for these fields. They are rebuilt before
                // reading so the stored choice index fits, then converted after loading.
                if (SC_LS.DataVersion < 16)
                {
                    FloorArea = new VariantData_NV(2, "Setting way", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { 1, 2, 4, 6 }, "Floor area", UNITid.Area, 0.001, 10000000000.0, 8);
                }
                if (SC_LS.DataVersion < 19)
                {
                    NetVolume = new VariantData_NV(6, "Setting way",
                    SC_ProgData.indexList_SettingNetvolumeArea, new int[] { 4, 5, 6 }, "Net volume", UNITid.Volume, 0.001, 10000000000.0, 8);
                 }
            }
            else
            {
                if (SC_LS.DataVersion < 16)
                {
                    // Example: an old file whose floor area choice was 1 comes out with choice 2.
                    // Only the data string of slot 6 carries into the rebuilt object, and the
                    // other slots are filled again by CalcAutomaticdata.
                    int cit = FloorArea.CI.Val;
                    // Option 1 was dropped from the floor area choices, so old files using it move
                    // to option 2.
                    if (cit == 1) cit = 2;
                    string vals=FloorArea.getDataString(6);
                    FloorArea = new VariantData_NV(6, "Setting way",
                        SC_ProgData.indexList_SettingNetvolumeArea, new int[] { 2, 4, 6 }, "Floor area", UNITid.Area, 0.001, 10000000000.0, 15);
                    FloorArea.CI.Val=cit;
                    FloorArea.setDataString(6, vals);
                    if (ReferenceVolume.CI.Val == 1) ReferenceVolume.CI.Val=2;
                }
                if (SC_LS.DataVersion < 19)
                {
                    // GrossVolume follows the stored ReferenceVolume choice. Choice 2 makes it use
                    // the automatic slot 7, while choice 6 copies both the value and the
                    // calculator across.
                    if (ReferenceVolume.CI.Val == 2) GrossVolume.CI.Val = 7;
                    else if (ReferenceVolume.CI.Val == 6)
                    {
                        GrossVolume.setValue_SI(6, ReferenceVolume.ActValue(), "#0.###");
                        ((C_Basic)Calculator_GrossVolume).Assign(Calculator_ReferenceVolume);
                    }
                    // Values 4 to 6 are copied over because the new object adds option 7. Only the
                    // selected index and those values carry over.
                    VariantData_NV NetVolumeTmp=NetVolume;
                    // The rebuilt NetVolume keeps the old selected index. The loop below copies
                    // slots 4, 5 and 6, and slot 7 stays empty until CalcAutomaticdata fills it.
                    NetVolume = new VariantData_NV(6, "Setting way",
                    SC_ProgData.indexList_SettingNetvolumeArea, new int[] { 7,4, 5, 6 }, "Net volume", UNITid.Volume, 0.001, 10000000000.0, 8);
                    NetVolume.CI.Val = NetVolumeTmp.CI.Val;
                    for (int i = 4; i < 7; i++)
                    {
                        NetVolume.setValue_SI(i, NetVolumeTmp.getValue(i));
                    }
                }
            }
        }
        /// <summary>
        /// A heated zone gets a fixed translated name, and an attached zone gets the list text of
        /// its kind. Any other KindZone leaves the name as it is.
        /// </summary>
        public void setNameAutomatic()
        {
            if (KindZone.Val == 1)
                Name.s = SC_D.tr("Heated zone");
            else if (KindZone.Val == 2)
            {
                Name.s = SC_D.getTextList(SC_ProgData.IndexList_KindAttachedZone, KindAttachedZone_.Val);
            }
        }
        public bool isHeatedZone() { return KindZone.Val == 1; }
        public bool isAttachedZone() { return KindZone.Val == 2; }
        /// <summary>
        /// The attached kinds are numbered 1 to 7 in the order of these predicates. Each returns
        /// false for a heated zone, whatever KindAttachedZone_ holds.
        /// </summary>
        public bool isUnheatedRoom() { return isAttachedZone() && KindAttachedZone_.Val == 1; }
        public bool isCellar() { return isAttachedZone() && KindAttachedZone_.Val == 2; }
        public bool isCrowlSpace() { return isAttachedZone() && KindAttachedZone_.Val == 3; }
        public bool isWinterGarden() { return isAttachedZone() && KindAttachedZone_.Val == 4; }
        public bool isUnheatedAttic() { return isAttachedZone() && KindAttachedZone_.Val == 5; }
        public bool isSmallUnheatedRoom() { return isAttachedZone() && KindAttachedZone_.Val == 6; }
        public bool isVentilatedSpaceFlatRoof() { return isAttachedZone() && KindAttachedZone_.Val == 7; }

        /// <summary>
        /// For each polygon of the component, walks its triangle list and adds each triangle's
        /// determinant with the sign set by its winding against the polygon normal. The result is
        /// six times the signed volume that the component's surface encloses toward the origin.
        /// </summary>
        private double sum_tetrahedra(d_Component dc)
        {
            double sum = 0;
            double T1,xd,yd,zd,xe,ye,ze,xg,yg,zg;
            d_Polygon ppoly;
            OGL_Vector d, e, g,cr,pv,de,dg;

            for (int i = 0; i < dc.ListPolygonNr.Count; i++)
            {
                ppoly = dc.ListPolygonNr.Polygon(i);
                cr = ppoly.VectorNormal;
                // Triangles is a flat vertex list read three at a time, so it must hold a multiple
                // of three vertices.
                for (int ii = 0; ii < ppoly.Triangles.Count; ii += 3)
                {
                    d = (OGL_Vector)ppoly.Triangles[ii];
                    e = (OGL_Vector)ppoly.Triangles[ii + 1];
                    g = (OGL_Vector)ppoly.Triangles[ii + 2];
                    xd = d.x;yd = d.y;zd = d.z;
                    xe = e.x;ye = e.y;ze = e.z;
                    xg = g.x;yg = g.y;zg = g.z;
                    de=new OGL_Vector(d,e);
                    dg = new OGL_Vector(d, g);
                    // pv is the triangle's own normal from edges d→e and d→g. Its dot product with
                    // the polygon normal shows whether the vertex order agrees with that normal.
                    pv = OGL_Vector.CrossProduct(de, dg);
                    // T1 is the 3x3 determinant of the triangle's corner vectors, which is six
                    // times the signed volume of the tetrahedron from the origin. The sign is made
                    // to agree with the polygon normal, so triangles wound against it still count
                    // outward.
                    T1 = xd * ye * zg + yd * ze * xg + zd * xe * yg - xd * ze * yg - yd * xe * zg - zd * ye * xg;
                    if ((pv.x * cr.x + pv.y * cr.y + pv.z * cr.z)>0)
                        sum += T1;
                    else sum -= T1;
                }
            }
            return sum;
        }
        /// <summary>
        /// Adding the outward-oriented tetrahedra of a closed surface gives the enclosed volume.
        /// Example: a unit cube whose faces all belong to this zone sums to 6, and 6 / 6 = 1 is
        /// stored in ReferenceVolume slot 2.
        /// </summary>
        public void calcVolume_tetrahedra()
        {
            double sum = 0;
            foreach (d_Component dc in pVar.Building.ListComponent)
            {
                // A component belongs positively to the zone it is assigned to and negatively to
                // the zone it faces. One that lists this zone on both sides contributes nothing.
                if (dc.IdentNrZone.Val == IdentNr.Val && !(dc.IdentNrZoneTo.Val == IdentNr.Val)) 
                {
                    sum += sum_tetrahedra(dc);
                }
                else if (dc.IdentNrZone.Val != IdentNr.Val && dc.IdentNrZoneTo.Val == IdentNr.Val) 
                {
                    sum -= sum_tetrahedra(dc);
                }
            }
            // Tetrahedron sums are six times the volume, hence the division by 6. A sum of 0.0001
            // or less clears the value instead of storing a tiny or negative volume.
            if (sum > 0.0001) ReferenceVolume.setValue_SI(2, sum / 6, "#0.##");
            else ReferenceVolume.setValue_SI(2,"");
        }
        /// <summary>
        /// Derives floor area and floor height from opaque components that bound this zone. It also
        /// sums component volume into inner and outer parts, and from these fills the automatic
        /// slots of GrossVolume, NetVolume and FloorArea.
        /// </summary>
        public void CalcAutomaticdata(bool calcTetrHedra)
        {
            double farea = 0, fCenterZ = 0, fWidth,varea;
            double areaWindowsToOutside = 0;
            double areaPartsOffset = 0;
            // Option 1 selects the measuring convention described in the volume step below. Any
            // other value treats the visualized volume as gross.
            bool coGrossVgV = SC_ProgData.Options.DimensionsVG.Val == 1;
            int count_Openings = 0;
            foreach (d_Component dc in pVar.Building.ListComponent)
            {
                // Only opaque, non-opening components at a zone are taken, and of those only the
                // ones whose owning or facing zone is this one.
                if (dc.is_AtZone() && !dc.is_Opening() && dc.is_Opaque())
                {
                    bool LC = dc.IdentNrZone.Val == IdentNr.Val;
                    bool LC2 = dc.IdentNrZoneTo.Val == IdentNr.Val;
                    if (LC | LC2)
                    {
                        // These calls run before dc.Area, dc.Construction and
                        // dc.Construction.Thickness_m are read below.
                        dc.getConstructionWindowType_();
                        dc.CalcArea();
                        if (dc.Visual.Val)
                        {
                            if (dc.ListPolygonNr.Count > 0)
                            {
                                // Only the first polygon's normal decides whether the whole
                                // component counts as floor. A component with no polygons is
                                // skipped.
                                d_Polygon pp0 = ((d_ObjectNr)dc.ListPolygonNr[0]).Polygon;
                                bool coFloor;
                                // The normal faces out of the owning zone. A floor of the owning
                                // zone points down (z < -0.99), while seen from the adjacent zone
                                // it points up.
                                if (LC) coFloor = pp0.VectorNormal.z < -0.99;
                                else coFloor = pp0.VectorNormal.z > 0.99; 
                                if (coFloor)
                                {
                                    farea += dc.Area;
                                    // Adds floor area and area-weighted mid height. Example: 20 m²
                                    // at height 0 plus 30 m² at height 3 gives farea 50 and
                                    // fCenterZ 90.
                                    fCenterZ += dc.Area * dc.Z_middle;
                                }
                            }
                        }
                        else
                        {
                            // This counts horizontal non-visual components. When any exist, floor
                            // area and height are not taken from geometry below.
                            if (dc.Inclination_NV.Val == 0)
                                count_Openings++;
                        }
                        if (dc.Construction != null)
                        {
                            // The product is area times thickness, so it is a volume despite the
                            // name. Components on both sides count fully. Partitions to another
                            // zone count half, since the wall is shared. Others are kept as outer
                            // offset.
                            fWidth = dc.Area * dc.Construction.Thickness_m.Value;
                            if (LC & LC2)
                                areaWindowsToOutside += fWidth;
                            else if (dc.is_ToAttachedZone() || dc.is_ToHeatedZone()) areaWindowsToOutside += 0.5 * fWidth;
                            else areaPartsOffset += fWidth;
                        }
                    }
                }
            }
            // Continuing the example, 90 / 50 gives 1.8, and with Z_Ground at 0.5 the stored
            // height is 1.3. The height is written only when the building has a ground surface.
            if ((count_Openings == 0) && (farea > 0.00001))
            {
                // This is the area-weighted mean floor height, taken relative to ground level.
                fCenterZ /= farea;
                fCenterZ -= pVar.Building.Z_Ground;
                FloorArea.setValue_SI(2, farea, "#0.###");
                if (!pVar.Building.GroundSurfaceNotDefined) HeightFloorAboveGround.setValue_SI(2, fCenterZ, "#0.###");
            }
            // Without the volume pass, ReferenceVolume keeps its current slot 2 value for the
            // steps below.
            if (calcTetrHedra) calcVolume_tetrahedra();
            // When ReferenceVolume has no valid value, both automatic slot 7 values are cleared
            // instead.
            if (ReferenceVolume.isOK())
            {
                // DimensionsVG 1 means the visualized volume is measured to inner faces. The gross
                // volume then adds outer wall volume, and the net volume subtracts only the inner
                // partition volume.
                if (coGrossVgV) varea = ReferenceVolume.ActValue() + areaPartsOffset;
                else varea = ReferenceVolume.ActValue() ;
                // Example with reference volume 300, outer offset 20 and inner partitions 10.
                // Under option 1, gross is 320 and net is 300 − 10 = 290. Under any other option,
                // gross is 300 and net is 300 − 30 = 270.
                GrossVolume.setValue_SI(7, varea, "#0.##");
                varea =ReferenceVolume.ActValue();
                if (coGrossVgV) varea -= areaWindowsToOutside;
                else varea -= (areaWindowsToOutside + areaPartsOffset);
                // A net result of 0.00001 or less clears slot 7 instead of storing it.
                if (varea > 0.00001) NetVolume.setValue_SI(7, varea, "#0.##");
                else NetVolume.setValue_SI(7,"");
            }
            else
            {
                GrossVolume.setValue_SI(7,"");
                NetVolume.setValue_SI(7, "");
            }
            if (GrossVolume.isOK())
            {
                varea = GrossVolume.ActValue();
                // These are fixed rule-of-thumb estimates from the gross volume. For example, a
                // gross volume of 100 gives 76 net and 32 floor area.
                NetVolume.setValue_SI(4, varea * 0.76, "#0.##");
                FloorArea.setValue_SI(4, varea * 0.32, "#0.##");
                // Slot 5 always subtracts both offsets from the gross volume. In the example,
                // option 1 gives 320 − 30 = 290.
                varea -= (areaWindowsToOutside + areaPartsOffset);
                if (varea > 0.00001) NetVolume.setValue_SI(5, varea, "#0.##");
                else NetVolume.setValue_SI(5, "");
            }
            else
            {
                NetVolume.setValue_SI(4, "");
                FloorArea.setValue_SI(4, "");
            }
        }
        /// <summary>
        /// Aligns the period lists of all design conditions, the loads, and each interzone
        /// ventilation entry with the calculation period.
        /// </summary>
        public void ActualizeStartEndDateTime(DateTime start, DateTime end)
        {
            SC_WUFIplus.ActualizeStartEndDateTime_(start, end, new List_Period[] { Conditions.MinTemperature, Conditions.MaxTemperature,
                Conditions.MinRelHumidity, Conditions.MaxRelHumidity, Conditions.MaxCO2Concentration, Conditions.Ventilation,
                Conditions.VentilationMechanical, Loads.Loads});
            foreach (d_VentilationInterZone diz in Conditions.ListVentilationInterZone)
            {
                SC_WUFIplus.ActualizeStartEndDateTime_(start, end, new List_Period[]{ diz.Ventilation });
            }
        }
        /// <summary>
        /// Passes this zone and its variant to the shared climate check, with fixed trailing
        /// arguments false and 0.
        /// </summary>
        public void CheckoptionalClimate(int IDNrOptClimate)
        {
            SC_ProgData.CheckoptionalClimate(this, pVar, IDNrOptClimate, false, 0);
        }
        /// <summary>
        /// The out flag is true only when checks are still OK, the zone has air flow relevance, and
        /// the scope is not DIN 4108-2. Only then are volume, height and leak area checked.
        /// </summary>
        public void CheckAirFlowExtraCalc(out bool AirFlowModelRelevant)
        {
            AirFlowModelRelevant = false;
            if (SC_ProgData.OKcalc)
            {
                if ((coAttachedZoneAirFlowRelevant || UseAirFlowModel()) && !SC_ProgData.Scope_DIN4108_2())
                {
                    AirFlowModelRelevant = true;
                    SC_ProgData.CheckObject_Calc(NetVolume, this, 0);
                    SC_ProgData.CheckObject_Calc(HeightFloorAboveGround,this, 0);
                    if (sumAreaPartitions_IndoorOutdoorClimate < 0.001)
                    {
                        SC_ProgData.addErrorText(SC_D.tr("Air leaking area to outdoor climate is zero"), this, 0);
                    }
                }
            }
        }
        public void CheckData_WUFIplus()
        {
            // These settings are forced to 1, so the optional climate branch further down does not
            // run from here.
            TypeCalculationInnerClimate.Val = 1;
            HeatingControl.Val = 1;
          
            bool coUseAirFlowModel=false;
            if (SC_ProgData.OKcalc)
            {
                if (isHeatedZone())
                {
                    // Thermal bridges are numbered from 1 for their messages. Each is checked
                    // against the calc list and its own rules, and a bridge of type -16 or -17
                    // also has its optional outer climate checked.
                    if (PH_Zone.ListThermalBridges.Count > 0)
                    {
                        SC_ProgData.setList_OptionalClimateData(pVar, true);
                        SC_ProgData.setList_ThermaBridgeAttachement(pVar.Building);
                        int ii = 0;
                        foreach (dPH_ThermalBridge dd in PH_Zone.ListThermalBridges)
                        {
                            ii++;
                            SC_ProgData.CheckObject_Calc(dd, ThermalBridges_Node, Num_GetObjects.CalcPH, dd.ToString_(ii), 0);
                            dd.CheckData_PH(ii, ThermalBridges_Node);
                            if (dd.Type.Val == -16 || dd.Type.Val == -17)
                                CheckoptionalClimate(dd.IdNr_OptionalOuterClimte.Val);
                        }
                    }
                    if (InnerLongwaveExchange()) pVar.InnerLongwaveExchange = true;
                    bool coCalcLocalVentilation = TypeCalculationInnerClimate.Val == 1;
                    // huw receives the system's function flags, used below through the Ventilation
                    // entry. dum only takes UsedByZone's output.
                    bool[] huw = new bool[6];
                    bool[] dum = new bool[6];
                    foreach (d_HVACsys dh in pVar.HVAC.ListHVACsys)
                    {
                        // A system counts once per zone it serves. With local ventilation or a
                        // ventilation function it always counts. Otherwise it counts only under
                        // mechanical control modes 2 to 6 without a table selection.
                        if (dh.UsedByZone(IdentNr.Val,ref dum))
                        {
                            // Every system that serves this zone can raise CountUsed, so the total
                            // grows by one for each zone it serves.
                            dh.H_DHW_C_V_D_H(true, ref huw);
                            if (coCalcLocalVentilation || huw[(int)H_DHW_C_V_D_H.enum_H_DHW_C_V_D_H.Ventilation])
                                dh.CountUsed++;
                            else
                            {
                                if (Conditions.MechanicalVentilationControl_Included(2, 3, 4, 5, 6) && huw[(int)H_DHW_C_V_D_H.enum_H_DHW_C_V_D_H.Ventilation] &&
                                    !(Conditions.VentilationMechanical_File.Selection.Val == 2))
                                    dh.CountUsed++;
                            }
                        }
                        if (SC_ProgData.Scope_DIN4108_2())
                        {
                            // In DIN 4108-2 scope only systems with definition 1 stay counted.
                            if (dh.Definition.Val != 1)
                                dh.CountUsed = 0;
                        }
                    }
                    // Every heated zone checks its net volume and calculation parameters. DIN
                    // 4108-2 scope adds floor area, and other scopes check the design conditions
                    // and loads.
                    SC_ProgData.CheckObject_Calc(NetVolume, this, 0);
                    CalcParams.CheckData_WUFIplus();
                    if (SC_ProgData.Scope_DIN4108_2())
                    {
                        SC_ProgData.CheckObject_Calc(FloorArea, this, 0);
                    }
                    else
                    {
                        Conditions.CheckData_WUFIplus();
                        Loads.CheckData_WUFIplus();
                    }
                    if (TypeCalculationInnerClimate.Val == 3)
                    {
                        CheckoptionalClimate(IdNr_OptionalClimte.Val);
                    }
                    if (CalcParams.KindSolarDistribution.Val == 2 && SC_ProgData.OKcalc)
                    {
                        // Solar shares set per component must add up to 1, within ±0.05.
                        double sum = sumPercentageSolarComponents - 1;
                        if (Math.Abs(sum) > 0.05)
                        {
                            SC_ProgData.addErrorText(SC_D.tr("Sum of solar on inner surface by components unbalanced by") + " "
                                + sum.ToString("#0.###") + " [-]", this, 0);
                        }
                    }
                    if (SC_ProgData.OKcalc)
                    {
                        if (TotalInnerPartitionsArea_ < 0.00001)
                            SC_ProgData.addErrorText(SC_D.tr("Zone not attached to any partition or 3D-object") + ".", this, 0);
                    }
                    if (UseAirFlowModel()) 
                        coUseAirFlowModel = true;
                    // A mechanical rate without an assigned mechanical system gives a warning, not
                    // an error.
                    if (Conditions.MechanicalVentilationIncluded())
                    {
                        if (!pVar.HVAC.isZoneAssignedWithMechVent(this, 3))
                            SC_ProgData.addWarning(SC_D.tr("Mechanical ventilation rate was specified, but  mechanical ventilation system is not defined")+".", this);
                    }
                }
                else if (isAttachedZone())
                {
                    // An attached zone with inner climate choice 1 checks its optional climate. If
                    // air flow applies, it also needs a net volume.
                    if (KindInnerClimateAttachedZone.Val == 1)
                    {
                        CheckoptionalClimate(IdNr_OptionalClimte.Val);
                    }
                    if (coAttachedZoneAirFlowRelevant)
                    {
                        coUseAirFlowModel = true;
                        SC_ProgData.CheckObject_Calc(NetVolume, this, 0);
                    }
                }
                // Both heated zones with the air flow model and relevant attached zones need a
                // height above ground and a nonzero area to outdoors.
                if (coUseAirFlowModel && !SC_ProgData.Scope_DIN4108_2())
                {
                    pVar.Building.BuildingHeightNeeded = true;
                    SC_ProgData.CheckObject_Calc(HeightFloorAboveGround, this, 0);
                    if (sumAreaPartitions_IndoorOutdoorClimate < 0.001)
                    {
                        SC_ProgData.addErrorText(SC_D.tr("Area to outdoor climate is zero"), this, 0);
                    }
                }
            }
        }
        /// <summary>
        /// Sends the zone to the engine. A heated zone sends its main record, then conditions and
        /// loads (DIN-derived in that scope), then one record per thermal bridge. An attached zone
        /// sends a short record. Both kinds finish with two boundary values.
        /// </summary>
        public void sendDataToDLL()
        {
            // The DIN part is prepared first for every zone kind.
            DIN4108_2_Zone.beforeStartCalc();
            if (isHeatedZone())
            {
                double dInitialTemperature = CalcParams.InitialTemperature.Val;
                // The engine expects relative humidity as a fraction, so percent is divided by
                // 100.
                double dInitialRelHum = CalcParams.InitialRelHumidity.Val / 100;
                double dInitialConc = CalcParams.InitialCO2Concentration.Val;
                // Both CO2 units are turned into engine codes. The first may be replaced below
                // when a continued calculation starts from stored CO2.
                double dInitialUnit = SC_ProgData.getNrCO2ConcentrationUnitForDll(CalcParams.Unit_InitialCO2Concentration.Val);
                double dUnitCO2Imit = SC_ProgData.getNrCO2ConcentrationUnitForDll(Conditions.Unit_MaxCO2Concentration.Val);
                double dInfiltrationRate = Conditions.Infiltration.Val;
                double dTypeHeatingControl = HeatingControl.Val;
                double dTypeHeatingControlParameter = -1;
                // 999 goes to the engine unless the humidistat branch below replaces it with the
                // user's minimal temperature.
                double dTminH = 999;
                bool dUseAirFlowModel = UseAirFlowModel();
                bool dInnerLongwaveExchange = InnerLongwaveExchange();
                bool dReduceMechVentHumidistatHeating = false;

                // DIN 4108-2 scope turns off the air flow model and fixes the start temperature:
                // 20 for building type 1, otherwise 21.
                if (SC_ProgData.Scope_DIN4108_2())
                {
                    dUseAirFlowModel = false;
                    if (DIN4108_2_Zone.BuildingType_DIN4108.Val == 1)
                        dInitialTemperature = 20;
                    else dInitialTemperature = 21;
                }
                // When ventilation comes from a table (selection 2), infiltration is sent as zero.
                if (Conditions.Ventilation_File.Selection.Val == 2)//table
                    dInfiltrationRate = 0;
                // A continued calculation starts from the last stored air state: temperature,
                // relative humidity in percent, then CO2. These come from positions 0 to 2 of
                // ResDouble_Other as written in BeforeEndWUFIplusCalc. More than 2 values must be
                // present for this to apply.
                if (pVar.NewContinueCalculation.Val > 1 && ResDouble_Other.CountVal() > 2)
                {
                    dInitialTemperature = ResDouble_Other.dVal(0);
                    dInitialRelHum = ResDouble_Other.dVal(1) / 100;
                    dInitialConc = ResDouble_Other.dVal(2);
                    // Stored CO2 results use the unit code 48, not the unit chosen for the initial
                    // value.
                    dInitialUnit = SC_ProgData.getNrCO2ConcentrationUnitForDll(48);
                }
                // This overwrites HeatingControl.Val, so the humidistat branch below never runs
                // here.
                dTypeHeatingControl = 1;
                double dTimeStepExt = 1;
                if (pVar.CalcMethod_Implicit_Explicit == 1)
                {
                    if (pVar.TimeStepResults_sec < 3600)
                    {
                        // With explicit calculation and a result step under an hour, accuracy
                        // limits are scaled per substep. For example, a 600 s step gives a factor
                        // of 6. The division is integer.
                        dTimeStepExt = 3600 / pVar.TimeStepResults_sec;
                    }
                }
                // Accuracy list entries 4 and 5 apply to the implicit method, and entries 6 and 7
                // to the explicit one. The second of each pair is a percentage, divided by 100
                // before it is sent.
                int i = 4;
                if (pVar.CalcMethod_Implicit_Explicit == 1) i = 6;
                if (dTypeHeatingControl == 2)//humidistate
                {
                    if (AllowDropMinTemperatureHumidistatHeating.Val) dTminH = MinimalTemperatureHumidistatHeating.Val;
                    dReduceMechVentHumidistatHeating = ReduceMechVentHumidistatHeating.Val;
                }
                // The accuracy pair is sent per substep. Example: the implicit method sends list
                // entries 4 and 5/100. The explicit method with a 900 s result step gives a factor
                // of 4 and sends entry 6/4 and entry 7/100/4.
                SC_WUFIplus.setZoneData_dll(SC_WUFIplus.idVar, index_, IdentNr.Val, TN.Index + 1, SC_D.BoolInt(true),
                    SC_D.BoolInt(dUseAirFlowModel), NetVolume.ActValue(), 0, BoundaryConditionTo3DObjects.RsVdown.Val,
                    BoundaryConditionTo3DObjects.RsVup.Val, BoundaryConditionTo3DObjects.RsH.Val,
                    dInitialTemperature, dInitialRelHum, dInitialConc,
                    CalcParams.SolarRadDirectToAir.Val, ((double)pVar.CalcAccuracy.getObjectFromListData(i) / dTimeStepExt), 
                    (double)pVar.CalcAccuracy.getObjectFromListData(i+1)/100/dTimeStepExt, SC_D.BoolDouble(CalcParams.KindSolarDistribution.Val == 1),
                    dInfiltrationRate, TypeCalculationInnerClimate.Val, SC_D.BoolDouble(true), IdNr_OptionalClimte.Val,1,
                    1,
                    Conditions.IfNegativeAirBalance.Val, dInitialUnit, dUnitCO2Imit, 0,
                    dTypeHeatingControl, HeightFloorAboveGround.ActValue(), 0,
                    DIN4108_2_Zone.DayVentilation.Val,DIN4108_2_Zone.NightVentilation.Val,DIN4108_2_Zone.NightMechanicalVentilation.Val,
                    SC_D.BoolDouble(isResidential()),(double)pVar.Climate.Climate_DIN4108_2.ClimateRegion_DIN4108_2.getObjectFromListData(2),
                    SC_D.BoolDouble(dInnerLongwaveExchange),SC_D.BoolDouble(coHasPrecalculatedViewFactors),
                    dTypeHeatingControlParameter,HeatingControlParameter.Val,PH_Zone.ListThermalBridges.Count,FloorArea.ActValue(), dTminH,
                    SC_D.BoolDouble(dReduceMechVentHumidistatHeating));
                // In DIN 4108-2 scope, the conditions and loads come from objects built by
                // create_ZoneConditions_DIN4108_2 and create_ZoneLoads_DIN4108_2. Each is checked
                // before it is sent.
                if (SC_ProgData.Scope_DIN4108_2())
                {
                    d_ZoneConditions zC=Conditions.create_ZoneConditions_DIN4108_2();
                    zC.CheckData_WUFIplus();
                    zC.sendDataToDLL(index_);
                    d_ZoneLoads zL = Loads.create_ZoneLoads_DIN4108_2();
                    zL.CheckData_WUFIplus();
                    zL.sendDataToDLL_(index_,
                        new Int_N[] { zL.Unit_HeatConvectivLoad, zL.Unit_HeatRadiantLoad, zL.Unit_MoistureLoad, zL.Unit_CO2Load });
                }
                else
                {
                Conditions.sendDataToDLL(index_);
                Loads.sendDataToDLL_(index_,
                    new Int_N[] { Loads.Unit_HeatConvectivLoad, Loads.Unit_HeatRadiantLoad, Loads.Unit_MoistureLoad, Loads.Unit_CO2Load });
            }
                // Each bridge goes out with its index, its type, its optional outer climate and
                // PSI times length. Example: PSI 0.05 over 10 m sends 0.5.
                for (int iii = 0; iii < PH_Zone.ListThermalBridges.Count; iii++)
            {
                dPH_ThermalBridge dd = (dPH_ThermalBridge)PH_Zone.ListThermalBridges[iii];
                SC_WUFIplus.setZoneDataTB_dll(SC_WUFIplus.idVar, index_, iii, dd.PSI.Val * dd.Length.Val,  dd.Type.Val, dd.IdNr_OptionalOuterClimte.Val);
            }
            }
            else
            {
                // An attached zone sends -1 as optional climate unless its inner climate choice is
                // 1.
                int opti = -1;
                if (KindInnerClimateAttachedZone.Val==1) opti = IdNr_OptionalClimte.Val;
                SC_WUFIplus.setZoneData_dll(SC_WUFIplus.idVar, index_, IdentNr.Val, TN.Index + 1, SC_D.BoolInt(false), 
                    SC_D.BoolInt(coAttachedZoneAirFlowRelevant),opti,
                    NetVolume.ActValue(), HeightFloorAboveGround.ActValue(), 0,
                    BoundaryConditionTo3DObjects.RsVdown.Val,BoundaryConditionTo3DObjects.RsVup.Val,BoundaryConditionTo3DObjects.RsH.Val);
            }
            // These are sent for both heated and attached zones, after the main zone record.
            SC_WUFIplus.SetDataIfCoded_dll(3, index_, 1, 1, BoundaryConditionTo3DObjects.RsVdown);
            SC_WUFIplus.SetDataIfCoded_dll(3, index_, 1, 2, BoundaryConditionTo3DObjects.RsVup);   
        }
        public void ToggleResults(int nrAction)
        {
            if (nrAction == 0)// -->saveResults
            {
                // Saving moves the current list aside and starts a fresh one. Restoring puts back
                // the same object, with no copy.
                ResDouble_PrevCalc = ResDouble;
                ResDouble = new C_SimpleArrayList(kindSimpleArrayList.Double);
            }
            else if (nrAction == 1)// -->restoreResults
            {
                ResDouble = ResDouble_PrevCalc;
            }
            else if (nrAction == 999)// -->deleteResults
            {
                ResDouble_PrevCalc = null;
            }
        }

        public void GenerateCurves()
        {
            // Every optional start index is reset first. An attached zone leaves here with
            // IndexFirstCurve at -1, so makeDiagram and makeDiagramDIN4108 return null for it.
            IndexCurvesInterZone = -1;
            IndexCurves3DObjects = -1;
            IndexFirstCurve.Val = -1;
            indexCurveAirFlowModel = -1;
            indexCurveHeatingExtension = -1;
            indexCurveWindowVentilation = -1;
            if (isHeatedZone())
            {
                // Curves created in the large call below are reached later as IndexFirstCurve.Val
                // plus their last number. For example, +23 is operative temperature and +18 is
                // mean surface temperature. The order of the arguments here must stay in step with
                // every offset used in endWUFIplusCalc and the diagram builders.
                IndexFirstCurve.Val = pVar.Graph.ListCurves.Count;
                pVar.Graph.NewCurve_(cCurve.math, IdentNr.Val, index_, 0, -1, -1,
                    "Temperature of interior air", UNITid.Temperature, 301, false, 0,
                    "Rel. humidity of inner air", UNITid.Relative_humidity, 302, false, 1,
                    "Heating power convective", UNITid.Power, 303, true, 2,
                    "Cooling power", UNITid.Power, 304, true, 3,
                    "Humidification", UNITid.Moisture_mass_flow, 305, true, 4,
                    "Dehumidification", UNITid.Moisture_mass_flow, 306, true, 5,
                    "Solar gains", UNITid.Power, 307, true, 6,
                    "Inner heat source convective", UNITid.Power, 308, true, 7,
                    "Heat exchange with opaque partitions", UNITid.Power, 309, true, 8,
                    "Heat exchange with windows", UNITid.Power, 310, true, 9,
                    "Heat flow ventilation", UNITid.Power, 311, true, 10,
                    "Moisture exchange with partitions", UNITid.Moisture_mass_flow, 312, true, 11,
                    "Inner moisture source", UNITid.Moisture_mass_flow, 313, true, 12,
                    "Ventilation natural", UNITid.Air_flow, 314, true, 13,
                    "Ventilation mechanical", UNITid.Air_flow, 315, true, 14,
                    "Ventilation total", UNITid.Air_flow, 316, true, 15,
                    "CO2-concentration", UNITid.Concentration, 317, false, 16,
                    "Inner heat source radiant", UNITid.Power, 318, true, 17,
                    "Mean surface temperature", UNITid.Temperature, 319, false, 18,
                    "PMV", UNITid.Dimensionless, 320, false, 19,
                    "PPD", UNITid.Relative_humidity, 321, false, 20,
                    "Mean floor temperature", UNITid.Temperature, 322, false, 21,
                    "Mean ceiling temperature", UNITid.Temperature, 323, false, 22,
                    "Operative temperature", UNITid.Temperature, 324, false, 23,
                    "Absolute humidity of inner air", UNITid.Absolute_humidity, 325, false, 24,
                    "Latent heat - humidification", UNITid.Power, 326, true, 25,
                    "Latent heat - dehumidification", UNITid.Power, 327, true, 26,
                    "Metabolism (PMV, PPD)", UNITid.MET, 328, false, 27,
                    "Moisture flow due to natural ventilation + infiltration", UNITid.Moisture_mass_flow, 340, true, 28,
                    "Moisture flow due to mechanical ventilation", UNITid.Moisture_mass_flow, 341, true, 29
                    );
                // The thermal bridge curve is reached as IndexFirstCurve.Val + 30. That works only
                // because it is created right after the 30 base curves, before any other optional
                // block.
                if (PH_Zone.ListThermalBridges.Count > 0)
                {
                    pVar.Graph.NewCurve_(cCurve.math, UNITid.Power, "Heat exchange with thermal bridges", 360, true, index_, IdentNr.Val, 30);
                }
                // An optional block records its start index only when it is created. The -1 set
                // above is what the later "> 0" tests use to mean absent.
                if (pVar.Building.ListZones.Count > 1)
                {
                    // With more than one zone, this block holds interzone heat at +0, air flow at
                    // +1 and moisture at +2, which is how the diagrams read it.
                    IndexCurvesInterZone = pVar.Graph.ListCurves.Count;
                    pVar.Graph.NewCurve_(cCurve.math, IdentNr.Val, index_, 0, -1, -1,
                        "Heat flow interzone ventilation", UNITid.Power, 331, true, 32,
                        "Ventilation interzone", UNITid.Air_flow, 334, true, 33,
                        "Moisture flow due to interzone ventilation", UNITid.Moisture_mass_flow, 342, true, 34
                        );
                }
                if (coWindowVentilationRelevant)
                {
                    // The window block holds air flow at +0, heat at +1 and moisture at +2. The
                    // heat, moisture and air diagrams read these offsets.
                    indexCurveWindowVentilation = pVar.Graph.ListCurves.Count;
                    pVar.Graph.NewCurve_(cCurve.math, IdentNr.Val, index_, 0, -1, -1,
                        "Ventilation through windows (outer to inner flow)", UNITid.Air_flow, 368, true, 51,
                        "Heat flow ventilation windows", UNITid.Power, 369, true, 52,
                        "Moisture flow due to window ventilation", UNITid.Moisture_mass_flow, 370, true, 53
                        );
                }
                if (pVar.Building.Objects3D.CountRelevantCalc3DObjects > 0)
                {
                    // The 3D block holds heat at +0 and moisture at +1. It holds a mean surface
                    // temperature at +2 only above 0.003 of 3D surface, and the page that reads +2
                    // checks the same threshold.
                    IndexCurves3DObjects = pVar.Graph.ListCurves.Count;
                    pVar.Graph.NewCurve_(cCurve.math, UNITid.Power, "Heat exchange with 3D-objects", 329, true, index_, IdentNr.Val, 35, 0.0, TN.Index);
                    pVar.Graph.NewCurve_(cCurve.math, UNITid.Moisture_mass_flow, "Moisture exchange with 3D-objects", 372, true, index_, IdentNr.Val, 54, 0.0, TN.Index);

                    if (sumSurface3DObjects > 0.003)
                    {
                        pVar.Graph.NewCurve_(cCurve.math, UNITid.Temperature, "Mean surface temperature 3D-objects", 338, false, index_, IdentNr.Val, 36);
                    }
                }
                IndexCurveMeanTempWindows = -1;
                if (TotalWindowsArea_m2 > 0.00001)
                {
                    // The index is set before the curve is created, so it points at the new curve.
                    IndexCurveMeanTempWindows = pVar.Graph.ListCurves.Count;
                    pVar.Graph.NewCurve_(cCurve.math, UNITid.Temperature, "Mean windows inner surface temperature", 339, false, index_, IdentNr.Val, 40);
                }
                // The design maximal temperature curve is read as IndexCurveDewPoint + 1, so these
                // two curves must stay together and in this order.
                IndexCurveDewPoint = pVar.Graph.ListCurves.Count; 
                pVar.Graph.NewCurve_(cCurve.math, IdentNr.Val,index_, 0, -1, -1,
                    "Dew point temperature of inner air", UNITid.Temperature, 349, false, 41,
                    "Design maximal inner air temperature", UNITid.Temperature, 361, false, 45
                    );
                if (pVar.PlugIn.UsePlugIn.Val)
                {
                    // The plugin block holds heat at +0, moisture at +1 and air flow at +2.
                    indexCurvePlugIn = pVar.Graph.ListCurves.Count;
                    pVar.Graph.NewCurve_(cCurve.math, IdentNr.Val, index_, 0, -1, -1,
                        "Heat flow Plugin", UNITid.Power, 356, true, 42,
                        "Moisture flow Plugin", UNITid.Moisture_mass_flow, 357, true, 43,
                        "Air flow Plugin", UNITid.Air_flow, 358, true, 44
                        );
                }
                if (UseAirFlowModel())
                {
                    // This block has a single pressure curve. No diagram in this class reads it.
                    indexCurveAirFlowModel = pVar.Graph.ListCurves.Count;
                    pVar.Graph.NewCurve_(cCurve.math, UNITid.Pressure, "Relative air pressure", 363, false, index_, IdentNr.Val, 46);
                }
                if (pVar.HVAC.CountDetailedSystems > 0)
                {
                    // With detailed HVAC systems, this block holds radiant heating at +0, TABS
                    // heating at +1, total heating at +2, HVAC heat source at +3 and TABS cooling
                    // at +4.
                    indexCurveHeatingExtension = pVar.Graph.ListCurves.Count;
                    pVar.Graph.NewCurve_(cCurve.math, IdentNr.Val, index_, 0, -1, -1,
                        "Heating power radiant", UNITid.Power, 364, true, 47,
                        "Heating power TABS", UNITid.Power, 365, true, 48,
                        "Heating power total", UNITid.Power, 366, true, 49,
                        "Heat source from HVAC system(s)", UNITid.Power, 367, true, 50,
                        "Cooling power TABS", UNITid.Power, 373, true, 55);
                }
            }
        }
        /// <summary>
        /// saves basic results before starting a new calculation
        /// </summary>
        public void BeforeEndWUFIplusCalc(bool coNewResults)
        {
            // This list is cleared first so that with no new results, or for an attached zone, it
            // stays empty. A continued calculation then falls back to the configured initial
            // values.
            ResDouble_Other.List.Clear();
            if (isHeatedZone() & coNewResults)
            {
                ResDouble_Other.Add(SC_WUFIplus.getResult_dll(301, index_));// "Temperature of interior air",
                ResDouble_Other.Add(SC_WUFIplus.getResult_dll(302, index_));// "Rel. humidity of inner air",
                ResDouble_Other.Add(SC_WUFIplus.getResult_dll(317, index_));// "CO2-concentration",
                // Five values of result 359, with sub-indices 0 to 4, follow at positions 3 to 7.
                for (int j = 0; j < 5; j++) ResDouble_Other.Add(SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 359, index_, j));
                DIN4108_2_Zone.endWUFIplusCalc(coNewResults);
            }
        }
        /// <summary>
        /// to get results from calculation
        /// </summary>
        public void endWUFIplusCalc(bool coNewResults)
        {
            // Clearing first means an attached zone, or a run without new results, leaves the
            // lists empty. The output methods detect that through their CountVal tests.
            ResDouble.List.Clear();
            ResDouble_sum_V_O_W_3D_IG_SG.List.Clear();
            ResDouble_AirFlow.List.Clear();
            if (isHeatedZone() & coNewResults)
            {
                // Moisture pages and curves are added only in that scope, and only when the run is
                // not purely thermal or the moisture balance is on for thermal runs.
                bool coMoistCurvesNeeded = (!pVar.OnlyThermalCalculation()
                    || pVar.Building.BuildingNumerics.MoistureBalanceThermalCalc.Val) && SC_ProgData.Scope_WUFIplus();
                //get results to save;

                d_Graph g = pVar.Graph;
                // Positions 0 to 3. GetWufiResults reads them as heating, cooling, humidification
                // and dehumidification sums.
                ResDouble.Add(SC_WUFIplus.getResult_dll(345, index_));
                ResDouble.Add(SC_WUFIplus.getResult_dll(346, index_));
                ResDouble.Add(SC_WUFIplus.getResult_dll(347, index_));
                ResDouble.Add(SC_WUFIplus.getResult_dll(348, index_));
                // Positions 4 to 21, in order: min and max temperature, min and max RH, mean
                // temperature, mean RH, then min/max/code-4 value for heating, cooling,
                // humidification and dehumidification. The main results table reads these exact
                // positions.
                AddResDouble(IndexFirstCurve.Val, 1); //min Temp
                AddResDouble(IndexFirstCurve.Val, 2); //max Temp
                AddResDouble(IndexFirstCurve.Val+1, 1);//min Rh
                AddResDouble(IndexFirstCurve.Val+1, 2);//max Rh
                AddResDouble(IndexFirstCurve.Val, 4);//mean Temp
                AddResDouble(IndexFirstCurve.Val + 1, 4);//mean Rh
                AddResDouble(IndexFirstCurve.Val + 2, 1);//min heat
                AddResDouble(IndexFirstCurve.Val + 2, 2);//max heat
                AddResDouble(IndexFirstCurve.Val + 2, 4);//sum heat
                AddResDouble(IndexFirstCurve.Val + 3, 1);//min cool
                AddResDouble(IndexFirstCurve.Val + 3, 2);//max cool
                AddResDouble(IndexFirstCurve.Val + 3, 4);//sum cool
                AddResDouble(IndexFirstCurve.Val + 4, 1);//min humi
                AddResDouble(IndexFirstCurve.Val + 4, 2);//max humi
                AddResDouble(IndexFirstCurve.Val + 4, 4);//sum humi
                AddResDouble(IndexFirstCurve.Val + 5, 1);//min dehumi
                AddResDouble(IndexFirstCurve.Val + 5, 2);//max dehumi
                AddResDouble(IndexFirstCurve.Val + 5, 4);//sum dehumi
                // Positions 22 and 23. The main results table shows them as heating and cooling
                // period in days after dividing by 24.
                ResDouble.Add(SC_WUFIplus.getResult_dll(351, index_));
                ResDouble.Add(SC_WUFIplus.getResult_dll(352, index_));
                // Positions 24 to 27 come from getMeanValueFromCurve, using heating and cooling as
                // the second curve.
                ResDouble.Add(g.getMeanValueFromCurve(IndexFirstCurve.Val, IndexFirstCurve.Val + 2));
                ResDouble.Add(g.getMeanValueFromCurve(IndexFirstCurve.Val, IndexFirstCurve.Val + 3));
                // The first argument chooses a weighting curve. Index 1 refers to a fixed curve
                // early in the list, not to this zone's own curves.
                ResDouble.Add(g.getMeanValueFromCurve(1, IndexFirstCurve.Val + 2));
                ResDouble.Add(g.getMeanValueFromCurve(1, IndexFirstCurve.Val + 3));

                
                // Positions 28 to 31 and 32 to 35. CreateOutput_EnvironmentalCategories_WUFIplus
                // reads them as two sets of four category percentages.
                for (int i = 1; i < 5; i++) ResDouble.Add(SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 343, index_, i));
                for (int i = 1; i < 5; i++) ResDouble.Add(SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 344, index_, i));

                double aa=0;
                for (int i = 1; i < 4; i++)
                {
                    SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, 300 + i, index_, 0,0,0, ref aa, null); //ventilation natural, mechanical total
                    ResDouble.Add(aa);
                }
                // Position 39 is the last fixed entry. Anything added after it does not move
                // positions 36 to 38.
                ResDouble.Add(SC_WUFIplus.getResult_dll(362, index_));
                // ResDouble positions 36, 37 and 38 hold the loop bounds for the volume, outdoor
                // and window sums. They land there because of the order of the Adds above: 4
                // values from the dll, 18 curve values, 2 more, 4 means, 8 from the loops over 343
                // and 344, then 3 ventilation values. That makes 39, so index 36 is the 37th
                // value. Inserting or removing any Add above shifts these indices and breaks the
                // energy balance report.
                int iMax=(int)ResDouble.dVal(36),jMax = (int)ResDouble.dVal(37), kMax = (int)ResDouble.dVal(38);
                for (int i = 0; i < iMax; i++)
                    for (int j = 0; j < jMax; j++)
                        for (int k = 0; k < kMax; k++)
                        {
                            SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, 300, index_, i,j,k, ref aa,null);
                            ResDouble_sum_V_O_W_3D_IG_SG.Add(aa);
                        }
                // The count comes from result 354, and ResDouble_AirFlow is filled with that many
                // values of result 355.
                int mxCalc=(int)SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 354, index_, 0);
                for (int i = 0; i < mxCalc;i++ )
                    ResDouble_AirFlow.Add(SC_WUFIplus.getResult_dll(SC_WUFIplus.idVar, 355, index_,i));

                //create pages
                d_Page page;
                d_Diagram dia;
                d_CurveDraw curveDraw;

                // Every page and diagram carries IdentNr.Val, which is how SetObjectsToGraphics
                // finds them again for this zone.
                page = g.NewPage("Inner climate conditions", IdentNr.Val, 1, 2, -1);

                dia = page.AddDiagram(g.makeDiagram("Inner temperature", 1, UNITid.Temperature,
                    UNITid.Time, "Temperature", 2, IdentNr.Val, -1));
                // When the diagram's horizontal axis is time, the first array entry is -1. Scatter
                // diagrams put a curve index there instead, such as curve 0 for the
                // outer-temperature plots.
                dia.AddCurvedraw(1, "Air temperature", "air", Color.Red, new int[] { -1, IndexFirstCurve.Val, });
                dia.AddCurvedraw(1, "Average surface temperature", "surface", Color.Blue, new int[] { -1, IndexFirstCurve.Val + 18 });
                dia.AddCurvedraw(1, "Operative temperature", "operative", Color.Green, new int[] { -1, IndexFirstCurve.Val + 23 });
                if (coMoistCurvesNeeded)
                {
                    dia.AddCurvedraw(1, "Dew point temperature", "dew point", Color.LightBlue, new int[] { -1, IndexCurveDewPoint });
                }
                // IndexCurveMeanTempWindows is -1 when the zone has no windows. The curve can
                // never be at index 0 because the base curves come first.
                if (IndexCurveMeanTempWindows > 0)
                    dia.AddCurvedraw(1, "Mean windows inner surface temperature", "windows", Color.Cyan, new int[] { -1, IndexCurveMeanTempWindows });
                // Relative humidity is shown even when moisture curves are not needed. Only the
                // dew point line above depends on coMoistCurvesNeeded.
                dia = page.AddDiagram(g.makeDiagram("Inner rel. humidity", 2, UNITid.Relative_humidity,
                    UNITid.Time, "Relative humidity", 2, IdentNr.Val, -1));
                dia.AddCurvedraw(1, "Inner rel. humidity", "inner", Color.Blue, new int[] { -1, IndexFirstCurve.Val + 1 });

                page = g.NewPage("Inner climate conditions (frequency)", IdentNr.Val, 1, 2, -1);
                dia = page.AddDiagram(g.makeDiagram("Frequency of inner temperature", 10, UNITid.Relative_humidity,
                    UNITid.Temperature, "Frequency", "Temperature", 2, IdentNr.Val, -1));
                // The histogram of air temperature always appears. Its humidity counterpart
                // depends on scope and moisture.
                dia.AddCurvedrawHistogramm("Air temperature", Color.Red, Color.LightYellow, IndexFirstCurve.Val);
                dia.HistogramFrequency_.Val = true;
                if (SC_ProgData.Scope_WUFIplus())
                {
                    if (coMoistCurvesNeeded)
                    {
                        dia = page.AddDiagram(g.makeDiagram("Frequency of inner rel. humidity", 20, UNITid.Relative_humidity,
                            UNITid.Relative_humidity, "Frequency", "Relative humidity", 2, IdentNr.Val, -1));
                        dia.AddCurvedrawHistogramm("Inner rel. humidity", Color.Blue, Color.Aqua, IndexFirstCurve.Val + 1);
                        dia.HistogramFrequency_.Val = true;
                        page = g.NewPage("PMV, PPD", IdentNr.Val, 2, 2, -1);
                        dia = page.AddDiagram(g.makeDiagram("Predicted mean vote (PMV)", 1, UNITid.Dimensionless,
                            UNITid.Time, "PMV", 2, IdentNr.Val, -1));
                        // PMV is drawn with its metabolism curve (+27) as a third entry, and the
                        // PPD diagram below does the same.
                        dia.AddCurvedraw(3, "Predicted mean vote (PMV)", "PMV", Color.DarkBlue, new int[] { -1, IndexFirstCurve.Val + 19, IndexFirstCurve.Val + 27 });
                        dia.setDescription("PMV", "");

                        dia = page.AddDiagram(g.makeDiagram("Predicted percentage of dissatisfied (PPD)", 2, UNITid.Relative_humidity,
                            UNITid.Time, "PPD", 2, IdentNr.Val, -1));
                        dia.AddCurvedraw(3, "Predicted percentage of dissatisfied (PPD)", "PPD", Color.DarkBlue, new int[] { -1, IndexFirstCurve.Val + 20, IndexFirstCurve.Val + 27 });
                        dia.setDescription("PPD", "");

                        page = g.NewPage("Comfort: air temperature, relative humidity", IdentNr.Val, 2, 2, -1);
                        dia = page.AddDiagram(g.makeDiagram("Comfort: air temperature, relative humidity)", -1, UNITid.Relative_humidity,
                            UNITid.Temperature, "Relative humidity", "Temperature", 2, IdentNr.Val, -1));
                        // Scatter of air temperature (+0) against RH (+1). The special diagram
                        // number and the fixed axis ranges differ for SI and IP units.
                        dia.AddCurvedraw(3, "air temperature / relative humidity", "", Color.DarkBlue, new int[] { IndexFirstCurve.Val, IndexFirstCurve.Val + 1 });
                        dia.NrSpecialDiagram.Val = 1;
                        if (SC_D.SIunits()) dia.SetAxisSpecial(12, 28, 2, 0, 100, 10);
                        else dia.SetAxisSpecial(54, 82, 4, 0, 100, 10);
                        page = g.NewPage("Comfort: air temperature, average surf. temperature", IdentNr.Val, 2, 2, -1);
                        dia = page.AddDiagram(g.makeDiagram("Comfort: air temperature, average surf. temperature", -1, UNITid.Temperature,
                            UNITid.Temperature, "Average surface temperature", "Air temperature", 2, IdentNr.Val, -1));
                        dia.AddCurvedraw(3, "air temperature / average surf. temperature", "", Color.DarkBlue, new int[] { IndexFirstCurve.Val, IndexFirstCurve.Val + 18 });
                        dia.NrSpecialDiagram.Val = 2;
                        if (SC_D.SIunits()) dia.SetAxisSpecial(12, 28, 2, 10, 30, 2);
                        else dia.SetAxisSpecial(54, 82, 4, 50, 86, 4);
                        page = g.NewPage("Comfort: air temperature, floor temperature", IdentNr.Val, 2, 2, -1);
                        dia = page.AddDiagram(g.makeDiagram("Comfort: air temperature, floor temperature", -1, UNITid.Temperature,
                            UNITid.Temperature, "", "", 2, IdentNr.Val, -1));
                        dia.AddCurvedraw(3, "air temperature / floor temperature", "", Color.DarkBlue, new int[] { IndexFirstCurve.Val, IndexFirstCurve.Val + 21 });
                        dia.NrSpecialDiagram.Val = 3;
                        if (SC_D.SIunits()) dia.SetAxisSpecial(12, 28, 2, 10, 30, 2);
                        else dia.SetAxisSpecial(54, 82, 4, 50, 86, 4);
                        dia.setDescription("Floor temperature", "Air temperature");
                        page = g.NewPage("Comfort: air temperature, ceiling temperature", IdentNr.Val, 2, 2, -1);
                        dia = page.AddDiagram(g.makeDiagram("Comfort: air temperature, ceiling temperature", -1, UNITid.Temperature,
                            UNITid.Temperature, "", "", 2, IdentNr.Val, -1));
                        dia.AddCurvedraw(3, "Air temperature / Ceiling temperature", "", Color.DarkBlue, new int[] { IndexFirstCurve.Val, IndexFirstCurve.Val + 22 });
                        dia.NrSpecialDiagram.Val = 4;
                        if (SC_D.SIunits()) dia.SetAxisSpecial(12, 28, 2, 20, 40, 2);
                        else dia.SetAxisSpecial(54, 82, 4, 68, 104, 6);
                        dia.setDescription("Ceiling temperature", "Air temperature");
                        page = g.NewPage("Comfort: operative temperature, humidity ratio", IdentNr.Val, 2, 2, -1);
                        dia = page.AddDiagram(g.makeDiagram("Comfort: operative temperature, humidity ratio", 1, UNITid.Humidity_ratio,
                            UNITid.Temperature, "Humidity ratio", "Operative temperature", 2, IdentNr.Val, -1));
                        // Operative temperature (+23) against absolute humidity (+24), drawn twice
                        // with the same data. The two copies differ only in special number and top
                        // label.
                        dia.AddCurvedraw(3, "Operative temperature / Humidity ratio", "", Color.DarkBlue, new int[] { IndexFirstCurve.Val + 23, IndexFirstCurve.Val + 24 });
                        dia.NrSpecialDiagram.Val = 5;
                        if (SC_D.SIunits()) dia.SetAxisSpecial(10, 38, 4, 0, 0.016, 0.002);
                        else dia.SetAxisSpecial(50, 100, 10, 0, 0.016, 0.002);
                        dia.DescrTop.s = "0,5 clo";
                        dia.DisplayDescrTop.Val = true;

                        dia = page.AddDiagram(g.makeDiagram("Comfort: operative temperature, humidity ratio", 2, UNITid.Humidity_ratio,
                            UNITid.Temperature, "Humidity ratio", "Operative temperature", 2, IdentNr.Val, -1));
                        dia.AddCurvedraw(3, "Operative temperature / Humidity ratio", "", Color.DarkBlue, new int[] { IndexFirstCurve.Val + 23, IndexFirstCurve.Val + 24 });
                        dia.NrSpecialDiagram.Val = 6;
                        if (SC_D.SIunits()) dia.SetAxisSpecial(10, 38, 4, 0, 0.016, 0.002);
                        else dia.SetAxisSpecial(50, 100, 10, 0, 0.016, 0.002);
                        dia.DescrTop.s = "1,0 clo";
                        dia.DisplayDescrTop.Val = true;

                        //en 15251 comfort designs
                        page = g.NewPage("Comfort: mean gliding temp., operative temp.(EN 15251:2007)", IdentNr.Val, 2, 2, -1);
                        // This diagram comes from makeDiagram, which returns null unless curves
                        // were generated.
                        page.AddDiagram(makeDiagram(0));
                        // Unlike the EN 15251 page above, this diagram is built inline, and it is
                        // made even when makeDiagram would return null.
                        page = g.NewPage("Comfort: mean monthly gliding temp., operative temp.(ASHRAE 55-2004)", IdentNr.Val, 2, 2, -1);
                        dia = g.makeDiagram("Comfort: mean monthly gliding temp., operative temp.(ASHRAE 55-2004)", -1, UNITid.Temperature,
                            UNITid.Temperature, "", "", 2, IdentNr.Val, -1);
                        dia.NrSpecialDiagram.Val = 8;
                        if (SC_D.SIunits()) dia.SetAxisSpecial(5, 35, 5, 14, 32, 2);
                        else dia.SetAxisSpecial(41, 95, 9, 56, 92, 4);
                        dia.setDescription("Operative temperature", "Mean monthly outdoor air temperature");
                        dia.AddSpecialCurvedraw(8, 3, "Operative temperature / Mean monthly outdoor air temperature", "", Color.DarkBlue, Color.Blue, 0.02, 0.05, IndexFirstCurve.Val + 23);
                        page.AddDiagram(dia);
                    }
                }
                // From here on, heating/cooling, heat flow and air flow pages are built for every
                // scope. Moisture, latent heat and CO2 pages are built only in the wider scope.
                page = g.NewPage("Heating / Cooling", IdentNr.Val, 3, 2, -1);
                dia = page.AddDiagram(g.makeDiagram("Heating / Cooling", 0, UNITid.Power,
                    UNITid.Time, "Heating / Cooling", "Time", 2, IdentNr.Val, -1));
                dia.AddCurvedraw(1, "Heating convective", "heating convective", Color.Red, new int[] { -1, IndexFirstCurve.Val + 2 });
                // The extended heating lines use the offsets of the heating extension block,
                // created under the same CountDetailedSystems test.
                if (pVar.HVAC.CountDetailedSystems > 0)
                {
                    dia.AddCurvedraw(1, "Heating radiant", "heating radiant", Color.LightSalmon, new int[] { -1, indexCurveHeatingExtension });
                    dia.AddCurvedraw(1, "Heating TABS", "heating TABS", Color.Brown, new int[] { -1, indexCurveHeatingExtension + 1 });
                    dia.AddCurvedraw(1, "Cooling TABS", "cooling TABS", Color.Cyan, new int[] { -1, indexCurveHeatingExtension + 4 });
                    dia.AddCurvedraw(1, "Heating total", "heating total", Color.Black, new int[] { -1, indexCurveHeatingExtension + 2 });
                }
                dia.AddCurvedraw(1, "Cooling", "cooling", Color.Blue, new int[] { -1, IndexFirstCurve.Val + 3 });

                page = g.NewPage("Heating / Cooling, Outer temperature", IdentNr.Val, 3, 2, -1);
                dia = page.AddDiagram(g.makeDiagram("Heating / Outer temperature", 1, UNITid.Power,
                    UNITid.Temperature, "Heating", "Outer temperature", 2, IdentNr.Val, -1));
                // Heating (+2) is plotted against curve 0 instead of time. The cooling diagram
                // below does the same with +3.
                dia.AddCurvedraw(3, "Heating", "heating", Color.DarkBlue, new int[] { 0, IndexFirstCurve.Val + 2 });

                dia = page.AddDiagram(g.makeDiagram("Cooling / Outer temperature", 2, UNITid.Power,
                    UNITid.Temperature, "Cooling", "Outer temperature", 2, IdentNr.Val, -1));
                dia.AddCurvedraw(3, "Cooling", "cooling", Color.DarkBlue, new int[] { 0, IndexFirstCurve.Val + 3 });

                page = g.NewPage("Heating / Cooling (monthly)", IdentNr.Val, 3, 2, -1);
                dia = page.AddDiagram(g.makeDiagram("Heating / Cooling (monthly)", 0, UNITid.Energy,
                    UNITid.None, "Heating / Cooling", "Month", 2, IdentNr.Val, -1));
                // Monthly sums turn the power curves into energy bars.
                dia.sumMonthValues.Val = true;
                dia.AddCurvedrawBalk("Heating (monthly)", "heating", Color.Red, IndexFirstCurve.Val + 2);     
                if (SC_ProgData.Scope_WUFIplus())
                {
                    dia.AddCurvedrawBalk("Cooling (monthly)", "cooling", Color.Blue, IndexFirstCurve.Val + 3);
                    if (coMoistCurvesNeeded)
                    {
                        page = g.NewPage("Humidification / Dehumidification", IdentNr.Val, 4, 2, -1);
                        dia = page.AddDiagram(g.makeDiagram("Humidification / Dehumidification", 0, UNITid.Moisture_mass_flow,
                            UNITid.Time, "Humidification / Dehumidification", 2, IdentNr.Val, -1));
                        dia.AddCurvedraw(1, "Humidification", "humidification", Color.Blue, new int[] { -1, IndexFirstCurve.Val + 4 });
                        dia.AddCurvedraw(1, "Dehumidification", "dehumidification", Color.Cyan, new int[] { -1, IndexFirstCurve.Val + 5 });
                        page = g.NewPage("Humidification / Dehumidification (monthly)", IdentNr.Val, 4, 2, -1);
                        dia = page.AddDiagram(g.makeDiagram("Humidification / Dehumidification (monthly)", 0, UNITid.Moisture_mass,
                            UNITid.None, "Humidification / Dehumidification", "Month", 2, IdentNr.Val, -1));
                        dia.sumMonthValues.Val = true;
                        dia.AddCurvedrawBalk("Humidification", "humidification", Color.Blue, IndexFirstCurve.Val + 4);
                        dia.AddCurvedrawBalk("Dehumidification", "dehumidification", Color.Cyan, IndexFirstCurve.Val + 5);
                    }
                }
                page = g.NewPage("Heat flows", IdentNr.Val, 3, 2, -1);
                dia = page.AddDiagram(g.makeDiagram("Heat flows", 0, UNITid.Power,
                    UNITid.Time, "Heat flow", 2, IdentNr.Val, -1));
                dia.AddCurvedraw(1, "Solar gains", "solar", Color.Red, new int[] { -1, IndexFirstCurve.Val + 6 });
                dia.AddCurvedraw(1, "Internal heat loading, convective", "inner source - convective", Color.Cyan, new int[] { -1, IndexFirstCurve.Val + 7 });
                dia.AddCurvedraw(1, "Internal heat loading, radiant", "inner source - radiant", Color.LightSalmon, new int[] { -1, IndexFirstCurve.Val + 17 });
                dia.AddCurvedraw(1, "Exchange with opaque partitions", "exchange with opaque partitions", Color.DarkBlue, new int[] { -1, IndexFirstCurve.Val + 8 });
                // The thermal bridge curve sits at +30 and exists only when bridges exist, which
                // is the same test used here.
                if (PH_Zone.ListThermalBridges.Count > 0) dia.AddCurvedraw(1, "Exchange with thermal bridges", "exchange with thermal bridges", Color.Violet, new int[] { -1, IndexFirstCurve.Val + 30 });
                dia.AddCurvedraw(1, "Heat flow through windows", "exchange with windows",
                    Color.Gray, new int[] { -1, IndexFirstCurve.Val + 9 });
                dia.AddCurvedraw(1, "Ventilation", "ventilation", Color.Blue, new int[] { -1, IndexFirstCurve.Val + 10 });
                // The optional blocks are added only when their start index is positive, and each
                // reads the offset its block defines.
                if (IndexCurvesInterZone > 0)
                {
                    dia.AddCurvedraw(1, "Interzone ventilation", "interzone ventilation", Color.LightBlue, new int[] { -1, IndexCurvesInterZone });
                }
                if (indexCurveWindowVentilation > 0)
                {
                    // Heat from window ventilation sits at +1 in its block.
                    dia.AddCurvedraw(1, "Window ventilation", "window ventilation", Color.Brown, new int[] { -1, indexCurveWindowVentilation + 1 });
                }
                if (IndexCurves3DObjects > 0)
                    dia.AddCurvedraw(1, "3D-Objects", "exchange with 3D-objects", Color.DarkGreen, new int[] { -1, IndexCurves3DObjects });
                if (indexCurveHeatingExtension > 0)
                {
                    dia.AddCurvedraw(1, "Heat source from HVAC system(s)", "inner source from HVAC system(s)", Color.Black,
                        new int[] { -1, indexCurveHeatingExtension + 3 });
                }
                if (pVar.PlugIn.UsePlugIn.Val)
                {
                    dia.AddCurvedraw(1, "Plugin", "plugin", Color.Black,
                        new int[] { -1, indexCurvePlugIn });
                }
                page = g.NewPage("Heat flows (monthly)", IdentNr.Val, 3, 2, -1);
                dia = page.AddDiagram(g.makeDiagram("Heat flows (monthly)", 0, UNITid.Energy,
                    UNITid.None, "Heat flows", "Month", 2, IdentNr.Val, -1));
                dia.sumMonthValues.Val = true;

                curveDraw = dia.AddCurvedrawBalk("Solar gains", "solar", Color.Red, IndexFirstCurve.Val + 6);
                dia.AddCurvedrawBalk("Internal heat loading, convective", "inner source - convective", Color.Cyan, IndexFirstCurve.Val + 7);
                dia.AddCurvedrawBalk("Internal heat loading, radiant", "inner source - radiant", Color.LightSalmon, IndexFirstCurve.Val + 17);
                dia.AddCurvedrawBalk("Exchange with opaque partitions", "exchange with opaque partitions", Color.DarkBlue, IndexFirstCurve.Val + 8);
                if (PH_Zone.ListThermalBridges.Count > 0)
                    dia.AddCurvedrawBalk("Exchange with thermal bridges", "exchange with thermal bridges", Color.Violet, IndexFirstCurve.Val + 30);
                dia.AddCurvedrawBalk("Exchange with windows", "exchange with windows", Color.Gray, IndexFirstCurve.Val + 9);
                dia.AddCurvedrawBalk("Ventilation", "ventilation", Color.Blue, IndexFirstCurve.Val + 10);
                if (IndexCurvesInterZone > 0)
                {
                    dia.AddCurvedrawBalk("Interzone ventilation", "interzone ventilation", Color.LightBlue, IndexCurvesInterZone);
                }
                if (indexCurveWindowVentilation > 0)
                {
                    dia.AddCurvedrawBalk("Window ventilation", "window ventilation", Color.Brown, indexCurveWindowVentilation+1);
                }
                if (IndexCurves3DObjects > 0)
                {
                    dia.AddCurvedrawBalk("3D-Objects", "exchange with 3D-objects", Color.DarkGreen, IndexCurves3DObjects);
                }
                if (SC_ProgData.Scope_WUFIplus())
                {
                    if (coMoistCurvesNeeded)
                    {
                        // Moisture exchange with partitions sits at +11, natural ventilation at
                        // +28, mechanical ventilation at +29 and inner source at +12. The
                        // interzone and window blocks give moisture at +2.
                        page = g.NewPage("Moisture flows", IdentNr.Val, 4, 2, -1);

                        dia = page.AddDiagram(g.makeDiagram("Moisture flows", 0, UNITid.Moisture_mass_flow,
                            UNITid.Time, "Moisture flow", 2, IdentNr.Val, -1));
                        dia.AddCurvedraw(1, "Opaque partitions", "exchange with opaque partitions", Color.Gray, new int[] { -1, IndexFirstCurve.Val + 11 });
                        dia.AddCurvedraw(1, "Natural ventilation + infiltration", "natural ventilation + infiltration", Color.Blue, new int[] { -1, IndexFirstCurve.Val + 28 });
                        dia.AddCurvedraw(1, "Mechanical ventilation", "mechanical ventilation", Color.DarkBlue, new int[] { -1, IndexFirstCurve.Val + 29 });
                        if (IndexCurvesInterZone > 0)
                        {
                            dia.AddCurvedraw(1, "Interzone ventilation", "interzone ventilation", Color.LightBlue, new int[] { -1, IndexCurvesInterZone + 2 });
                        }
                        if (indexCurveWindowVentilation > 0)
                        {
                            dia.AddCurvedraw(1, "Window ventilation", "window ventilation", Color.Brown, new int[] { -1, indexCurveWindowVentilation + 2 });
                        }
                        dia.AddCurvedraw(1, "Internal loads", "inner load", Color.Cyan, new int[] { -1, IndexFirstCurve.Val + 12 });
                        if (pVar.PlugIn.UsePlugIn.Val)
                        {
                            dia.AddCurvedraw(1, "Plugin", "plugin", Color.Black,
                                new int[] { -1, indexCurvePlugIn + 1 });
                        }
                        if (IndexCurves3DObjects > 0)
                            dia.AddCurvedraw(1, "3D-Objects", "moisture exchange with 3D-objects", Color.DarkGreen, new int[] { -1, IndexCurves3DObjects + 1 });

                        page = g.NewPage("Moisture flows (monthly)", IdentNr.Val, 4, 2, -1);
                        dia = page.AddDiagram(g.makeDiagram("Moisture flows (monthly)", 0, UNITid.Moisture_mass,
                            UNITid.None, "Moisture flow", "Month", 2, IdentNr.Val, -1));
                        dia.sumMonthValues.Val = true;
                        dia.AddCurvedrawBalk("Opaque partitions", "exchange with opaque partitions", Color.Gray, IndexFirstCurve.Val + 11);
                        dia.AddCurvedrawBalk("Natural ventilation + infiltration", "natural ventilation + infiltration", Color.Blue, IndexFirstCurve.Val + 28);
                        dia.AddCurvedrawBalk("Mechanical ventilation", "mechanical ventilation", Color.DarkBlue, IndexFirstCurve.Val + 29);
                        if (IndexCurvesInterZone > 0)
                        {
                            dia.AddCurvedrawBalk("Interzone ventilation", "interzone ventilation", Color.LightBlue, IndexCurvesInterZone + 2);
                        }
                        if (indexCurveWindowVentilation > 0)
                        {
                            dia.AddCurvedrawBalk("Window ventilation", "window ventilation", Color.Brown, indexCurveWindowVentilation + 2);
                        }
                        dia.AddCurvedrawBalk("Internal loads", "inner load", Color.Cyan, IndexFirstCurve.Val + 12);
                    }
                }
                String sInterZ="";
                // Air flows use +13, +14 and +15 for natural, mechanical and total ventilation.
                // The interzone block gives air flow at +1, and the window block at +0.
                page = g.NewPage("Air flows", IdentNr.Val, 1, 2, -1);
                dia = page.AddDiagram(g.makeDiagram("Air flows", 0, UNITid.Air_flow,
                    UNITid.Time, "Air flow", "Time", 2, IdentNr.Val, -1));
                dia.AddCurvedraw(1, "Natural" + sInterZ, "natural" + sInterZ, Color.Cyan, new int[] { -1, IndexFirstCurve.Val + 13 });
                dia.AddCurvedraw(1, "Mechanical" + sInterZ, "mechanical" + sInterZ, Color.DarkBlue, new int[] { -1, IndexFirstCurve.Val + 14 });
                dia.AddCurvedraw(1, "Total" + sInterZ, "total" + sInterZ, Color.Blue, new int[] { -1, IndexFirstCurve.Val + 15 });
                if (IndexCurvesInterZone > 0)
                {
                    dia.AddCurvedraw(1, "Interzone", "interzone", Color.LightBlue, new int[] { -1, IndexCurvesInterZone + 1 });
                }
                if (indexCurveWindowVentilation > 0)
                {
                    dia.AddCurvedraw(1, "Window ventilation", "window ventilation", Color.Brown, new int[] { -1, indexCurveWindowVentilation });
                }
                if (pVar.PlugIn.UsePlugIn.Val)
                {
                    dia.AddCurvedraw(1, "Plugin", "plugin", Color.Black,
                        new int[] { -1, indexCurvePlugIn + 2 });
                }
                page = g.NewPage("Air flows (monthly)", IdentNr.Val, 1, 2, -1);
                dia = page.AddDiagram(g.makeDiagram("Air flows (monthly)", 0, UNITid.Volume,
                    UNITid.None, "Air flow", "Month", 2, IdentNr.Val, -1));
                dia.sumMonthValues.Val = true;
                dia.AddCurvedrawBalk("Natural" + sInterZ, "natural" + sInterZ, Color.Cyan, IndexFirstCurve.Val + 13);
                dia.AddCurvedrawBalk("Mechanical" + sInterZ, "mechanical" + sInterZ, Color.Blue, IndexFirstCurve.Val + 14);
                if (IndexCurvesInterZone > 0)
                {
                    dia.AddCurvedrawBalk("Interzone", "interzone", Color.LightBlue, IndexCurvesInterZone + 1);
                }
                if (indexCurveWindowVentilation > 0)
                {
                    dia.AddCurvedrawBalk("Window ventilation", "window ventilation", Color.Brown, indexCurveWindowVentilation);
                }
                // makeDiagram(1) returns the CO2 diagram, or null when no curves exist.
                if (SC_ProgData.Scope_WUFIplus())
                {
                    page = g.NewPage("CO2-concentration", IdentNr.Val, 2, 2, -1);
                    page.AddDiagram(makeDiagram(1));
                    if (coMoistCurvesNeeded)
                    {
                        page = g.NewPage("Latent heat - humidification/dehumidification", IdentNr.Val, 3, 2, -1);
                        dia = page.AddDiagram(g.makeDiagram("Latent heat - humidification/dehumidification", 0, UNITid.Power,
                            UNITid.Time, "Latent heat", "Time", 2, IdentNr.Val, -1));
                        dia.AddCurvedraw(1, "Latent heat - humidification", "humidification", Color.Blue, new int[] { -1, IndexFirstCurve.Val + 25 });
                        dia.AddCurvedraw(1, "Latent heat - dehumidification", "dehumidification", Color.Cyan, new int[] { -1, IndexFirstCurve.Val + 26 });
                        page = g.NewPage("Latent heat - humidification/dehumidification (monthly)", IdentNr.Val, 3, 2, -1);
                        dia = page.AddDiagram(g.makeDiagram("Latent heat - humidification/dehumidification (monthly)", 0, UNITid.Energy,
                            UNITid.None, "Latent heat", "Month", 2, IdentNr.Val, -1));
                        dia.sumMonthValues.Val = true;
                        dia.AddCurvedrawBalk("Latent heat - humidification", "humidification", Color.Blue, IndexFirstCurve.Val + 25);
                        dia.AddCurvedrawBalk("Latent heat - dehumidification", "dehumidification", Color.Cyan, IndexFirstCurve.Val + 26);
                    }
                    // The 3D mean temperature curve at +2 exists only above the same 0.003 surface
                    // threshold used when creating it.
                    if (IndexCurves3DObjects > 0)
                    {
                        if (sumSurface3DObjects > 0.003)
                        {
                            page = g.NewPage("Mean surface temperature 3D objects", IdentNr.Val, 1, 2, -1);
                            dia = page.AddDiagram(g.makeDiagram("Mean surface temperature 3D objects", 0, UNITid.Temperature,
                                UNITid.Time, "Mean surface temperature", 2, IdentNr.Val, -1));
                            dia.AddCurvedraw(1, "Mean temperature", "mean", Color.Gray, new int[] { -1, IndexCurves3DObjects + 2 });
                        }
                    }
                }
                // The overheating pages are built in every scope. Each holds two diagrams from
                // makeDiagramDIN4108, at positions 1 and 2.
                page = g.NewPage("Overheating climate", IdentNr.Val, 2, 2, -1);
                dia = makeDiagramDIN4108(11, 1);
                page.AddDiagram(dia);
                dia = makeDiagramDIN4108(12, 2);
                page.AddDiagram(dia);
                page = g.NewPage("Overheating temperature/air change rate", IdentNr.Val, 2, 2, -1);
                dia = makeDiagramDIN4108(13, 1);
                page.AddDiagram(dia);
                dia = makeDiagramDIN4108(14, 2);
                page.AddDiagram(dia);
                page = g.NewPage("Overheating temperature frequency", IdentNr.Val, 2, 2, -1);
                dia = makeDiagramDIN4108(15, 1);
                page.AddDiagram(dia);
                dia = makeDiagramDIN4108(16, 2);
                page.AddDiagram(dia);
            }
        }
        /// <summary>
        /// Builds one overheating diagram by itype, 11 to 16, at page position nrPos. An itype
        /// outside that range returns null even when curves exist.
        /// </summary>
        public d_Diagram makeDiagramDIN4108(int itype,int nrPos)
        {
            d_Diagram d = null;

            // Without generated curves this returns null, and callers add it as is.
            if (IndexFirstCurve.Val >= 0)
            {
                d_CurveDraw curveDr;
                if (itype == 11)
                {
                    d = pVar.Graph.makeDiagram("Overheating outdoor/indoor temperature", 
                        nrPos, UNITid.Temperature, UNITid.Time, "Temperature", "Time", 2, IdentNr.Val, -1);
                    // Curve 0 is drawn as outdoor air temperature, and curve 2 below as global
                    // solar radiation. These are fixed positions at the start of the curve list.
                    d.AddCurvedraw(1, "Outdoor air temperature", "outdoor air temperature", Color.Cyan, Color.Cyan, 0.01, 0.01, new int[] { -1, 0 });
                    d.AddCurvedraw(1, "Indoor air temperature", "indoor air temperature", Color.Red, Color.Red, 0.01, 0.01, new int[] { -1, IndexFirstCurve.Val });

                    curveDr=d.AddCurvedraw(1, "Daily moving outdoor air temperature", "daily moving outdoor air temperature",
                     Color.Blue, Color.Blue, 0.035, 0.035, new int[] { -1, 0 });
                    // The daily moving lines reuse the plain curves and differ only by their
                    // TypeSpecialCurve.
                    curveDr.TypeSpecialCurve.Val = 1;

                    curveDr=d.AddCurvedraw(1, "Daily moving indoor air temperature", "daily moving indoor air temperature",
                        Color.DarkRed, Color.DarkRed, 0.035, 0.035, new int[] { -1, IndexFirstCurve.Val });
                    curveDr.TypeSpecialCurve.Val = 1;
                }
                else if (itype == 12)
                {
                    d = pVar.Graph.makeDiagram("Overheating solar radiation/solar gains", 
                        nrPos, UNITid.Irradiance, UNITid.Time, "Global solar radiation", "Time", 2, IdentNr.Val, -1);
                    d.AddCurvedraw(1, "Global solar radiation", "global solar radiation", Color.LightSalmon, Color.LightSalmon, 0.01, 0.01, new int[] { -1, 2 });

                    curveDr = d.AddCurvedraw(1, "Daily mean solar gain", "daily mean solar gain",
                        Color.DarkRed, Color.DarkRed, 0.035, 0.035, new int[] { -1, IndexFirstCurve.Val + 6 });
                    curveDr.TypeSpecialCurve.Val = 2;
                    // This scales solar gain to per square metre of window per kW. It is zero with
                    // no windows, to avoid dividing by zero.
                    if (TotalWindowsArea_m2 > 0.0001) curveDr.Multiplicate.Val = 1000 / TotalWindowsArea_m2;
                    else curveDr.Multiplicate.Val = 0;
                    // This curve uses the right axis. Example: with 25 m² of windows, the factor
                    // set above is 1000 / 25 = 40.
                    curveDr.RightAxis.Val = true;
                    d.setRightAxis(SC_D.tr("Solar gain"), UNITid.Power_from_window);
                }
                else if (itype == 13)
                {
                    d = pVar.Graph.makeDiagram("Overheating indoor temperature/design maximal temperature",
                        nrPos, UNITid.Temperature, UNITid.Time, "Temperature", "Time", 2, IdentNr.Val, -1);

                    d.AddCurvedraw(1, "Indoor air temperature", "indoor air temperature", Color.LightSalmon, Color.LightSalmon, 0.01,0.01,
                        new int[] { -1, IndexFirstCurve.Val });
                    // Reads the second curve of the dew point pair, which GenerateCurves keeps
                    // directly after the dew point curve.
                    d.AddCurvedraw(1, "Indoor design maximal air temperature", "design maximal air temperature", Color.DarkRed, Color.DarkRed, 0.035, 0.035,
                        new int[] { -1, IndexCurveDewPoint + 1 });
                }
                else if (itype == 14)
                {
                    d = pVar.Graph.makeDiagram("Overheating ventilation (ACH)", 
                        nrPos, UNITid.Air_change_rate, UNITid.Time, "Air change rate", "Time", 2, IdentNr.Val, -1);
                    // This multiplies air flow by 1/net volume to give the air change rate. A net
                    // volume of zero gives infinity.
                    double aiMax = 1 / NetVolume.ActValue();
                    // Example: a net volume of 250 m³ gives a factor of 0.004, so 500 m³/h of
                    // natural flow is drawn as 2 per hour.
                    curveDr = d.AddCurvedraw(1, "Air change rate", "natural", Color.Cyan, Color.Cyan, 0.01, 0.01,
                        new int[] { -1, IndexFirstCurve.Val + 13 });
                    curveDr.Multiplicate.Val = aiMax;
                    curveDr = d.AddCurvedraw(1, "Air change rate", "mechanical", Color.Blue, Color.Blue, 0.01, 0.01,
                        new int[] { -1, IndexFirstCurve.Val + 14 });
                    curveDr.Multiplicate.Val = aiMax;
                }
                else if (itype == 15 || itype == 16)
                {
                    String sui;
                    String suii;
                    int ir;
                    // Type 15 draws the frequency and type 16 the accumulated frequency. Both draw
                    // air and operative temperature with special curve type 3 or 4.
                    if (itype == 15)
                    {
                        sui = "Overheating temperature frequency";
                        suii = "Temperature frequency";
                        ir = 3;
                    }
                    else
                    {
                        sui = "Overheating temperature frequency accumulated";
                        suii = "Temperature frequency accumulated";
                        ir = 4;
                    }
                    d = pVar.Graph.makeDiagram(sui, 
                        nrPos, UNITid.Time, UNITid.Temperature, "Time", "Temperature", 2, IdentNr.Val, -1);
                    curveDr = d.AddCurvedraw(1, "Indoor air temperature", "indoor air temperature", Color.Salmon, Color.Salmon, 0.04, 0.04,
                        new int[] { -1, IndexFirstCurve.Val });
                    curveDr.TypeSpecialCurve.Val = ir;
                    curveDr = d.AddCurvedraw(1, "Operative temperature", "operative temperature", Color.DarkRed, Color.DarkRed, 0.04, 0.04,
                        new int[] { -1, IndexFirstCurve.Val + 23 });
                    curveDr.TypeSpecialCurve.Val = ir;
                    d.DescrTop.s = suii;
                    d.DisplayDescrTop.Val = true;
                }
            }
            return d;
        }
        /// <summary>
        /// Argument 0 gives the EN 15251 comfort diagram on operative temperature (+23), and 1
        /// gives the CO2 diagram (+16). Other values, or no curves, give null.
        /// </summary>
        public d_Diagram makeDiagram(int EN15251_CO2)
        {
            d_Diagram d = null;
            if (IndexFirstCurve.Val >= 0)
            {
                if (EN15251_CO2 == 0)
                {
                    d = pVar.Graph.makeDiagram("Comfort: mean gliding temp., operative temp.(EN 15251:2007)", 
                        -1, UNITid.Temperature, UNITid.Temperature, "", "", 2, IdentNr.Val, -1);
                    d.NrSpecialDiagram.Val = 7;
                    if (SC_D.SIunits()) d.SetAxisSpecial(8, 30, 2, 19, 33, 1);
                    else d.SetAxisSpecial(46, 86, 8, 66, 92, 2);
                    d.setDescription("Operative temperature", "Mean outer air gliding temperature");
                    d.AddSpecialCurvedraw(7, 3,
                        "Operative temperature / Mean outer air gliding temperature", "", Color.DarkBlue, Color.Blue, 0.02, 0.05, IndexFirstCurve.Val + 23);
                }
                else if (EN15251_CO2 == 1)
                {
                    d = pVar.Graph.makeDiagram("CO2-concentration", 
                        10, UNITid.Concentration, UNITid.Time, "CO2-concentration", 2, IdentNr.Val, -1);
                    // This is the only curve draw here with thickness set explicitly. The diagram
                    // width is set as well.
                    d_CurveDraw cudr = d.AddCurvedraw(1, "CO2-concentration", "CO2", Color.DarkBlue, new int[] { -1, IndexFirstCurve.Val + 16 });
                    cudr.Thickness.setValue_SI(0.01);
                    d.Width.setValue_SI(15.5);
                }
            }
            return d;
        }
        public UNITid numUnit_Result(int index)
        {
            UNITid result = UNITid.None;
            // Unit by ResDouble position. This follows the order of the Adds in endWUFIplusCalc:
            // 0–1 energy sums, 2–3 moisture sums, 4–9 temperature and humidity extremes and means,
            // 10–21 load statistics, and above 23 temperatures.
            if (index < 2) result = UNITid.Energy; //sum
            else if (index == 2 || index == 3) result = UNITid.Moisture_mass;
            else if (index == 4 || index == 5 || index == 8 || (index > 23)) result = UNITid.Temperature; //Temp
            else if (index == 6 || index == 7 || index == 9) result = UNITid.Relative_humidity; //Rh
            else if (index > 9 && index < 16) result = UNITid.Power_kW;
            else if (index > 15 && index < 22) result = UNITid.Moisture_mass_flow; //moist
            // Positions 22 and 23 fall through to None, so their callers pass their own unit text.
            return result;
        }
        /// <summary>
        /// Reads a ResDouble position and converts it to IP units when needed, using the unit from
        /// numUnit_Result.
        /// </summary>
        public double getResult(int index)
        { return BranoRia.SC_D.ConvertToIPifNecessary(ResDouble.dVal(index), numUnit_Result(index)); }
        /// <summary>
        /// Appends one statistic of the given curve to ResDouble. The code is 1 for min, 2 for max
        /// and 4 for the value the row comments name as mean or sum.
        /// </summary>
        private void AddResDouble(int IndexCurve, int MinMaxSumMean)
        {
            ResDouble.Add(pVar.Graph.getValueFromCurve(IndexCurve, MinMaxSumMean));
        }
        /// <summary>
        /// Copies positions 0 to 7 of ResDouble. At least eight values must be present.
        /// </summary>
        public void GetWufiResults(out double sumHeating_kWh,out  double sumCooling_kWh,out  double sumHimidification_kg_h,
            out double sumDehumidification_kf_h,out  double minTi_C,out  double maxTi_C, out double minRhi_percent,out  double maxRhi_percent)
        {
            d_Graph g = pVar.Graph;
            sumHeating_kWh = this.ResDouble.dVal(0);
            sumCooling_kWh = this.ResDouble.dVal(1);
            sumHimidification_kg_h = this.ResDouble.dVal(2);
            sumDehumidification_kf_h = this.ResDouble.dVal(3);
            minTi_C = this.ResDouble.dVal(4);
            maxTi_C = this.ResDouble.dVal(5);
            minRhi_percent = this.ResDouble.dVal(6);
            maxRhi_percent = this.ResDouble.dVal(7);
        }
        #region output
        /// <summary>
        /// Only heated zones print here. The general table comes from the useLists mode of
        /// getObjects, followed by the calculators whose choice is 6.
        /// </summary>
        public void CreateOutput_General_WUFIplus(string zname, C_OutputPredefined OutputPredefined)
        {
            if (isHeatedZone())
            {
                OutputPredefined.NewSmallTable(zname + ": " + SC_D.tr("General data"), this,
                    Num_GetObjects.useLists, new double[] { 7, 10 }).dYTop = 0.5;
                if (ReferenceVolume.CI.Val == 6) Calculator_ReferenceVolume.CreateOutput(ReferenceVolume, (double)0, OutputPredefined);
                if (GrossVolume.CI.Val == 6) Calculator_GrossVolume.CreateOutput(GrossVolume, (double)0, OutputPredefined);
                if (NetVolume.CI.Val == 6) Calculator_NetVolume.CreateOutput(NetVolume, (double)0, OutputPredefined);
                if (FloorArea.CI.Val == 6) Calculator_FloorArea.CreateOutput(FloorArea, (double)0, OutputPredefined);
            }
        }
        /// <summary>
        /// The label and unit are joined with the "!!" marker used by the table rows here. The
        /// value is formatted to one decimal.
        /// </summary>
        public void AddRow_1_(Output_SmallTable ost, String s, int index)
        {
            ost.AddRow(new string[] { SC_D.tr(s) + "!!" + SC_D.sUnit(numUnit_Result(index), true),
                    getResult(index).ToString("#0.#")});
        }
        /// <summary>
        /// Example: position 23 holding 2160 h with division 24 prints 90 days.
        /// </summary>
        public void AddRow_2_(Output_SmallTable ost, String s, string sUnit, int index, double division)
        {
            double d = getResult(index) / division;
            ost.AddRow(new string[] { SC_D.tr(s) + "!![" + sUnit + "]", d.ToString("#0.#") });
        }
        /// <summary>
        /// Prints three ResDouble positions in one row, with the unit of the first. ii and inrs
        /// pass layout through to AddRow.
        /// </summary>
        public void AddRow_3(Output_SmallTable ost, String s, int index1, int index2, int index3,int[] ii,params int[] inrs)
        {
            ost.AddRow(new string[] { SC_D.tr(s) + "!!" + SC_D.sUnit(numUnit_Result(index1), true),
                    getResult(index1).ToString("#0.#"), getResult(index2).ToString("#0.#"),getResult(index3).ToString("#0.#")},
                    null,ii,inrs);
        }
        public void CreateOutput_MainResults_WUFIplus_(string zname)
        {
            string suff = SC_D.tr("Main results");
            if (zname != "")
                zname = zname + ": " + suff;
            else zname = suff;
            // Main results need the first 24 values. More than 20 present is the test used here.
            if (isHeatedZone() && ResDouble.CountVal()>20)
            {
                // The table has two columns, specification and value, 14 and 3 units wide.
                Output_SmallTable ost = SC_Output.OP.NewSmallTable(zname);
                ost.AddRow(C_OutputPredefined.Default_TableHeaderHeight,new string[]{SC_D.tr("Specification"),SC_D.tr("Value")},
                    new double[]{14,3},new int[]{1,1},new int[]{0,1});
              
                // Position 22 is the heating period in hours, shown in days.
                ost.AddRow(new string[] { SC_D.tr("Heating period") + "!![d]", (ResDouble.dVal(22) / 24).ToString("#0.#") },
                      new double[] { 14, 3 }, new int[] { 0, 1 }, 0);
                if (SC_ProgData.Scope_WUFIplus())
                {
                    // Position 23 is divided by 24, like the heating period above.
                    AddRow_2_(ost, "Cooling period", "d", 23, 24);
                }

                AddRow_1_(ost, "Heating demand", 0);
                if (SC_ProgData.Scope_WUFIplus())
                {
                    AddRow_1_(ost, "Cooling demand", 1);
                    AddRow_1_(ost, "Humidification demand", 2);
                    AddRow_1_(ost, "Dehumidification demand", 3);
                }
                ost.AddRow(C_OutputPredefined.Default_TableHeaderHeight, new string[] { SC_D.tr("Min/Max/Mean values") },
                    new double[] { 17 }, new int[] { 0 }, new int[] { 0 });
                ost.AddRow(new string[] { SC_D.tr( "Specification"),SC_D.tr("Min"), SC_D.tr("Max"), SC_D.tr("Mean") },
                    new double[] { 8,3,3,3 }, new int[] { 1,1,1,1 }, new int[] { 0,1,2,3 }); 
                // Temperature uses positions 4, 5 and 8, and RH uses 6, 7 and 9. The load rows use
                // triples starting at 10, 13, 16 and 19.
                AddRow_3(ost, "Inner temperature", 4, 5, 8,new int[]{0,1,1,1}, 0);
                if (SC_ProgData.Scope_WUFIplus())
                {
                    AddRow_3(ost, "Inner relative humidity", 6, 7, 9, null);
                }
                AddRow_3(ost, "Heating load", 10, 11, 12, null);
                if (SC_ProgData.Scope_WUFIplus())
                {
                    AddRow_3(ost, "Cooling load", 13, 14, 15, null);
                    AddRow_3(ost, "Humidification", 16, 17, 18, null);
                    AddRow_3(ost, "Dehumidification", 19, 20, 21, null);
                }
            }
        }
        /// <summary>
        /// dihc is 1 for the total period, 2 for heating and 3 for cooling. A component's gain is
        /// read at 3 + dihc and its loss at dihc. Example: dihc 2 reads gain 5 and loss 2.
        /// </summary>
        public void CreateOutput_LossGainComponents_WUFIplus(string zname, C_OutputPredefined OutputPredefined, int dihc,string sPeriod) //dihc : dataindex heat/cool
        {
            double[] w = new double[] { 0.55, 6.45, 5, 5 };
            Output_Table ot = OutputPredefined.NewTable_manuell(zname + ": " + SC_D.tr("Heat gain/loss") + " - " +
                 SC_D.tr(sPeriod) + " " + SC_D.sUnit(UNITid.Energy, true), SC_D.tr("continue"), 0.65, 0.6,
                 SC_D.tr(new string[] { "Nr.", "Component", "Gain", "Loss" }), w, OutputPredefined.drawer, new int[] { 0, 1, 2, 3 });
            int nr = 0;
            ot.dYTop = 1;
            foreach (d_Component dc in pVar.Building.ListComponent)
            {
                // The first pass covers components owned by this zone that have more than 4
                // results and are not inner components.
                if (dc.IdentNrZone.Val == IdentNr.Val)
                {
                    if (dc.Results.ResDouble.CountVal()>4 && !dc.Results.InnerComponent.Val)
                    {
                        nr++;
                        ot.createRow(new object[] { dc.ToString(), dc.Results.getResult(3 + dihc), dc.Results.getResult(dihc), }, w, 0.6, 0, true, nr, "#0", new bool[] { false, true, false },
                            new System.Drawing.Brush[] { System.Drawing.Brushes.Green, System.Drawing.Brushes.Green, System.Drawing.Brushes.Blue }, new int[] { 0, 0, 0 }, OutputPredefined.drawer, 0, 1);
                    }
                }
            }
            string s = "";
            foreach (d_Component dc in pVar.Building.ListComponent)
            {
                if (dc.IdentNrZoneTo.Val == IdentNr.Val)
                {
                    if (dc.Results.ResDouble.CountVal() > 15 && !dc.Results.InnerComponent.Val && dc.Results.InterzoneComponent.Val)
                    {
                        nr++;
                        // The second pass lists interzone components facing this zone, each
                        // prefixed with the short label of its owning zone.
                        s = dc.dZ.Z_Nr() + ": ";
                        // For a component seen from the adjacent zone, its results are shifted by
                        // 10 positions, so more than 15 values are required.
                        ot.createRow(new object[] { s + dc.ToString(), dc.Results.getResult(3 + dihc + 10), dc.Results.getResult(dihc + 10), }, w, 0.6, 0, true, nr, "#0", 
                            new bool[] { false, true, false },
                            new System.Drawing.Brush[] { System.Drawing.Brushes.Green, System.Drawing.Brushes.Green, System.Drawing.Brushes.Blue }, new int[] { 0, 0, 0 }, OutputPredefined.drawer, 0, 1);
                    }
                }
            }
        }
        /// <summary>
        /// Draws up to two stacked percentage bars, thermal environment from ResDouble 28 to 31 and
        /// air quality from 32 to 35. Each bar needs more than 35 values and categories summing to
        /// more than 99.
        /// </summary>
        public void CreateOutput_EnvironmentalCategories_WUFIplus(string zname, C_OutputPredefined OutputPredefined)
        {
            int offset;
            if (ResDouble.CountVal() > 35)
            {
                System.Drawing.Color[] c=new System.Drawing.Color[]{System.Drawing.Color.White,System.Drawing.Color.Green,System.Drawing.Color.Yellow,
                                    System.Drawing.Color.Red};
                string[] sr = new string[] { "I", "II", "III", "IV" };
                double[] dr = new double[4];
                double ypos = 0;
                // The width of each category label is measured once. A label is drawn inside a
                // segment only when the segment is wider than it.
                for (int ii = 0; ii < 4; ii++) dr[ii] = OutputPredefined.drawer.TextWidth_cm(sr[ii]);
                double xa;
                double xval;
                double xt;
                // xb is the label column width, xh the height of the value row above the bar, and
                // xc the bar height.
                double xb=3;
                double xh=0.65;
                double xc=1;
                double xd=0;
                double x;
                string s=SC_D.tr("Percentage");
                string sv;
                int iAdd=28;
                bool coStart = true;
                String[] sk = new string[] { "Thermal~environment", "Indoor air~quality" };
                for (int ii = 0; ii < 2; ii++)
                {
                    x = 0;
                    // Example: 60, 30, 8 and 2 sum to 100, so that bar is drawn.
                    for (int ii2 = 0; ii2 < 4; ii2++) x+=ResDouble.dVal(ii2 + iAdd);
                    // The four category percentages start at 28 (thermal) and then 32 (air
                    // quality). A block is drawn only when they add up to more than 99, that is,
                    // complete data.
                    if (x > 99)
                    {
                        if (coStart)
                        {
                            OutputPredefined.NewGroup();
                            OutputPredefined.NewText(0, ypos, 0, zname + ": " + SC_D.tr("Quality of indoor environment in % of time in four categories")+
                                " (prEN 15251:2006)", enumFont.Default, false);
                            ypos += 0.4;
                            coStart = false;
                        }
                        OutputPredefined.NewText(0, ypos, 0, s, xb,xh, true);
                        OutputPredefined.NewText(0, ypos+xh, 0, SC_D.sGener(sk[ii]), xb,xc, true);
                        xd = xb;
                        // x now holds the bar length. Continuing the example, the segments become
                        // 8.4, 4.2, 1.12 and 0.28 long, and labels wider than their segment are
                        // dropped.
                        x=14;
                        for (int ii2 = 0; ii2 < 4; ii2++)
                        {
                            offset = ii2 + iAdd;
                            xval = ResDouble.dVal(offset);
                            if (xval > 0)
                            {
                                // Bar width is scaled to 14 cm for 100 %. A label is dropped when
                                // its text is wider than its segment.
                                xa = xval * x / 100;
                                sv = xval.ToString("#0");
                                xt = OutputPredefined.drawer.TextWidth_cm(sv)+0.05;
                                if (xt > xa) sv = "";
                                OutputPredefined.NewText(xd, ypos, 0, sv, xa, xh, true, 1, 1);
                                OutputPredefined.NewRectangle(xd, ypos+xh, xa, xc, c[ii2], true);

                                if (dr[ii2] < xa) OutputPredefined.NewText(xd - 0.1, ypos + xh, 0, sr[ii2], xa + 0.2, xc, false, 1, 1);
                                xd +=  xa;
                            }
                        }
                        // The next bar starts below this one, and the group ends at the last ypos.
                        ypos += xh+xc+0.06;
                    }
                    // The second pass reads the next four positions.
                    iAdd = 32;
                }
                if (!coStart)
                    OutputPredefined.EndGroup(ypos, 17, 0, 0, true);
            }
        }
        /// <summary>
        /// Adds one row: the label, then each listed ResDouble_AirFlow value divided by division
        /// and converted to IP units if needed.
        /// </summary>
        public void addDataLok(myArrayList lo, string s, double division, params int[] ii)
        {
            bool coOk = true;
            for (int i = 0; i < ii.Length; i++)
            {
                // Any negative value hides the whole row.
                if (ResDouble_AirFlow.dVal(ii[i]) < 0) coOk = false;
            }
            if (coOk)
            {
                lo.add(new object[] { enumT.Text, false, s });
                for (int i = 0; i < ii.Length; i++)
                    lo.Add(SC_D.ConvertToIPifNecessary(ResDouble_AirFlow.dVal(ii[i])/division, UNITid.Air_flow).ToString("#0.#"));
            }
        }
        /// <summary>
        /// Needs more than 19 values, since the fixed rows read positions 2 to 19 before the
        /// per-zone blocks from 20 onward.
        /// </summary>
        public void CreateOutput_AirFlow_WUFIplus(string zname,C_OutputPredefined OutputPredefined)
        {
            if (ResDouble_AirFlow.CountVal() > 19)
            {
                double xb = 8;
                // Six equal value columns share the width left of 17 after the label column.
                double xc = (17 - xb) / 6;
                double xd;
                string[] tra = SC_D.tr(new string[]{"supply","exhaust","Infiltration","Specification","Natural ventilation","Mechanical ventilation",
                    "Interzonal","zone","Interzonal ventilation","Mechanical interzonal ventilation","simulated","attached"});

                myArrayList lo = new myArrayList();
                lo.add(new object[]{
                    enumT.Gruppe,false,zname,", ",true,"air flow simulation",
                    enumT.Zeile, xb, xc,xc,xc,xc,xc,xc,
                    enumT.RaLi,enumT.links,0.6,
                    enumT.Text,false,"",//headline
                    "","","","","","",
                    enumT.Text,false, "", tra[0], tra[1], tra[0], tra[1], tra[0], tra[1],
                    enumT.Text_vhZ_1,0,0,0,1,
                    false,tra[3], //row 2
                    enumT.Text_vhZ_1,1,2,0,0, "Min.", " ", UNITid.Air_flow,
                    enumT.Text_vhZ_1,3,4,0,0, "Max.", " ", UNITid.Air_flow,
                    enumT.Text_vhZ_1,5,6,0,0, "Mean", " ",UNITid.Air_flow,
                    enumT.Linie,
                    enumT.Rahmen,0,
                    enumT.Table,0
                });
                // The columns run supply min, exhaust min, supply max, exhaust max, supply mean,
                // exhaust mean. Infiltration therefore reads 2, 5, 3, 6, 4 and 7, so supply is at
                // 2 to 4 and exhaust at 5 to 7.
                addDataLok(lo, tra[2], 1, new int[] { 2, 5, 3, 6, 4, 7 });
                addDataLok(lo, tra[4], 1, 8, 11, 9, 12, 10, 13);
                addDataLok(lo,tra[5], 1, 14,17 , 15, 18, 16, 19);
                
                // ResDouble_AirFlow index 1 holds the number of linked zones. Each linked zone
                // takes one id value, followed by two groups of six min, max and mean values
                // starting at index 20.
                int mxSolview = (int)ResDouble_AirFlow.dVal(1);
                int countResultsBase = pVar.Results.ResDouble.CountVal();
                int ii2 = 19; int iii=0;
                string ss;
                // Each linked zone takes 13 values. Example: the first zone's id is at 20,
                // interzonal values at 21 to 26, mechanical interzonal at 27 to 32, and the next
                // id at 33.
                for (int ii = 0; ii < mxSolview; ii++)
                {
                    ss = "";
                    // The stored value is an index into ListZoneRes. It is replaced by the tree
                    // position plus 1 for display, or shown raw if it is out of range.
                    iii = (int)ResDouble_AirFlow.dVal(++ii2);
                    if (iii < pVar.Results.ListZoneRes.Count)
                    {
                        d_ZoneRes dzr = (d_ZoneRes)pVar.Results.ListZoneRes[iii];
                        if (dzr.KindZone.Val == 1) ss = " (" + tra[10] + ")";
                        else ss = " (" + tra[11] + ")";
                        iii = dzr.TreeNodeIndex.Val + 1;
                    }
                    // Same supply/exhaust column order as the fixed rows, with each group's supply
                    // at +1 to +3 and exhaust at +4 to +6.
                    addDataLok(lo, tra[6] + ", " + tra[7] + " " + iii.ToString()+ss, 1,
                        ii2 + 1, ii2 + 4, ii2 + 2, ii2 + 5, ii2 + 3, ii2 + 6);
                    ii2 += 6;
                    addDataLok(lo, tra[5] + ", " + tra[7] + " " + iii.ToString()+ss, 1,
                        ii2 + 1, ii2 + 4, ii2 + 2, ii2 + 5, ii2 + 3, ii2 + 6);
                    ii2 += 6;
                }

                double sumd;
                
                lo.add(new object[]{
                    enumT.Ueberschrift,"Air change rates (supply)"," ",UNITid.Air_change_rate});
                // Index 0 holds the volume used to turn flows into air change rates. Rates are
                // shown only when it is positive.
                sumd = ResDouble_AirFlow.dVal(0);
                if (sumd > 0.00001)
                {
                    xd = (17 - xb) / 3;
                    double[,] psuAF=new double[2,3];
                    lo.add(new object[]{
                    enumT.Zeile,xb,xd,xd,xd});
                    // Flows are divided by the volume to give rates. Example: volume 250 and a
                    // supply of 125 show 0.5.
                    addDataLok(lo, tra[2], sumd, 2, 3, 4);
                    addDataLok(lo, tra[4], sumd, 8, 9, 10);
                    addDataLok(lo,tra[5], sumd, 14, 15, 16);
                    ii2 = 19;
                    for (int ii = 0; ii < mxSolview; ii++)
                    {
                        // This must step through the list with the same layout as the loop above:
                        // one id, then per group 3 supply values summed, with 3 exhaust values
                        // skipped.
                        iii = (int)ResDouble_AirFlow.dVal(++ii2) + 1;
                        for (int i3 = 0; i3 < 2; i3++)
                        {
                            // Supply min, max and mean are summed over all linked zones,
                            // separately for the interzonal and mechanical interzonal groups.
                            for (int i2 = 0; i2 < 3; i2++) { ii2++; psuAF[i3, i2] += (double)ResDouble_AirFlow.dVal(ii2); }
                            ii2 += 3;
                        }
                    }
                    // Each sum is divided by the same volume, as in the fixed rows above.
                    for (int i3 = 0; i3 < 2; i3++)
                    {
                        // Interzonal air change rates are listed only when min, max and mean
                        // supply are all positive.
                        if (psuAF[i3, 0] > 0 && psuAF[i3, 1] > 0 && psuAF[i3, 2] > 0) 
                        {
                            lo.add(new object[] { enumT.Text,false, tra[i3+8] });
                            for (int i2 = 0; i2 < 3; i2++) lo.Add(
                                SC_D.ConvertToIPifNecessary(psuAF[i3,i2] / sumd,UNITid.Air_flow).ToString("#0.#"));
                        }
                    }
                }

                lo.add(new object[]{enumT.Tabellenende});
                OutputPredefined.NewTable_(lo.ToArray());
            }

        }
        /// <summary>
        /// Prints each component of this zone, visualized ones first, and collects the distinct
        /// constructions, window types and solar protections into the caller's lists, which are
        /// printed later.
        /// </summary>
        public void CreateOutput_WUFIplus_Components(string zname, C_OutputPredefined OutputPredefined,
            System.Collections.ArrayList listCWT, System.Collections.ArrayList listMat, System.Collections.ArrayList listSolarProtect)
        {
            // Materials are collected only when the graph is not limited to a thermal calculation.
            bool coThermalEquivalent = !pVar.Graph.OnlyThermalCalculated.Val; 
            bool coFirstNotVisual = true;
            OutputPredefined.NewSubTopic(zname + ": " + SC_D.tr("Visualized components"));
            // The first pass lists visualized components and the second pass the rest. The
            // subtopic for the second pass is added once, on its first match.
            for (int ii = 0; ii < 2; ii++)
            {
                foreach (d_Component dc in pVar.Building.ListComponent)
                {
                    if ((dc.Visual.Val && ii == 0) || (!dc.Visual.Val && ii == 1))
                    {
                        if (dc.IdentNrZone.Val == IdentNr.Val)
                        {
                            if (ii == 1 & coFirstNotVisual)
                            {
                                OutputPredefined.NewSubTopic(zname + ": " + SC_D.tr("Not visualized components"));
                                coFirstNotVisual = false;
                            }
                            // The component's own data prints before its construction or window
                            // type is collected.
                            dc.CreateOutputData_WUFIplus(zname + "/" + dc.Component_Nr(), OutputPredefined);
                            if (dc.is_Opaque())
                            {
                                if (dc.Construction != null)
                                {
                                    // Each construction is listed once. Surface resistances are
                                    // gathered and materials collected only when it is first seen.
                                    if (!listCWT.Contains(dc.Construction))
                                    {
                                        dc.Construction.Add_suRsiRse(dc.get_Rsi_Rse());
                                        listCWT.Add(dc.Construction);
                                        if (coThermalEquivalent) dc.Construction.Retrieve_Mat(listMat, null);
                                    }
                                }
                            }
                            else if (dc.is_Transparent())
                            {
                                // Window types and solar protections are added once each. Surface
                                // resistances are not gathered for them.
                                if (dc.WindowType != null)
                                {
                                    if (!listCWT.Contains(dc.WindowType))
                                    {
                                        listCWT.Add(dc.WindowType);
                                    }
                                }
                                if (dc.SolarProtection != null)
                                {
                                    if (!listSolarProtect.Contains(dc.SolarProtection))
                                    {
                                        listSolarProtect.Add(dc.SolarProtection);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Input output order: general data, design conditions, then components.
        /// </summary>
        public void CreateOutput_WUFIplus_InputData(string zname, C_OutputPredefined OutputPredefined,
            System.Collections.ArrayList listCWT, System.Collections.ArrayList listMat, System.Collections.ArrayList listSolarProtect)
        {
            CreateOutput_General_WUFIplus(zname, OutputPredefined);
            CreateOutput_DesignConditions_WUFIplus(zname, OutputPredefined);
            CreateOutput_WUFIplus_Components(zname, OutputPredefined,listCWT,listMat,listSolarProtect);
        }
        public void CreateOutput_WUFIplus_Results(string zname, C_OutputPredefined OutputPredefined)
        {
            CreateOutput_MainResults_WUFIplus_(zname);
            // Passes no text list. Outside batch mode the balance draws charts and does not use
            // the list.
            CreateOutput_WUFIplus_EnergyBalance((System.Collections.Generic.List<string>)null);
            CreateOutput_EnvironmentalCategories_WUFIplus(zname, OutputPredefined);

            // Loss/gain tables need the period lengths at 22 and 23, which the test for more than
            // 27 values covers.
            if (ResDouble.CountVal() > 27)
            {
                CreateOutput_LossGainComponents_WUFIplus(zname, OutputPredefined, 1,"Total calculation period");
                // Positions 22 and 23 hold heating and cooling period lengths. The tables for
                // those periods appear only when the period lasts.
                if (ResDouble.dVal(22) > 0.001) CreateOutput_LossGainComponents_WUFIplus(zname, OutputPredefined, 2,"heating period");
                if (ResDouble.dVal(23) > 0.001) CreateOutput_LossGainComponents_WUFIplus(zname, OutputPredefined, 3, "cooling period");
            }
            // The air flow table checks its own minimum value count.
            CreateOutput_AirFlow_WUFIplus(zname, OutputPredefined);
            string zname_;
            foreach (d_Component dc in pVar.Building.ListComponent)
            {
                // Per-component results are printed only for visualized components owned by this
                // zone.
                if (dc.Visual.Val && dc.IdentNrZone.Val == IdentNr.Val)
                {
                    zname_ = zname + "/" + dc.Component_Nr();
                    dc.CreateOutputResults_WUFIplus(zname_, OutputPredefined,false);
                }
            }
        }
        /// <summary>
        /// Energy balance of the zone: chart and table, or text lines in batch mode
        /// </summary>
        public void CreateOutput_WUFIplus_EnergyBalance(System.Collections.Generic.List<string> ListS)
        {
            // At least 39 values are needed because ResDouble positions 36 to 38 give the
            // dimensions of the flat ResDouble_sum_V_O_W_3D_IG_SG list.
            if (ResDouble.CountVal() < 39) return;
            // These are the three loop bounds stored at ResDouble 36 to 38.
            int count_volume = (int)ResDouble.dVal(36);
            int count_outdoor = (int)ResDouble.dVal(37);
            int count_Window = (int)ResDouble.dVal(38);
            // The first dimension is fixed at 10, but the loop below runs to count_volume. A
            // count_volume above 10 would throw. The indices 0 to 9 read below rely on the dll
            // giving at least 10 volume groups.
            double[,,] psumVOW = new double[10, count_outdoor, count_Window];
            int ii = 0;
            for (int iV = 0; iV < count_volume; iV++)
            {
                for (int iO = 0; iO < count_outdoor; iO++)
                {
                    for (int iW = 0; iW < count_Window; iW++)
                    {
                        // The flat list is read in the same i/j/k nesting order used to fill it in
                        // endWUFIplusCalc. Changing either order scrambles the balance.
                        psumVOW[iV, iO, iW] = ResDouble_sum_V_O_W_3D_IG_SG.dVal(ii);
                        ii++;
                    }
                }
            }

            // suud holds the seven losses and di the eleven gains, in the order of sNames and
            // sNames2.
            double[] suud = new double[7];
            double[] di=null;
            // Colour pairs for the two stacks: losses first, gains second.
            Color[][] col = new Color[2][] { new Color[] { Color.FromArgb(255, 20, 20, 230), Color.LightCyan },
                new Color[] { Color.LightSalmon, Color.DarkRed }};
            string[] sNames = null;
            string[] sNames2 = null;
            string s = "";
            string sn;
            double sumQ;
            double sumS;
            if (SC_ProgData.coBatchMode)
            {
                ListS.Add(SC_D.tr("ENERGY BALANCE / CONVECTIVE FLOWS") + ": " + this.ToString());
            }
            else
            {
                SC_Output.OP.NewGroup(0,0.8);
                SC_Output.OP.NewText(8.5,0,0,SC_D.tr("ENERGY BALANCE / CONVECTIVE FLOWS") +" "+
                    SC_D.sUnit(UNITid.Energy_per_area,false),enumFont.Default,false,1);
            }
            sNames = SC_D.tr(new string[] { "Cooling", "Ventilation", "Ventilation interzone", "Thermal bridges", "Opaque areas", "3D-objects", "Windows" });
            sNames2 = SC_D.tr(new string[] { "Heating", "Int. gains conv.","Int. gains rad.", "Thermal bridges", "Opaque areas", "3D-objects", "Windows",
                "Solar gains convective", "Solar gains total", "Ventilation", "Vent. interzone" });
            sumQ = 0; sumS=0;
            // Rows 0 to 6 hold losses and rows 7 to 17 hold gains, with the period in the second
            // index.
            int c3 = sNames.Length + sNames2.Length, c1 = sNames.Length;
            int cMax = 3;
            // DIN 4108-2 shows only the total and heating periods.
            if (SC_ProgData.Scope_DIN4108_2()) cMax = 2;
            double[,] psumValues = new double[c3, 3];
            for (int i = 0; i < cMax; i++)
            {
                // The total period has heating and cooling sums. The heating period keeps the
                // heating sum with cooling zero, and the cooling period keeps the cooling sum with
                // heating zero.
                if (i == 0)
                {
                    s = SC_D.tr("TOTAL CALCULATION PERIOD");
                    sumQ = ResDouble.dVal(0);
                    sumS = ResDouble.dVal(1);
                }
                else if (i == 1)
                {
                    s = SC_D.tr("HEATING PERIOD");
                    sumQ = ResDouble.dVal(0);
                    sumS = 0;
                }
                else
                {
                    s = SC_D.tr("COOLING PERIOD");
                    sumQ = 0;
                    sumS = ResDouble.dVal(1);
                }
                suud[0] = sumS;
                // The second index is the period (0 total, 1 heating, 2 cooling). The third index
                // picks losses (0) or gains (1). Losses are negated so they plot below the axis.
                for (int ii2 = 0; ii2 < 2; ii2++) suud[ii2 + 1] = -psumVOW[ii2, i, 0];
                // By the row names, the first cube index means: 0 ventilation, 1 interzone, 2
                // opaque, 3 windows, 4 3D objects, 5 internal convective, 6 internal radiant, 7
                // solar convective, 8 thermal bridges, 9 solar total.
                suud[3] = -psumVOW[8, i, 0];
                suud[4] = -psumVOW[2, i, 0];
                suud[5] = -psumVOW[4, i, 0];
                suud[6] = -psumVOW[3, i, 0];
                // Gains are read with third index 1 and hold heating first, then the internal,
                // envelope, solar and ventilation entries in sNames2 order.
                di = new double[] { sumQ, psumVOW[5, i, 1], psumVOW[6, i, 1], psumVOW[8, i, 1], psumVOW[2, i, 1],
                    psumVOW[4, i, 1], psumVOW[3, i, 1],psumVOW[7, i, 1],psumVOW[9, i, 1],psumVOW[0, i, 1], psumVOW[1, i, 1]};
                CreateOutput_WUFIplus_EnergyBalance(i, s,UNITid.Energy_per_area, suud, di, sNames, sNames2, col, ListS);
                // The period chart call zeroes di[2] and di[8] to keep radiant and total solar out
                // of the bars. These two entries are restored here so the table still lists them.
                di[2] = psumVOW[6, i, 1];
                di[8] = psumVOW[9, i, 1];
                // The 18 table rows are filled: rows 0 to 6 from suud, rows 7 to 17 from di.
                // Example: row 9 takes di[2], the radiant internal gain.
                for (int i2 = 0; i2 < c3; i2++)
                {
                    if (i2 < c1) psumValues[i2, i] = suud[i2];
                    else psumValues[i2, i] = di[i2-c1];
                }
            }
            if (!SC_ProgData.coBatchMode)
            {
                // The chart group closes here. The table below lists the same 18 rows.
                SC_Output.OP.EndGroup(11, 17, 0, 0, false);

                System.Drawing.Color farbe2 = System.Drawing.Color.LightBlue;
                System.Drawing.Color farbe = System.Drawing.Color.LightSalmon;
                // The header holds specification plus total, heating and cooling period columns.
                Output_SmallTable ost = SC_Output.OP.NewSmallTable(SC_D.tr("Energy balance") + " " + SC_D.sUnit(UNITid.Energy_per_area, true));
                ost.AddRow(0.85,
                    SC_D.ssGener("#", "Specification", "#", "Total", "~", "period","#", "Heating", "~",
                    "period","#","Cooling", "~","period"),
                    new double[] { 6.5, 3.5, 3.5, 3.5 }, new int[] { 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3 });

                ii = 0;
                double[] irsp = new double[3];
                for (int i = 0; i < c3; i++)
                {
                    // Rows are written in reverse order, gains first and then losses. A row is
                    // skipped only when all three periods are exactly zero.
                    int ii3 = c3 - i - 1;
                    if (!(psumValues[ii3, 0] == 0 && psumValues[ii3, 1] == 0 && psumValues[ii3, 2] == 0))
                    {
                        for (int ii4 = 0; ii4 < 3; ii4++)
                            irsp[ii4] = SC_D.ConvertToIPifNecessary(psumValues[ii3, ii4], UNITid.Energy_per_area);
                        ii++;
                        // Rows below c1 are losses, with names and a blue shade. The rest are
                        // gains, with a salmon shade.
                        if (ii3 < c1) sn = sNames[ii3];
                        else sn = sNames2[ii3 - c1];
                        if (ii == 1) ost.AddRow(C_OutputPredefined.Default_TabRowHeight,new object[]{sn,
                            irsp[0], irsp[1],irsp[2]}, new double[] { 6.5, 3.5, 3.5, 3.5 }, new int[] { 0,1,1,1 }, new int[] { 0});
                        else ost.AddRow(new object[]{sn,
                            irsp[0], irsp[1],irsp[2]});
                        if (ii3 < c1) ost.AssignColors(new Color[] { System.Drawing.Color.Empty, farbe2, farbe2, farbe2 });
                        else ost.AssignColors(new Color[] { System.Drawing.Color.Empty, farbe, farbe, farbe });

                    }
                }
            }
        }
        /// <summary>
        /// Energy balance of one period: chart, or text lines in batch mode
        /// </summary>
        public void CreateOutput_WUFIplus_EnergyBalance(int iPeriode, string sTitle, UNITid idUnit, double[] dd1, double[] dd2, string[] sn1, string[] sn2, Color[][] colors,System.Collections.Generic.List<string> ListS)
        {
            // In batch mode each value is padded to 20 characters and followed by its name, losses
            // first, then gains.
            if (SC_ProgData.coBatchMode)
            {
                ListS.Add(sTitle + " " + SC_D.tr("Losses") + " " + SC_D.sUnit(UNITid.Energy_per_area, false));
                for (int i = 0; i < dd1.Length; i++)
                {
                    ListS.Add(SC_D.StringsConstLength(20, new double[] { dd1[i] }) + "  " + sn1[i]);
                }
                ListS.Add(sTitle + " " + SC_D.tr("Gains") + " " + SC_D.sUnit(UNITid.Energy_per_area, false));
                for (int i = 0; i < dd2.Length; i++)
                {
                    ListS.Add(SC_D.StringsConstLength(20, new double[] { dd2[i] }) + "  " + sn2[i]);
                }
            }
            else
            {
                // Each period chart is placed 6 cm to the right of the last. It is moved 3 cm
                // further in DIN 4108-2 scope, where only two charts are drawn.
                double x = 1 + iPeriode * 6;
                double y = 1;
                double yAdd = 10;
                double yAdd2 = 2;
                double maxPValue = 0;
                double minNValue = 0;
                if (SC_ProgData.Scope_DIN4108_2()) x += 3;

                // Radiant internal gains and total solar gains overlap other bars, so they are
                // left out of the stacked chart. This writes into the caller's array, which is why
                // the caller restores them afterwards.
                dd2[2] = 0;
                dd2[8] = 0;

                // The first bar stacks losses and the second gains, each with its name array.
                double[][] dchar = new double[2][];
                string[][] sNames = new string[2][];
                dchar[0] = dd1;
                dchar[1] = dd2;
                sNames[0] = sn1;
                sNames[1] = sn2;
                
                 double p_sum1, p_sum2,m_sum1,m_sum2;
                // The positive and negative totals of both stacks set the axis extent below.
                SC_D.getPlusMinusSums(out p_sum1, out m_sum1, dd1);
                SC_D.getPlusMinusSums(out p_sum2, out m_sum2, dd2);

                maxPValue = Math.Max(p_sum1, p_sum2);
                // Math.Max of two non-positive sums picks the smaller magnitude. minNValue is then
                // usually 0 or negative. The bottom loop below stops at once when it is negative,
                // so EnergySpaceBottom stays 0 in that case.
                minNValue = Math.Max(m_sum1, m_sum2);

                double gmax = 0;
               double a100=0;
               double a100uv=0;
               double d100=0;
               double d100uv=0;
           
                if (maxPValue>0)
                SC_Output.Calc_Min_Max_dXY(0, maxPValue, 5, idUnit, true, out gmax, out a100, out a100uv);
                if (minNValue<0)
                SC_Output.Calc_Min_Max_dXY(0, minNValue, 5, idUnit, true, out d100, out gmax, out d100uv);

                // The larger step of the two axis calculations sets the grid for both directions.
                double c2 = Math.Max(a100uv, d100uv);
                // A zero step would make the loops below never end, so it falls back to 1.
                if (SC_D.NearlyEqual(c2,0, 1e-10)) c2 = 1;
                int EnergySpaceTop = 0;
                int EnergySpaceBottom = 0;
                // This counts how many grid steps of c2 cover the largest positive stack. For
                // example, maxPValue 23 with c2 5 gives 5 steps, so the axis top is 25.
                for (; c2 * EnergySpaceTop < maxPValue; EnergySpaceTop++) { }
                if (EnergySpaceTop < 1) EnergySpaceTop = 1;
                for (; c2 * EnergySpaceBottom < minNValue; EnergySpaceBottom++) { }
                if (EnergySpaceBottom == 0 && EnergySpaceTop == 0) EnergySpaceTop = 1;
                // The axis runs from −EnergySpaceBottom × c2 to EnergySpaceTop × c2, with
                // gridlines every c2.
                Output_Chart oc = new Output_Chart(1, false, true, x, y, yAdd, yAdd2, idUnit, (0 - EnergySpaceBottom) * c2,
                    EnergySpaceTop * c2, c2, dchar, sNames, colors);
                oc.sTextTop = sTitle;
                oc.partSpaceBartWidth = 0.85;
                oc.dYTop = 0;
                oc.coUnitLeft = false;
                oc.defaultFontBrushColumns = System.Drawing.Brushes.White;
                oc.ValLimit = 0;
                SC_Output.OP.AddNewEl(oc);
            }
        }

        /// <summary>
        /// Prints design conditions and loads. DIN 4108-2 scope prints its derived objects with
        /// three conditions and three load kinds. Other scopes print the user's conditions and
        /// either load files or load periods.
        /// </summary>
        public void CreateOutput_DesignConditions_WUFIplus(string zname,C_OutputPredefined OutputPredefined)
        {
            SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic1, SC_ProgData.d.FilesData.ListFiles, false);
            OutputPredefined.NewSubTopic(zname + ": " + SC_D.tr("Design conditions"));
            string stmp = zname + ", ";
            String_NV sinfi= null;
            // Prints the same derived objects that sendDataToDLL sends in this scope.
            if (SC_ProgData.Scope_DIN4108_2())
            {
                d_ZoneConditions zc = Conditions.create_ZoneConditions_DIN4108_2();
                List_Period.CreateOutput_WUFIplus(null, 
                    zc.MinTemperature_File, zc.MinTemperature, (UNITid)zc.Unit_MinTemperature.Val, stmp + SC_D.tr("Minimal temperature"), -1,
                    zc.Ventilation_File, zc.Ventilation, (UNITid)zc.Unit_Ventilation.Val, stmp + SC_D.tr("Natural ventilation"), -1,
                    zc.VentilationMechanical_File, zc.VentilationMechanical, (UNITid)zc.Unit_VentilationMechanical.Val, stmp + SC_D.tr("Mechanical ventilation"), -1,
                    zc
                    );

                OutputPredefined.NewSubTopic(zname + ": " + SC_D.tr("Loads/Occupancy"));
                d_ZoneLoads zl = Loads.create_ZoneLoads_DIN4108_2();
                myArrayList lo = new myArrayList();
                // Only the first three load kinds are reported in DIN 4108-2 scope, while seven
                // are reported otherwise.
                for (int ii = 0; ii < 3; ii++)
                {
                    lo.add(zl.Loads, zl.unit(ii), stmp+zl.sNameLoadFile(ii,false), ii);
                }
                List_Period.CreateOutput_WUFIplus((Output_SmallTable)null,
                    lo.ToArray(), zl);
            }
            else
            {
                // Infiltration is shown only when ventilation is not taken from a table, to match
                // what is sent to the engine.
                if (Conditions.Ventilation_File.Selection.Val != 2) sinfi = Conditions.Infiltration;
                myArrayList lo = new myArrayList();
                lo.add(Conditions.MinTemperature_File,Conditions.MinTemperature,(UNITid)Conditions.Unit_MinTemperature.Val,stmp + SC_D.tr("Minimal temperature"),-1,
                    Conditions.MaxTemperature_File, Conditions.MaxTemperature, (UNITid)Conditions.Unit_MaxTemperature.Val, stmp + SC_D.tr("Maximal temperature"), -1,
                    Conditions.MinRelHumidity_File, Conditions.MinRelHumidity, (UNITid)Conditions.Unit_MinRelHumidity.Val, stmp + SC_D.tr("Minimal relative humidity"), -1,
                    Conditions.MaxRelHumidity_File, Conditions.MaxRelHumidity, (UNITid)Conditions.Unit_MaxRelHumidity.Val, stmp + SC_D.tr("Maximal relative humidity"), -1,
                    Conditions.MaxCO2Concentration_File, Conditions.MaxCO2Concentration, (UNITid)Conditions.Unit_MaxCO2Concentration.Val, stmp + SC_D.tr("Maximal CO2 concentration"), -1);
                // Ventilation rows are listed only without the air flow model.
                if (!UseAirFlowModel())
                {
                    lo.add(Conditions.Ventilation_File, Conditions.Ventilation, (UNITid)Conditions.Unit_Ventilation.Val,
                        stmp + SC_D.tr("Natural ventilation"), -1,
                        Conditions.VentilationMechanical_File, Conditions.VentilationMechanical, (UNITid)Conditions.Unit_VentilationMechanical.Val,
                        stmp + SC_D.tr("Mechanical ventilation"), -1,
                        sinfi);
                }
                List_Period.CreateOutput_WUFIplus(null, lo.ToArray());

                OutputPredefined.NewSubTopic(zname + ": " + SC_D.tr("Loads/Occupancy"));
                // Selection 2 prints each of the seven load file columns on its own. Otherwise the
                // seven load periods go through the shared period table.
                if (this.Loads.Selection.Val == 2)
                {
                    d_File_FileColumn ffc;
                    for (int ii = 0; ii < 7; ii++)
                    {
                        ffc = ((d_File_FileColumn)this.Loads.ListFileFileColumn[ii]);
                        ffc.CreateOutput_WUFIplus(stmp + this.Loads.sNameLoadFile(ii,false), true, this.Loads.unit(ii));
                    }
                }
                else
                {
                    myArrayList lo2 = new myArrayList();
                    for (int i1 = 0; i1 < 7; i1++)
                    {
                        lo2.add(Loads.Loads, Loads.unit(i1), stmp + Loads.sNameLoadFile(i1,false), i1);
                    }
                    List_Period.CreateOutput_WUFIplus(null,
                        lo2.ToArray());
                }
            }
        }
        /// <summary>
        /// Builds the full report of a heated zone: DIN verification in that scope, then input
        /// data, then assemblies, window types, solar protections and materials, then results if
        /// present, then a user-defined topic.
        /// </summary>
        public void CreateOutput_WUFIplus(C_OutputPredefined OutputPredefined)
        {
            // Component attachments are set, and every construction's resistance list is emptied,
            // before the components pass adds to them.
            SC_ProgData.setList_ComponentAttachement(pVar.Building);
            // Resistance lists are shared per construction, so they are cleared before this zone's
            // output adds to them again.
            foreach (d_Construction dc in SC_ProgData.d.ListConstruction) dc.list_suRsiRse.Clear();
            // These lists are filled by CreateOutput_WUFIplus_Components and printed after it.
            System.Collections.ArrayList listCWT=new System.Collections.ArrayList();
            System.Collections.ArrayList listMat=new System.Collections.ArrayList();
            System.Collections.ArrayList listSolarProtect = new System.Collections.ArrayList();
            string zname = Zone_Nr();
            if (isHeatedZone())
            {
                if (SC_ProgData.Scope_DIN4108_2())
                {
                    DIN4108_2_Zone.CreateOutput_Verification_DIN4108_2(false);
                }
                OutputPredefined.NewOutputTopic(zname + ": " + SC_D.tr("Input data"), "WUFI®Passive", SC_ProgData.sFootnote(), 0, true);
                CreateOutput_WUFIplus_InputData(zname, OutputPredefined, listCWT,listMat,listSolarProtect);
                OutputPredefined.NewOutputTopic(SC_D.tr("Assemblies/window types/solar protection"), "WUFI®Passive", SC_ProgData.sFootnote(), 0, true);
                // Constructions are printed in the first pass and window types in the second.
                for (int ii = 0; ii < 2; ii++)
                {
                    for (int i = 0; i < listCWT.Count; i++)
                    {
                        if ((listCWT[i] is d_Construction) && (ii == 0)) (listCWT[i] as d_Construction).CreateOutput(OutputPredefined, true);
                        else if ((listCWT[i] is d_WindowType) && (ii == 1)) (listCWT[i] as d_WindowType).CreateOutput(OutputPredefined, true,null);
                    }
                }
                for (int i = 0; i < listSolarProtect.Count; i++) (listSolarProtect[i] as d_SolarProtection).CreateOutput(OutputPredefined, true);
                d_Construction.CreateOutput_Materials(OutputPredefined, listMat);
                if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                {
                    // Results print only when the graph reports results, and only in the two
                    // scopes that calculate.
                    if (pVar.Graph.ResultsAvailable())
                    {
                        OutputPredefined.NewOutputTopic(SC_D.tr("Results"), "WUFI®Passive", SC_ProgData.sFootnote(), 0, true);
                        CreateOutput_WUFIplus_Results(zname, OutputPredefined);
                    }
                }
                OutputPredefined.NewOutputTopic(-99,SC_D.tr("User defined"), "WUFI®Passive", SC_ProgData.sFootnote(), 0);
            }
        }
        public void ResultsBatch(System.Collections.Generic.List<string> ListS,bool OnlyThermalCalculation)
        {
            if (isHeatedZone())
            {
                // The zone label comes first. In DIN 4108-2 scope the degree hours follow, and the
                // energy balance text lines come last.
                ListS.Add(ToString());
                if (SC_ProgData.Scope_DIN4108_2())
                {
                    // Degree hour results are read from positions 20 and 21 of the DIN list, so
                    // more than 21 values are needed.
                    if (DIN4108_2_Zone.ResDouble.CountVal() > 21)
                    {
                        ListS.Add(SC_D.ConvertToIPifNecessary(DIN4108_2_Zone.ResDouble.dVal(20), UNITid.Degree_hours).ToString("#0.#") + "      " + SC_D.tr("Overheating degree hours") + " " + SC_D.sUnit(UNITid.Degree_hours, true));
                        ListS.Add(SC_D.ConvertToIPifNecessary(DIN4108_2_Zone.ResDouble.dVal(21), UNITid.Degree_hours).ToString("#0.#") + "      " + SC_D.tr("Overheating degree hours, demand value") + " " + SC_D.sUnit(UNITid.Degree_hours, true));
                    }
                }
                CreateOutput_WUFIplus_EnergyBalance(ListS);
            }
        }
        #endregion
    }
}
