using BranoRia;
using RS_Calculator;
using System;
using System.Collections;
using TallaNia;
using RS_Output;
using System.Drawing;
using System.Windows.Forms;
using RS_Film;

namespace Building_3D
{
    /// <summary>
    /// Component with its own tree node; the constructor needs the owning variant because the
    /// results object, hint numbers and the default film displays are all built from it right away.
    /// </summary>
    public class d_Component : C_Basic
    {
        // Basic
        public Int_N IdentNr = new Int_N(-1);
        public String_N Name = new String_N("", "Name", 40);
        public Bool_N Visual = new Bool_N(true);
        // ListData
        public Int_NV IdentNrZone = new Int_NV("Inner side", 1, SC_ProgData.IndexList_ComponentAttachement);
        /// <summary>
        /// Outer-side attachment: a zone ident number, or -1 for outer air (the default), -2 for
        /// ground, or -3, which Change_ValidListNumbers_IdentNrZoneTo offers only when the inner
        /// side is a heated zone. is_AtZone treats only values above 0 as zones; the inner side
        /// uses the same coding with default 1.
        /// </summary>
        public Int_NV IdentNrZoneTo = new Int_NV("Outer side", -1, SC_ProgData.IndexList_ComponentAttachement);
        /// <summary>
        /// Component kind read by is_Opaque (1), is_Transparent (2) and is_Opening (3); the valid
        /// list offers only these three values, and most branches in this class test them.
        /// </summary>
        public Int_NV Art = new Int_NV("Type", 1, SC_ProgData.IndexList_ArtPartition, new int[] { 1, 2, 3 });
        /// <summary>
        /// Ident number of a non-visualized component this one lies inside, or -1. CalcArea
        /// subtracts such included pieces from the container's gross area and resets the link to -1
        /// when no same-zone container with that number is found.
        /// </summary>
        public Int_NV InsideComponentIdentNr = new Int_NV("Included in component", -1,
                                                        SC_ProgData.IndexList_NoVisualizedComponents);
        /// <summary>
        /// Previous result set kept by ToggleResults(0); sendDataToDLL reads its
        /// ListPartOrientationLastCalc count for every group, so it has to be set before that call.
        /// </summary>
        public d_ComponentResults Results_PrevCalc = null;

        // ListData::Visual
        public List_ObjectNr ListPolygonNr = new List_ObjectNr();
        /// <summary>
        /// Color numbers for the inner and outer face; a negative number makes setColors_ use the
        /// face's user-defined color instead of the option palette.
        /// </summary>
        public Int_N IdentNrColor_i = new Int_N(-1);
        public Int_N IdentNrColor_e = new Int_N(-1);
        /// <summary>
        /// Resolved face colors, filled by setColors_ from the numbers above and read by drawing
        /// code.
        /// </summary>
        public Color color_i = Color.White;
        public Color color_e_ = Color.White;

        // Wird nicht gespeichert
        public Bool_N SetDefaultColor = new Bool_N(true);
        public Bool_N ConditionalNotVisible = new Bool_N(false);

        // Change_OGLparams
        public bool coCreateNewListPartOrientation = true;

        public int CountUsed = 0;
        // Wufi      
        public Int_N IdentNrConstruction = new Int_N(-1);
        /// <summary>
        /// IdentNrConstruction above and these numbers are lookup keys; getConstructionWindowType_
        /// and getWindowOverhang_ resolve them into the Construction, WindowType, SolarProtection
        /// and WindowOverhang fields. -1 is the unassigned default.
        /// </summary>
        public Int_N IdentNrWindowType = new Int_N(-1);
        public Int_N IdentNrShadingProvision_ = new Int_N(-1);
        public Int_N IdentNrOverhang = new Int_N(-1);
        /// <summary>
        /// Only carried through the IO_InputChange and default field sets of getObjects.
        /// </summary>
        public Int_N identNrImportSKP = new Int_N(-1);

        /// <summary>
        /// Entered area for non-visualized components, range 0.01 to 9999999; for visualized ones
        /// CalcAreaPolygons overwrites it with the polygon total, so both paths leave a current
        /// value here.
        /// </summary>
        public String_NV Area_NV = new String_NV("Area", UNITid.Long1L2r, "", 6, 0.01, 9999999);        // m2
        /// <summary>
        /// Entered tilt, default 90, range 0 to 180; Inclination() uses it only for non-visualized
        /// components and falls back to 90 when it is invalid.
        /// </summary>
        public String_NV Inclination_NV = new String_NV("Inclination", UNITid.Angle, "90", 6, 0, 180);    // deg

        /// <summary>
        /// Entered azimuth, default 180, range 0 to 359.999; it is sent as the group azimuth for
        /// non-visualized components and shown by sOrientationNotVisualized when
        /// TypeOrientationAzimuth_NV is 2.
        /// </summary>
        public String_NV AzimuthN_NV = new String_NV("Azimuth", UNITid.Angle, 180, 6, 0, 359.999);   // deg
        public Int_NV TypeOrientationAzimuth_NV = new Int_NV("Type definition", 1, SC_ProgData.IndexList_OrientationAzimuth);
        /// <summary>
        /// Orientation class 1 to 9 for non-visualized components; 9 is the same class that
        /// iOrientation gives polygons without an azimuth.
        /// </summary>
        public Int_NV Orientation_NV = new Int_NV("Orientation", 1, SC_ProgData.indexListOrientation, 
                                                new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 });

        /// <summary>
        /// Quantity of identical pieces, at least 1. CalcArea multiplies the entered area by it,
        /// and Create_ListPartOrientation divides the total area by it again to get the area of one
        /// piece.
        /// </summary>
        public Int_NV Count = new Int_NV("Quantity", UNITid.none, 1, 1, int.MaxValue);
        /// <summary>
        /// Area calculator whose output CreateOutputData_WUFIplus adds to the report for
        /// non-visualized components.
        /// </summary>
        public d_Calculator Calculator_Area_NV = new d_Calculator();

        // PH_Component
        public VariantData_NV HeightAboveGround = new VariantData_NV(6, "Setting way", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { 2, 6 },
                                        "Height above ground", UNITid.Long1L1r, -10000000000, 10000000000, 8);

        // Opaque componenst | window type details
        public d_ComponentSurface SurfaceExtern = new d_ComponentSurface(true);
        /// <summary>
        /// Inner face data; its constructor argument is false, against true for SurfaceExtern, and
        /// set_RsiRse always passes true as the first argument of setAlfasRsWUFI for this side.
        /// </summary>
        public d_ComponentSurface SurfaceIntern = new d_ComponentSurface(false);
        /// <summary>
        /// 1 selects the standard surface resistances by tilt in set_RsiRse; 2 keeps user-entered
        /// resistances, see setAlfasWUFI_AferLoadPreviousVersionWithRs.
        /// </summary>
        public Int_NV Kind_RsiRse = new Int_NV("Selection heat transfer resistance", 1, SC_ProgData.indexListSelectionRsiRse);
        // AirFlow
        public d_Component_AirFlow AirFlow = new d_Component_AirFlow();

        // Opaque componenst
        public List_Layer_InitialCondition ListLayersInitialCond = new List_Layer_InitialCondition();
        /// <summary>
        /// Initial-condition kind passed to Construction.setInitialConditions whenever
        /// ListLayersInitialCond is rebuilt.
        /// </summary>
        public Int_NV KindInitialCond = new Int_NV("Initial moisture in component", 1, SC_ProgData.indexListKindInitialCondComponent);
        /// <summary>
        /// Initial temperature, default 20, range -50 to 50; CheckData_WUFIplus checks it and
        /// sendDataToDLL sends it with the layer water contents.
        /// </summary>
        public String_NV InitialTemperature = new String_NV("Initial temperature in component", UNITid.Temp, 20, 6, -50, 50);
        /// <summary>
        /// Initial relative humidity as a fraction from 0 to 1, default 0.8, passed to
        /// setInitialConditions when the layer list is rebuilt.
        /// </summary>
        public String_NV InitialRH = new String_NV("Initial relative humidity", UNITid.RelRH, 0.8, 5, 0, 1);
        // Windowtype details
        public String_NV U_WUFI = new String_NV("U", UNITid.Heat_U, "", 6, 0.0001, 7);
        /// <summary>
        /// U_WUFI above holds the value computed with this component's own surface resistances;
        /// U_PH is copied from U_WUFI for windows and derived from Calc_R_Frame for opaque
        /// components in trySet_U.
        /// </summary>
        public String_NV U_PH = new String_NV("U", UNITid.Heat_U, "", 6, 0.0001, 7);   

        /// <summary>
        /// Frame share from 0 to 1, filled by trySet_U either from the window type or from the
        /// detailed U calculation.
        /// </summary>
        public String_NV FrameFactor = new String_NV("Frame factor", UNITid.RelRH, "", 6, 0, 1);

        // Calculation
        public List_Component_MonPos ListMonPos = new List_Component_MonPos();
        /// <summary>
        /// For simulated opaque components CheckData_WUFIplus reports an error when both transport
        /// options are off; in a thermal-only variant sendDataToDLL sends heat on and moisture off
        /// regardless of these flags.
        /// </summary>
        public Bool_N CalcHeatTransport = new Bool_N("Heat transport calculation", true);
        public Bool_N CalcMoistureTransport = new Bool_N("Moisture transport calculation", true);
        public Bool_N ExcludingCapilaryCond = new Bool_N("Excluding capillary conduction", false);
        public Bool_N ExcludingLatentHeatEvaporation = new Bool_N("Excluding latent heat of evaporation", false);
        public Bool_N ExcludingLatentHeatFusion = new Bool_N("Excluding latent heat of fusion", false);
        public Bool_N IncreasedAccuracy = new Bool_N("Increased accuracy", true);
        public Bool_N AdaptedConvergence = new Bool_N("Adapted convergence", true);
        public Bool_N LongwaveEmission_NU = new Bool_N("Explicit radiation balance", false);

        // Results
        public d_ComponentResults Results;
        /// <summary>
        /// Owning variant; most lookups go through pVar.Building, which holds the zones, all
        /// components and the numerics flags.
        /// </summary>
        public d_Variant pVar;
        // Film component      
        public List_FilmItemToDisplay listFilmItemToDisplay = new List_FilmItemToDisplay();
        //Passive House
        public dPH_Component PH_Component = new dPH_Component();
        /// <summary>
        /// Ventilated gap records rebuilt by setListWindowFillingVent, one per qualifying glazing
        /// layer, in layer order, reused by position.
        /// </summary>
        public List_Component_WindowFillingVent List_WindowFillingVent = new List_Component_WindowFillingVent();

        // Zones
        public TallaNia.LinkedTreeNode TN;
        private int TN_Index = 0;
        /// <summary>
        /// Zone on the inner side, or null. Reassigned by setZones, AssignZones and every call of
        /// is_AtHeatedZone or is_AtAttachedZone, even when the answer is false.
        /// </summary>
        public d_Zone dZ;
        /// <summary>
        /// Zone on the outer side, or null; reassigned the same way by setZones, AssignZones,
        /// is_ToHeatedZone and is_ToAttachedZone.
        /// </summary>
        public d_Zone dZto;
        // Wufi
        public d_Construction Construction = null;
        /// <summary>
        /// Resolved window type; stays null until getConstructionWindowType_ or getAssemblyName
        /// runs for a transparent component, and is left unchanged for other kinds.
        /// </summary>
        public d_WindowType WindowType = null;
        public d_SolarProtection SolarProtection = null;
        public d_WindowOverhang WindowOverhang = null;
        // Area, volume
        public double Area;
        /// <summary>
        /// Geometry summary from CalcAreaPolygons: Z_middle is the area-weighted mean height, Z_min
        /// and Z_max the extremes over all polygons, Perimeter the sum of polygon perimeters. Area
        /// is also written by CalcArea for non-visualized components.
        /// </summary>
        public double Z_middle;
        public double Ru;
        public double Z_min;
        public double Z_max;
        public double Perimeter;



        // Art
        public int iType = 0;
        /// <summary>
        /// Lower-case itype selects the ShortInfo column layout; it is separate from iType, which
        /// setIconNr_ fills and sendDataToDLL sends.
        /// </summary>
        public int itype;
        // PH
        public bool coRelevantCalcWUFIplus;
        /// <summary>
        /// Snapshots of isRelevantCalcWUFIplus and is_AirFlowRelevant, refreshed by
        /// setParametersBeforeWUFIplusCalculation; coAirFlowRelevant is also refreshed when
        /// getObjects saves or loads.
        /// </summary>
        public bool coAirFlowRelevant;
        public bool coH = false;

        // temporary
        public int nrPolygonLastSelected = -1;
        /// <summary>
        /// Rain coefficients as text, filled by set_RainCoeff; a single blank means not determined,
        /// which makes the double.TryParse calls in CheckData_WUFIplus and sendDataToDLL fail.
        /// </summary>
        public string sRain_R1;
        public string sRain_R2;
        public string sRain_Absorption;

        // Simulation shading and view factors
        public List_ShadingRes listShadingRes = new List_ShadingRes();
        /// <summary>
        /// Cached shading, view-factor and monthly shading results are matched to
        /// ListPartOrientationAct by position; ControlSum requests a new precalculation whenever a
        /// count differs from the group count.
        /// </summary>
        public List_ViewFactorsRes listViewFactorsRes = new List_ViewFactorsRes();
        // Simulation PH_Shading
        public List_PHShadingMonthMean listPHShadingMonthMean = new List_PHShadingMonthMean();

        // Create
        public d_Component(d_Variant pVar)
            : base()
        {
            // pVar is stored first because the results object built on the next line is given it.
            this.pVar = pVar;
            Results = new d_ComponentResults(pVar, this);
            // The air-flow data gets a back link to this component before its hint numbers are
            // set.
            AirFlow.dc = this;
            SC_ProgData.setHintNrs(AirFlow);

            // The node stores this component as its data object; SetParentTreeNode reads it back
            // through pData when renumbering siblings.
            TN = new TallaNia.LinkedTreeNode(BranoRia.SC_D.tr("Component"), this, 11, 11);
            // Four default performance pairs are added only for a newly created component, so they
            // are not added on top of the list read from a file.
            if (!BranoRia.SC_LS.coLoadingReading)
            {
                AirFlow.ListFanPerformanceData.Add_FanPerformanceData(765, 0);
                AirFlow.ListFanPerformanceData.Add_FanPerformanceData(755, 1.204);
                AirFlow.ListFanPerformanceData.Add_FanPerformanceData(730, 2.408);
                AirFlow.ListFanPerformanceData.Add_FanPerformanceData(275, 4.816);
            };
          
            // Two film displays are set up: a temperature and humidity profile with two diagrams,
            // and a solar radiation display with one diagram.
            string s1 = "Temperature/humidity profile";
            Building_3D.d_FilmItemToDisplay FITD = listFilmItemToDisplay.NewITD(s1);
            d_FilmDiagram FD = FITD.addFilmDiagram(true, "Temperature profile", "Temperature", -20, 40, 20,
                      UNITid.Temp, UNITid.TempDiff, UNITid.Second, false, true);
            // The temperature diagram gets three curves, each with the same name, number and
            // colors.
            for (int i = 0; i < 3; i++) FD.AddCurve(new object[] { "Temperature profile", 0, Color.Red, Color.LightSalmon});
            FD = FITD.addFilmDiagram(true, "Humidity profiles", "Water content", 0, 500, 100,
                      UNITid.Densi, UNITid.Densi, UNITid.Hour, true, false);
            // A right axis from 0 to 100 percent with a step of 20 is prepared for relative
            // humidity before the two-curve definition is added.
            FD.InitRightAxis("Relative humidity", 0, 100, 20, UNITid.Percent, UNITid.Percent);
            // One AddCurve call defines a water-content curve and a relative-humidity curve; the
            // second entry of the curve list is then switched to the right axis.
            FD.AddCurve(new object[] { "Water content", 0, Color.Blue, Color.LightBlue, "Relative humidity", 0, Color.Green, Color.LightGreen });
            ((TcurveFilm)((ArrayList)FD.ListCurvesFilm)[1]).ScaleRightAxis.Val = true;

            s1 = "Solar radiation";
            FITD = listFilmItemToDisplay.NewITD(s1);
            FD = FITD.addFilmDiagram(true, s1, s1, 0, 1000, 200, UNITid.Watt_m2, UNITid.Watt_m2, UNITid.Second, true, true);
            // Three radiation curves are defined in one call, each given as a name, a number, a
            // line color and a fill color.
            FD.AddCurve(new object[] { "direct solar radiation", 204, Color.Red, Color.LightSalmon, 
                                       "diffuse solar radiation", 205, Color.Blue, Color.LightBlue, 
                                       "longwave environment radiation", 234, Color.Green, Color.LightGreen  });
            
            // Hint numbers are given as alternating pairs of field and number, including some
            // surface fields of SurfaceExtern.
            setHintNr(new object[] { Area_NV, 11, SurfaceExtern.Absorption, 12, SurfaceExtern.Emission, 13, Orientation_NV, 14,
                                       Inclination_NV, 15, SurfaceExtern.Shading_, 16, Count, 44,  Art, 255, IdentNrZone, 256, IdentNrZoneTo, 257});

            SC_ProgData.setHintNrs(this);
        }

        // Anzahl Regelgleichungen
        public double ControlSum(bool coViewFactors, bool coShading)
        {
            // The returned sum is only a fingerprint used to notice geometry or parameter changes.
            // It is not a physical quantity.
            double cSum = 0;
            // True means the polygon checksums and group counts below are included; with neither
            // flag set, or when no side qualifies for view factors, the sum stays 0.
            bool coNotValid = false;

            // View factor
            if (coViewFactors)
            {
                // Each side that is a heated zone with inner longwave exchange adds its face
                // emission, so editing that emission also changes the sum.
                if (dZ != null)
                    if (dZ.isHeatedZone() && dZ.InnerLongwaveExchange())
                    {
                        coNotValid = true;
                        cSum += SurfaceIntern.Emission.Val;
                    }
                if (dZto != null)
                    if (dZto.isHeatedZone() && dZto.InnerLongwaveExchange())
                    {
                        coNotValid = true;
                        cSum += SurfaceExtern.Emission.Val;
                    }
            }
            else if (coShading)
            {
                // For shading, only components facing a non-zone side (air, ground or -3) take
                // part. Inner partitions never do.
                coNotValid = (is_InnerPartition() == false) && (this.IdentNrZone.Val <= 0 || this.IdentNrZoneTo.Val <= 0);
            }

            if (coNotValid)
            {
                d_Polygon pol;
                // Every polygon adds its own checksum, so moving or reshaping any of them changes
                // the total.
                for (int p = 0; p < ListPolygonNr.Count; p++)
                {
                    pol = ListPolygonNr.Polygon(p);
                    cSum += pol.controlSum();
                }
                // Shading PH
                if (coShading)
                {
                    if (is_Transparent() && is_DirectToOuterAir())
                    {
                        if (SC_ProgData.Scope_PassiveHouse() && pVar.PH_Variant.SelectionShadow_PH.Val != 2)
                        {
                            // Passive House shading (unless selection 2) needs the current mean
                            // glass-reveal distance, so it is recomputed before being added to the
                            // sum.
                            CalcActMeanGlassRevealDistance();
                            cSum += this.PH_Component.WindowRevealDepth.Val + Results.ActMeanGlassRevealDistancePH_.Val;
                        }
                        else cSum += this.PH_Component.WindowRevealDepth.Val;
                        // Overhang dimensions are added only when an overhang object has been
                        // resolved for this window.
                        if (WindowOverhang != null)
                        {
                            cSum += this.WindowOverhang.Depth.Val + this.WindowOverhang.TopSpacing.Val + this.WindowOverhang.SideSpacing.Val;
                        }
                    }
                }
                // The group count is folded into the checksum, so a change in grouping also
                // changes the sum.
                cSum += Results.ListPartOrientationAct.Count;  // add the count of preprocessed results in form of cSum
                // A cached result count that differs from the group count means the cached shading
                // or view-factor results no longer fit, so precalculation is forced.
                if (this.listShadingRes.Count != Results.ListPartOrientationAct.Count) pVar.forceShadingPreCalc = true;
                if (this.listViewFactorsRes.Count != Results.ListPartOrientationAct.Count) pVar.forceViewFactorsPreCalc = true;
                // Monthly shading results are compared only for windows on a heated zone facing
                // outer air.
                if (this.relevantForPreprocessPHShading())
                {
                    if (this.listPHShadingMonthMean.Count != Results.ListPartOrientationAct.Count) pVar.forceShadingPreCalcPH = true;
                }
            }
            // Example: two polygons with checksums 10 and 5 and two orientation groups give 17
            // when no shading values are added.
            return cSum;
        }

        public bool CalculateShadow()
        {
            // Needs the building-wide shading flag, outer air on either side and polygons
            // (Visual).
            return pVar.Building.BuildingNumerics.ShadingCalculation.Val && is_DirectToOuterAir() && Visual.Val; 
        }


        public bool ExplicitRadiationOuterSurface()
        {
            // Under the DIN4108_2 scope these surface options are always off; otherwise the
            // building numerics flag applies only to components facing outer air.
            if (SC_ProgData.Scope_DIN4108_2()) return false;
            else return pVar.Building.BuildingNumerics.ExplicitRadiationOuterSurfaces.Val && is_DirectToOuterAir();
        }

        public bool HeatTransferWindDependent()
        {
            // Same rule for wind-dependent heat transfer, which decides whether the base, windward
            // and leeward coefficients are written, checked and sent.
            if (SC_ProgData.Scope_DIN4108_2()) return false;
            else return pVar.Building.BuildingNumerics.HeatTransferWindDependent.Val && is_DirectToOuterAir();
        }

        public bool RainLoadRelevant()
        {
            // Rain load is also off when pVar.CalcThermalHygrothermal is 1, whatever the building
            // flag says.
            if (SC_ProgData.Scope_DIN4108_2() || pVar.CalcThermalHygrothermal.Val == 1) return false;
            else return pVar.Building.BuildingNumerics.RainLoad.Val && is_DirectToOuterAir();
        }

