/*
 * Holds the inputs of one ground interface for the passive house calculation and hands them out in
 * lists chosen by a mode. getObjects decides which fields a caller gets: all of them for storage,
 * or only the geometry, U-values and parameters that the current FloorSlabType needs.
 * CheckData_PH, CalculatorInfo and CreateOutput_FoundationInterface all build on those
 * type-dependent lists, so they follow FloorSlabType too. SendData_PH passes the values, together
 * with the ground and groundwater data of the variant's climate, to the calculation case in one
 * add_floorslab call, with NaN for each value that is not valid. Check_Correct_Names renames three
 * shared fields so that their captions fit the current type.
 */
using System.Collections;
using BranoRia;
using RS_Calculator;
using RS_Output;

namespace Building_3D
{
    /// <summary>
    /// One interface of the building to the ground (floor slab, basement or crawl space) of the
    /// passive house calculation. Until data version 40 the first interface was stored on the
    /// building part (the _Utv39 fields of dBuildingPart_PH, same order in ZoneDataPH).
    /// Floor slab types: 1 heated basement, 2 unheated basement, 3 slab on grade, 4 crawl space,
    /// 5 ground temperatures given by phase shift and harmonic fraction.
    /// </summary>
    public class dPH_FoundationInterface : C_Basic
    {
        /// <summary>
        /// Owning variant. SendData_PH reads the ground and groundwater data from its Climate, and
        /// CheckData_PH reports errors against its Building.
        /// </summary>
        public d_Variant pVar;
        /// <summary>
        /// Starts at -1. Only the XML and the default list carry it; ZoneDataPH leaves it out,
        /// along with Name.
        /// </summary>
        public Int_N IdentNr = new Int_N(-1);
        public String_N Name = new String_N("", "Name", 40);