        //Read and write
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // File writing and reading use named fields; each list pairs a field with its XML key,
            // and one block may be written under several conditions.
            if (NumGetObjects == Num_GetObjects.XmlFile ||
                NumGetObjects == Num_GetObjects.XmlReading)
            {
                // Core identity and attachment fields are always written, because all later
                // sections depend on Art and the zone numbers.
                base.getObjects(new object[] { IdentNr, "IdentNr", Name, "Name", Visual, "Visual", IdentNrZone, "InnerAttachment",
                            IdentNrZoneTo, "OuterAttachment", Art, "Type", HeightAboveGround, "HeightAboveGround" });
                // When loading (coLoad), every conditional block is read, so that fields whose
                // condition is not yet known from the partly read data are not skipped. When
                // saving, only the fields relevant to the current state are written.
                if (Visual.Val || BranoRia.SC_LS.coLoad)
                    base.getObjects(new object[] { IdentNrColor_i, "IdentNrColorI", IdentNrColor_e, "IdentNrColorE", SurfaceExtern.colorSurface, "ColorExternUserDef",
                                SurfaceIntern.colorSurface, "ColorInternUserDef", ListPolygonNr, "IdentNrPolygons", "" });

                // coT is true when the inner side is a heated zone or the outer side an attached
                // zone; thermal and hygric fields are written only then.
                bool coT = is_AtHeatedZone() || is_ToAttachedZone();
                bool coE = is_DirectToOuterAir();
                bool coOpa = is_Opaque();
                bool coTran = is_Transparent();
                // coAirFlowRelevant is recomputed here so the value written under
                // "AirFlowModelRelevant" matches the current attachments.
                coAirFlowRelevant = is_AirFlowRelevant();

                // Entered geometry is kept only for non-visualized components, whose area and
                // orientation do not come from polygons.
                if (Visual.Val == false || BranoRia.SC_LS.coLoad)
                {
                    base.getObjects(new object[] { Area_NV, "Area", Count, "Quantity", Inclination_NV, "Inclination",
                                    TypeOrientationAzimuth_NV, "ChoiceOrientationAzimuth", Orientation_NV, "Orientation", 
                                    AzimuthN_NV, "Azimuth", Calculator_Area_NV, "Calculator_Area", InsideComponentIdentNr, "IncludedInComponent"});
                }
                if (coT || BranoRia.SC_LS.coLoad)
                {
                    base.getObjects(new object[] {  KindInitialCond, "KindInitialCond_RH", InitialRH, "InitialRH", InitialTemperature, "InitialTemperature",
                                                Kind_RsiRse, "KindRsiRse", SurfaceExtern.Rs, "Rse", SurfaceIntern.Rs, "Rsi", SurfaceExtern.TypeOuterClimate,
                                                "TypeOuterClimate", SurfaceExtern.IdNr_OptionalOuterClimte, "IdentNrOptionalClimate", SurfaceIntern.SolarPercent, "PartInnerSolarGain",
                                                SurfaceIntern.SolarPercent_PropotialToArea, "SolarGainProportionalToArea", AirFlow.Relevant, "ChosenForAirFlowModel",
                                                coAirFlowRelevant, "AirFlowModelRelevant", SurfaceExtern.Emission, "EmissionExtern", SurfaceIntern.Emission, "EmissionIntern"});
                    // The outer solar gain share matters only when the outer side is also a heated
                    // zone or the component lies within one zone.
                    if ((is_InnerPartition() || is_ToHeatedZone()) || BranoRia.SC_LS.coLoad)
                        base.getObjects(new object[] { SurfaceExtern.SolarPercent, "PartExternSolarGain" });

                    // Transport options are written for opaque components only.
                    if (coOpa || BranoRia.SC_LS.coLoad)
                    {
                        base.getObjects(new object[] { CalcHeatTransport, "CalcHeatTransport", CalcMoistureTransport, "CalcMoistureTransport", ExcludingCapilaryCond, "ExcludingCapillaryCond",
                                                 ExcludingLatentHeatEvaporation, "ExcludingLatentHeatEvaporation", ExcludingLatentHeatFusion,"ExcludingLatentHeatFusion",
                                                 IncreasedAccuracy, "IncreasedAccuracy", AdaptedConvergence, "AdaptedConvergence" });
                    }

                    // Surface coefficients are written for every component inside the coT block.
                    base.getObjects(new object[] { SurfaceIntern.AlfaConvective, "AlfaConvectiveIntern", SurfaceIntern.AlfaRadiant, "AlfaRadiantIntern", SurfaceExtern.AlfaConvective, "AlfaConvective",
                                               SurfaceExtern.AlfaRadiant, "AlfaRadiant" });
                    // Wind, shading, door and outer surface climate links only apply to faces on
                    // outer air.
                    if (coE || BranoRia.SC_LS.coLoad)
                    {
                        if (HeatTransferWindDependent() || BranoRia.SC_LS.coLoad)
                        {

                            base.getObjects(new object[] {SurfaceExtern.AlfaConvectiveV0, "AlfaBase", SurfaceExtern.AlfaWinWard, "AlfaWinward",
                                                      SurfaceExtern.AlfaLeeWard, "AlfaLeeward" });
                        }
                        base.getObjects(new object[] { SurfaceExtern.Shading_, "ShadingFactor", PH_Component.ExteriorDoor, "ExteriorDoor" });
                        base.getObjects(new object[] { SurfaceExtern.IdNr_CoponentSurfaceClimate, "IdentNr_ComponentInnerSurface" });
                    }
                    if (coOpa || BranoRia.SC_LS.coLoad)
                    {
                        base.getObjects(new object[] { IdentNrConstruction, "IdentNrAssembly", SurfaceExtern.KindAbsorptionEmission, "KindAbsorption", SurfaceExtern.Absorption,
                                            "Absorption", SurfaceExtern.KindSd, "KindSdExtern", SurfaceExtern.Sd, "Sde", SurfaceIntern.KindSd, "KindSdIntern", SurfaceIntern.Sd, "Sdi",
                                            ListLayersInitialCond, "LayersInitialRelativeHumidity", "InitialRH" });
                        // Rain fields are written only for opaque components facing outer air.
                        if (coE || BranoRia.SC_LS.coLoad)
                            base.getObjects(new object[] { SurfaceExtern.KindRainLoad, "KindRain", SurfaceExtern.KindRainAbsorption, "KindRainAbsorption",
                            SurfaceExtern.Rain_R1, "Rain_R1",  SurfaceExtern.Rain_R2, "Rain_R2", SurfaceExtern.Rain_Absorption, "Rain_Absorption" });

                        base.getObjects(new object[] { ListMonPos, "Monitorpositions", "Monitorposition" });
                    }
                    // Window type, solar protection and overhang numbers belong to transparent
                    // components.
                    if (coTran || BranoRia.SC_LS.coLoad)
                        base.getObjects(new object[] { IdentNrWindowType, "IdentNrWindowType", IdentNrShadingProvision_, "IdentNrSolarProtection", IdentNrOverhang, "IdentNrOverhang" });

                    // Window width is stored only for non-visualized windows; visualized windows
                    // take their width from the polygons in Create_ListPartOrientation.
                    if ((coTran && !Visual.Val) || BranoRia.SC_LS.coLoad)
                        base.getObjects(new object[] { PH_Component.WindowWidth, "WindowWidth" });

                    // PH
                    base.getObjects(new object[] { PH_Component.WindowRevealDepth, "DepthWindowReveal", PH_Component.DistanceFromGlazingEdgeToReveal, "DistanceDaylightOpeningToReveal",
                                               PH_Component.HeightOfTheShadingObject, "HeightLandscapeObstruction",  PH_Component.HorizontalDistanceOfShadingObject, "DistanceLandscapeObstruction",
                                               PH_Component.AdditionalShadingReductionFactor, "OtherShading", PH_Component.AdditionalShadingReductionFactorSummer, "OtherShadingSummer"});
                    // Frame psi values, multipliers and the twelve monthly shading corrections are
                    // written for windows only.
                    if (coTran || BranoRia.SC_LS.coLoad)
                    {
                        base.getObjects(new object[] { PH_Component.SynchronisePsiFrameWithWT, "SynchronisePsiFrameWithWT", PH_Component.PsiFrameData[0], "PsiFrameLeft", 
                                                                                              PH_Component.PsiFrameData[1], "PsiFrameRight", PH_Component.PsiFrameData[2], "PsiFrameTop",
                                                                                              PH_Component.PsiFrameData[3], "PsiFrameBottom", PH_Component.HeatTransferMultiplier, "HeatTransferMultiplier",
                                                                                              PH_Component.ShadeLineMultiplier, "ShadeLineMultiplier",PH_Component.DefaultCorrectionMonthShading, "DefaultCorrectionShadingMonth" });
                        // One entry is written per month, keyed "CorrectionShadingMonth1" to
                        // "CorrectionShadingMonth12".
                        for (int i = 0; i < 12; i++)
                        {
                            base.getObjects(new object[] { PH_Component.CorrectMonthShading[i], "CorrectionShadingMonth" + (i + 1).ToString() });
                        }
                    }
                    if (coOpa || BranoRia.SC_LS.coLoad)
                        base.getObjects(new object[] { PH_Component.CoolingLoadTemperatureDifference, "CoolingLoadTemperatureDifference" });
                    // The full results object is read only on load. Saving writes only the retain
                    // flag.
                    if (BranoRia.SC_LS.coLoad)
                        base.getObjects(new object[] { Results, "Results" });
                    base.getObjects(new object[] { Results.SaveResults, "RetainResults" });
                }
                // Air-flow data sit outside the coT block, so an air-flow relevant component that
                // is not on a heated zone still keeps them.
                if (coAirFlowRelevant || BranoRia.SC_LS.coLoad)
                    base.getObjects(new object[] { AirFlow, "AirFlowModelData" });
            }
            else if (NumGetObjects == Num_GetObjects.ChangeMakeChange)
            {
                // ChangeMakeChange lists the editable parameters without keys, split into two
                // calls.
                base.getObjects(new object[] { Art, Name, IdentNrZone, IdentNrZoneTo, IdentNrColor_i, IdentNrColor_e, SetDefaultColor, Kind_RsiRse });
                base.getObjects(new object[] {  IdentNrConstruction, IdentNrWindowType, IdentNrShadingProvision_, IdentNrOverhang, Area_NV,
                                            Inclination_NV,Orientation_NV, Calculator_Area_NV, SurfaceExtern, SurfaceIntern, ListLayersInitialCond,PH_Component, 
                                            AirFlow, InitialTemperature, InitialRH, KindInitialCond, CalcHeatTransport, CalcMoistureTransport, 
                                            ExcludingCapilaryCond, ExcludingLatentHeatEvaporation, ExcludingLatentHeatFusion, IncreasedAccuracy, AdaptedConvergence,
                                            Results, U_WUFI, U_PH, TypeOrientationAzimuth_NV, FrameFactor }); 
            }
            else if (NumGetObjects == Num_GetObjects.ChangeIndexTo)
            {
                // Index changes only need the attachments and the type.
                base.getObjects(new object[] { IdentNrZone, IdentNrZoneTo, Art });
            }
            else if (NumGetObjects == Num_GetObjects.Paste_SelectableObject ||
                     NumGetObjects == Num_GetObjects.Copy_SelectableObject)
            {
                // Copy and paste carry name, visibility, attachments, type and colors, but no
                // geometry or physics.
                base.getObjects(new object[] { Name, Visual, IdentNrZone, IdentNrZoneTo, Art,
                                 IdentNrColor_i, IdentNrColor_e, SetDefaultColor, ConditionalNotVisible, SurfaceExtern.colorSurface, SurfaceIntern.colorSurface });
            }
            else if (NumGetObjects == Num_GetObjects.IO_ExportChange)
            {
                base.getObjects(new object[] { IdentNrZone, IdentNrZoneTo, Art});
            }
            else if (NumGetObjects == Num_GetObjects.IO_InputChange)
            {
                // Imported input changes cover the physics and assignment fields, including air
                // flow and identNrImportSKP, but no geometry.
                base.getObjects(new object[] { IdentNrConstruction, IdentNrWindowType, IdentNrShadingProvision_, SurfaceExtern, SurfaceIntern, Kind_RsiRse,
                    ListLayersInitialCond, InitialTemperature, InitialRH, KindInitialCond, CalcHeatTransport, CalcMoistureTransport, ExcludingCapilaryCond,
                    ExcludingLatentHeatEvaporation, ExcludingLatentHeatFusion, IncreasedAccuracy, AdaptedConvergence, IdentNrOverhang, AirFlow, identNrImportSKP });
            }
            else if (NumGetObjects == Num_GetObjects.OutPutAll)
            {
                // OutPutAll builds report rows; assembly, U-value and surface details appear only
                // for components that are simulated.
                bool coWUFIplus = isRelevantCalcWUFIplus();
                string s = "";
                string sval = "";
                base.getObjects(new object[] { Name, Art, IdentNrZone, IdentNrZoneTo});
                if (coWUFIplus)
                {
                    if (is_Opaque())
                    {
                        // The row label switches between assembly and window type, and the value
                        // stays empty when nothing is assigned.
                        s = "Assembly";
                        if (Construction != null) sval = Construction.ToString();
                    }
                    else
                    {
                        s = "Window type";
                        if (WindowType != null) sval = WindowType.ToString();
                    }
                    base.getObjects(new object[] { new cBaseDataDyn(s, sval, true) });
                    if (is_Transparent())
                    {
                        s = "Solar protection";
                        if (SolarProtection != null) sval = SolarProtection.ToString(); else sval = "";
                        base.getObjects(new object[] { new cBaseDataDyn(s, sval, true) });
                        // For windows the U-value is recomputed without error reporting right
                        // before U_WUFI is listed, so the report shows a current value.
                        try_Set_U(false);
                    }
                    base.getObjects(new object[] { U_WUFI  });
                }
                base.getObjects(new object[] { BranoRia.SC_D.tr("Geometry") });
                // Visualized components show values computed from polygons, with orientation
                // percentages; non-visualized ones show the entered fields.
                if (Visual.Val)
                {
                    base.getObjects(new object[] {
                    new cBaseDataDyn("Area", Area , UNITid.Long1L2r, true),
                    new cBaseDataDyn("Inclination" , Inclination(), UNITid.Angle, true),
                    new cBaseDataDyn("Orientation", OrientationPercentage(SC_ProgData.indexListOrientation), true)  });
                }
                else base.getObjects(new object[] { Area_NV, Inclination_NV, Orientation_NV});

                if (coWUFIplus)
                {
                    base.getObjects(new object[] { BranoRia.SC_D.tr("Surface"), SurfaceExtern.AlfaConvective, SurfaceExtern.AlfaRadiant });
                    if (HeatTransferWindDependent())
                    {
                        base.getObjects(new object[] {SurfaceExtern.AlfaWinWard, SurfaceExtern.AlfaLeeWard });
                    }
                    // One combined row shows the outer and inner resistances, with the selection
                    // kind in the label.
                    base.getObjects(new object[] {SurfaceIntern.AlfaConvective, SurfaceIntern.AlfaRadiant, new cBaseDataDyn( 
                                SC_D.tr("Rse / Rsi") + " (" + Kind_RsiRse.ToString( ) + ")", 
                                    SurfaceExtern.getRs_s_(HeatTransferWindDependent()) + " / " + SurfaceIntern.getRs_s_(false), UNITid.RelRH, false)});
                    if (is_Opaque())
                    {
                        string saux1 = SurfaceExtern.Rain_R1.s;
                        string saux2 = SurfaceExtern.Rain_R2.s;
                        string saux3 = SurfaceExtern.Rain_Absorption.s;
                        // With automatic rain load (kind 1) the computed strings from
                        // set_RainCoeff replace the entered R1 and R2; automatic absorption is
                        // handled the same way.
                        if (this.SurfaceExtern.KindRainLoad.Val == 1)
                        {
                            saux1 = sRain_R1;
                            saux2 = sRain_R2;
                        }
                        if (this.SurfaceExtern.KindRainAbsorption.Val == 1) saux3 = sRain_Absorption;
                        base.getObjects(new object[] {new cBaseDataDyn(SC_D.tr("Absorption / Emission") + " (" + this.SurfaceExtern.KindAbsorptionEmission.ToString() + ")",
                            this.SurfaceExtern.Absorption.s + " / " + SurfaceIntern.Emission, UNITid.RelRH, false)});
                        // An Sd kind of -1 is shown as dashes instead of a value.
                        if (this.SurfaceExtern.KindSd.Val == -1) s = "----";
                        else s = this.SurfaceExtern.Sd.s;
                        base.getObjects(new object[] {new cBaseDataDyn(this.SurfaceExtern.Sd.Name_() + " - " + BranoRia.SC_D.tr("outer") + " ( " + this.SurfaceExtern.KindSd.ToString() + ")",
                            s,
                            this.SurfaceExtern.Sd.Unit_id(), false)});
                        if (this.SurfaceIntern.KindSd.Val == -1) s = "----";
                        else s = this.SurfaceIntern.Sd.s;
                        base.getObjects(new object[] { new cBaseDataDyn(this.SurfaceIntern.Sd.Name_() + " - " + BranoRia.SC_D.tr("inner") + " ( " + this.SurfaceIntern.KindSd.ToString() + ")",
                            s, this.SurfaceIntern.Sd.Unit_id(), false),
                        new cBaseDataDyn(SC_D.tr("Rain load R1 / R2") + " (" + this.SurfaceExtern.KindRainLoad.ToString() + ")",
                            saux1 + " / " + saux2 , this.SurfaceExtern.Rain_R1.Unit_id(), false),
                        new cBaseDataDyn(SC_D.tr("Rain absorption") + " (" + this.SurfaceExtern.KindRainAbsorption.ToString() + ")",
                            saux3, SurfaceExtern.Rain_Absorption.Unit_id(), false)
                         });
                        base.getObjects(new object[] { });
                    }
                    else
                    {
                        // The frame factor is listed only for windows whose type uses the detailed
                        // U calculation.
                        if (WindowType != null)
                        {
                            if (WindowType.UdetailedCalc.Val)
                            {
                                base.getObjects(new object[] { FrameFactor });
                            }
                        }
                    }

                    base.getObjects(new object[] { SurfaceExtern.Shading_});
                    // dZ is non-null here because isRelevantCalcWUFIplus assigned it through
                    // is_AtHeatedZone; distribution kind 1 shows the area-proportional share,
                    // other kinds the entered share.
                    if (this.dZ.CalcParams.KindSolarDistribution.Val == 1)
                        base.getObjects(new object[] { SurfaceIntern.SolarPercent_PropotialToArea });
                    else
                        base.getObjects(new object[] { SurfaceIntern.SolarPercent });
                    // is_ToHeatedZone assigns dZto before it is read on the next line.
                    if (is_ToHeatedZone())
                    {
                        if (this.dZto.CalcParams.KindSolarDistribution.Val == 1)
                            base.getObjects(new object[] { SurfaceExtern.SolarPercent_PropotialToArea });
                        else
                            base.getObjects(new object[] { SurfaceExtern.SolarPercent });
                    }

                    base.getObjects(new object[] { HeightAboveGround });
                }
            }
            else if (NumGetObjects == Num_GetObjects.ShortInfo)
            {

                // ShortInfo: name first, then columns chosen by itype, then the assembly or
                // window-type name, or an empty string when none is assigned.
                base.getObjects(new object[] { Name });
                if (itype == 0 || itype == 1 || itype == 3 || itype == 8)
                    base.getObjects(new object[] { UNITid.Long1L2r, Area });
                else if (itype == 2 || itype == 6)
                    base.getObjects(new object[] { OrientationPercentage(SC_ProgData.indexListOrientationVeryShort), UNITid.Long1L2r, Area, UNITid.none, SurfaceExtern.Absorption });
                else if (itype == 4)
                    base.getObjects(new object[] { UNITid.Long1L2r, Area, dZto.PH_Zone.TemperatureDifferenceReduction.s });
                else if (itype == 5)
                    base.getObjects(new object[] { OrientationPercentage(SC_ProgData.indexListOrientationVeryShort), UNITid.Long1L2r, Area });
                else if (itype == 7)
                    base.getObjects(new object[] { UNITid.Long1L2r, Area, UNITid.none, SurfaceExtern.Absorption });
                if (is_Transparent())
                {
                    if (WindowType != null) base.getObjects(new object[] { WindowType.Name });
                    else base.getObjects(new object[] { "" });
                }
                else
                {
                    if (Construction != null) base.getObjects(new object[] { Construction.Name });
                    else base.getObjects(new object[] { "" });
                }
            }
            else if (NumGetObjects == Num_GetObjects.ShortInfo_teplarny_most)
            {
                // The area is converted to IP units when needed and formatted with at most one
                // decimal, e.g. 12.34 becomes "12.3".
                string stau = BranoRia.SC_D.ConvertToIPifNecessary(Area, UNITid.Long1L2r).ToString("#0.#");
                // Window rows fill the two multipliers and leave the cooling-load column empty;
                // opaque rows do the reverse.
                if (is_Transparent()) base.getObjects(new object[] { Zone_Component_Nr_Name(), "", PH_Component.HeatTransferMultiplier,
                                            PH_Component.ShadeLineMultiplier, OrientationPercentage(SC_ProgData.indexListOrientationVeryShort), stau, U_PH.s});
                else base.getObjects(new object[] { Zone_Component_Nr_Name(), PH_Component.CoolingLoadTemperatureDifference, "", "",
                                        OrientationPercentage(SC_ProgData.indexListOrientationVeryShort), stau, U_PH.s });
            }
            else if (NumGetObjects == Num_GetObjects.IO_MonitorPoints)
            {
                base.getObjects(new object[] { Results });
            }
            else if (NumGetObjects == Num_GetObjects.Options_Grafik)
            {
                // Graphic options reuse the full child set and then add the film display list.
                getObjects(Num_GetObjects.RestWithChilds);
                base.getObjects(new object[] { listFilmItemToDisplay });
            }
            else
            {
                // Default branch: identity, attachments, polygons and colors always; the full
                // parameter set only when SC_ProgData.coGetObjectsAll is set.
                base.getObjects(new object[] { IdentNr, Name, Visual, IdentNrZone, IdentNrZoneTo, Art, ListPolygonNr,
                            IdentNrColor_i, IdentNrColor_e, SetDefaultColor, ConditionalNotVisible });
                if (SC_ProgData.coGetObjectsAll)
                {
                    base.getObjects(new object[] {
                            IdentNrConstruction, IdentNrWindowType, IdentNrShadingProvision_, Area_NV,Inclination_NV,
                            Orientation_NV, Calculator_Area_NV, SurfaceExtern, SurfaceIntern, Kind_RsiRse, ListLayersInitialCond,
                            InitialTemperature, InitialRH, KindInitialCond, CalcHeatTransport, CalcMoistureTransport,
                            ExcludingCapilaryCond, ExcludingLatentHeatEvaporation, ExcludingLatentHeatFusion, IncreasedAccuracy,
                            AdaptedConvergence, LongwaveEmission_NU, Results, IdentNrOverhang});
                    base.getObjects(new object[] { ListMonPos, AirFlow, HeightAboveGround, U_WUFI, identNrImportSKP, PH_Component,
                            InsideComponentIdentNr, AzimuthN_NV, TypeOrientationAzimuth_NV, Count, U_PH, FrameFactor});
                    if (NumGetObjects == Num_GetObjects.RestWithChilds)
                    {
                        // This period profile and the two values before it are created only as
                        // templates for the child object set. They are not members of this
                        // component.
                        d_PeriodsProfilesUniversal ppProf = new d_PeriodsProfilesUniversal("", PeriodsNr.WindowVentilation, this);
                        ppProf.newDataDefinition_String_NV(false, "", "", 0d, 9999999.0d, 8, double.NaN, 1d, new UNITid[] { UNITid.AirChanges });
                        ppProf.newDataDefinition_Int_NV(true, SC_ProgData.IndexList_WindowVentilation, "", "", double.NaN, 1, 1.6, new UNITid[1]);
                        base.getObjects(new object[] { new Bool_N(false), new Int_NV("", UNITid.none, 1, 1, 9999), ppProf });
                    }
                    base.getObjects(new object[] { List_WindowFillingVent, listShadingRes, listViewFactorsRes, listPHShadingMonthMean });
                }
            }
        }

        public double CalcArea()
        {
            // Visualized components sum their polygon areas, which also refreshes Area_NV and the
            // height values.
            if (Visual.Val)
            {
                CalcAreaPolygons();
            }
            else
            {
                // For a non-visualized component the gross area is Quantity times the entered
                // area. Non-visualized components that declare this one as their container and sit
                // in the same inner zone are then subtracted. For example, 1 × 20 m² minus 2 × 1.5
                // m² of windows gives 17 m² net.
                Area = Count.Val * Area_NV.Val;
                // coiS tracks whether the container reference in InsideComponentIdentNr still
                // points to a same-zone component. If no match is found, the reference is reset to
                // -1 below.
                bool coiS = (InsideComponentIdentNr.Val >= 0);
                // One pass over all components does both the subtraction and the container check.
                foreach (d_Component dC in pVar.Building.ListComponent)
                {
                    if (dC.Visual.Val == false)
                    {
                        // A non-visualized piece counts when it names this component as its
                        // container and is not this component itself.
                        if (dC.InsideComponentIdentNr.Val == this.IdentNr.Val && dC.IdentNr.Val != this.IdentNr.Val)
                        {
                            if (dC.IdentNrZone.Val == this.IdentNrZone.Val)
                            {
                                // Pieces with an invalid entered area are skipped rather than
                                // subtracted, but still switch off the container check.
                                if (dC.Area_NV.isOK()) Area -= dC.Count.Val * dC.Area_NV.Val;
                                // A component that contains others cannot itself be nested in this
                                // scheme, so the container check is switched off.
                                coiS = false;
                            }
                        }
                    }
                    if (coiS)
                    {
                        // The container named in InsideComponentIdentNr must be a different
                        // component with the same inner zone to count as found.
                        if (this.InsideComponentIdentNr.Val == dC.IdentNr.Val && dC.IdentNr.Val != this.IdentNr.Val)
                        {
                            if (dC.IdentNrZone.Val == this.IdentNrZone.Val) coiS = false;
                        }
                    }
                }
                // A container that is missing or lies in another zone is cleared. This way a stale
                // link never subtracts area later.
                if (coiS) this.InsideComponentIdentNr.Val = -1;
            }
            // The result is also kept in the Area field, which the zone sums and checks read
            // later.
            return Area;
        }

        public void checkAreaInclination()
        {
            if (!Visual.Val)
            {
                // Entered area and tilt are validated only for non-visualized components; errors
                // point to page index 0.
                SC_ProgData.CheckObject_Calc(new object[] { Area_NV, Inclination_NV }, this, new int[] { 0 });
            }
            // The area is computed only while no earlier check has failed.
            if (SC_ProgData.OKcalc)
            {
                CalcArea();
                // 1e-5 m² is treated as zero. A non-visualized net area can go negative when
                // included components exceed the gross area.
                if (Area < 0.00001)
                {
                    if (!Visual.Val) SC_ProgData.addErrorText(BranoRia.SC_D.tr("Net area is null or negative") + ".", this, new int[] { 0 });
                    else SC_ProgData.addErrorText(BranoRia.SC_D.tr("Not valid data: Area") + ".", this, new int[] { 0 });
                }
            }
        }


        public void checkAttachement()
        {
            // Both attachment values are validated against their current valid lists before the
            // calculation check.
            IdentNrZone.validate();
            IdentNrZoneTo.validate();
            SC_ProgData.CheckObject_Calc(new object[] { IdentNrZone, IdentNrZoneTo }, this, new int[] { 0 });
            if (is_Transparent() && is_ToGround()) SC_ProgData.addErrorText("Transparent partition can not be to ground.", this, new int[] { 1 });
        }

        /// <summary>
        /// Construction a WindowType are taken from Datenbase and are checked if are not null
        /// </summary>
        /// <param name="setError"></param> set the text to the error list
        /// <returns></returns>
        public bool getConstructionWindowType_(bool setError)
        {
            // Openings resolve nothing and return true.
            bool together = true;
            if (this.is_Opaque())
            {
                this.Construction = (d_Construction)SC_ProgData.d.ListConstruction.getObjectWithNr(this.IdentNrConstruction.Val);
                if (this.Construction == null)
                {
                    if (setError) SC_ProgData.addErrorText(SC_D.tr("Assembly is not assigned."), this, new int[] { 1 });
                    together = false;
                }
            }
            else if (this.is_Transparent())
            {
                // For windows only a missing window type makes the result false; a missing solar
                // protection or overhang just leaves that field null.
                this.WindowType = (d_WindowType)SC_ProgData.d.ListWindowType.getObjectWithNr(this.IdentNrWindowType.Val);
                if (this.WindowType == null)
                {
                    if (setError) SC_ProgData.addErrorText(SC_D.tr("Window type is not assigned."), this, new int[] { 1 });
                    together = false;
                }
                this.SolarProtection = (d_SolarProtection)SC_ProgData.d.ListShadingProvision.getObjectWithNr(this.IdentNrShadingProvision_.Val);
                this.WindowOverhang = (d_WindowOverhang)SC_ProgData.d.ListWindowOverhang.getObjectWithNr(this.IdentNrOverhang.Val);
            }
            return together;
        }

        public bool getWindowOverhang_()
        {
            // Re-resolves the overhang from IdentNrOverhang; returns false when no overhang has
            // that number.
            this.WindowOverhang = (d_WindowOverhang)SC_ProgData.d.ListWindowOverhang.getObjectWithNr(this.IdentNrOverhang.Val);
            return this.WindowOverhang != null;
        }

        public bool getConstructionWindowType_()
        {
            // Same lookup without adding error texts.
            return getConstructionWindowType_(false);
        }

        public override string ToString()
        {
            string s1;
            int i;
            // Normally the number is the tree position plus one; while a calculation runs,
            // TN.NrConsecutive is used instead. Example: the third node gives "Component 3", or
            // "Component 3: Roof" when names are shown.
            i = TN.Index + 1;
            if (SC_ProgData.isWUFIplusCalculating) i = TN.NrConsecutive;
            s1 = BranoRia.SC_D.tr("Component") + " " + i.ToString();
            if (SC_ProgData.coToStringWithName)
            {
                if (Name.s != "") s1 += (": " + Name.s);
            }
            return s1;
        }

        /// <summary>
        /// Returns informations from this component
        /// </summary>
        /// <returns> 
        /// </returns>
        public string ToString_Short()
        {
            string Sum;
            // VC or NVC marks a visualized or non-visualized component, followed by the tree
            // position plus one.
            if (Visual.Val) Sum = BranoRia.SC_D.tr("VC.");
            else Sum = BranoRia.SC_D.tr("NVC.");
            Sum = Sum + (TN.Index + 1).ToString();
            if (Name.s != "") Sum += (": " + Name.s);
            return Sum;
        }

        public string Component_Nr()
        {
            // The number follows the current tree position, so it changes when the node moves or a
            // sibling is removed.
            return BranoRia.SC_D.tr("Component") + " " + (TN.Index + 1).ToString();
        }

        public string C_Nr()
        {
            return BranoRia.SC_D.tr("C.") + " " + (TN.Index + 1).ToString();
        }


        public string Zone_Component_Nr()
        {
            string ss1 = "";
            // The zone part is added only when one side is a zone, and it reads dZ, which must
            // match IdentNrZone by then.
            if (is_AtZone()) ss1 += dZ.Zone_Nr() + ", ";
            ss1 += Component_Nr();
            return ss1;
        }

        public string Zone_Component_Nr_Name()
        {
            // dZ is read without a check, so the inner zone must be assigned before this is
            // called.
            string ss1 = dZ.Z_Nr() + ", " + C_Nr();
            if (Name.s != "") ss1 += (": " + Name.s);
            return ss1;
        }

        public int Zone_Nr()
        {
            // 0 when neither side is a zone; otherwise the inner zone's tree position plus one.
            int i1 = 0;
            if (is_AtZone()) i1 = dZ.TN.Index + 1;
            return i1;
        }

        public string sInnerOuterSide(bool coInner)
        {
            // Returns the zone name for a zone side, the translated name for -1 and -2, and an
            // empty string for any other value such as -3.
            string ss1 = "";
            int ii1;
            if (coInner == true)
            {
                if (is_AtHeatedZone() || is_AtAttachedZone()) ss1 = dZ.ToString();
                ii1 = IdentNrZone.Val;
            }
            else
            {
                if (is_ToHeatedZone() || is_ToAttachedZone()) ss1 = dZto.ToString();
                ii1 = IdentNrZoneTo.Val;
            }
            if (ii1 == -1) ss1 = BranoRia.SC_D.tr("outer air");
            else if (ii1 == -2) ss1 = BranoRia.SC_D.tr("ground");
            return ss1;
        }

        /// <summary>
        /// Add this treeNode to another treeNode in the modelTreeView 
        /// </summary>
        /// <param name="tnp"> treeNode to which will be this treeNode added </param>
        public void setTreeNode(TreeNode tnp)
        {
            // The icon is set first, then the node is removed and added again, which places it
            // last under tnp.
            setIconNr_();
            tnp.Nodes.Remove(TN);
            tnp.Nodes.Add(TN);
            TN.Text = this.ToString();
        }

        public void setTNtext()
        {
            TN.Text = this.ToString();
        }

        /// <summary>
        /// Sets the icon of this component in the modelTreeView
        /// </summary>
        public void setIconNr_()
        {
            int[] iaux = { 0, 0, 1, 1, 2, 2, 3, 11, 12, 9, 10, 4, 5, 5, 13,
                                  8, 7, 6, 4, 5, 6 };
            int i1 = 1;
            // iType is reset and recomputed on every call, and the zones are refreshed so the
            // zone-kind tests below see the current attachments.
            iType = 0;
            AssignZones();

            double dInclination = Inclination();
            // Windows (Art 2) and openings (Art 3) get fixed icons. Other components are
            // classified by attachment, tilt and zone kinds.
            if (this.Art.Val == 2)
            {
                // Windows get iType 13 and icon 18 directly; openings and components without zones
                // keep iType 0.
                i1 = 18;
                iType = 13;
            }
            else if (this.Art.Val == 3)
                i1 = 19;
            else if (this.dZ == null && this.dZto == null)
                i1 = 20;
            else
            {
                // Ground contact uses a flat-slab icon for tilt within 5° of horizontal (above
                // 175° or below 5°), and a sloped one otherwise.
                if (IdentNrZone.Val == -2 || IdentNrZoneTo.Val == -2)
                {
                    if (dInclination > 175 || dInclination < 5)
                    {
                        i1 = 16;
                    }
                    else
                    {
                        i1 = 17;
                    }

                }
                else if (dInclination > 89.9)
                {
                    // From 89.9° up, tilts above 175° form one group and 89.9° to 175° the other;
                    // each separates -3, the same zone on both sides, two known zones, and no
                    // second zone.
                    if (dInclination > 175)
                    {
                        // Example: a component at 180° between a heated zone and a cellar zone
                        // gets icon 14, because the unheated-room test comes first and fails.
                        if (this.IdentNrZoneTo.Val == -3) i1 = 11;
                        else if (this.IdentNrZone.Val == IdentNrZoneTo.Val) i1 = 9;
                        else if (this.dZ != null && this.dZto != null)
                        {
                            i1 = 11;
                            // Only a pair of one heated and one non-heated zone is refined by zone
                            // kind, in the listed order; the first kind found on either side wins.
                            if ((this.dZ.isHeatedZone()) && (!this.dZto.isHeatedZone()) || (!this.dZ.isHeatedZone() && this.dZto.isHeatedZone()))
                            {
                                if (this.dZ.isUnheatedRoom() || this.dZto.isUnheatedRoom()) i1 = 13;
                                else if (this.dZ.isCellar() || this.dZto.isCellar()) i1 = 14;
                                else if (this.dZ.isCrowlSpace() || this.dZto.isCrowlSpace()) i1 = 20;
                                else if (this.dZ.isWinterGarden() || this.dZto.isWinterGarden()) i1 = 13;
                                else if (this.dZ.isUnheatedAttic() || this.dZto.isUnheatedAttic()) i1 = 13;
                                else if (this.dZ.isSmallUnheatedRoom() || this.dZto.isSmallUnheatedRoom()) i1 = 13;
                                else if (this.dZ.isVentilatedSpaceFlatRoof() || this.dZto.isVentilatedSpaceFlatRoof()) i1 = 13;
                            }
                        }
                        else i1 = 7;
                    }
                    else
                    {
                        if (this.IdentNrZoneTo.Val == -3) i1 = 10;
                        else if (this.IdentNrZone.Val == IdentNrZoneTo.Val) i1 = 8;
                        else if (this.dZ != null && this.dZto != null)
                        {
                            i1 = 10;
                            if ((this.dZ.isHeatedZone()) && (!this.dZto.isHeatedZone()) ||
                                (!this.dZ.isHeatedZone()) && (this.dZto.isHeatedZone()))
                            {
                                if (this.dZ.isUnheatedRoom() || this.dZto.isUnheatedRoom()) i1 = 12;
                                else if (this.dZ.isCellar() || this.dZto.isCellar()) i1 = 12;
                                else if (this.dZ.isCrowlSpace() || this.dZto.isCrowlSpace()) i1 = 12;
                                else if (this.dZ.isWinterGarden() || this.dZto.isWinterGarden()) i1 = 12;
                                else if (this.dZ.isUnheatedAttic() || this.dZto.isUnheatedAttic()) i1 = 19;
                                else if (this.dZ.isSmallUnheatedRoom() || this.dZto.isSmallUnheatedRoom()) i1 = 12;
                                else if (this.dZ.isVentilatedSpaceFlatRoof() || this.dZto.isVentilatedSpaceFlatRoof()) i1 = 12;
                            }
                        }
                        else i1 = 1;
                    }
                }
                else if (dInclination < 15)
                {
                    if (this.IdentNrZoneTo.Val == -3) i1 = 11;
                    else if (this.IdentNrZone.Val == IdentNrZoneTo.Val) i1 = 9;
                    else if (this.dZ != null && this.dZto != null)
                    {
                        i1 = 11;    // Decke
                        if ((this.dZ.isHeatedZone()) && (!this.dZto.isHeatedZone()) ||
                            (!this.dZ.isHeatedZone()) && (this.dZto.isHeatedZone()))
                        {                            
                            if (this.dZ.isUnheatedRoom() || this.dZto.isUnheatedRoom()) i1 = 21;
                            else if (this.dZ.isCellar() || this.dZto.isCellar()) i1 = 21;
                            else if (this.dZ.isCrowlSpace() || this.dZto.isCrowlSpace()) i1 = 21;
                            else if (this.dZ.isWinterGarden() || this.dZto.isWinterGarden()) i1 = 21 ;
                            else if (this.dZ.isUnheatedAttic() || this.dZto.isUnheatedAttic()) i1 = 18;
                            else if (this.dZ.isSmallUnheatedRoom() || this.dZto.isSmallUnheatedRoom()) i1 = 21;
                            else if (this.dZ.isVentilatedSpaceFlatRoof() || this.dZto.isVentilatedSpaceFlatRoof()) i1 = 21;
                        }
                    }
                    else i1 = 5;
                }
                else
                {
                    // Tilts from 15° up to 89.9° always use icon 3.
                    i1 = 3;
                }
                // iaux maps the icon number (1-based) to the component type code iType, which is
                // sent to the engine. i1 must therefore stay between 1 and 21 here.
                iType = iaux[i1 - 1];
                // Component icons come after the fixed start icons in the image list, so the type
                // index is offset here.
                i1 = SC_ProgData.IndexMaxIconsAtStart + i1;
            }
            // The same image is used for the normal and the selected state.
            TN.ImageIndex = i1;
            TN.SelectedImageIndex = i1;
        }

        public string getAssemblyName()
        {
            string ss = "";
            if (is_Opaque())
            {
                // The lookup also stores the resolved assembly or window type in the component's
                // fields, as a side effect of asking for the name.
                Construction = (d_Construction)SC_ProgData.d.ListConstruction.getObjectWithNr(IdentNrConstruction.Val);
                if (Construction != null) ss = Construction.Name.s;
            }
            else if (is_Transparent())
            {
                WindowType = (d_WindowType)SC_ProgData.d.ListWindowType.getObjectWithNr(IdentNrWindowType.Val);
                if (WindowType != null) ss = WindowType.Name.s;
            }
            return ss;
        }

        public void setZones()
        {
            // Both references are cleared first, so a side without a matching zone ends as null;
            // with duplicate numbers the last match wins.
            dZ = null;
            dZto = null;
            foreach (d_Zone dz in pVar.Building.ListZones)
            {
                if (this.IdentNrZone.Val == dz.IdentNr.Val) dZ = dz;
                if (IdentNrZoneTo.Val == dz.IdentNr.Val) dZto = dz;
            }
        }

        /// <summary>
        /// Add component to modelTreeView
        /// </summary>
        /// <param name="coSelect">true then select and show in the OpenGL</param>
        public void SetParentTreeNode(bool coSelect)
        {
            setZones();
            // Default selection handling in the tree is switched off while nodes move and switched
            // back on at the end.
            LinkedTreeView.doDefaultSelection = false;

            // add to the right zone
            TreeNode tn_novy = null;
            // The target is the zone's visualized or non-visualized group, or the not-relevant
            // node of the active variant when the inner side is not a zone.
            if (dZ != null)
            {
                if (Visual.Val) tn_novy = dZ.VisualComponents_Node.TN;
                else tn_novy = dZ.NonVisualComponents_Node.TN;
            }
            else
                tn_novy = SC_ProgData.VariantAct.Building.NotRelevant_Node.TN;

            if (TN.Parent == null)
            {
                tn_novy.Nodes.Add(TN);
            }
            else if (TN.Parent != tn_novy)
            {
                // After the node leaves its old parent, the remaining siblings are renumbered by
                // position, so their texts are refreshed; each child there is cast to a component.
                TreeNode tn_alter = TN.Parent;
                TN.Parent.Nodes.Remove(TN);
                foreach (LinkedTreeNode tn in tn_alter.Nodes) ((d_Component)tn.pData).setTNtext();
                tn_novy.Nodes.Add(TN);
            }
            if (coSelect)
            {
                // Selecting highlights the component itself in the 3D view, or its inner zone when
                // it has no polygons.
                this.TN.TreeView.SelectedNode = TN;
                if (this.Visual.Val) SC_ProgData.formOGL.ObjectSelectedExtern(pVar.Building, this);
                else SC_ProgData.formOGL.ObjectSelectedExtern(pVar.Building, dZ);
            }

            LinkedTreeView.doDefaultSelection = true;
        }

        public override void doDefault(Num_doDefault dodef)
        {
            if (dodef == Num_doDefault.doDelete)
            {
                if (TN.Parent != null)
                {
                    // Selection moves to the parent before the node is removed, so the tree does
                    // not keep a removed node selected.
                    if (TN.Parent.TreeView.SelectedNode == TN) TN.Parent.TreeView.SelectedNode = TN.Parent;
                    TN.Parent.Nodes.Remove(TN);
                }
            }
            else if (dodef == Num_doDefault.doDataChanged)
            {
                // Data changes are reported with this component as the changed object.
                SC_ProgData.Data_Changed(null, this);
            }
            else if (dodef == Num_doDefault.doOnlyName)
            {
                this.setTNtext();
            }
            else SC_ProgData.doDefault_TreeNode(dodef, TN);

            // Selection is handled in addition to the tree handling above and also opens or
            // refreshes the component form.
            switch (dodef)
            {
                case Num_doDefault.doSelect:
                    if (Visual.Val) SC_ProgData.formOGL.ObjectSelectedExtern(pVar.Building, this);
                    else SC_ProgData.formOGL.ObjectSelectedExtern(pVar.Building, dZ);
                    setForm();
                    break;
            }

            if (dodef == Num_doDefault.doStateOrBehAftChange)
            {
                // After a state change, an open component form refreshes its 3D selection.
                if (SC_ProgData.ActForm is Form_Component)
                {
                    ((Form_Component)SC_ProgData.ActForm).OGLselected();
                }
            }
        }

        public void setForm()
        {
            SC_ProgData.FormMainWindow.HideAllButtonsToolStripProject();
            // An open component form is reused unless a calculation is running or a new form is
            // forced; otherwise the dynamic file list is rebuilt before a new form is created.
            if (SC_ProgData.ActForm is Form_Component && !SC_ProgData.isWUFIplusCalculating && SC_ProgData.coNotForceNewForm)
                ((Form_Component)SC_ProgData.ActForm).setData(this);
            else
            {
                SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic1, SC_ProgData.d.FilesData.ListFiles, false);
                SC_ProgData.setForm(new Form_Component(), this);
            }
        }





        /// <summary>   set the error text to the list
        /// </summary>
        /// <param name="setError"></param>
        /// <param name="ertext"> error text</param>
        public void setErrorCond(bool setError, string ertext, ref bool coNotErr)
        {
            // Only the first failing condition for a given flag adds a text; the flag then stays
            // false. With setError false nothing is added, but the flag still drops.
            if (coNotErr)
            {
                if (setError) SC_ProgData.addErrorText(ertext, this, new int[] { 1 });
                coNotErr = false;
            }
        }

        public void ContrErgConstr(C_Erg de)
        {
            // Construction, and WindowType in the method below, must already be resolved, because
            // the name is part of the error text.
            if (de.OK == false) SC_ProgData.addErrorText(SC_D.tr("Construction") + ": " + this.Construction.Name.s + ",  " + de.sError, this, new int[] { 1 });
        }

        public void ContrErgWindowType(C_Erg de)
        {
            if (de.OK == false) SC_ProgData.addErrorText(SC_D.tr("Window type") + ": " + this.WindowType.Name.s + ",  " + de.sError, this, new int[] { 1 });
        }

        public void set_RsiRse()
        {
            // For kinds other than 1 both resistances are passed as 0 together with the kind, and
            // isLowTemp stays false.
            double Rsi = 0, Rse = 0;
            int KSol = Kind_RsiRse.Val;
            bool isLowTemp = false;
            if (KSol == 1)
            {
                double dInclination = Inclination();
                // Standard surface resistances by tilt: walls at 60–120° use Rsi 0.13, down-facing
                // surfaces above 120° use 0.17, and the rest use 0.10. Rse is 0.04 in all three
                // cases.
                if (dInclination >= 60 && dInclination <= 120)
                {
                    Rsi = 0.13;
                    Rse = 0.04;
                }
                else if (dInclination > 120)
                {
                    Rsi = 0.17;
                    Rse = 0.04;
                }
                else
                {
                    Rsi = 0.1;
                    Rse = 0.04;
                }
                // Ground contact has no exterior surface resistance.
                if (is_ToGround()) Rse = 0;
                // Example: a floor at 180° over ground gets Rsi 0.17 and Rse 0; an inner wall at
                // 90° within one zone gets 0.13 on both sides.
                isLowTemp = is_ToHeatedZone() || is_ToAttachedZone() || is_InnerPartition();
                // When the outer side is a zone or the same zone, the outer surface is treated as
                // interior, so Rse takes the Rsi value.
                if (isLowTemp) Rse = Rsi;
            }
            // The outer face gets isLowTemp; the inner face is always passed true.
            SurfaceExtern.setAlfasRsWUFI(isLowTemp, KSol, Rse);
            SurfaceIntern.setAlfasRsWUFI(true, KSol, Rsi);


            // Rain coefficients depend on tilt, so under the WUFIplus scope they are refreshed
            // together with the resistances.
            if (SC_ProgData.Scope_WUFIplus()) set_RainCoeff();
        }

        public void setAlfasWUFI_AferLoadPreviousVersionWithRs()
        {
            // Kind 2 keeps the user-entered resistances and derives the convective and radiant
            // coefficients from them. Invalid entries blank both coefficients.
            if (Kind_RsiRse.Val == 2)     // Custom
            {
                if (SurfaceExtern.Rs.OK)
                {
                    bool cons_ferukAtemp = is_ToHeatedZone() || is_ToAttachedZone() || is_InnerPartition();
                    // The stored outer resistance is passed together with kind 1, so the
                    // coefficients are derived from that value.
                    SurfaceExtern.setAlfasRsWUFI(cons_ferukAtemp, 1, SurfaceExtern.Rs.Val);
                }
                else
                { 
                    SurfaceExtern.AlfaConvective.setStringNoConversion("");
                    SurfaceExtern.AlfaRadiant.setStringNoConversion("");
                }
                if (SurfaceIntern.Rs.OK) SurfaceIntern.setAlfasRsWUFI(true, 1, SurfaceIntern.Rs.Val);
                else { 
                    SurfaceIntern.AlfaConvective.setStringNoConversion(""); 
                    SurfaceIntern.AlfaRadiant.setStringNoConversion("");
                }
            }
            else set_RsiRse();
        }

        public void set_RainCoeff()
        {
            // All three strings start as a single blank, the marker for not determined.
            sRain_R1 = " ";
            sRain_R2 = " ";
            sRain_Absorption = " ";
            double dR1 = -1;
            double dR2 = -1;
            double dInclination = Inclination();
            // Kind 1 computes the coefficients from tilt, kind -1 sets both to 0, and any other
            // kind leaves them undetermined; kind 1 tilts of 90.5° and more also stay
            // undetermined.
            if (SurfaceExtern.KindRainLoad.Val == 1)
            {
                // Automatic rain load: surfaces below 89.9° tilt (roofs and sloped parts) get R1 =
                // 1 and R2 = 0.
                if (dInclination < 5)
                {
                    dR1 = 1;
                    dR2 = 0;
                }
                else 
                {
                    if (dInclination < 89.9)
                    {
                        dR1 = 1;
                        dR2 = 0;
                    }
                    else if (dInclination < 90.5)
                    {
                        // Walls from 89.9° to below 90.5° need both heights; if either is invalid,
                        // the coefficients stay -1 and the strings stay blank.
                        if (this.HeightAboveGround.isOK() && pVar.Building.BuildingHeight.isOK())
                        {
                            // Example: a 25 m building with the component's mid height at 15 m
                            // gives R1 0 and R2 0.1; a 9 m building gives R2 0.07 at any height.
                            double dHeightMiddle = this.HeightAboveGround.ActValue();
                            dR1 = 0;
                            // Buildings up to 10 m use 0.07 for every wall. Taller buildings grade
                            // by the component's height: up to 10 m gives 0.05, up to 20 m gives
                            // 0.1, above that 0.2.
                            if (pVar.Building.BuildingHeight.ActValue() <= 10) dR2 = 0.07;
                            else if (dHeightMiddle <= 10) dR2 = 0.05;
                            else if (dHeightMiddle <= 20) dR2 = 0.1;
                            else dR2 = 0.2;
                        }
                    }
                }
            }
            else if (this.SurfaceExtern.KindRainLoad.Val == -1)
            {
                dR1 = 0;
                dR2 = 0;
            }

            // -1 marks undetermined coefficients, so only determined values are written out. A
            // blank string later makes the parse fail and triggers the building-height check.
            if (dR1 > -0.1 && dR2 > -0.1)
            {
                // ToString uses the current culture, as do the double.TryParse calls that read
                // these strings back.
                sRain_R1 = dR1.ToString();
                sRain_R2 = dR2.ToString();
            }
            double dCRain = 0;
            // Rain absorption is 1 except on exactly vertical surfaces (within about 0.001°),
            // which get 0.7. A negative kind turns absorption off.
            if (dInclination < 89.9999) dCRain = 1;
            else if (dInclination > 90.001) dCRain = 1;
            else dCRain = 0.7;
            if (this.SurfaceExtern.KindRainAbsorption.Val < 0) dCRain = 0;
            // Example: tilt 90 gives "0.7", tilt 45 gives "1", and a negative absorption kind
            // gives "0".
            sRain_Absorption = dCRain.ToString();
        }

        private void trySet_U(bool setError)
        {
            bool together = true;
            // Resistances are refreshed first, so the sums below use values matching the current
            // tilt and attachments.
            set_RsiRse();
            String_NV suRsiIntern = SurfaceIntern.Rs;
            String_NV suRsiHorseExtern = SurfaceExtern.Rs;
            // Openings and components without a zone on either side keep the values cleared by
            // try_Set_U.
            if (is_AtZone() && !is_Opening())
            {
                // A missing assembly or window type stops the calculation; with setError the
                // reason is reported.
                together = this.getConstructionWindowType_(setError);
                C_Erg coU_ = null;
                string err = "";
                if (together)
                {
                    if (is_Opaque())
                    {
                        // Coded values are skipped by the numeric validity check; only plain
                        // numeric entries are validated here.
                        if (!SC_D.isCoded(suRsiIntern.s)) together = SC_D.isOK(out err, suRsiIntern);
                        if (together)
                        {
                            if (!SC_D.isCoded(suRsiHorseExtern.s)) together = SC_D.isOK(out err, suRsiHorseExtern);
                        }
                        if (together)
                        {
                            // The assembly's layer resistance result is kept in coU_ for the U
                            // formula below.
                            coU_ = this.Construction.ThermalResistance_;
                            if (setError) this.ContrErgConstr(coU_);
                            else together = coU_.OK;
                            // When the assembly demands Rsi = Rse, the exterior resistance is
                            // overwritten before the U-value below uses it.
                            if (Construction.Rsi_equals_Rse.Val) suRsiHorseExtern.Val = suRsiIntern.Val;
                        }
                        else if (setError) SC_ProgData.addErrorText(err, this, new int[] { 2, 0 });
                    }
                    else
                    {
                        if (WindowType.UdetailedCalc.Val)
                        {
                            double[] psiFrame = null;
                            // When synchronised with the window type, null is passed instead of
                            // side values.
                            if (PH_Component.SynchronisePsiFrameWithWT.Val)
                            {
                                psiFrame = null;
                            }
                            else
                            {
                                psiFrame = new double[4];
                                String_NV auxs = null;
                                for (int i = 0; i < 4; i++)
                                {
                                    // auxs keeps the last valid Psi entry, so an invalid side
                                    // reuses the previous side's value. Only sides before any
                                    // valid entry fall back to 0.
                                    if (PH_Component.PsiFrameData[i].OK) auxs = PH_Component.PsiFrameData[i];
                                    if (auxs == null) psiFrame[i] = 0;
                                    else psiFrame[i] = auxs.Val;
                                }
                            }
                            // Area and width are passed as 0 and null here, unlike
                            // CalcUFrameDetailed; the results go straight into U_WUFI and
                            // FrameFactor.
                            this.WindowType.CalcUvalueDetailed(null, 0, null, psiFrame, this.U_WUFI, FrameFactor, WindowType.PH_WindowType.U_Value_Frame);
                        }
                        else
                        {
                            // Without the detailed calculation, the window type's U-value and
                            // frame factor are copied.
                            this.U_WUFI.Assign(WindowType.U_Value);
                            this.FrameFactor.Assign(WindowType.FrameFactor);
                        }
                        // For windows, the Passive House U-value is always the same as the WUFI
                        // value.
                        U_PH.Assign(U_WUFI);
                    }
                }
                if (together)
                {
                    if (this.is_Opaque())
                    {
                        // U = 1 / (Rsi + Rse + R of the layers). For example, Rsi 0.13, Rse 0.04
                        // and R 3.0 give 1 / 3.17 ≈ 0.3155 W/m²K.
                        U_WUFI.setValue_SI(1 / (suRsiIntern.Val + suRsiHorseExtern.Val + coU_.Value), "#0.####");
                        bool coOK;
                        double dR;
                        // Calc_R_Frame gets the same inner and outer resistances and returns a
                        // total resistance for U_PH; on failure U_PH is cleared and, with
                        // setError, the reason is reported.
                        Construction.ConstrLayers.Calc_R_Frame(suRsiIntern.Val, suRsiHorseExtern.Val, out coOK, out dR, out err);
                        if (coOK) U_PH.setValue_SI(1 / dR, "#0.####");
                        else
                        {
                            U_PH.s = ""; U_PH.Val = 0;
                            if (setError) SC_ProgData.addErrorText(err, this, new int[] { 1, 0 });
                        }
                    }
                }
            }
        }

        public void try_Set_U(bool setError)
        {
            // Both U-values and the frame factor are cleared before recalculating. A failed
            // calculation then leaves them empty instead of holding old numbers.
            this.U_WUFI.s = "";
            this.U_WUFI.Val = 0;
            U_PH.s = "";
            this.U_PH.Val = 0;
            this.FrameFactor.s = "";
            this.FrameFactor.Val = 0;
            trySet_U(setError);
        }


        /// <summary>
        /// Change valid list numbers inner attachement
        /// </summary>
        public void Change_ValidListNumbers_IdentNrZone()
        {
            int nr, max;
            int[] ivL;
            max = 0;
            // Example: three zones, two heated and one attached, give [H1, H2, A1, -1, -2] for a
            // visualized component and [H1, H2] for a non-visualized one.
            if (this.Visual.Val)
            {
                max = pVar.Building.ListZones.Count;
                // Visualized components may also face outer air (-1) and ground (-2), so two extra
                // slots are reserved. Non-visualized components list heated zones only.
                max += 2;
                nr = 2;
            }
            else
            {
                nr = 1;
                // Non-visualized components get exactly one slot per heated zone, and only the
                // first pass below runs.
                foreach (d_Zone dz in pVar.Building.ListZones) if (dz.isHeatedZone()) max++;
            }
            ivL = new int[max];
            max = 0;
            // Heated zones are listed first and attached zones second. The ordering of the valid
            // list depends on this pass order.
            for (int j = 0; j < nr; j++)
            {

                foreach (d_Zone dz in pVar.Building.ListZones)
                {
                    if (j == 0)
                    {
                        if (dz.isHeatedZone())
                        {
                            ivL[max] = dz.IdentNr.Val;
                            max++;
                        }
                    }
                    else
                    {
                        if (dz.isAttachedZone())
                        {
                            ivL[max] = dz.IdentNr.Val;
                            max++;
                        }
                    }
                }
            }
            if (Visual.Val)
            {
                ivL[max] = -1;
                max++;
                // For visualized components max counts every zone, so the array may end with
                // unused zero slots when some zones are neither heated nor attached.
                ivL[max] = -2;
            }
            // The current value is validated against the new list right after the list is set.
            IdentNrZone.Change_ValidListNumbers(ivL);
            IdentNrZone.validate();

        }

        /// <summary>
        /// Change valid list numbers outer attachement
        /// </summary>
        public void Change_ValidListNumbers_IdentNrZoneTo()
        {
            // The allowed outer sides depend on the kind of the inner zone; an inner side that is
            // not a zone allows only -1 and -2.
            d_Zone dz = (d_Zone)pVar.Building.ListZones.getObjectWithNr(this.IdentNrZone.Val);
            bool coT = false;
            bool coissI = false;
            bool coaN = true;
            int nr = 2;
            if (dz != null)
            {
                coT = true;
                coissI = dz.isHeatedZone();
                // Two slots are reserved for outer air and ground. A heated inner zone adds a
                // third for -3, whose meaning is fixed by the shown list.
                if (coissI) nr = 3;
            }
            // This counting pass sizes the array: one slot per heated zone only when the inner
            // zone is heated, and one per non-heated zone otherwise.
            foreach (d_Zone dz2 in pVar.Building.ListZones)
            {
                if (coT)
                {
                    if (dz2.isHeatedZone())
                    {
                        // From a heated zone, any other zone is a valid outer side. From an
                        // attached zone, only non-heated zones are.
                        if (coissI) nr++;
                    }
                    else
                    {
                        nr++;
                    }
                }
            }
            int[] iaux = new int[nr];
            int j = 0;
            // Heated zones go first and attached zones second; the inner zone itself is listed
            // when heated, which allows an inner partition.
            for (int k = 0; k < 2; k++)
            {
                foreach (d_Zone dz2 in pVar.Building.ListZones)
                {
                    if ((k == 0 && dz2.isHeatedZone()) || (k == 1 && dz2.isAttachedZone()))
                    {
                        if (coT)
                        {

                            if (dz2.isHeatedZone())
                            {
                                if (coissI)
                                {
                                    iaux[j] = dz2.IdentNr.Val;
                                    j++;
                                }
                            }
                            else
                            {
                                iaux[j] = dz2.IdentNr.Val;
                                j++;
                            }
                        }
                    }
                }
            }
            // Outer air and ground are always appended after the zones, so index j must point past
            // the last zone.
            iaux[j] = -1;
            j++;
            iaux[j] = -2;
            if (coissI)
            {
                j++;
                iaux[j] = -3;
            }
            // Example: with heated zones H1 and H2 and attached zone A1, an inner side H1 gives
            // [H1, H2, A1, -1, -2, -3], and an inner side A1 gives [A1, -1, -2].
            this.IdentNrZoneTo.Change_ValidListNumbers(iaux);
            // The current value is kept when it appears anywhere in the new list.
            foreach (int i in iaux)
            {
                if (IdentNrZoneTo.Val == i) coaN = false;
            }
            // If the current outer attachment is no longer valid, it falls back to outer air.
            if (coaN) IdentNrZoneTo.Val = -1;
            IdentNrZoneTo.validate();
        }





        public void SetObjectsToGraphics()
        {
            // Every curve, page, diagram and drawn curve of the result graph gets this component
            // as owner; drawn curves also get the graph itself.
            foreach (d_Curve curve in Results.Graph.ListCurves)
            {
                curve.o = this;
            }
            foreach (d_Page page in Results.Graph.ListPage)
            {
                page.o = this;
                foreach (d_Diagram diagram in page.ListDiagram)
                {
                    diagram.o = this;
                    foreach (d_CurveDraw curveDraw in diagram.ListCurveDraw)
                    {
                        curveDraw.o = this;
                        curveDraw.graph = Results.Graph;
                    }
                }
            }
        }

        public void SetUvalueName()
        {
            // Opaque components label the value U and clear the hint; windows use Uw with hint
            // 246; openings keep the current names.
            if (is_Opaque())
            {
                U_WUFI.Change_Name("U");
                U_PH.Change_Name("U");
                U_PH.HintNr = -1;
            }
            else if (is_Transparent())
            {
                U_WUFI.Change_Name("Uw");
                U_PH.Change_Name("Uw");
                U_PH.HintNr = 246;
            }
        }

        public d_Polygon getChosenPolygon()
        {
            d_Polygon polyCh = null;
            if (Visual.Val)
            {
                // The loop does not stop at a match, so the last polygon that is either the last
                // selected one or has drawKind 5 is returned; non-visualized components get null.
                for (int i = 0; i < this.ListPolygonNr.Count; i++)
                {
                    if (nrPolygonLastSelected == ListPolygonNr.Polygon(i).IdentNr.Val
                       || ListPolygonNr.Polygon(i).drawKind == 5) polyCh = ListPolygonNr.Polygon(i);
                }
            }
            return polyCh;
        }
        public void setListWindowFillingVent()
        {
            if (is_Transparent())
            {
                // The window type is resolved first; without a detailed window type the gap list
                // is left as it is.
                getConstructionWindowType_();
                bool coIsOuterclosed = false;
                bool coAnyOuterClosed = false;
                if (WindowType != null)
                    if (this.WindowType.GlazingFrameDetailed.Val)
                    {
                        d_WindowLayer _WL;
                        d_WindowLayer _WLc;
                        int index = 0;
                        d_Component_WindowFillingVent ppData = null;
                        for (int i = 0; i < WindowType.listWindowLayers.Count; i++)
                        {
                            _WL = (d_WindowLayer)WindowType.listWindowLayers[i];
                            // A layer counts when it is of type 2 with fill gas 1, some earlier
                            // layer is of type 1 and some later layer is of type 1. Example: types
                            // [1, 2, 1] with gas 1 in the middle give one record with
                            // IndexLayerVentilated 1.
                            if (_WL.typeLayer.Val == 2 && _WL.FillGas.Val == 1)
                            {
                                if (coAnyOuterClosed)
                                {
                                    coIsOuterclosed = false;
                                    for (int j = i + 1; j < WindowType.listWindowLayers.Count; j++)     // looking for INNER window LAYER
                                    {
                                        _WLc = (d_WindowLayer)WindowType.listWindowLayers[j];
                                        if (_WLc.typeLayer.Val == 1) coIsOuterclosed = true;
                                    }
                                    if (coIsOuterclosed)
                                    {
                                        // Existing records are reused by position, so their other
                                        // settings are kept; new ones are appended.
                                        if (index < this.List_WindowFillingVent.Count) ppData = (d_Component_WindowFillingVent)List_WindowFillingVent[index];
                                        else
                                        {
                                            ppData = new d_Component_WindowFillingVent();
                                            List_WindowFillingVent.Add(ppData);
                                        }
                                        ppData.IndexLayerVentilated.Val = i;
                                        index++;
                                    }
                                }
                            }
                            if (_WL.typeLayer.Val == 1) coAnyOuterClosed = true;
                        }
                        // Surplus records beyond the last qualifying layer are nulled and then
                        // compacted.
                        if (index < List_WindowFillingVent.Count)
                        {
                            for (int i = index; i < List_WindowFillingVent.Count; i++) List_WindowFillingVent[i] = null;
                            List_WindowFillingVent.RemoveNullObjects();
                        }
                    }
            }

        }

        /// <summary>
        /// Calculate mean distance between opening and inner glazing 
        /// </summary>
        public void CalcActMeanGlassRevealDistance()
        {
            // Outside the Passive House scope the distance stays 0 and is stored in the other
            // result field.
            if (is_Transparent() && WindowType != null)
            {
                double dDistance = 0;
                // A valid user value takes precedence over the frame widths of the window type.
                if (SC_ProgData.Scope_PassiveHouse() && PH_Component.DistanceFromGlazingEdgeToReveal.OK) dDistance = PH_Component.DistanceFromGlazingEdgeToReveal.Val;
                else if (SC_ProgData.Scope_PassiveHouse() && !PH_Component.DistanceFromGlazingEdgeToReveal.OK)    // the distance was not defined by user
                {
                    double dDist = 0;
                    double dDistPart = 0;
                    for (int i = 0; i < 4; i++)
                    {
                        if (WindowType.PH_WindowType.LeftRightTopBottomData[0, i].OK)
                            dDistPart = WindowType.PH_WindowType.LeftRightTopBottomData[0, i].Val;
                        dDist += dDistPart;
                    }
                    // Without a user value, the mean glass-to-reveal distance is the average of
                    // the four frame widths (left, right, top, bottom). For example, 0.1, 0.1,
                    // 0.12 and 0.14 give 0.115 m. An invalid side repeats the last valid side's
                    // value.
                    dDistance = dDist / 4;
                }
                if (SC_ProgData.Scope_PassiveHouse()) Results.ActMeanGlassRevealDistancePH_.Val = dDistance;
                else Results.ActMeanGlassRevealDistanceWUFI.Val = dDistance;
            }
        }

        public bool is_Horizontal()
        {
            double dInclination = this.Inclination();
            // Example: 20° and 160° count as horizontal; 30° and 150° do not.
            return (dInclination > 150) || (dInclination < 30);
        }

        public bool is_Vertical()
        {
            double dInclination = Inclination();
            // The bounds are strict, so 89° and 91° themselves are not vertical.
            return (dInclination > 89) && (dInclination < 91);
        }

        public bool is_Opaque()
        {
            return this.Art.Val == 1;
        }

        public bool is_Transparent()
        {
            return this.Art.Val == 2;
        }

        public bool is_Opening()
        {
            return this.Art.Val == 3;
        }

        public bool is_AtHeatedZone()
        {
            bool b = false;
            // The lookup also stores the inner zone in dZ, even when the answer is false.
            this.dZ = (d_Zone)pVar.Building.ListZones.getObjectWithNr(this.IdentNrZone.Val);
            if (this.dZ != null) b = this.dZ.isHeatedZone();
            return b;
        }
        public bool is_AtAttachedZone()
        {
            bool b = false;
            this.dZ = (d_Zone)pVar.Building.ListZones.getObjectWithNr(this.IdentNrZone.Val);
            if (this.dZ != null) b = this.dZ.isAttachedZone();
            return b;
        }

        public bool is_ToHeatedZone()
        {
            bool b = false;
            this.dZto = (d_Zone)pVar.Building.ListZones.getObjectWithNr(this.IdentNrZoneTo.Val);
            if (this.dZto != null) b = this.dZto.isHeatedZone();
            return b;
        }
        public bool is_ToAttachedZone()
        {
            bool b = false;
            this.dZto = (d_Zone)pVar.Building.ListZones.getObjectWithNr(this.IdentNrZoneTo.Val);
            if (this.dZto != null) b = this.dZto.isAttachedZone();
            return b;
        }

        public bool is_InnerPartition()
        {
            // Only the same positive zone number on both sides counts.
            return (this.IdentNrZone.Val > 0 &&
                    this.IdentNrZoneTo.Val > 0 &&
                    this.IdentNrZone.Val == this.IdentNrZoneTo.Val);
        }

        public bool is_AtZone()
        {
            // A zone on either side is enough; 0 counts as neither a zone nor an outer condition.
            return (this.IdentNrZone.Val > 0 || this.IdentNrZoneTo.Val > 0);
        }
        public bool is_NotAtZone()
        {
            // Both sides must be negative; 0 on a side makes both this test and is_AtZone false.
            return (this.IdentNrZone.Val < 0 && this.IdentNrZoneTo.Val < 0);
        }


        public bool is_ToGround()
        {
            return (this.IdentNrZone.Val == -2 ||
                    this.IdentNrZoneTo.Val == -2);
        }

        public bool is_DirectToOuterAir()
        {
            // Either side being -1 counts, so a component with outer air on its inner side is
            // treated as facing outer air too.
            return (this.IdentNrZone.Val == -1 ||
                    IdentNrZoneTo.Val == -1);
        }
        public double Inclination()
        {
            double d_ = 90;
            if (Visual.Val)
            {
                // Visualized components take the tilt of their first polygon only; without
                // polygons, or with an invalid entry, 90 is returned.
                if (ListPolygonNr.Count > 0) d_ = ListPolygonNr.Polygon(0).Inclination;
            }
            else
            {
                if (SC_D.isOK(Inclination_NV)) d_ = Inclination_NV.Val;
            }
            return d_;
        }

        public double Azimuth_N_Selected()
        {
            // Defaults to 180 when no polygon is chosen or the entry is invalid; polygon azimuths
            // are converted with azimuth_N.
            double d_ = 180;
            if (Visual.Val)
            {
                d_Polygon polyCh = getChosenPolygon();
                if (polyCh != null) d_ = azimuth_N(polyCh.Azimuth_Y);
            }
            else
            {
                if (SC_D.isOK(AzimuthN_NV)) d_ = AzimuthN_NV.Val;
            }
            return d_;
        }

        public void AssignZones()
        {
            // Refreshes both zone references by ident number; a side whose number matches no zone
            // ends as null.
            this.dZ = (d_Zone)pVar.Building.ListZones.getObjectWithNr(this.IdentNrZone.Val);
            this.dZto = (d_Zone)pVar.Building.ListZones.getObjectWithNr(this.IdentNrZoneTo.Val);
        }



        public void AddPolygon(d_Polygon poly)
        {
            // The polygon gets this component as parent before it is listed.
            poly.ParentComponent = this;
            ListPolygonNr.AddPolygon(poly);
        }
        public void AddPolygon(List_Polygon polys)
        {
            // Replaces the whole list with the given polygons.
            ListPolygonNr.Clear();
            foreach (d_Polygon poly in polys) AddPolygon(poly);
        }

        /// <summary>
        /// Add all polygons bay whom is the variable Checked=1
        /// </summary>
        /// <param name="polys"></param>
        public void AddCheckedPolygons(List_Polygon polys)
        {
            // Replaces the list with only the polygons whose Checked flag is set.
            ListPolygonNr.Clear();
            foreach (d_Polygon poly in polys) if (poly.Checked) AddPolygon(poly);
        }

        public void setPolygons(List_Polygon lp)
        {
            foreach (d_ObjectNr o in this.ListPolygonNr)
            {
                // Each entry is re-linked to its polygon in lp, then given this component as
                // parent.
                o.setPolygon(lp);
                o.Polygon.ParentComponent = this;
            }
        }
       public void setParentComponentToPolygons()
        {
            foreach (d_ObjectNr o in this.ListPolygonNr)
            {
                o.Polygon.ParentComponent = this;
            }
        }

       public bool HasOptionalOuterClimate( )
        {
            // True for optional outer climate (type 2) when the outer side is negative but not -3,
            // and always when the outer side is ground (-2).
            return (SurfaceExtern.TypeOuterClimate.Val == 2 && this.IdentNrZoneTo.Val < 0 && this.IdentNrZoneTo.Val != -3) ||
                    (this.IdentNrZoneTo.Val == -2);
        }
        public void setDefaultColors_(double Inclination_)
        {
            // Windows and openings get fixed colors; other kinds are chosen by ground and
            // outer-air attachment, then by tilt with the same 89.9°, 175° and 15° limits as
            // setIconNr_.
            if (Art.Val == 2)
            {
                IdentNrColor_i.Val = 4;
                IdentNrColor_e.Val = 4;
            }
            else if (Art.Val == 3)
            {
                IdentNrColor_i.Val = 12;
                IdentNrColor_e.Val = 12;
            }
            else
            {
                if (this.IdentNrZone.Val == -2 && this.IdentNrZoneTo.Val == -1)
                {
                    IdentNrColor_i.Val = 14;
                    IdentNrColor_e.Val = 13;
                }
                else if (this.IdentNrZone.Val == -1 && this.IdentNrZoneTo.Val == -2)
                {
                    IdentNrColor_i.Val = 13;
                    IdentNrColor_e.Val = 14;
                }
                else if (Inclination_ > 89.9)
                {
                    if (Inclination_ > 175)
                    {
                        // yellow
                        IdentNrColor_i.Val = 5;
                        if (this.IdentNrZoneTo.Val == -2) IdentNrColor_e.Val = 12;
                        else IdentNrColor_e.Val = 6;
                    }
                    else
                    {
                        IdentNrColor_i.Val = 1;
                        if (this.IdentNrZoneTo.Val == -2) IdentNrColor_e.Val = 12;
                        else if (this.IdentNrZoneTo.Val == -1) IdentNrColor_e.Val = 2;
                        else IdentNrColor_e.Val = 1;
                    }
                }
                else if (Inclination_ < 15)
                {
                    if (this.IdentNrZoneTo.Val == -1)
                    {
                        if (this.IdentNrZone.Val > 0) IdentNrColor_i.Val = 6;
                        else IdentNrColor_i.Val = 11;
                        IdentNrColor_e.Val = 10;
                    }
                    else
                    {
                        IdentNrColor_i.Val = 6;
                        IdentNrColor_e.Val = 5;
                    }
                }
                else
                {
                    if (this.IdentNrZoneTo.Val == -1) IdentNrColor_i.Val = 9;
                    else IdentNrColor_i.Val = 8;
                    IdentNrColor_e.Val = 7;
                }
            }
            // The numbers are resolved to colors at once.
            setColors_();
        }

        public void setColors_()
        {
            // A negative number selects the face's own color; otherwise the option palette
            // supplies it.
            if (IdentNrColor_i.Val < 0)
                color_i = SurfaceIntern.colorSurface.Val;
            else
                color_i = SC_ProgData.Options.OptionsView.getColor(IdentNrColor_i.Val);
            if (IdentNrColor_e.Val < 0)
                color_e_ = SurfaceExtern.colorSurface.Val;
            else
                color_e_ = SC_ProgData.Options.OptionsView.getColor(IdentNrColor_e.Val);
        }

        public void SetDrawKindOfPolygons(d_Building Building)
        {
            if (Visual.Val)
            {
                // A component without zones highlights the other zone-less components; otherwise
                // polygons of components on the same inner zone, and with option value 2 also
                // those whose outer side is that zone.
                bool coN = this.IdentNrZone.Val < 0 && this.IdentNrZoneTo.Val < 0;
                bool coi = SC_ProgData.Options.OptionsView.ComponentsAdjoinedToZone.Val == 2 ? true : false;

                foreach (d_Polygon pol in Building.openGL.ListPolygon)
                {
                    // Every polygon of the building starts at drawKind 1, also those of unrelated
                    // components.
                    pol.drawKind = 1;
                    if (pol.ParentComponent != null)
                    {
                        if (coN)
                        {
                            if (pol.ParentComponent.IdentNrZone.Val < 0 && pol.ParentComponent.IdentNrZoneTo.Val < 0) pol.drawKind = 3;
                        }
                        else
                        {
                            if (pol.ParentComponent.IdentNrZone.Val == this.IdentNrZone.Val ||
                                (coi && pol.ParentComponent.IdentNrZoneTo.Val == this.IdentNrZone.Val))
                            {
                                pol.drawKind = 3;
                                if (pol.Checked) pol.drawKind = 4;
                            }
                        }
                    }
                    // While a calculation runs, polygons of components that are not simulated are
                    // reset to 1.
                    if (SC_ProgData.isWUFIplusCalculating)
                    {
                        // This reads ParentComponent with a null check, like the check
                        // earlier in this loop.
                        if (pol.ParentComponent != null && !pol.ParentComponent.isRelevantCalcWUFIplus()) pol.drawKind = 1;
                    }
                }
                // First every polygon is marked by zone relation, then this component's polygons
                // are highlighted (4), and finally one chosen polygon is marked (5). The order
                // matters because each step overwrites the previous one.
                foreach (d_ObjectNr o in this.ListPolygonNr) o.Polygon.drawKind = 4;
                d_Polygon pol2 = this.ListPolygonNr.getPolygonWithNr(this.nrPolygonLastSelected);
                if (pol2 == null)
                {
                    // Without a matching last selection, the last polygon in the list becomes the
                    // chosen one.
                    if (this.ListPolygonNr.Count > 0) pol2 = ((d_ObjectNr)ListPolygonNr.last()).Polygon;
                }
                if (pol2 != null) pol2.drawKind = 5;
            }
        }
        public double azimuth_N(double azimuth_Y)
        {
            // Values below -99 mark a polygon without azimuth, such as a horizontal one, and map
            // to 0.
            if (azimuth_Y < -99) return 0;
            double auxs = azimuth_Y + pVar.Building.GenerateBuilding.AzimuthMainFacade_N.Val - 180;
            // The local polygon azimuth is rotated by the main-facade azimuth and shifted by 180°,
            // then wrapped into 0–360. For example, Y azimuth 90 with a facade at 270 gives 90 +
            // 270 − 180 = 180.
            if (auxs > 360) auxs -= 360;
            else if (auxs < 0) auxs += 360;
            return auxs;
        }

        public int iOrientation(d_Polygon pol)
        {
            // 9 is the orientation class for polygons without azimuth.
            int iq = 9;
            if (pol.Azimuth_Y > -99)
            {
                iq = SC_ProgData.orientation_azimuthN( azimuth_N(pol.Azimuth_Y));
            }
            return iq;
        }

        /// <summary>
        /// Return percentage of polygons with the same orientation e.g. North (40%) West (60%)
        /// </summary>
        /// <param name="indexListOrientation"></param> Index of Orientation class
        /// <returns></returns>
        public string OrientationPercentage(int indexListOrientation)
        {
            string s = "";
            // A tilt below 30° or above 150° is reported as 100 % horizontal, whatever the polygon
            // azimuths are.
            if (is_Horizontal()) s = SC_D.tr("Horizontal") + " (100 %)";
            else if (Visual.Val)
            {
                // Index 0 accumulates the total area, and indices 1–8 hold the area per
                // orientation class. Class 9 (no azimuth) counts toward the total but is never
                // listed.
                double[] dd = new double[10];
                for (int i = 0; i < dd.Length; i++ ) dd[i] = 0;
                int nq;
                foreach ( d_ObjectNr o in this.ListPolygonNr ) // all polygons in the Component
                {
                    d_Polygon p = o.Polygon;
                    nq = this.iOrientation(p);
                    // Example: polygons of 6 m² and 4 m² in classes 1 and 2 give the two class
                    // names with 60 % and 40 %.
                    dd[nq] += p.Area;
                    dd[0] += p.Area;
                }
                for (int i = 1; i < 9; i++ )
                {
                    // Classes with 0.001 m² or less are left out.
                    if (dd[i] > 0.001)
                    {
                        if (s != "") s += ", ";
                        s += SC_D.getListDatafromNr_Name(indexListOrientation, i) +
                            " (" + (dd[i] * 100 / dd[0]).ToString( "#0") + " %)";
                    }
                }
            }
            else {
                // Non-visualized components report their single entered class at 100 %.
                s = SC_D.getListDatafromNr_Name(indexListOrientation, this.Orientation_NV.Val) + " (100 %)"; 
            }

            return s;
        }


        public string sOrientationNotVisualized()
        {
            // A component inside another reports the container's text, following the chain; a link
            // to a component that no longer exists is reset to -1 first.
            if (this.InsideComponentIdentNr.Val >= 0)
            {
                d_Component dC = (d_Component)pVar.Building.ListComponent.getObjectWithNr(this.InsideComponentIdentNr.Val);
                if (dC == null) InsideComponentIdentNr.Val = -1;
                else return dC.sOrientationNotVisualized();
            }
            string s = "";
            // A tilt below 1° reads as horizontal.
            if (Inclination() < 1) s = SC_D.tr("Horizontal");
            else
            {
                s = this.Orientation_NV.ToString();
                // With azimuth definition 2 the azimuth is shown with the class in brackets, or
                // nothing when the azimuth is invalid.
                if (TypeOrientationAzimuth_NV.Val == 2)
                {
                    if (AzimuthN_NV.isOK())
                    {
                        s = AzimuthN_NV.s + " " + BranoRia.SC_D.sUnit( UNITid.Angle) + "(" + s + ")";
                    }
                    else s = "";
                }
            }
            return s;
        }

        public object EditObjectInclinationNotVisualized()
        {
            // Returns the container's tilt text as a string, or this component's own field object;
            // callers get different types in the two cases.
            if (this.InsideComponentIdentNr.Val >= 0)
            {
                d_Component dC = (d_Component)pVar.Building.ListComponent.getObjectWithNr(this.InsideComponentIdentNr.Val);
                if (dC == null) InsideComponentIdentNr.Val = -1;
                else return dC.Inclination_NV.s;
            }
            return this.Inclination_NV;

        }

        private void CalcUFrameDetailed(double Area, double WidthHorizontal, Double_N Uval, Double_N FF, Double_N UF)
        {
            // Same side rule as getPsiFrame; unlike trySet_U, the piece area and horizontal width
            // are passed, so U, frame factor and frame U are computed per piece.
            double[] psiFrame = new double[4];
            if (PH_Component.SynchronisePsiFrameWithWT.Val)
            {
                psiFrame = null;
            }
            else
            {
                psiFrame = new double[4];
                String_NV auxs = null;
                for (int i = 0; i < 4; i++)
                {
                    if (PH_Component.PsiFrameData[i].OK) auxs = PH_Component.PsiFrameData[i];
                    if (auxs == null) psiFrame[i] = 0;
                    else psiFrame[i] = auxs.Val;
                }
            }
            this.WindowType.CalcUvalueDetailed(null, Area, WidthHorizontal, psiFrame, Uval, FF, UF);
        }




 
        // CreateParameter for calculating kernel
        public void Create_ListPartOrientation()
        {
            bool coPH;
            bool coair = false;
            bool coRP = false;
            bool coN = false;
            // Air-flow relevance is asked only under the WUFIplus scope; otherwise non-visualized
            // groups get height 0.
            if (SC_ProgData.Scope_WUFIplus())
            {
                coair = this.is_AirFlowRelevant();
            }
            this.Results.ListPartOrientationAct.Clear();
            d_PartOrientationAct pp;
            coPH = SC_ProgData.Scope_PassiveHouse();
            bool coOpa = this.is_Opaque();
            // Everything that is not opaque counts as transparent here, openings included.
            bool coTra = !coOpa;
            bool coPF = false;
            bool coPDF = false;
            Double_N Uval = new Double_N(0);
            Double_N Uf = new Double_N(0);
            Double_N ff = new Double_N(1);

            // Detailed window flags are read only outside the Passive House scope; under it they
            // stay false.
            if (coTra && !coPH)
            {
                if (this.WindowType != null)
                {
                    coPF = this.WindowType.UdetailedCalc.Val;
                    coRP = this.WindowType.GlazingFrameDetailed.Val;
                    Uf.Val = this.WindowType.PH_WindowType.U_Value_Frame.Val;
                }
            }
            if (this.Visual.Val)
            {

                // Add or makes change to parameters spezifiered orientation in Results.ListPartOrientationAct
                d_Polygon polys;
                bool result, coChange;
                d_ObjectNr oNr;
                for (int i = 0; i < this.ListPolygonNr.Count; i++) // Iterating a parameters for each polygons
                {
                    oNr = (d_ObjectNr)ListPolygonNr[i];         // polygons are in the list of object Nr
                    polys = oNr.Polygon;
                    // Degenerate polygons below 1e-10 m² are removed from the component instead of
                    // being grouped. They are nulled here and compacted once after the loop.
                    if (polys.Area >= 0.0000000001)
                    {
                        result = false;
                        int ni = -1;
                        // Each polygon starts from the component's U-value and frame factor; the
                        // detailed calculation below may replace them per polygon.
                        Uval.Val = this.U_WUFI.Val;
                        ff.Val = this.FrameFactor.Val;
                        if (coTra && WindowType != null)
                        {
                            Uf.Val = this.WindowType.PH_WindowType.U_Value_Frame.Val;
                        }
                        else Uf.Val = 0;

                        // coPDF is set to false above and never changes. So this merge search
                        // never runs, and every polygon gets its own orientation record.
                        if (coPDF)
                        {
                            for (int nr = 0; nr < this.Results.ListPartOrientationAct.Count; nr++) // Evaluate if this parameters for this orientation already in the list 
                            {
                                pp = (d_PartOrientationAct)this.Results.ListPartOrientationAct[nr];
                                coChange = SC_D.NearlyEqual(pp.Azimuth_N_.Val, this.azimuth_N(polys.Azimuth_Y), 0.1) &&
                                SC_D.NearlyEqual(pp.Inclination.Val, polys.Inclination, 0.1);
                                if (coChange)
                                {
                                    if (coPH)
                                    { // Passive House settings
                                        if (coOpa) ni = nr;
                                        else if (SC_D.NearlyEqual(pp.WindowWidth.Val, polys.WidthHorizontal, 0.01)
                                                && SC_D.NearlyEqual(pp.Area.Val, polys.Area, 0.01))
                                        {
                                            result = true;
                                            ni = nr;
                                        }
                                    }
                                    else { // WUFI settings
                                        bool coLa = true;
                                        if (coPF)
                                        {
                                            this.CalcUFrameDetailed(polys.Area, polys.WidthHorizontal, Uval, ff, Uf);
                                        }
                                        coLa = coLa && SC_D.NearlyEqual(pp.U.Val, Uval.Val, 0.01) && SC_D.NearlyEqual(pp.UFrame.Val, Uf.Val, 0.01)
                                                && SC_D.NearlyEqual(pp.FrameFactor.Val, ff.Val, 0.01);
                                        if (coRP)
                                        {
                                            coLa = coLa && SC_D.NearlyEqual(pp.WindowWidth.Val, polys.WidthHorizontal, 0.01) && SC_D.NearlyEqual(pp.Area.Val, polys.Area, 0.01);
                                            if (coLa) result = true;
                                        }
                                        if (coLa) ni = nr;
                                    }
                                }
                            }
                        }
                        // Add parameters for new orientation

                        if (ni < 0)
                        {
                            // The detailed U-value is computed with this polygon's area and width.
                            if (coPF) this.CalcUFrameDetailed(polys.Area, polys.WidthHorizontal, Uval, ff, Uf);
                            
                            pp = new d_PartOrientationAct();
                            pp.U.Val = Uval.Val;
                            pp.FrameFactor.Val = ff.Val;
                            pp.UFrame.Val = Uf.Val;
                            pp.Area.Val = polys.Area;
                            // The azimuth is converted with azimuth_N, and the orientation class
                            // is derived from it.
                            pp.Azimuth_N_.Assign(azimuth_N(polys.Azimuth_Y));
                            pp.Inclination.Val = polys.Inclination;
                            pp.orientation.Val = SC_ProgData.orientation_azimuthN(pp.Azimuth_N_.Val);
                            pp.WindowWidth.Val = polys.WidthHorizontal;
                            if (coRP)
                            {
                                // Polygon height is derived from area over horizontal width, e.g.
                                // 2.4 m² over 1.2 m gives 2.0 m. A zero width would divide by
                                // zero, because the area check above does not cover width.
                                Double height = polys.Area / polys.WidthHorizontal;
                                if (coPF)
                                {
                                    pp.WidthGlazingCavity.Val = polys.WidthHorizontal - this.WindowType.PH_WindowType.LeftRightTopBottomData[0, 0].Val -
                                                                    this.WindowType.PH_WindowType.LeftRightTopBottomData[0, 1].Val;
                                    pp.HeightGlazingCavity.Val = height - this.WindowType.PH_WindowType.LeftRightTopBottomData[0, 2].Val -
                                                                    this.WindowType.PH_WindowType.LeftRightTopBottomData[0, 3].Val;
                                }
                                else
                                {
                                    // Without detailed frame data, one frame strip width is
                                    // estimated from (1 − frame factor) · area / 4 / width /
                                    // height. For area 2.4, width 1.2, height 2.0 and frame factor
                                    // 0.3, that gives 0.7 · 2.4 / 4 / 1.2 / 2.0 = 0.175 m per
                                    // side.
                                    double dRg = (1.0 - this.WindowType.FrameFactor.Val) * polys.Area / 2.0 / polys.WidthHorizontal / 2.0
                                                        / height;
                                    pp.WidthGlazingCavity.Val = polys.WidthHorizontal - 2.0 * dRg;
                                    pp.HeightGlazingCavity.Val = height - 2.0 * dRg;
                                }
                                // The glazing cavity is clamped to at least 0.1 m in each
                                // direction, so a frame wider than the window never yields a zero
                                // or negative size.
                                if (pp.WidthGlazingCavity.Val < 0.1) pp.WidthGlazingCavity.Val = 0.1;
                                if (pp.HeightGlazingCavity.Val < 0.1) pp.HeightGlazingCavity.Val = 0.1;
                            }
                            // Visualized groups always carry the component height, whatever the
                            // air-flow relevance.
                            pp.HeightAboveGround.Val = HeightAboveGround.ActValue();
                            pp.IDPolygons.Add(polys.IdentNr.Val);
                            this.Results.ListPartOrientationAct.Add(pp);
                        }

                        // Change calculated parameters

                        else
                        {
                            pp = (d_PartOrientationAct)this.Results.ListPartOrientationAct[ni];
                            if (result)
                            {
                                pp.count.Val++;
                            }
                            else
                            {
                                pp.Area.Val += polys.Area;
                            }
                            pp.IDPolygons.Add(polys.IdentNr.Val);
                        }
                    }
                    else
                    {
                        // The slot is set to null rather than removed, so the loop index i stays
                        // aligned with the list.
                        this.ListPolygonNr[i] = null;
                        coN = true;
                    }
                }
                if (coN) this.ListPolygonNr.RemoveNullObjects();
            }
            else
            {
                if (coPF)
                {
                    // Non-visualized windows compute U per single piece: total area divided by
                    // Quantity, with the entered window width. Quantity is at least 1 by its
                    // range, so the division is defined.
                    CalcUFrameDetailed(Area / Count.Val, this.PH_Component.WindowWidth.Val, Uval, ff, Uf);
                }
                else
                {
                    Uval.Val = U_WUFI.Val;
                    ff.Val = FrameFactor.Val;
                }
                pp = new d_PartOrientationAct();
                this.Results.ListPartOrientationAct.Add(pp);
                pp.U.Val = Uval.Val;
                pp.FrameFactor.Val = ff.Val;
                pp.UFrame.Val = Uf.Val;
                // Non-visualized groups take azimuth, tilt and class straight from the entered
                // fields.
                pp.Azimuth_N_.Val = AzimuthN_NV.Val;
                pp.Inclination.Val = Inclination_NV.Val;
                pp.orientation.Val = Orientation_NV.Val;
                if (coRP && coTra)
                {
                    // Detailed glazing stores one piece's area with the count kept separately,
                    // e.g. 6 m² with Quantity 3 gives area 2 and count 3.
                    pp.Area.Val = Area / Count.Val;
                    pp.count.Val = Count.Val;
                    Double h = pp.Area.Val / this.PH_Component.WindowWidth.Val;
                    // Non-visualized windows use the frame factor itself rather than (1 − frame
                    // factor), unlike the polygon branch above. The height comes from area per
                    // piece over the entered window width.
                    Double dRg = this.WindowType.FrameFactor.Val * pp.Area.Val / 2.0 / this.PH_Component.WindowWidth.Val / 2.0 / h;
                    pp.WidthGlazingCavity.Val = this.PH_Component.WindowWidth.Val - 2.0 * dRg;
                    pp.HeightGlazingCavity.Val = h - 2.0 * dRg;
                    if (pp.WidthGlazingCavity.Val < 0.1) pp.WidthGlazingCavity.Val = 0.1;
                    if (pp.HeightGlazingCavity.Val < 0.1) pp.HeightGlazingCavity.Val = 0.1;
                }
                else if (coPH && coTra)
                {
                    pp.Area.Val = Area / Count.Val;
                    pp.count.Val = Count.Val;
                }
                else
                {
                    // Other components send their whole net area as one group, without setting
                    // count.
                    pp.Area.Val = Area;
                }
                pp.WindowWidth.Val = this.PH_Component.WindowWidth.Val;
                if (coair) pp.HeightAboveGround.Val = this.HeightAboveGround.ActValue();
                else pp.HeightAboveGround.Val = 0;
            }

            // Remove empty records
            coN = false;
            for (int i = 0; i < this.Results.ListPartOrientationAct.Count; i++)
            {
                pp = (d_PartOrientationAct)this.Results.ListPartOrientationAct[i];
                // Records with practically zero area are dropped before shading overhangs are
                // built. The nulling is done inside the loop and compacted afterwards, so the
                // indices stay valid while iterating.
                if (pp.Area.Val < 1e-14)
                {
                    this.Results.ListPartOrientationAct[i] = null;
                    coN = true;
                }
            }
            if (coN) this.Results.ListPartOrientationAct.RemoveNullObjects();
            // The overhang geometry is rebuilt for the new groups each time.
            VisualizeWindowOverhang();
            // The list is rebuilt only while this flag is true. Callers must set it again after
            // geometry or data changes, or stale orientation groups are sent.
            coCreateNewListPartOrientation = false; // set to true when new data or new view               
        }

        public double CalcAreaPolygons()
        {
            d_Polygon pol;
            double dZm = 0;
            this.Area = 0;
            this.Perimeter = 0;
            // Area, perimeter and extreme heights are summed over all polygons; the first polygon
            // seeds Z_min and Z_max.
            for (int i = 0; i < this.ListPolygonNr.Count; i++)
            {
                pol = this.ListPolygonNr.Polygon(i);
                this.Area += pol.Area;
                dZm += pol.Z_middle_ * pol.Area;
                if (i == 0)
                {
                    this.Z_min = pol.Z_min;
                    this.Z_max = pol.Z_max;
                }
                else
                {
                    if (pol.Z_min < this.Z_min) this.Z_min = pol.Z_min;
                    if (pol.Z_max > this.Z_max) this.Z_max = pol.Z_max;
                }
                this.Perimeter += pol.Perimeter;
            }
            if (this.Area > 1e-10)
            {
                // Example: 10 m² centred at 1 m and 30 m² at 3 m give Z_middle (10 + 90) / 40 =
                // 2.5 m; the height above ground subtracts the ground level, or is cleared when
                // the ground surface is not defined.
                this.Z_middle = dZm / this.Area;
                if (pVar.Building.GroundSurfaceNotDefined) HeightAboveGround.setValue_SI(2, "");
                else HeightAboveGround.setValue_SI(2, this.Z_middle - pVar.Building.Z_Ground, "#0.##");
            }
            else
            {
                // Below 1e-10 m² the mean height is 0 and the height field is cleared, which
                // avoids dividing by zero.
                this.Z_middle = 0;
                HeightAboveGround.setValue_SI(2, "");
            }
            // Area_NV mirrors the polygon total.
            this.Area_NV.setValue_SI(this.Area);
            return this.Area;
        }


        public void GetAreaWidthSelected (out double area, out double width)
        {
            // Both stay 0 when no polygon is chosen; non-visualized components return the entered
            // area of one piece entry and the entered window width.
            area = 0;
            width = 0;
            if (Visual.Val)
            {
                d_Polygon chp = getChosenPolygon();
                if (chp != null)
                {
                    area = chp.Area;
                    width = chp.WidthHorizontal;
                }
            }
            else
            {
                area = Area_NV.Val;
                width = PH_Component.WindowWidth.Val;
            }
        }

        public double[] getPsiFrame()
        {
            double[] psiFrame = null;
            // null means the frame values follow the window type. Otherwise each side takes its
            // own value when valid, else the last valid earlier side, else 0. Example: [invalid,
            // 0.04, invalid, 0.05] gives [0, 0.04, 0.04, 0.05].
            if (this.PH_Component.SynchronisePsiFrameWithWT.Val)
            {
                psiFrame = null;
            }
            else
            {
                psiFrame = new double[4];
                String_NV nn = null;
                for (int i = 0; i < 4; i++)
                {
                    if (PH_Component.PsiFrameData[i].OK) nn = this.PH_Component.PsiFrameData[i];
                    if (nn == null) psiFrame[i] = 0;
                    else psiFrame[i] = nn.Val;
                }
            }
            return psiFrame;
        }

        /// <summary>
        /// Visualize overhang above window
        /// </summary>
        public void VisualizeWindowOverhang()
        {
            // Delete old data
            foreach (d_PartOrientationAct pp in Results.ListPartOrientationAct) pp.OGLdrawOverhang.ClearAll();
            // Old plates are cleared for every component, so non-window components and invalid
            // overhangs end with no plates.
            if (is_Transparent())
            {
                if (this.getWindowOverhang_())
                {
                    // All three overhang values must be valid.
                    if (SC_D.isOK( new object[] { WindowOverhang.Depth, WindowOverhang.TopSpacing, WindowOverhang.SideSpacing } )) 
                    {

                        double dInclination = this.Inclination();
                        // Overhangs are drawn only for a positive depth on near-vertical windows
                        // (tilt between 89° and 101°).
                        if (WindowOverhang.Depth.Val > 0.00001 && dInclination > 89 && dInclination < 101)
                        {
                            OGL_Vector drawVector;    // translate vector for this polygon
                            double sinFi, cosFi, sinTheta, cosTheta;
                            double zmax = 0;
                            double xmin = 0;
                            double xmax = 0;
                            double ymin = 0;
                            // pol and P1 are scratch objects reused for every polygon.
                            d_Polygon pol = new d_Polygon(); // window polygon; 
                            d_Point poi1;

                            d_Point P1 = new d_Point(), P2, P3, P4; // Overhang plate polygon corners
                            bool col;
                            int ipComponent;

                            foreach (d_PartOrientationAct pp in this.Results.ListPartOrientationAct) // for all groups of orientation
                            {
                                // Each orientation group may hold several polygons; one overhang
                                // plate is built per polygon.
                                ipComponent = pp.IDPolygons.CountVal();
                                if (ipComponent > 0)
                                {
                                    for (int ip = 0; ip < ipComponent; ip++)   // for all included polygons
                                    {

                                        // Each polygon is looked up by the ident number stored in
                                        // the group.
                                        d_Polygon pol_orig = this.ListPolygonNr.getPolygonWithNr(pp.IDPolygons.iVal(ip));
                                        // The window is rotated into the YZ plane. The overhang is
                                        // then sized from its top edge and side extent plus the
                                        // spacings, and the corners are rotated back.
                                        pol_orig.getCoeffMoveRotateToPlainYZ(out drawVector, out sinFi, out cosFi, out sinTheta, out cosTheta);
                                        pol.Assign(pol_orig);   // copy the pol_orig
                                        col = true;
                                        foreach (d_ObjectNr o in pol.ListPointNr)
                                        {
                                            poi1 = (d_Point)o.Point;
                                            P1.Assign(poi1);
                                            P1.MoveRotate(true, drawVector, sinFi, cosFi, sinTheta, cosTheta);
                                            // Only the first point sets ymin; the loop tracks the
                                            // top height and the horizontal extent in the rotated
                                            // frame.
                                            if (col) // 1st point
                                            {
                                                zmax = P1.Z.Val;
                                                xmin = xmax = P1.X.Val;
                                                ymin = P1.Y.Val;
                                                col = false;
                                            }
                                            else
                                            {
                                                if (P1.Z.Val > zmax) zmax = P1.Z.Val;
                                                if (P1.X.Val > xmax) xmax = P1.X.Val;
                                                if (P1.X.Val < xmin) xmin = P1.X.Val;
                                            }
                                        }
                                        // Set up
                                        zmax += WindowOverhang.TopSpacing.Val;
                                        // Example: a window spanning x 0 to 1.2 with its top at
                                        // 2.0, top spacing 0.1 and side spacing 0.2 gives a plate
                                        // edge from x -0.2 to 1.4 at height 2.1.
                                        xmin -= WindowOverhang.SideSpacing.Val;
                                        xmax += WindowOverhang.SideSpacing.Val;
                                        P1 = new d_Point(xmin, ymin, zmax);
                                        // The two inner corners are rotated back to building
                                        // coordinates.
                                        P1.MoveRotate(false, drawVector, sinFi, cosFi, sinTheta, cosTheta);
                                        P2 = new d_Point(xmax, ymin, zmax);
                                        P2.MoveRotate(false, drawVector, sinFi, cosFi, sinTheta, cosTheta);
                                        P3 = new d_Point(P1.X.Val, P1.Y.Val, P1.Z.Val);
                                        // The outer plate corners are the top corners pushed along
                                        // the window normal by the overhang depth.
                                        P3.Move(pol_orig.VectorNormal.x * WindowOverhang.Depth.Val,
                                                  pol_orig.VectorNormal.y * WindowOverhang.Depth.Val,
                                                  pol_orig.VectorNormal.z * WindowOverhang.Depth.Val);
                                        P4 = new d_Point(P2.X.Val, P2.Y.Val, P2.Z.Val);
                                        P4.Move(pol_orig.VectorNormal.x * WindowOverhang.Depth.Val,
                                                pol_orig.VectorNormal.y * WindowOverhang.Depth.Val,
                                                pol_orig.VectorNormal.z * WindowOverhang.Depth.Val);
                                        // sends data to 3D modelu
                                        pp.OGLdrawOverhang.AddPolygon(new double[] { P1.X.Val, P2.X.Val, P4.X.Val, P3.X.Val },
                                                                                  new double[] { P1.Y.Val, P2.Y.Val, P4.Y.Val, P3.Y.Val },
                                                                                  new double[] { P1.Z.Val, P2.Z.Val, P4.Z.Val, P3.Z.Val });
                                    }
                                    // Plates are triangulated once per group, after all its
                                    // polygons have been added.
                                    pp.OGLdrawOverhang.BreakIntoTriangles_();
                                }
                            }
                        }
                    }
                }
            }
        }        
  
        public bool isRelevantCalcWUFIplus()
        {
            // Only non-opening components attached on their inner side to a heated zone are
            // simulated. A window inside a single zone is excluded.
            bool coNot = this.is_AtHeatedZone() && !this.is_Opening();
            if (this.is_InnerPartition() && this.is_Transparent()) coNot = false;
            return coNot;
        }



        public bool is_AirFlowRelevant()
        {
            bool coNot = false;
            // mustBeChecked forces relevance for a heated or attached inner zone with different
            // zones on the two sides, even when the Relevant flag is off.
            bool co = AirFlow.mustBeChecked();
            if (AirFlow.Relevant.Val || co)
            {
                // A component with the same zone on both sides never takes part in air flow.
                if (IdentNrZone.Val != IdentNrZoneTo.Val)
                {
                    if (is_AtHeatedZone())
                    {
                        coNot = (this.dZ.UseAirFlowModel() && AirFlow.canBeAirFlowRelevant()) || co;
                        // Between two heated zones, both zones must use the air-flow model, unless
                        // mustBeChecked forces it.
                        if (is_ToHeatedZone()) coNot = (coNot && dZto.UseAirFlowModel()) || co;
                        
                    }
                    else if (is_AtAttachedZone())
                    {
                        // An attached inner zone needs only the component's own air-flow
                        // capability.
                        coNot = AirFlow.canBeAirFlowRelevant() || co;
                    }
                }
            }
            return coNot;
        }

        public void setParametersBeforeWUFIplusCalculation()
        {
            // Stores both flags for the run; the DIN4108_2 scope turns air flow off.
            coRelevantCalcWUFIplus = this.isRelevantCalcWUFIplus();
            if (SC_ProgData.Scope_DIN4108_2()) coAirFlowRelevant = false;
            else coAirFlowRelevant = this.is_AirFlowRelevant();
        }
        public string Surface_Name(bool coExtern, bool coTranslate)
        {
            // Inner partitions name their faces by vector direction (visualized) or as first and
            // second (non-visualized); others name the outer face after the neighbour zone, ground
            // or outer air, and the inner face after the inner zone.
            string ss1 = "surface to";
            string ss2 = "";
            if (this.is_InnerPartition())
            {
                if (Visual.Val)
                {
                    if (coExtern) ss1 = "surface shown by vector";
                    else ss1 = "surface opposite to vector";
                }
                else
                {
                    if (coExtern) ss1 = "first surface";
                    else ss1 = "second surface";
                }
            }
            else
            {
                if (coExtern)
                {
                    if (is_ToHeatedZone() || is_ToAttachedZone())
                        ss2 = " " + this.dZto.Z_Nr();
                    else if (IdentNrZoneTo.Val == -2)
                        ss1 = "surface to ground";
                    else ss1 = "surface to outer air";
                }
                else
                {
                    if (is_AtZone()) ss2 = " " + this.dZ.Z_Nr();
                    else ss1 = "surface";
                }
            }
            // Only the fixed part is translated; zone numbers are appended unchanged.
            if (coTranslate) ss1 = BranoRia.SC_D.tr(ss1);
            return ss1 + ss2;
        }



        public void setNameLongwaveEmission()
        {
            // Each emission field is renamed after its face using Surface_Name, with
            // SC_D.sNotTranslate appended.
            this.SurfaceExtern.Emission.Change_Name(BranoRia.SC_D.tr("Long wave emissivity") + ", " +
						Surface_Name(true, true) + BranoRia.SC_D.sNotTranslate);
            this.SurfaceIntern.Emission.Change_Name(BranoRia.SC_D.tr("Long wave emissivity") + ", " + 
						Surface_Name(false, true) + BranoRia.SC_D.sNotTranslate);
        }

        public void setInitialConditionsAfterConstrChanged()
        {
            // The assembly is resolved first; without one the layer list is cleared, otherwise it
            // is rebuilt with the current kind and humidity.
            this.getConstructionWindowType_();
            if (this.Construction == null) this.ListLayersInitialCond.Clear();
            else
            {
                Construction.setInitialConditions(KindInitialCond.Val, false, InitialRH, ListLayersInitialCond);
            }
        }

        public void CheckSetInitialConditions()
        {
            this.getConstructionWindowType_();
            if (this.Construction == null) this.ListLayersInitialCond.Clear();
            else
            {
                // The list is rebuilt only when the layer counts differ, so values entered per
                // layer are kept while the assembly keeps its layer count.
                if (ListLayersInitialCond.Count != Construction.ConstrLayers.ListConstructionLayer.Count)
                {
                    Construction.setInitialConditions(KindInitialCond.Val, false, InitialRH, ListLayersInitialCond);
                }
            }
        }


        public void CalcPercentSolarGain()
        {
            // Share of each face in its zone's total inner partition area, e.g. 12 m² of 240 m²
            // gives 0.05; it relies on TotalInnerPartitionsArea_ from CheckData_WUFIplus, so all
            // components must be checked first.
            if (isRelevantCalcWUFIplus())
            {
                if (dZ.TotalInnerPartitionsArea_ > 0.000001)
                {
                    SurfaceIntern.SolarPercent_PropotialToArea.setValue_SI(Area / dZ.TotalInnerPartitionsArea_, "#0.###");
                    if (dZ.CalcParams.KindSolarDistribution.Val == 1)
                    {
                        // Under distribution kind 1 the share is also added to the zone's running
                        // total.
                        dZ.sumPercentageSolarComponents += this.SurfaceIntern.SolarPercent_PropotialToArea.Val;
                    }
                } else SurfaceIntern.SolarPercent_PropotialToArea.s = "";
                if (this.is_ToHeatedZone())
                {
                    if (dZto.TotalInnerPartitionsArea_ > 0.000001)
                    {
                        SurfaceExtern.SolarPercent_PropotialToArea.setValue_SI(Area / dZto.TotalInnerPartitionsArea_, "#0.###");
                        if (dZto.CalcParams.KindSolarDistribution.Val == 1)
                        {
                            dZto.sumPercentageSolarComponents += this.SurfaceExtern.SolarPercent_PropotialToArea.Val;
                        }
                    } else SurfaceExtern.SolarPercent_PropotialToArea.s = "";
                }
            }
        }

        public void CheckAirFlowExtraCalc(out int CountParts)
        {
            // For air-flow relevant components the area is added to the zones' indoor–outdoor
            // sums, an attached outer zone is marked relevant, the data are checked and the groups
            // rebuilt; CountParts returns the group count, or 0.
            CountParts = 0;
            if (SC_ProgData.OKcalc)
            {
                if (is_AirFlowRelevant())
                {
                    if (is_AtZone())
                    {
                        if (!is_InnerPartition())
                        {
                            // Inner partitions are not counted; a component between two zones
                            // counts for both.
                            dZ.sumAreaPartitions_IndoorOutdoorClimate += Area;
                            if (is_ToAttachedZone() || is_ToHeatedZone()) dZto.sumAreaPartitions_IndoorOutdoorClimate += Area;
                        }
                    }
                    if (is_AtHeatedZone())
                    {
                        if (is_ToAttachedZone())
                        {
                            dZto.coAttachedZoneAirFlowRelevant = true;
                        }
                    }
                    int[] ia = getIndexPagesErrorAirFlow();
                    SC_ProgData.CheckObject_Calc(this.HeightAboveGround, this, new int[] { 0 });
                    AirFlow.CheckData_WUFIplus(ia);
                    if (SC_ProgData.OKcalc) Create_ListPartOrientation();
                    CountParts = this.Results.ListPartOrientationAct.Count;
                }
            }
        }

        private int[] getIndexPagesErrorAirFlow () {
            int[] ia;
            // The array is the form page path used with error texts; heated inner zones point to
            // the natural air-flow tab.
            if (is_Opening()) ia = new int[] { 7, 0 };  // Windows and openings
            else if (is_AtHeatedZone()) ia = new int[] { 2, (int)d_Zone.PagesTabZones.AirFlowNatural, 0 }; // Heated zone
            else ia = new int[] { 7, 0 }; // Windows and openings
            return ia;
        }

        public void CheckData_WUFIplus()
        {
            // Validation for one component before a run; it also adds to zone sums, counts shared
            // objects and hands out running indices, so each call adds to those sums again.
            bool coWUFIplus = this.isRelevantCalcWUFIplus();
            bool coair = this.is_AirFlowRelevant();
            d_PartOrientationAct pa;

            if (SC_ProgData.OKcalc)
            {
                bool coRainDat_WUFI = (!coWUFIplus);
                // Exterior coefficients are needed only for simulated components facing outer air;
                // co marks simulated opaque components.
                bool coExCoefReq = coWUFIplus && is_DirectToOuterAir();
                bool co = coWUFIplus && this.is_Opaque();
                bool coRL = RainLoadRelevant();
                double dInclination = this.Inclination();
                // Area is computed and checked for simulated or air-flow relevant components,
                // which also sets Area for the sums below.
                if (coWUFIplus || coair) this.checkAreaInclination();
                if (is_AtZone())
                {
                    if (!is_InnerPartition())
                    {
                        // The zone area sums are added before any later check can fail.
                        dZ.sumAreaPartitions_IndoorOutdoorClimate += Area;
                        if (is_ToAttachedZone() || is_ToHeatedZone()) dZto.sumAreaPartitions_IndoorOutdoorClimate += Area;
                    }
                }
                if (SC_ProgData.OKcalc)
                {
                    if (coWUFIplus || coair)
                    {

                        this.checkAttachement();

                        if (coWUFIplus)
                        {
                            // U-value and frame factor are recomputed only when one of them is
                            // invalid, this time with error reporting.
                            if (!U_WUFI.OK || !FrameFactor.OK) 
                                this.try_Set_U(true);
                            if (SC_ProgData.OKcalc)
                            {
                                // An inner partition counts twice, because both of its surfaces
                                // face the same zone. Components between heated zones add their
                                // area to the other zone as well.
                                dZ.TotalInnerPartitionsArea_ += Area;
                                if (is_InnerPartition()) dZ.TotalInnerPartitionsArea_ += Area;
                                else if (is_ToHeatedZone())
                                    dZto.TotalInnerPartitionsArea_ += Area;
                                if (coExCoefReq)
                                {
                                    SC_ProgData.CheckObject_Calc(SurfaceExtern.Shading_, this, new int[] { 2, 0 });
                                }
                                // For kind-1 rain on walls between 89.9999° and 90.5° the
                                // automatic coefficients need the building height; blank strings
                                // mark the height as needed and check the component height.
                                if ((!pVar.OnlyThermalCalculation() && SurfaceExtern.KindRainLoad.Val == 1) && coRL && co && dInclination > 89.9999 && dInclination < 90.5)
                                {
                                    double dDummy;
                                    if (!double.TryParse(sRain_R1, out dDummy)  || !double.TryParse(sRain_R2, out dDummy))
                                    {
                                        pVar.Building.BuildingHeightNeeded=true;
                                        SC_ProgData.CheckObject_Calc(HeightAboveGround, this, new int[] { 0 });
                                    }
                                }
                                // The outer convective coefficients are checked separately below,
                                // depending on wind dependence.
                                SC_ProgData.CheckObject_Calc(new object[] { SurfaceExtern.AlfaRadiant, SurfaceIntern.AlfaConvective, SurfaceIntern.AlfaRadiant}, this, new int[] { 2, 0 });

                                if (HeatTransferWindDependent())
                                {
                                    SC_ProgData.CheckObject_Calc(new object[] { SurfaceExtern.AlfaConvectiveV0, SurfaceExtern.AlfaWinWard,
                                                    SurfaceExtern.AlfaLeeWard}, this, new int[] { 2, 0 });
                                }
                                else SC_ProgData.CheckObject_Calc(SurfaceExtern.AlfaConvective, this, new int[] { 2, 0 });

                                // Emissions are checked for each side that is a zone with inner
                                // longwave exchange.
                                if (dZ.InnerLongwaveExchange()) SC_ProgData.CheckObject_Calc(SurfaceIntern.Emission, this, new int[] { 2, 0 });
                                if (is_ToHeatedZone())
                                {
                                    if (dZto.InnerLongwaveExchange()) SC_ProgData.CheckObject_Calc(SurfaceExtern.Emission, this, new int[] { 2, 0 });
                                }

                                if (co)
                                {
                                    if (coExCoefReq)
                                    {
                                        SC_ProgData.CheckObject_Calc(new object[] { SurfaceExtern.Absorption, SurfaceExtern.Emission }, this, new int[] { 2, 0 });
                                    }
                                    // Sd kind -1 means no value, so 0 is written before the check.
                                    if (SurfaceExtern.KindSd.Val == -1) SurfaceExtern.Sd.setValue_SI(0);
                                    if (SurfaceIntern.KindSd.Val == -1) SurfaceIntern.Sd.setValue_SI(0);
                                    SC_ProgData.CheckObject_Calc(new object[] { SurfaceExtern.Sd, SurfaceIntern.Sd }, this, new int[] { 2, 1 }); 
                                    // Manual rain values (kind 2) and manual absorption are
                                    // checked only when rain load applies.
                                    if (coRL)
                                    {
                                        if (SurfaceExtern.KindRainLoad.Val == 2)
                                        {
                                            SC_ProgData.CheckObject_Calc(new object[] { SurfaceExtern.Rain_R1, SurfaceExtern.Rain_R2 }, this, new int[] { 2, 1 });
                                        }
                                        if (SurfaceExtern.KindRainAbsorption.Val == 2)
                                            SC_ProgData.CheckObject_Calc(SurfaceExtern.Rain_Absorption, this, new int[] { 2, 1 });
                                    }
                                    if (Construction.CountUsed == 0)
                                    {
                                        // Each shared construction, window type, protection or
                                        // overhang gets a unique engine index on first use in this
                                        // run. CountUsed must therefore be reset before each
                                        // calculation.
                                        Construction.index_dll = SC_ProgData.ActIndexConstruction;
                                        SC_ProgData.ActIndexConstruction++;
                                    }
                                    // The assembly's own check runs only on its first use in this
                                    // run.
                                    if (Construction.CountUsed == 0) Construction.CheckData_WUFI();
                                    Construction.CountUsed++;
                                    if (Construction.wufiOK.OK == false)
                                    {
                                        SC_ProgData.addErrorText(SC_D.tr("Construction") + ": " + Construction.Name.s + ",  " + Construction.wufiOK.sError, this, new int[] { 1 });
                                    }
                                    if (SC_ProgData.OKcalc)
                                    {
                                        SC_ProgData.CheckObject_Calc(InitialTemperature, this, new int[] { 4 });
                                        if (SC_ProgData.OKcalc)
                                        {
                                            // internal condition
                                            if (ListLayersInitialCond.Count != Construction.ConstrLayers.ListConstructionLayer.Count)
                                                setInitialConditionsAfterConstrChanged();
                                            // The layer counts are compared again after the
                                            // rebuild above; a remaining mismatch is reported as
                                            // undefined water content.
                                            if (ListLayersInitialCond.Count == Construction.ConstrLayers.ListConstructionLayer.Count)
                                            {
                                                d_Layer_InitialCondition ii;
                                                d_ConstructionLayer il;
                                                for (int i = 0; i < ListLayersInitialCond.Count; i++)
                                                {
                                                    ii = (d_Layer_InitialCondition)ListLayersInitialCond[i];
                                                    il = (d_ConstructionLayer)Construction.ConstrLayers.ListConstructionLayer[i];
                                                    SC_ProgData.CheckObject_Calc(ii.WC, this, SC_D.tr("Initial conditions") + ", " + SC_D.tr("Layer") + " " + (i + 1).ToString() + ": ", new int[] { 3 });
                                                    if (SC_ProgData.OKcalc)
                                                    {
                                                        // An initial water content above the material's
                                                        // getMaxWater value is reported for that layer.
                                                        if (il.Material.getMaxWater() < ii.WC.Val)
                                                        {
                                                            SC_ProgData.addErrorText(SC_D.tr("Initial water content too great in comparison with porosity") + " (" + SC_D.tr("Layer") + " " + (i + 1).ToString() + ")", this, new int[] { 3 });
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                SC_ProgData.addErrorText(SC_D.tr("Initial water content not defined"), this, new int[] { 3 });  
                                            }
                                        }
                                    }

                                    Construction.ConstrLayers.CheckSources_Warning(this);
                                }
                                else
                                {
                                    // Window area goes to the inner zone and, for a heated outer
                                    // zone, to that zone too.
                                    dZ.TotalWindowsArea_m2 += Area;
                                    if (is_ToHeatedZone()) dZto.TotalWindowsArea_m2 += Area;
                                    // A window without an assigned type leaves the check early.
                                    // Area sums have already been added at this point.
                                    if (this.WindowType == null) return;
                                    if (WindowType.CountUsed == 0)
                                    {
                                        WindowType.index_dll = SC_ProgData.ActIndexWindowType;
                                        SC_ProgData.ActIndexWindowType++;
                                    }
                                    WindowType.CountUsed++;


                                    if (WindowType.wufiOK.OK == false)
                                    {
                                        SC_ProgData.addErrorText(SC_D.tr("Window type") + ": " + WindowType.Name.s + ",  " + WindowType.wufiOK.sError, this, new int[] { 1 });
                                    }
                                    // Solar protection is optional; when present it is counted,
                                    // indexed on first use and checked on every use.
                                    if (this.SolarProtection != null)
                                    {
                                        if (SolarProtection.CountUsed == 0)
                                        {
                                            SolarProtection.index_dll = SC_ProgData.ActIndexSolarProtection;
                                            SC_ProgData.ActIndexSolarProtection++;
                                        }
                                        SolarProtection.CountUsed++;
                                        if (coExCoefReq)
                                            SC_ProgData.CheckObject_Calc(SurfaceExtern.Shading_, this, new int[] { 2, 0 });

                                        SolarProtection.CheckData_WUFI_();
                                        if (SolarProtection.wufiOK.OK == false)
                                        {
                                            SC_ProgData.addErrorText(SC_D.tr("Solar protection device") + ": " + SolarProtection.Name.s + ",  " + SolarProtection.wufiOK.sError, this, new int[] { 5, 0 });
                                        }

                                    }

                                    if (WindowType.GlazingFrameDetailed.Val)
                                    {
                                        if (SC_ProgData.OKcalc)
                                        {
                                            d_Component_WindowFillingVent ww;
                                            string sEr;
                                            string sw = "";
                                            for (int i = 0; i < List_WindowFillingVent.Count; i++)
                                            {
                                                ww = (d_Component_WindowFillingVent)List_WindowFillingVent[i];
                                                if (ww.Ventilated.Val)
                                                {
                                                    if (!ww.periodsWindowVentilation.OK(out sEr, out sw)) SC_ProgData.addErrorText(sEr, this, new int[] { 2, (int)d_Zone.PagesTabZones.Windows });
                                                    if (sw != "") SC_ProgData.addWarning( sw, this);
                                                    // A ventilated gap marks the inner zone as relevant
                                                    // for window ventilation.
                                                    dZ.coWindowVentilationRelevant = true;
                                                }
                                            }
                                        }
                                    }

                                    // Overhangs are counted only when shading is calculated for
                                    // this window; otherwise a defined overhang only gives a
                                    // warning.
                                    if (this.CalculateShadow() && coWUFIplus)
                                    {
                                        if (this.WindowOverhang != null)
                                        {
                                            if (this.WindowOverhang.CountUsed == 0)
                                            {
                                                WindowOverhang.index_dll = SC_ProgData.ActIndexWindowOverhang;
                                                SC_ProgData.ActIndexWindowOverhang++;
                                            }
                                            WindowOverhang.CountUsed++;
                                            if (WindowOverhang.wufiOK.OK == false)
                                            {
                                                SC_ProgData.addErrorText(SC_D.tr("Window overhang") + ": " + WindowOverhang.Name.s + ",  " + WindowOverhang.wufiOK.sError, this, new int[] { 5, (int)d_Zone.PagesTabZones.Construction });
                                            }
                                        }                                        
                                    }
                                    else 
                                    {
                                        if ( coWUFIplus && this.WindowOverhang != null)
                                        {
                                            SC_ProgData.addWarning(SC_D.tr("Overhang defined but shading calculation is disabled"), this);
                                        }
                                    }

                                    if (SC_ProgData.OKcalc)
                                    {
                                        if (HeatTransferWindDependent())
                                        {
                                            if (SC_ProgData.OKcalc)
                                            {
                                                // The layer resistance left after removing Rsi and
                                                // Rse from 1/U must stay positive. For example, U
                                                // 1.0 with Rsi 0.13 and Rse 0.04 leaves 0.83.
                                                double dRsiRse = 1 / U_WUFI.Val - SurfaceIntern.Rs.Val - SurfaceExtern.Rs.Val;
                                                if (dRsiRse < 0.00001)
                                                    SC_ProgData.addErrorText(SC_D.tr("Rsi / Rse too high in relation to U-value"), this, new int[] { 2, 0 });
                                            }
                                        }
                                    }
                                }
                                if (!is_InnerPartition())
                                {
                                    // Optional outer climates and component surface climates (type
                                    // 4) are checked only for components that are not inner
                                    // partitions.
                                    if (HasOptionalOuterClimate())
                                    {
                                        SC_ProgData.CheckoptionalClimate(this, dZ.pVar, SurfaceExtern.IdNr_OptionalOuterClimte.Val, true, new int[] { 2, (int)d_Zone.PagesTabZones.GlobalClimates });
                                    }
                                    if (SurfaceExtern.TypeOuterClimate.Val == 4) {
                                        SC_ProgData.CheckCoomponentSurfaceClimate(this, pVar, SurfaceExtern.IdNr_CoponentSurfaceClimate.Val, new int[] { 2, (int)d_Zone.PagesTabZones.GlobalClimates });
                                    }
                                }    
                            }
                        }

                        if (coair)
                        {
                            // Air-flow relevance requires the building height.
                            pVar.Building.BuildingHeightNeeded = true;
                            int[] ia = getIndexPagesErrorAirFlow();
                            SC_ProgData.CheckObject_Calc(HeightAboveGround, this, new int[] { 0 });

                            AirFlow.CheckData_WUFIplus(ia);
                        }
                        // The groups must exist before engine indices are handed out. Each group
                        // gets one consecutive component index.
                        if (this.coCreateNewListPartOrientation) Create_ListPartOrientation();
                        foreach (d_PartOrientationAct p in this.Results.ListPartOrientationAct)
                        {
                            p.index_dll.Val = SC_ProgData.ActIndexComponent;
                            SC_ProgData.ActIndexComponent++;
                        }
                        if (coWUFIplus)
                        {
                            if (SC_ProgData.OKcalc)
                            {

                                // Distribution kind 2 uses the entered share, which is checked and
                                // added to the zone's total; kind 1 totals come from
                                // CalcPercentSolarGain.
                                if (dZ.CalcParams.KindSolarDistribution.Val == 2)
                                {
                                    SC_ProgData.CheckObject_Calc(SurfaceIntern.SolarPercent, this, new int[] { 2, 0 });
                                    if (SC_ProgData.OKcalc) { dZ.sumPercentageSolarComponents += SurfaceIntern.SolarPercent.Val; }
                                }
                                if (is_ToHeatedZone() && SC_ProgData.OKcalc)
                                {
                                    if (dZto.CalcParams.KindSolarDistribution.Val == 2)
                                    {
                                        SC_ProgData.CheckObject_Calc(SurfaceExtern.SolarPercent, this, new int[] { 2, 0 });
                                        if (SC_ProgData.OKcalc) dZto.sumPercentageSolarComponents += this.SurfaceExtern.SolarPercent.Val;
                                    }
                                }
                            }
                            if (is_Opaque())
                            {
                                if (!CalcHeatTransport.Val && !CalcMoistureTransport.Val)
                                {
                                    SC_ProgData.addErrorText(SC_D.tr("At least one option (Heat Transport calculation, Moisture Transport calculation) must be chosen"), this, new int[] { 4 });
                                }
                            }
                        }

                    }
                    // An opaque outer face tilted below 90° without explicit radiation gets a
                    // warning only.
                    if (is_Opaque() && coExCoefReq && dInclination < 90 && !ExplicitRadiationOuterSurface())
                    {
                        SC_ProgData.addWarning(SC_D.tr("Explicit radiation balance disabled but inclination is") + " " + dInclination.ToString("#0.##") + BranoRia.SC_D.sUnit( UNITid.Angle), this);
                    }
                }
            }
            // This runs even when validation failed, so the zero-area check below always sees
            // current groups.
            if (this.coCreateNewListPartOrientation) Create_ListPartOrientation();
            for (int i = 0; i < Results.ListPartOrientationAct.Count; i++)
            {
                pa = (d_PartOrientationAct)Results.ListPartOrientationAct[i];
                // Each group with an area below 1e-10 is reported; with no groups nothing is
                // reported here.
                if (pa.Area.Val < 1e-10)
                {
                    SC_ProgData.addErrorText(SC_D.tr("Area of component or its element is zero"), this, new int[] { 0 }) ;
                }
            }
        }

        public double get_Rsi_Rse()
        {
            // Example: Rsi 0.13 and Rse 0.04 give 0.17.
            double dRsi = SurfaceIntern.Rs.Val;
            double dRse = SurfaceExtern.Rs.Val;
            return dRsi + dRse;
        }

        // is to set ExportImportIWUFIplus for all included variables
        public void sendDataToDLL()
        {
            bool coWUFIplus = this.isRelevantCalcWUFIplus();
            bool coExCoefReq = coWUFIplus && is_DirectToOuterAir();
            bool coRainLoad = RainLoadRelevant();
            bool coair = is_AirFlowRelevant();
            // Components that are neither simulated nor air-flow relevant send no group data;
            // visualized opaque ones may still be sent as shading obstacles below.
            if (coWUFIplus || coair)
            {
                // Defaults for values that do not apply, e.g. shading factor 1 and 3000 for the
                // value later taken from RadiationLimitValue.
                double dSd = 0;
                double dSdI = 0;
                double dEAbs = 0;
                double dEEms = 0;
                double dSh = 1.0;
                double dMCoeff = 0;
                double dheatTrP = 0;
                double dMaxRedFactor = 1.0;
                double dcMoist = 0;
                double dGcMax = 3000;
                double dRsupplement = 0;
                double dRsupplementCavity = 0;
                double dVqualCoef = 0;
                double dPLreduction = 0;
                double dWindDependent = 0;
                double dRse = 0;
                double dd = 0;
                double dw = 0;
                double dr = 0;
                double dexTerrT = 0;
                double dfaWL = 0;
                double dfaWR = 0;
                double dfaCL = 0;
                double dcMoistRedR1 = 0;
                double dcMoistRedR2 = 0;
                // dRsiRp carries the inner face emission.
                double dRsiRp = SurfaceIntern.Emission.Val;
                double dWinMCo = -1;
                bool coConRain = false;
                int Ci = 0;
                // Cito stays -1 unless an optional outer climate applies; dWinMCo stays -1 unless
                // the outer climate is type 4.
                int Cito = -1;
                int nUsedWindwFillingWindows = 0;
                double[] iadd = null;

                d_PartOrientationAct coParts;
                d_PartOrientationLastCalc coDLLResult;
                if (coWUFIplus)
                {

                    if (is_Opaque())
                    {
                        // Ci is the assembly number for opaque components and the window type
                        // number otherwise; the initial conditions are rebuilt before they are
                        // sent.
                        Ci = IdentNrConstruction.Val;
                        setInitialConditionsAfterConstrChanged();
                    }
                    else
                    {
                        Ci = IdentNrWindowType.Val;
                        // WindowType must be resolved here; only ventilated gap records are
                        // counted.
                        if (this.WindowType.GlazingFrameDetailed.Val)
                        {
                            for (int i = 0; i < List_WindowFillingVent.Count; i++)
                            {
                                if (((d_Component_WindowFillingVent)List_WindowFillingVent[i]).Ventilated.Val) nUsedWindwFillingWindows++;
                            }
                        }
                    }

                    if (HasOptionalOuterClimate()) Cito = SurfaceExtern.IdNr_OptionalOuterClimte.Val;
                    if (SurfaceExtern.TypeOuterClimate.Val == 4)
                    {
                        dWinMCo = SurfaceExtern.IdNr_CoponentSurfaceClimate.Val;
                    }
                    // Booleans are sent as doubles through SC_D.BoolDouble.
                    dMCoeff = SC_D.BoolDouble(CalcMoistureTransport.Val);
                    dheatTrP = SC_D.BoolDouble(CalcHeatTransport.Val);
                    dMaxRedFactor = 1.0;
                    dGcMax = 3000;
                    dWindDependent = SC_D.BoolDouble(HeatTransferWindDependent());
                    // Wind-dependent transfer sends the base coefficient, otherwise the plain
                    // convective one.
                    if (dWindDependent > 0.5) dRse = SurfaceExtern.AlfaConvectiveV0.Val;
                    else dRse = SurfaceExtern.AlfaConvective.Val;
                    dd = 0;
                    dw = 0;
                    dr = 0;
                    dexTerrT = SurfaceExtern.TypeOuterClimate.Val;
                    // Zone-facing outer sides force climate type 1, and -3 forces type 3,
                    // overriding the chosen outer climate.
                    if (IdentNrZoneTo.Val > 0) dexTerrT = 1;
                    else if (IdentNrZoneTo.Val == -3) dexTerrT = 3;
                    // The thermal-only calculation forces moisture transport off and heat
                    // transport on.
                    if (pVar.OnlyThermalCalculation())
                    {
                        dMCoeff = 0;        // issue with thermal modelling - must be zero 
                        dheatTrP = 1;       // issue with thermal modelling - must be turned ON 
                    }
                    else
                    {
                        if (coRainLoad)
                        {
                            // Rain coefficients are recomputed; manual kind 2 uses the entered
                            // values, otherwise the strings are parsed, and a blank string leaves
                            // 0.
                            set_RainCoeff();
                            if (SurfaceExtern.KindRainLoad.Val == 2)  // manual insert
                            {
                                dfaWL = this.SurfaceExtern.Rain_R1.Val;
                                dfaWR = this.SurfaceExtern.Rain_R2.Val;
                            }
                            else
                            {
                                double.TryParse(sRain_R1, out dfaWL);
                                double.TryParse(sRain_R2, out dfaWR);
                            }
                            if (SurfaceExtern.KindRainAbsorption.Val == 2) dfaCL = this.SurfaceExtern.Rain_Absorption.Val;
                            else double.TryParse(sRain_Absorption, out dfaCL);
                        }
                    }

                    // The shading factor and the shading flag only apply to outer-air faces.
                    if (coExCoefReq)
                    {
                        coConRain = CalculateShadow();
                        dSh = SurfaceExtern.Shading_.Val;
                    }

                    if (is_Opaque())
                    {
                        if (coExCoefReq)
                        {
                            dEAbs = SurfaceExtern.Absorption.Val;
                            dEEms = SurfaceExtern.Emission.Val;
                        }
                        // Faces towards a heated zone or within one zone also send their outer
                        // emission.
                        if (is_InnerPartition() || is_ToHeatedZone()) dEEms = SurfaceExtern.Emission.Val;
                        dSd = this.SurfaceExtern.Sd.Val;
                        dSdI = this.SurfaceIntern.Sd.Val;


                    }
                    else
                    {
                        // Solar protection values replace the defaults only when one is assigned;
                        // ExcludeWeekends is used only for operation mode 1.
                        if (SolarProtection != null)
                        {
                            dMaxRedFactor = this.SolarProtection.MaxRedFactor.Val;
                            dcMoist = this.SolarProtection.OperationMode.Val;
                            dGcMax = this.SolarProtection.RadiationLimitValue.Val;
                            dRsupplement = this.SolarProtection.Rsupplement.Val;
                            dRsupplementCavity = this.SolarProtection.RsupplementCavity.Val;
                            dcMoistRedR1 = SC_D.BoolDouble(this.SolarProtection.RadLimitValueAccordingDIN4108.Val);
                            if (this.SolarProtection.OperationMode.Val == 1)
                                dcMoistRedR2 = SC_D.BoolDouble(this.SolarProtection.ExcludeWeekends.Val);
                            dVqualCoef = 0;
                            dPLreduction = 0;
                        }
                        if (coConRain)
                        {
                            // Overhang sizes are sent only for visualized windows with shading.
                            if (this.WindowOverhang != null && Visual.Val)
                            {
                                if (coExCoefReq && is_Transparent())
                                {
                                    dd = this.WindowOverhang.Depth.Val;
                                    dw = this.WindowOverhang.TopSpacing.Val;
                                    dr = this.WindowOverhang.SideSpacing.Val;
                                }
                            }
                        }
                    }
                    // The initial water content per layer is passed in the same order as the
                    // assembly layers.
                    iadd = new double[this.ListLayersInitialCond.Count];
                    for (int n = 0; n < this.ListLayersInitialCond.Count; n++) iadd[n] = ((d_Layer_InitialCondition)ListLayersInitialCond[n]).WC.Val;
                }
                // Results keep the overhang sizes and both emissions used for this run.
                Results.DepthWindowOverhang.Val = dd;
                Results.TopSpacingWindowOverhang.Val = dw;
                Results.SideSpacingWindowOverhang.Val = dr;
                Results.EmissionSurfaceInner.Val = SurfaceIntern.Emission.Val;
                Results.EmissionSurfaceOuter.Val = SurfaceExtern.Emission.Val;
                for (int ip = 0; ip < Results.ListPartOrientationAct.Count; ip++) // for all parts orientations with including of the component
                {
                    coParts = (d_PartOrientationAct)Results.ListPartOrientationAct[ip]; // actual orientation

                    // Main data go for every group, keyed by the group's running index.
                    SC_WUFIplus.setComponentMainData_dll(SC_WUFIplus.idVar, coParts.index_dll.Val,
                                                SC_D.BoolInt(coWUFIplus), SC_D.BoolInt(coair), IdentNrZone.Val, IdentNrZoneTo.Val, IdentNr.Val);

                    if (coWUFIplus)
                    {
                        // Values are positional, so adding or moving one shifts every later value.
                        // Solar shares are split by group area, e.g. share 0.1 and a 3 m² group in
                        // a 12 m² component send 0.025.
                        SC_WUFIplus.setComponentData_dll(SC_WUFIplus.idVar, coParts.index_dll.Val, SC_D.BoolInt(is_Opaque()),
                                                          Ci, Cito, new double[] {
                                            coParts.Area.Val, coParts.Azimuth_N_.Val, coParts.Inclination.Val, coParts.U.Val, this.SurfaceIntern.AlfaConvective.Val,
                                            this.SurfaceIntern.AlfaRadiant.Val, dSd, dSdI, dEAbs, dEEms, dSh, dheatTrP,
                                            dMCoeff, SC_D.BoolDouble( ExcludingCapilaryCond.Val), SC_D.BoolDouble( ExcludingLatentHeatEvaporation.Val),
                                            SC_D.BoolDouble( ExcludingLatentHeatFusion.Val), SC_D.BoolDouble( IncreasedAccuracy.Val), SC_D.BoolDouble( AdaptedConvergence.Val), 
                                            SC_D.BoolDouble(ExplicitRadiationOuterSurface()),
                                            this.SurfaceIntern.SolarPercent.Val * coParts.Area.Val / Area,
                                            this.SurfaceExtern.SolarPercent.Val * coParts.Area.Val / Area,
                                            dfaWL, dfaWR, dfaCL, dMaxRedFactor, dcMoist, dGcMax, dexTerrT, dWindDependent, dd, dw, dr, SC_D.BoolInt(coConRain),
                                            dRsupplement, coParts.FrameFactor.Val, dcMoistRedR1, dRsiRp, dRse,
                                            SurfaceExtern.AlfaRadiant.Val, SurfaceExtern.AlfaWinWard.Val, SurfaceExtern.AlfaLeeWard.Val, 
                                            dVqualCoef, dPLreduction, dRsupplementCavity, dcMoistRedR2, iType,
                                            coParts.WidthGlazingCavity.Val, coParts.HeightGlazingCavity.Val, nUsedWindwFillingWindows, 1, dWinMCo, coParts.UFrame.Val,
                                            TN.Index + 1});

                        // A convective coefficient entered as a code is passed in addition; the
                        // outer one only when wind dependence is off.
                        if (!HeatTransferWindDependent())    // set Surface coefficients in case of wind dependency
                        {
                            SC_WUFIplus.SetDataIfCoded_dll(2, coParts.index_dll.Val, 1, 0, SurfaceExtern.AlfaConvective);
                        }
                        SC_WUFIplus.SetDataIfCoded_dll(2, coParts.index_dll.Val, 0, 0, SurfaceIntern.AlfaConvective);
                        if (is_Opaque())
                        {
                            SC_WUFIplus.SetDataIfCoded_dll(2, coParts.index_dll.Val, 2, 0, SurfaceIntern.Sd);
                            SC_WUFIplus.SetDataIfCoded_dll(2, coParts.index_dll.Val, 3, 0, SurfaceExtern.Sd);
                        }

                        SC_WUFIplus.setInitialConditionsComponent_dll(SC_WUFIplus.idVar, coParts.index_dll.Val, InitialTemperature.Val, 
                                                                       ListLayersInitialCond.Count, iadd);

                        double ddd;
                        // Triangles of every polygon in the group are sent when longwave exchange
                        // or shading applies; overhang plates only with shading and a depth above
                        // 0.001.
                        if (pVar.InnerLongwaveExchange || coConRain)
                        {
                            for (int i = 0; i < coParts.IDPolygons.CountVal(); i++) // for all as included evaluated polygons
                            {
                                d_Polygon pol = this.ListPolygonNr.getPolygonWithNr(coParts.IDPolygons.iVal(i));
                                sendDataToDLL_Triangles_(coParts.index_dll.Val, pol, false);
                            }
                            if (dd > 0.001 && coConRain)
                            {
                                for (int i = 0; i < coParts.OGLdrawOverhang.List_Polygons.Count; i++)
                                {
                                    sendDataToDLL_TrianglesOverhang_(IdentNr.Val, (c_polygon)coParts.OGLdrawOverhang.List_Polygons[i]);
                                }
                            }
                        }
                        if (is_Transparent())
                        {
                            if ((int)dcMoist == 3)    // Operation Mode = 3 - free hours from a file
                            {
                                if (SolarProtection.Period_File.Selection.Val == 2)
                                {
                                    // A file-column source sends one period entry pointing to the
                                    // file and column; otherwise the period list is sent.
                                    SC_WUFIplus.setPeriod_dll(SC_WUFIplus.idVar, 4, coParts.index_dll.Val, 0, 0, 0, -1, -1);
                                    SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, 4, coParts.index_dll.Val, 0, 0,
                                        SolarProtection.Period_File.FileFileColumn.IdentNrFile.Val,
                                        SolarProtection.Period_File.FileFileColumn.IdentNrFileColumn.Val, 1, 0);
                                }
                                else
                                {
                                    SolarProtection.ListPeriod.sendDataToDLL_(4, coParts.index_dll.Val, 0, 0, 0, 1.0, new Int_N[] {SolarProtection.Unit_Period});
                                }
                            }
                        }
                        if (nUsedWindwFillingWindows>0)
                        {
                            d_Component_WindowFillingVent ww;
                            int ii = 0;
                            for (int i = 0; i < List_WindowFillingVent.Count; i++)
                            {
                                ww = (d_Component_WindowFillingVent)List_WindowFillingVent[i];
                                if (ww.Ventilated.Val)
                                {
                                    // Ventilated records are numbered consecutively, skipping the
                                    // others.
                                    ww.periodsWindowVentilation.sendDataToDLL(8, coParts.index_dll.Val, ii, -1,1, ww.IndexLayerVentilated.Val);
                                    ii++;
                                }
                            }
                        }
                        // shading factors and view factors
                        ddd = 0;
                        // The call with zero sizes is made first for every group; when cached
                        // factors fit, it is repeated below with their dimensions before the
                        // factors are set.
                        SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, -200 /* GetCountShadingFactors */ , coParts.index_dll.Val, 0, 0, 0, ref ddd, null);
                        // Cached shading and view-factor results are matched to groups by
                        // position. They are valid only while the group order matches the previous
                        // calculation.
                        if (ip < this.Results_PrevCalc.ListPartOrientationLastCalc.Count)
                        {
                            // Cached values are used only when the previous result set has a group
                            // at this position.
                            coDLLResult = (d_PartOrientationLastCalc)Results_PrevCalc.ListPartOrientationLastCalc[ip];
                            // Cached shading factors are used only when shading preprocessing is
                            // not requested for this variant.
                            if (coConRain && !this.pVar.coPreprocessShading)
                            {
                                if (ip < this.listShadingRes.Count)
                                {
                                    d_ShadingRes result = (d_ShadingRes)this.listShadingRes[ip];
                                    int ai = result.ShadingFactors.GetLength(0);
                                    int ai2 = result.ShadingFactors.GetLength(1);
                                    // Only a real factor table (more than one row and one column)
                                    // replaces the engine's own shading calculation.
                                    if (ai > 1 && ai2 > 1)
                                    {
                                        SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, -200 /* GetCountShadingFactors */ , coParts.index_dll.Val, ai, ai2, 0, ref ddd, null);
                                        for (int i = 0; i < ai; i++)
                                        {
                                            for (int j = 0; j < ai2; j++)
                                            {
                                                SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, -201, coParts.index_dll.Val, i, j,
                                                    0, ref result.ShadingFactors[i, j], null);
                                            }
                                        }
                                        // The diffuse shading value is passed after the table.
                                        SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, -202, coParts.index_dll.Val, 0, 0, 0, ref result.ShadingDiffuse.Val, null);
                                    }
                                }
                            }
                            if (ip < this.listViewFactorsRes.Count)
                            {
                                d_ViewFactorRes VFR = (d_ViewFactorRes)this.listViewFactorsRes[ip];
                                // Each view factor is passed with its target index, factor,
                                // Gebhart factor and two side flags.
                                if (VFR.ListViewFactors.Count > 0 && ! this.pVar.coPreprocessViewFactors)
                                {
                                    SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, -210 /* GetCountViewfactors */, coParts.index_dll.Val, 0, VFR.ListViewFactors.Count, 0, ref ddd, null);
                                    for (int i = 0; i < VFR.ListViewFactors.Count; i++)
                                    {
                                        d_ViewFactor vf=(d_ViewFactor)VFR.ListViewFactors[i];
                                        SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, -211 /* setVFi */ , coParts.index_dll.Val, 0, i, vf.IndexComponent.Val, ref ddd, null);
                                        SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, -212 /* setVFValue */ , coParts.index_dll.Val, 0, i, 0, ref vf.ViewFactor.Val, null);
                                        SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, -213 /* setVFGebValue */ , coParts.index_dll.Val, 0, i, 0, ref vf.GebhartFactor.Val, null);
                                        ddd = SC_D.BoolDouble(vf.ReverseSide1.Val);
                                        SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, -214 /* setVFBool1 */ , coParts.index_dll.Val, 0, i, 0, ref ddd, null);
                                        ddd = SC_D.BoolDouble(vf.ReverseSide2.Val);
                                        SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, -215 /* setVFBool2 */ , coParts.index_dll.Val, 0, i, 0, ref ddd, null);
                                    }
                                }
                            }
                        }
                    }
                    // Air-flow data are sent per group.
                    if ( coair )AirFlow.sendDataToDLL(coParts);
                }
            }

            if (!coWUFIplus)
            {
                // Opaque surfaces that are not simulated are still sent as shading obstacles, with
                // index -1.
                if ( this.pVar.Building.BuildingNumerics.ShadingCalculation.Val == true && Visual.Val)
                {
                    if (Art.Val == 1)
                    {
                        foreach (d_ObjectNr o in this.ListPolygonNr)
                            sendDataToDLL_Triangles_(-1, o.Polygon, false);
                    }
                }
            }
        }   

        // is to set ExportImportIWUFIplus for all included variables
        public void sendDataToDLL_Triangles_(int index_o, d_Polygon pol_, bool coCheckGlassRevealDist)
        {
            // pol starts as the given polygon and is replaced by a shrunken copy only for windows
            // meeting the reveal conditions below.
            d_Polygon pol = pol_;

            // Shrinking needs the check flag, a shadow selection other than 2, a window with a
            // mean reveal distance above 0.001 and a resolved window type, under the Passive House
            // scope or with detailed glazing under WUFIplus.
            if (coCheckGlassRevealDist)
            {
                if (this.pVar.PH_Variant.SelectionShadow_PH.Val != 2)
                    if (this.is_Transparent())
                        if (Results.ActMeanGlassRevealDistancePH_.Val > 0.001)
                            if (this.WindowType != null)
                                if (SC_ProgData.Scope_PassiveHouse() || (SC_ProgData.Scope_WUFIplus() && this.WindowType.GlazingFrameDetailed.Val))
                                {
                                    pol = new d_Polygon();
                                    pol.Assign(pol_);
                                    // The copy keeps the original's triangles for other polygons,
                                    // its identity and its parent.
                                    pol.TrianglesShadingOtherPolygons = pol_.TrianglesShadingOtherPolygons;
                                    pol.IdentNr = pol_.IdentNr;
                                    pol.IdentNrParent = pol_.IdentNrParent;
                                    pol.ParentComponent = pol_.ParentComponent;
                                    List_Point lp = null;
                                    // The window outline is shrunk by the mean glass-reveal
                                    // distance, rounded to 6 decimals, so shading is computed on
                                    // the glazing alone.
                                    d_Point.EnlargeShrinkPoints(pol_.getListPoint(), -Math.Round(this.Results.ActMeanGlassRevealDistancePH_.Val, 6), ref lp);
                                    pol.ListPointNr.Clear();
                                    pol.AddPointsNoCheck(lp);
                                    pol.BreakIntoTriangles_(false);
                                    // The first shrunken point becomes the start point.
                                    pol.VectorStartNormal.x = ((d_Point)lp[0]).X.Val;
                                    pol.VectorStartNormal.y = ((d_Point)lp[0]).Y.Val;
                                    pol.VectorStartNormal.z = ((d_Point)lp[0]).Z.Val;
                                }
            }
            int j = 0;
            int id = -1;
            int type_ = 1;
            // Polygons without a parent send id -1 and type 1; window polygons send type 2.
            if (pol.ParentComponent != null)
            {
                id = pol.ParentComponent.IdentNr.Val;
                if (pol.ParentComponent.Art.Val == 2) type_ =  2;
            }
            // The buffer holds a normal vector and a start point (two triples) followed by the
            // triangle points. Its size covers the larger triangle list, with at least 6 entries.
            int nc = Math.Max(pol.Triangles.Count, pol.TrianglesShadingOtherPolygons.Count);
            if (nc < 6) nc = 6;
            // Example: 12 triangle points and 4 for others give nc 12 and a 42-element buffer; 3
            // points give the minimum nc of 6 and 24 elements.
            double[] vertexData = new double[(nc + 2) * 3];
            double absClimbX, absClimbY, absClimbZ;
            // getShiftRevealDepthWindows supplies an offset added to every sent point; for
            // obstacle sends (index below 0) the offset is still added, but the reveal faces are
            // skipped.
            bool coClimb = pol.getShiftRevealDepthWindows(out absClimbX, out absClimbY, out absClimbZ);
            if (index_o < 0) coClimb = false;

            SC_ProgData.setVertixesToArray(ref j, vertexData, new object[] { pol.VectorNormal });
            vertexData[j++] = pol.VectorStartNormal.x + absClimbX;
            vertexData[j++] = pol.VectorStartNormal.y + absClimbY;
            vertexData[j++] = pol.VectorStartNormal.z + absClimbZ;

            for (int i = 0; i < pol.Triangles.Count; i++)
            {
                OGL_Vector o = (OGL_Vector)pol.Triangles[i];
                vertexData[j++] = o.x + absClimbX;
                vertexData[j++] = o.y + absClimbY;
                vertexData[j++] = o.z + absClimbZ;
            }

            // Own triangles are sent only with a valid group index; the count includes the two
            // leading triples.
            if ( index_o >= 0 ) // sending triangles as close polygon
                SC_WUFIplus.setTrianglesComponent_dll(SC_WUFIplus.idVar, index_o, 
                                pol.IdentNr.Val, pol.IdentNrParent, id, type_, pol.Triangles.Count + 2, vertexData); 
            // Triangles that shade other polygons are sent as an obstacle with index -1.
            if (pol.TrianglesShadingOtherPolygons.Count > 0)
            {
                // The second send reuses the buffer and keeps the normal and start point in its
                // first six slots.
                j = 2 * 3;  // jump the first triangle
                for (int i = 0; i < pol.TrianglesShadingOtherPolygons.Count; i++)
                {
                    OGL_Vector o = (OGL_Vector)pol.TrianglesShadingOtherPolygons[i];
                    vertexData[j++] = o.x + absClimbX;
                    vertexData[j++] = o.y + absClimbY;
                    vertexData[j++] = o.z + absClimbZ;
                }
                SC_WUFIplus.setTrianglesComponent_dll(SC_WUFIplus.idVar, -1,
                                pol.IdentNr.Val, pol.IdentNrParent, id, type_, pol.TrianglesShadingOtherPolygons.Count + 2, vertexData);
            }
			// Except under shadow selection 3, the reveal sides are built from the unshrunk
			// outline.
			if ( pVar.PH_Variant.SelectionShadow_PH.Val != 3) pol = pol_; // shrink is enlarged back
            // Reveal faces are built only for group sends with an offset.
            if (index_o >= 0 && coClimb)
                {
                    int ipCount = pol.ListPointNr.Count;
                    d_Point p1, p2;
                    d_Point PP1 = new d_Point();
                    d_Point PP2 = new d_Point();
                    OGL_Vector v;
                    OGL_Vector v1 = new OGL_Vector();
                    OGL_Vector v2 = new OGL_Vector();
                    // Each outline edge yields one reveal quad between the original points and the
                    // points shifted by the reveal offset. The quad is sent as type 10 with its
                    // own normal.
                    for (int i = 1; i <= ipCount; i++)
                    {
                        p1 = (d_Point)pol.ListPointNr.Point(i - 1);
                        // The last edge wraps back to the first point.
                        if (i == ipCount) p2 = (d_Point)pol.ListPointNr.Point(0);
                        else p2 = (d_Point)pol.ListPointNr.Point(i);
                        PP1.X.Val = p1.X.Val + absClimbX;
                        PP1.Y.Val = p1.Y.Val + absClimbY;
                        PP1.Z.Val = p1.Z.Val + absClimbZ;
                        PP2.X.Val = p2.X.Val + absClimbX;
                        PP2.Y.Val = p2.Y.Val + absClimbY;
                        PP2.Z.Val = p2.Z.Val + absClimbZ;
                        v1.SetPoints(p1, p2);
                        v2.SetPoints(p1, PP1);
                        // The face normal is the cross product of the edge direction and the
                        // offset direction.
                        v = OGL_Vector.CrossProduct(v1.Normalized(), v2.Normalized());
                        v.Normalize();
                        j = 0;
                        // Layout: normal, start point, then the triangles (p1, PP1, PP2) and (p1,
                        // PP2, p2), 8 triples in all.
                        SC_ProgData.setVertixesToArray(ref j, vertexData, new object[] { v, p1, p1, PP1, PP2, p1, PP2, p2 });
                        SC_WUFIplus.setTrianglesComponent_dll(SC_WUFIplus.idVar, -1, pol.IdentNr.Val, pol.IdentNrParent, id, 10, 8, vertexData);
                    }
                }
        }

        // is to set ExportImportIWUFIplus for all included variables
        public void sendDataToDLL_TrianglesOverhang_(int IdentNr_Component, c_polygon cpol)
        {
            // The overhang is sent only when it has more than two triangle points. The fixed
            // normal (0,0,1) and the first point fill the two leading triples.
            if (cpol.Triangles.Count > 2)
            {
                Double[] vertexData = new Double[(cpol.Triangles.Count + 2) * 3];
                vertexData[0] = 0; vertexData[1] = 0; vertexData[2] = 1;
                // Points start after the two leading triples; the first point is also copied into
                // slots 3 to 5 as the start point.
                int j = 6;
                for (int i = 0; i < cpol.Triangles.Count; i++)
                {
                    c_point o = (c_point)cpol.Triangles[i];
                    vertexData[j++] = o.x;
                    vertexData[j++] = o.y;
                    vertexData[j++] = o.z;
                    if (i == 0)
                    {
                        vertexData[3] = o.x;
                        vertexData[4] = o.y;
                        vertexData[5] = o.z;
                    }
                }
                // Plates are sent as type 11 obstacles, with the given number in the component
                // field.
                SC_WUFIplus.setTrianglesComponent_dll(SC_WUFIplus.idVar, -1,
                                    -1, -1, IdentNr_Component, 11, cpol.Triangles.Count + 2, vertexData);
            }
        }

        public void ToggleResults(int nrAction)
        {
            if (nrAction == 0) {
                // Action 0 keeps the current results as the previous set and starts a new set. The
                // groups are copied, and the overhang geometry is shared by reference.
                this.Results_PrevCalc = this.Results;
                this.Results = new d_ComponentResults(this.pVar, this);
                // The save flag and the stored relevance flags are carried into the new set.
                this.Results.SaveResults.Assign(Results_PrevCalc.SaveResults);
                this.Results.ListPartOrientationAct.Assign(Results_PrevCalc.ListPartOrientationAct, Num_GetObjects.ChangeMakeChange);
                this.Results.isRelevantCalcWUFIplus.Val = Results_PrevCalc.isRelevantCalcWUFIplus.Val;
                this.Results.InnerComponent.Val = Results_PrevCalc.InnerComponent.Val;
                this.Results.InterzoneComponent.Val = Results_PrevCalc.InterzoneComponent.Val;
                this.Results.AirFlowRelevant.Val = Results_PrevCalc.AirFlowRelevant.Val;
                d_PartOrientationAct po;
                d_PartOrientationAct paNew;
                for (int i = 0; i < Results_PrevCalc.ListPartOrientationAct.Count; i ++)
                {
                    po = (d_PartOrientationAct)Results_PrevCalc.ListPartOrientationAct[i];
                    paNew = (d_PartOrientationAct)Results.ListPartOrientationAct[i];
                    paNew.OGLdrawOverhang = po.OGLdrawOverhang;
                }
            }
            else if (nrAction == 1)
            {
                // Before restoring, the previous set takes over the result flag and the calculated
                // hours of the discarded set.
                this.Results_PrevCalc.Graph.coHasResults = Results.Graph.coHasResults;
                this.Results_PrevCalc.Graph.sumHorsCalculated = this.Results.Graph.sumHorsCalculated;
                // Action 1 restores the previous results and carries over the flags from the
                // discarded set.
                this.Results = this.Results_PrevCalc;
                // The restored graph is set to the variant's calculation month.
                this.Results.Graph.indexMonth = pVar.IndexMonthCalc.Val;
            }
            else if (nrAction == 2)
            {
                // Action 2 clears only the curve list.
                this.Results.Graph.ListCurves.Clear();
            }
            else if (nrAction == 999)
            {
                // Action 999 merges export selections by index into the new graph and then drops
                // the previous set.
                if (this.Results_PrevCalc != null){     // is created temporary
                    this.Results.Graph.ListPageTemplate.Assign(Results_PrevCalc.Graph.ListPageTemplate);
                    // The graph data cannot be transfered by .Assign
                    d_Curve oldCurve, newCurve;
                    d_CurveDraw oldCurveD, newCurveD;

                    for (int i = 0; i < Results_PrevCalc.Graph.ListCurves.Count; i++) // reassign SelectedForExport
                    {
                        // Curves are matched by position; extra old or new curves are left alone.
                        if (i < Results.Graph.ListCurves.Count)
                        {
                            oldCurve =  (d_Curve)Results_PrevCalc.Graph.ListCurves[i];
                            newCurve = (d_Curve)Results.Graph.ListCurves[i];
                            newCurve.SelectedForExport.Val = oldCurve.SelectedForExport.Val;
                        }
                    }
                    ArrayList curvesNew = Results.Graph.getAllCurvesDraw_XAxisIsTime_h(true);           // these will be overwritten
                    ArrayList curvesOld = Results_PrevCalc.Graph.getAllCurvesDraw_XAxisIsTime_h(true);
                    for (int i = 0; i < curvesNew.Count; i++)
                    {
                        if (i < curvesOld.Count)
                        {
                            oldCurveD = (d_CurveDraw)curvesOld[i];
                            newCurveD = (d_CurveDraw)curvesNew[i];
                            newCurveD.SelectedForExport.Val = oldCurveD.SelectedForExport.Val;
                        }
                    }
                    Results.Graph.Assign(this.Results_PrevCalc.Graph, Num_GetObjects.ChangeMakeChange);

                    // The previous set is dropped only in this branch; without a previous set
                    // nothing happens.
                    this.Results_PrevCalc = null;
                }
            }
        }

        public void CreateOutputData_WUFIplus(string cname, RS_Output.C_OutputPredefined OutputPredefined)
        {
    		// The general data table uses the OutPutAll field set of this component.
    		RS_Output.Output_SmallTable otab = OutputPredefined.NewSmallTable(cname + ": " + BranoRia.SC_D.tr("General data"), 
			                                                                    this, Num_GetObjects.OutPutAll, new double[]{9, 8});
            otab.dYTop = 0.4;
            bool coair = is_AirFlowRelevant();
            // Air-flow output and, for relevant non-visualized components, the area calculator
            // follow.
            if (coair) AirFlow.CreateOutputData_WUFIplus(cname, OutputPredefined);
            if (!Visual.Val && (isRelevantCalcWUFIplus() || coair))
                Calculator_Area_NV.CreateOutput((object)Area_NV, 0, OutputPredefined);
        }



        /// <summary>
        ///  Create output for variables internaly used in NON WUFI mode
        /// </summary>
        /// <param name="OutputPredefined">Output predefined</param>
        public void CreateOutput_WUFIplus(RS_Output.C_OutputPredefined OutputPredefined)
        {
            // The attachment list is refreshed from the active variant before output starts.
            SC_ProgData.setList_ComponentAttachement(SC_ProgData.VariantAct.Building);
		    OutputPredefined.NewOutputTopic(BranoRia.SC_D.tr("Input data"), "WUFI®Passive", SC_ProgData.sFootnote(), 0, true);
            string cname = this.Component_Nr();
            this.CreateOutputData_WUFIplus(cname, OutputPredefined);
                                
            if (this.isRelevantCalcWUFIplus())
            {
                getConstructionWindowType_();
                if (is_Opaque())
                {
                    if (this.Construction != null)
                    {
                        System.Collections.ArrayList lrm = new System.Collections.ArrayList();
                        // The assembly's resistance list is reset to this component's Rsi + Rse,
                        // so its output uses this component's surfaces.
                        Construction.list_suRsiRse.Clear();
                        Construction.Add_suRsiRse(get_Rsi_Rse());
                        Construction.CreateOutput(OutputPredefined, true);
                        Construction.Retrieve_Mat(lrm, null);
                        d_Construction.CreateOutput_Materials(OutputPredefined, lrm);
                    }
                }
                else if (is_Transparent())
                {
                    if (this.WindowType != null)
                    {
                        WindowType.CreateOutput(OutputPredefined, true,this);
                    }
                    if (this.SolarProtection != null)
                    {
                        SolarProtection.CreateOutput(OutputPredefined, true);
                    }
                }
                // Results follow the input data, under new topics.
                CreateOutputResults_WUFIplus(cname, OutputPredefined, true);
            }
        }


        public void CreateOutputResults_WUFIplus(string sn, RS_Output.C_OutputPredefined OutputPredefined, bool coNewTopics)
        {
            bool coResult, coShadow, coVF;
            // Shading and view-factor sections need the WUFIplus or DIN4108_2 scope and the
            // matching variant setting; dZ must be assigned here.
            coResult = pVar.Graph.ResultsAvailable();
            coShadow = (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2()) && pVar.Building.BuildingNumerics.ShadingCalculation.Val;
            coVF = (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2()) && pVar.InnerLongwaveExchange;
            coVF = coVF && dZ.InnerLongwaveExchange();
            
            // A longwave exchange in the outer zone also enables view factors.
            if (dZto != null) coVF = coVF || dZto.InnerLongwaveExchange();

            if (this.isRelevantCalcWUFIplus())
            {
                if (coResult || coShadow || coVF)
                {
                    if ( coNewTopics )OutputPredefined.NewOutputTopic(BranoRia.SC_D.tr("Results"), "WUFI®Passive", SC_ProgData.sFootnote(), 0,true);
                    if (coShadow)
                    {
                        // Diffuse shading is reported for outer-air faces that are not inner
                        // components.
                        if (this.is_DirectToOuterAir() && !this.Results.InnerComponent.Val)
                            this.Results.CreateOutputResShadingDiffuse_WUFIplus(sn, OutputPredefined, pVar);
                    }
                    if (coVF)
                    {
                        this.Results.CreateOutputResViewFactors_WUFIplus(sn, OutputPredefined, this.pVar);
                    }
                    if (coResult)
                    {
                        // Layer results appear for opaque components only; most other sections are
                        // skipped for inner components.
                        if (this.is_Opaque())
                        {
                            this.Results.CreateOutputResLayers_WUFIplus_(sn, OutputPredefined);
                            if (!this.Results.InnerComponent.Val) Results.CreateOutputResUeff_WUFIplus(sn, OutputPredefined);
                        }
                        if (!this.Results.InnerComponent.Val) Results.CreateOutputResSolarRadiation_WUFIplus(sn, this.is_Transparent(), this.is_DirectToOuterAir(), OutputPredefined);
                        if (this.Results.AirFlowRelevant.Val && !this.Results.InnerComponent.Val) Results.CreateOutputResAirFlowSimulation_WUFIplus(sn, OutputPredefined);
                        if (is_Opaque() && !pVar.Graph.OnlyThermalCalculated.Val)
                        {
                            Results.CreateOutputResnumericalQuality_WUFIplus(sn, OutputPredefined);
                        }
                    if (coNewTopics)
                        OutputPredefined.NewOutputTopic(-99, BranoRia.SC_D.tr("User defined"), "WUFI®Passive", SC_ProgData.sFootnote(), 0);
                    }
                }
            }
        }

        // Yields the climate name
        public string getClimateName()
        {
            string s = "";
            // Type 1 names the inner zone, the outer zone or the variant climate by attachment,
            // and gives an empty name for ground; type 2 names the optional climate; other types
            // give an empty string.
            if (this.SurfaceExtern.TypeOuterClimate.Val == 1) {
                if (this.is_InnerPartition()) s = BranoRia.SC_D.tr("Inner component") + " (" + BranoRia.SC_D.tr("zone") + " " + dZ.Name.s + ")";
                else if (is_ToHeatedZone() || is_ToAttachedZone()) s =BranoRia.SC_D.tr("To zone") + " " + dZto.Name.s;
                else if (is_DirectToOuterAir()) s = pVar.Climate.getName();
            } 
            else if (this.SurfaceExtern.TypeOuterClimate.Val == 2)
            {
                d_Climate_Optional cO = (d_Climate_Optional)pVar.Climate.ListClimateOptional.getObjectWithNr(this.SurfaceExtern.IdNr_OptionalOuterClimte.Val);
                if (cO != null) s = cO.getBez();
            }
            return s;
        }

        public void ActualizeStartEndDateTime (DateTime start, DateTime end)
        {
            // Air-flow periods are always updated; solar protection periods only for simulated
            // components that have one assigned.
            SC_WUFIplus.ActualizeStartEndDateTime_(start, end, new List_Period[] {this.AirFlow.ListPeriod } );
            if (isRelevantCalcWUFIplus())
            {
                getConstructionWindowType_();
                if (SolarProtection != null)
                {
                    SC_WUFIplus.ActualizeStartEndDateTime_(start, end, new List_Period[] { this.SolarProtection.ListPeriod });
                }
            }
        }
        
        // Methods for Preprothermal calculation
        public bool relevantForPreprocessPHShading()
        {
            // Windows on a heated zone facing outer air; ControlSum uses the same test.
            return this.is_AtHeatedZone() && this.is_Transparent() && this.is_DirectToOuterAir();
        }
        public void sendDataToDLLPreprocessPHShading()
        {
            double dXd, dXh, dXH;
            d_PartOrientationAct pa;
            if ( this.relevantForPreprocessPHShading() )
            {
                // Overhang sizes default to 0 when no overhang is assigned.
                dXd = 0;
                dXh = 0;
                dXH = 0;
                if ( this.WindowOverhang != null )
                {
                    dXd = this.WindowOverhang.Depth.Val;
                    dXh = this.WindowOverhang.TopSpacing.Val;
                    dXH = this.WindowOverhang.SideSpacing.Val;
                }
                for (int i = 0; i < this.Results.ListPartOrientationAct.Count; i++) 
                {
                    pa = (d_PartOrientationAct)this.Results.ListPartOrientationAct[i];
                    // Starts from the full group area; the sent area is this value times the piece
                    // count, e.g. 1.5 m² and count 4 send 6 m².
                    pa.AreaShrinkedDueToShading = pa.Area.Val;
                    // Under shadow selection 1, the window area is reduced for the reveal before
                    // it is multiplied by the group count.
                    if ( pVar.PH_Variant.SelectionShadow_PH.Val == 1 && is_Transparent() && this.Results.ActMeanGlassRevealDistancePH_.Val > 0.01 )
                    {
                        pa.Calc_AreaShrinkedDueToShading(this.Results.ActMeanGlassRevealDistancePH_.Val, ListPolygonNr);
                    }

                    SC_WUFIplus.setComponentDataPHShading_dll(SC_WUFIplus.idVar, pa.index_dll.Val, SC_D.BoolInt(this.is_Opaque()), 
                            new double[] {pa.AreaShrinkedDueToShading * pa.count.Val, pa.Azimuth_N_.Val, pa.Inclination.Val, 
                            dXd, dXh, dXH});
                    for (int j = 0; j < pa.IDPolygons.CountVal(); j++)
                    {
                        d_Polygon pol = this.ListPolygonNr.getPolygonWithNr(pa.IDPolygons.iVal(j));
                        // Polygons are sent with the reveal check on, so their outline may be
                        // shrunk.
                        sendDataToDLL_Triangles_(pa.index_dll.Val, pol, true);
                        if (dXd > 0.0001)
                        {
                            // Overhang plates are matched to polygons by index within the group.
                            if (j < pa.OGLdrawOverhang.List_Polygons.Count)
                            {
                                sendDataToDLL_TrianglesOverhang_(pa.index_dll.Val, (c_polygon)pa.OGLdrawOverhang.List_Polygons[j]);
                            }
                        }
                    }
                }
            }
            else 
            {
                // Other visualized opaque components are sent only as obstacles, with index -1.
                if (this.Visual.Val == true)
                {
                    if (this.Art.Val == 1)
                    {
                        foreach(d_ObjectNr on in this.ListPolygonNr) sendDataToDLL_Triangles_(-1, on.Polygon, false);
                    }
                }
            }
        }
    }
}