        public Int_NV FloorSlabTypeSetting = new Int_NV("Setting", 6, SC_ProgData.indexListPH_TypeSetting);
        /// <summary>
        /// Defaults to 2, the unheated basement. This choice sets which values the type-dependent
        /// lists of getObjects contain.
        /// </summary>
        public Int_NV FloorSlabType = new Int_NV("Type", 2, SC_ProgData.indexListPH_FloorSlabType);
        public Int_NV PositionPerimeterInsulation = new Int_NV("Position of the perimeter insulation",1, SC_ProgData.indexListPH_PositionPerimeterInsulation);
        public String_NV AirChangeRate = new String_NV("Basement ventilation ACH", UNITid.ACHluft, 0.5, 4, 0, 100);
        public String_NV PerimeterInsulationWidthDepth = new String_NV("Perimeter insulation width/depth", UNITid.Laenge, 1, 6, 0, 10);
        public String_NV PerimeterInsulationThickness = new String_NV("Thickness of perimeter insulation", UNITid.dicke, 0.05, 6, 0, 10);
        public String_NV ConductivityPerimeterInsulation = new String_NV("Conductivity perimeter insulation", UNITid.Lambda, 0.1, 6, 0, 10);
        public String_NV PhaseShiftMonthsGround = new String_NV("Phase shift months", "months", "", 6, 0, 12);
        public String_NV HarmonicfractionGround = new String_NV("Harmonic fraction", UNITid.percent, "", 6, -100, 100);
        public VariantData_NV BasementDepth = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Depth of basement slab below ground surface", UNITid.Laenge, -1, 1000, 6);
        public VariantData_NV HeightWallAboveGround = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Height of basement wall above grade", UNITid.Laenge, 0, 1000, 8);
        public VariantData_NV AreaVentilationOpenings = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Crawlspace vent openings", UNITid.Flaeche, 0, 10000000000, 8);
        public VariantData_NV AreaFloor = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Floor slab area", UNITid.Flaeche, 0, 10000000000, 8);
        public VariantData_NV U_Floor = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexListPH_TypeSetting, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "U-Value of basement slab", UNITid.U_Value, 0.00001, 1000, 6);
        public VariantData_NV AreaCeilingUnhToCellar = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Floor / Ceiling area", UNITid.Flaeche, 0, 10000, 10);
        public VariantData_NV U_CeilingUnhToCellar = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexListPH_TypeSetting, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "U-value ceiling to unheated cellar", UNITid.U_Value, 0.00001, 1000, 6);
        public VariantData_NV U_WallBelow = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexListPH_TypeSetting, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "U-Value of basement wall", UNITid.U_Value, 0.00001, 1000, 6);
        public VariantData_NV U_WallAbove = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexListPH_TypeSetting, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "U-Value wall above ground", UNITid.U_Value, 0.00001, 1000, 6);
        public VariantData_NV Perimeter_P = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Floor slab perimeter (P)", UNITid.Laenge, 1, 10000, 7);
        public VariantData_NV BasementVolume = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexList_SettingNetvolumeArea, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "Basement volume", UNITid.Volume, 1, 10000000000, 8);
        public VariantData_NV U_FloorCrowlSpace = new VariantData_NV((int)PH_TypeSetting.nominalValueInput, "Setting", SC_ProgData.indexListPH_TypeSetting, new int[] { (int)UseOfSetting.perimeterMethod, (int)UseOfSetting.slabsOnGradeMethod }, "U-Value of crawlspace floor", UNITid.U_Value, 0.00001, 1000, 6);
        /// <summary>
        /// Only the five values handled in CalculatorInfo have a calculator. Each calculator is
        /// stored next to its value under its own XML name.
        /// </summary>
        public d_Calculator Calculator_AreaFloor = new d_Calculator();
        public d_Calculator Calculator_AreaCeilingUnhToCellar = new d_Calculator();
        public d_Calculator Calculator_Perimeter_P = new d_Calculator();
        public d_Calculator Calculator_BasementVolume = new d_Calculator();
        public d_Calculator Calculator_AreaVentilationOpenings = new d_Calculator();

        /// <summary>
        /// Field initializers run before this body, so every value object already exists when
        /// setHintNrs walks the instance.
        /// </summary>
        public dPH_FoundationInterface(d_Variant pVar)
        {
            this.pVar = pVar;
            SC_ProgData.setHintNrs(this);
        }

        /// <summary>
        /// Each mode gives its own object list. Callers such as CalculatorInfo and CheckData_PH
        /// depend on the order and content of the LinesOfSlabInterface and PH_ParamsOfSlabInterface
        /// lists.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.LoadSaveXML || NumGetObjects == Num_GetObjects.LoadSaveXMLDB)
            {
                // Each string after an object is the XML name it is saved under. Renaming one
                // means saved data stored under the old name would no longer match this object.
                getObjects(IdentNr, "IdentNr", Name, "Name",
                    FloorSlabTypeSetting, "SettingFloorSlabType", FloorSlabType, "FloorSlabType",
                    PositionPerimeterInsulation, "PositionPerimeterInsulation", AirChangeRate, "BasementVentilationACH",
                    PerimeterInsulationWidthDepth, "PerimeterInsulationWidthDepth",
                    PerimeterInsulationThickness, "ThicknessPerimeterInsulation",
                    ConductivityPerimeterInsulation, "ConductivityPerimeterInsulation",
                    PhaseShiftMonthsGround, "PhaseShiftMonths", HarmonicfractionGround, "HarmonicFraction",
                    BasementDepth, "DepthBasementBelowGroundSurface", HeightWallAboveGround, "HeightBasementWallAboveGrade",
                    AreaVentilationOpenings, "CrawlspaceVentOpenings", AreaFloor, "FloorSlabArea",
                    U_Floor, "U_ValueBasementSlab", AreaCeilingUnhToCellar, "FloorCeilingArea",
                    U_CeilingUnhToCellar, "U_ValueCeilingToUnheatedCellar", U_WallBelow, "U_ValueBasementWall",
                    U_WallAbove, "U_ValueWallAboveGround", Perimeter_P, "FloorSlabPerimeter",
                    BasementVolume, "BasementVolume", U_FloorCrowlSpace, "U_ValueCrawlspaceFloor",
                    Calculator_AreaFloor, "Calculator_FloorSlabArea", Calculator_AreaCeilingUnhToCellar, "Calculator_FloorCeilingArea",
                    Calculator_Perimeter_P, "Calculator_FloorSlabPerimeter", Calculator_BasementVolume, "Calculator_BasementVolume",
                    Calculator_AreaVentilationOpenings, "Calculator_CrawlspaceVentOpenings");
            }
            else if (NumGetObjects == Num_GetObjects.LinesOfSlabInterface)
            {
                // the geometry and U-values the floor slab type needs, each with its setting
                getObjects(AreaFloor, Perimeter_P);
                // Floor area and perimeter always come first, so indexes 0 and 1 of this list are
                // the same for every type. The entries after them depend on the type, so any index
                // into this list is only valid for the current FloorSlabType.
                switch (FloorSlabType.Val)
                {
                    case 1:
                        getObjects(U_Floor, BasementDepth, U_WallBelow);
                        break;
                    // The unheated basement needs the most entries: the ceiling to the cellar, the
                    // cellar floor, and its walls below and above ground, plus its volume. That
                    // makes eight entries after the area and the perimeter.
                    case 2:
                        getObjects(AreaCeilingUnhToCellar, U_CeilingUnhToCellar, U_Floor, BasementDepth, U_WallBelow,
                            HeightWallAboveGround, U_WallAbove, BasementVolume);
                        break;
                    // The crawl space reuses HeightWallAboveGround and U_WallAbove, which
                    // Check_Correct_Names relabels as crawl space wall values for this type.
                    case 4:
                        getObjects(U_FloorCrowlSpace, HeightWallAboveGround, U_WallAbove, AreaVentilationOpenings, U_Floor);
                        break;
                    // Covers type 3, type 5 and any other value. Each of them adds only the floor
                    // U-value.
                    default:
                        getObjects(U_Floor);
                        break;
                }
            }
            else if (NumGetObjects == Num_GetObjects.PH_ParamsOfSlabInterface)
            {
                // Type 5 takes only the harmonic ground parameters. Type 4 matches none of the
                // later branches, so its list stays empty.
                if (FloorSlabType.Val == 5)
                    getObjects(PhaseShiftMonthsGround, HarmonicfractionGround);
                else
                {
                    // Perimeter insulation is listed for the heated basement and the slab on grade
                    // only.
                    if (FloorSlabType.Val == 1 || FloorSlabType.Val == 3)
                        getObjects(PerimeterInsulationWidthDepth, PerimeterInsulationThickness,
                            ConductivityPerimeterInsulation, PositionPerimeterInsulation);
                    if (FloorSlabType.Val == 2) getObjects(AirChangeRate);
                }
            }
            else if (NumGetObjects == Num_GetObjects.ZoneDataPH)
            {
                // The same order as the default list, but without IdentNr and Name.
                getObjects(FloorSlabTypeSetting, FloorSlabType, PositionPerimeterInsulation, AirChangeRate,
                    PerimeterInsulationWidthDepth, PerimeterInsulationThickness, ConductivityPerimeterInsulation,
                    PhaseShiftMonthsGround, HarmonicfractionGround, BasementDepth, HeightWallAboveGround,
                    AreaVentilationOpenings, AreaFloor, U_Floor, AreaCeilingUnhToCellar, U_CeilingUnhToCellar,
                    U_WallBelow, U_WallAbove, Perimeter_P, BasementVolume, U_FloorCrowlSpace,
                    Calculator_AreaFloor, Calculator_AreaCeilingUnhToCellar, Calculator_Perimeter_P,
                    Calculator_BasementVolume, Calculator_AreaVentilationOpenings);
            }
            else
            {
                getObjects(IdentNr, Name, FloorSlabTypeSetting, FloorSlabType, PositionPerimeterInsulation, AirChangeRate,
                    PerimeterInsulationWidthDepth, PerimeterInsulationThickness, ConductivityPerimeterInsulation,
                    PhaseShiftMonthsGround, HarmonicfractionGround, BasementDepth, HeightWallAboveGround,
                    AreaVentilationOpenings, AreaFloor, U_Floor, AreaCeilingUnhToCellar, U_CeilingUnhToCellar,
                    U_WallBelow, U_WallAbove, Perimeter_P, BasementVolume, U_FloorCrowlSpace,
                    Calculator_AreaFloor, Calculator_AreaCeilingUnhToCellar, Calculator_Perimeter_P,
                    Calculator_BasementVolume, Calculator_AreaVentilationOpenings);
            }
        }

        public override string ToString()
        {
            return Name.s;
        }

        /// <summary>
        /// The names of the values that mean another part for another floor slab type.
        /// </summary>
        public void Check_Correct_Names()
        {
            // The crawl space gives the shared wall and floor fields a crawl space meaning. Every
            // other type sets the basement captions back, so switching the type back and forth
            // keeps the labels right.
            if (FloorSlabType.Val == 4)
            {
                HeightWallAboveGround.Change_Name("Height of crawl space wall");
                U_WallAbove.Change_Name("U-Value of crawl space wall");
                U_Floor.Change_Name("U-Value of floor above crawl space");
            }
            else
            {
                HeightWallAboveGround.Change_Name("Height of basement wall above grade");
                U_WallAbove.Change_Name("U-Value wall above ground");
                // The slab on grade shows its floor as a floor slab; types 1, 2 and 5 keep the
                // basement slab caption.
                if (FloorSlabType.Val == 3) U_Floor.Change_Name("U-Value of floor slab");
                else U_Floor.Change_Name("U-Value of basement slab");
            }
        }

        /// <summary>
        /// Calculator of the value in line indexData of LinesOfSlabInterface; null for the values
        /// without one.
        /// </summary>
        public void CalculatorInfo(int indexData, out d_Calculator dc, out object oInf)
        {
            // Both outputs are reset first, so every early return leaves them null.
            dc = null;
            oInf = null;
            // The list is built for the current FloorSlabType. Index 2, for example, is
            // AreaCeilingUnhToCellar for type 2 but U_Floor for type 1.
            object[] oo = getObjectsArray(Num_GetObjects.LinesOfSlabInterface);
            // An out-of-range index, including any index into an empty list, returns with both
            // outputs null.
            if (indexData < 0 || indexData >= oo.Length) return;
            oInf = oo[indexData];
            // Matches by reference against the five values that have calculators. Example: index 0
            // always gives AreaFloor with Calculator_AreaFloor.
            if (oInf == AreaFloor) dc = Calculator_AreaFloor;
            else if (oInf == AreaCeilingUnhToCellar) dc = Calculator_AreaCeilingUnhToCellar;
            else if (oInf == Perimeter_P) dc = Calculator_Perimeter_P;
            else if (oInf == BasementVolume) dc = Calculator_BasementVolume;
            else if (oInf == AreaVentilationOpenings) dc = Calculator_AreaVentilationOpenings;
            else oInf = null;
        }

        /// <summary>
        /// nr goes only into the message prefix. For example, nr 2 gives "Foundation interface 2:
        /// ".
        /// </summary>
        public void CheckData_PH(int nr)
        {
            string s = SC_D.tr("Foundation interface") + " " + nr.ToString() + ": ";
            ArrayList oo = new ArrayList();
            // The cast assumes every entry of LinesOfSlabInterface is a VariantData_NV, which
            // holds for each branch of that list.
            foreach (object o in getObjectsArray(Num_GetObjects.LinesOfSlabInterface))
            {
                // only the values given as input are checked, the others come from the calculation
                if (((VariantData_NV)o).CI.Val == (int)PH_TypeSetting.nominalValueInput) oo.Add(o);
            }
            // The type parameters have no setting of their own, so all of them are checked.
            oo.AddRange(getObjectsArray(Num_GetObjects.PH_ParamsOfSlabInterface));
            SC_ProgData.CheckObject_Calc(s, oo.ToArray(), pVar.Building, "", 0);
        }

        /// <summary>
        /// Turns an invalid value into NaN, so that one bad input reaches the calculation as NaN
        /// instead of a stale number.
        /// </summary>
        private static double val(VariantData_NV v)
        {
            return v.isOK() ? v.ActValue() : double.NaN;
        }

        /// <summary>
        /// The arguments are positional and must follow the parameter order of add_floorslab.
        /// Swapping two of them passes values of the same type without any error.
        /// </summary>
        public void SendData_PH(passive.c_passive phpp_case)
        {
            // Ground conductivity, heat capacity, groundwater depth and flow rate come from the
            // climate, not from this interface.
            dPH_Climate cl = pVar.Climate.PH_Climate;
            // For the unheated basement, the ceiling U-value goes in the slot where the other
            // types pass U_Floor. U_Floor itself then moves to a later slot, which is NaN for
            // every other type.
            bool unheatedBasement = FloorSlabType.Val == 2;
            // HeightWallAboveGround and U_WallAbove are passed twice, once in the basement
            // positions and once in the crawl space positions.
            phpp_case.add_floorslab(SC_D.NaNifnotOK(cl.GroundThermalConductivity), SC_D.NaNifnotOK(cl.GroundHeatCapacitiy),
                val(AreaFloor), val(Perimeter_P),
                unheatedBasement ? val(U_CeilingUnhToCellar) : val(U_Floor), FloorSlabType.Val, val(BasementDepth),
                val(U_WallBelow), SC_D.NaNifnotOK(AirChangeRate), val(BasementVolume), val(HeightWallAboveGround),
                val(U_WallAbove), unheatedBasement ? val(U_Floor) : double.NaN,
                SC_D.NaNifnotOK(PerimeterInsulationWidthDepth), SC_D.NaNifnotOK(PerimeterInsulationThickness),
                SC_D.NaNifnotOK(ConductivityPerimeterInsulation), PositionPerimeterInsulation.Val,
                val(U_FloorCrowlSpace), val(HeightWallAboveGround), val(U_WallAbove), val(AreaVentilationOpenings),
                SC_D.NaNifnotOK(PhaseShiftMonthsGround), SC_D.NaNifnotOK(HarmonicfractionGround),
                SC_D.NaNifnotOK(cl.DepthGroundwaterTable), SC_D.NaNifnotOK(cl.FlowRateGroundwater));
        }

        /// <summary>
        /// index is zero-based; count is the number of interfaces, and it decides whether a number
        /// is shown at all.
        /// </summary>
        public void CreateOutput_FoundationInterface(C_OutputPredefined OutputPredefined, int index, int count,
            double width1, double width2)
        {
            string s = SC_D.tr("Foundation interface");
            // With one interface there is no number. Example: index 0, count 3, Name "East" gives
            // "Foundation interface 1, East".
            if (count > 1) s = s + " " + (index + 1).ToString();
            // An empty name adds nothing, so no trailing comma is shown.
            if (Name.s != "") s = s + ", " + Name.s;
            ArrayList oo = new ArrayList();
            // FloorSlabType is put at the top by hand, because neither type-dependent list
            // contains it and the table would otherwise not show which type its rows belong to.
            oo.Add(FloorSlabType);
            oo.AddRange(getObjectsArray(Num_GetObjects.LinesOfSlabInterface));
            oo.AddRange(getObjectsArray(Num_GetObjects.PH_ParamsOfSlabInterface));
            OutputPredefined.NewTable_ArraycBasic_AddFirstColumn(s, 0.55, width1, width2, oo.ToArray());
        }
    }
}
