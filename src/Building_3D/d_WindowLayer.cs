/*
 * Holds the data for one window layer, which is either a solid pane or a gas-filled cavity. It
 * also holds the list that stores these layers, the angle-dependent value points, and the film
 * drawing elements that show curve values. getObjects decides which fields each mode registers,
 * based on typeLayer, FillGas and SC_LS.coLoad, and setFillGasProperties reuses that mechanism to
 * copy gas data into the fill fields. List_WindowLayer numbers the layers and deletes the window's
 * old rows before the base class writes them again. The film classes read their curves at the
 * shared C_FilmBaseDraw.indexData and turn those values into a colour, text, or a polygon that is
 * drawn only when a condition holds.
 */
using System;
using System.Collections.Generic;
using BranoRia;
using JALLELIO;
using RS_Film;
using System.Drawing;

namespace Building_3D
{
    /// <summary>
    /// One layer of a glazing build-up. typeLayer value 2 is treated as a gas fill and any other
    /// value as a solid layer, which decides which of the fields below are serialized.
    /// </summary>
    public class d_WindowLayer : C_Basic
    { 
        // Layers dependent variables
        public String_NV Thickness = new String_NV("Thickness", UNITid.L, "", 5, 0.00001, 999);
        public String_NV ThermalConductivity = new String_NV("Thermal conductivity", UNITid.PerVolTemp, "", 5, 0.00001, 99999);
        public String_NV AbsorptionHemispherical = new String_NV("Solar absorption hemispherical", UNITid.num, "", 5, 0.0, 1.0);
        public String_NV AbsorptionFromInside = new String_NV("Absorption shortwave radiation from inside", UNITid.num, "", 5, 0.0, 1.0);
        public String_NV AbsorptionHemisphericalWithShading = new String_NV("Solar absorption hemispherical with shading", UNITid.num, "", 5, 0.0, 1.0);
        public String_NV AbsorptionFromInsideWithShading = new String_NV("Absorption shortwave rad. from inside with shade", UNITid.num, "", 5, 0.0, 1.0);
        public String_NV SurfaceEmisOuter = new String_NV("Surface emissivity outer", UNITid.num, "", 5, 0.0, 1.0);
        public String_NV SurfaceEmisInner = new String_NV("Surface emissivity inner", UNITid.num, "", 5, 0.0, 1.0);

        // Fill gas data
        public String_NV ThermalConductivity_Fill = new String_NV("Thermal conductivity", UNITid.PerVolTemp, "", 5, 0.000001, 99999);
        public String_NV ThermalConductivitySupplement_Fill = new String_NV("Thermal conductivity supplement", UNITid.TemperatureGradiantLinear, "", 5, 0.0000000001, 99999);
        public String_NV Viscosity_Fill = new String_NV("Viscosity", UNITid.ViscosityDyn, "", 5, 1e-15, 99999);
        public String_NV ViscositySupplement_Fill = new String_NV("Viscosity supplement", UNITid.TemperatureGradiantExp, "", 5, 1e-15, 99999);
        public String_NV SpecificHeat_Fill = new String_NV("Specific heat", UNITid.SpecificHeat, "", 5, 0.00001, 999999999);
        public String_NV SpecificHeatSupplement_Fill = new String_NV("Specific heat supplement", UNITid.SpecificHeatSupplement, "", 5, 0.0, 99999);
        public String_NV MolecularWeight_Fill = new String_NV("Molecular weight", UNITid.MolecularWeight, "", 5, 1e-5, 99999);

        // Layer type and filling
        public Int_NV typeLayer = new Int_NV("Type", 1, SC_ProgData.indexListWindowTypeLayer);
        public Int_NV FillGas = new Int_NV("Cavity fill gas", 1, SC_ProgData.IndexList_WindowGasProperties);

        public Color_N color = new Color_N(Color.LightCyan, "Color");

        public int GraphicLeft = 0;
        public int GraphicRight = 0;
        /// <summary>
        /// Set by List_WindowLayer.WriteToDB to the 1-based position in the list, then written as
        /// Layer_Nr and put first in text export.
        /// </summary>
        public int NrLayer = 0;
        public double ProportionThickness = 0.0;

        /// <summary>
        /// Angle-dependent absorption points of this layer. AjustAngleDataToPanes replaces the
        /// whole list object, so outside references to the old list go stale.
        /// </summary>
        public List_SHGC_XY ListAbsorptionAngleDependent = new List_SHGC_XY();

        public d_WindowLayer()
        {
            // AjustAngleDataToPanes sets this flag again whenever it replaces the list, so every
            // list this layer holds carries it.
            ListAbsorptionAngleDependent.coWindowLayerAbsorption = true;
        }

        /// <summary>
        /// Rebuilds the absorption list so it has one entry per angle of List_SHGC, in the same
        /// order. An entry whose angle is found by indexAngle in the old list is reused with its
        /// values; a missing one is created with only the angle copied. Old angles absent from
        /// List_SHGC are dropped. Example: old angles 0, 30, 60 and given angles 0, 45, 60 give old
        /// 0, new 45, old 60.
        /// </summary>
        public void AjustAngleDataToPanes(List_SHGC_XY List_SHGC)
        {
            List_SHGC_XY ListAbsorption_old = ListAbsorptionAngleDependent;
            ListAbsorptionAngleDependent = new List_SHGC_XY();
            ListAbsorptionAngleDependent.coWindowLayerAbsorption = true;

            int iAngOld;
            d_SHGC_XY _SHGC_XY;
            for (int iAng = 0; iAng < List_SHGC.Count; iAng++)
            {
                // A negative result means the angle was not found in the old list.
                iAngOld = ListAbsorption_old.indexAngle(List_SHGC[iAng] as d_SHGC_XY);
                if (iAngOld < 0)
                {
                    _SHGC_XY = new d_SHGC_XY();
                    // Only the angle is copied, so the absorption values of a new point keep their
                    // constructor defaults.
                    _SHGC_XY.Angle.Assign(((List_SHGC[iAng]) as d_SHGC_XY).Angle);
                }
                else _SHGC_XY = ListAbsorption_old[iAngOld] as d_SHGC_XY;
                ListAbsorptionAngleDependent.Add(_SHGC_XY);
            }
        }

        /// <summary>
        /// When FillGas is not 99, copies the selected gas's numbers into the seven fill fields.
        /// Entry i of objects_ takes list data item i + 2, so ThermalConductivity_Fill gets item 2
        /// and MolecularWeight_Fill gets item 8. The (double) cast is an unboxing cast, so those
        /// items must be boxed doubles.
        /// </summary>
        public void setFillGasProperties()
        {
            if (FillGas.Val != 99) // = not user specified
            {
                // objects_ is the inherited collection buffer. It is emptied first so that only
                // the seven fill fields, in the order listed under GetFillGasProperties, line up
                // with the list data, and it is emptied again afterwards so they do not linger.
                objects_.Clear();

                getObjects(Num_GetObjects.GetFillGasProperties);
                for (int i = 0; i < objects_.Count; i++)
                {
                    ((objects_[i]) as String_NV).setValue_SI(
                        (double)FillGas.getObjectFromListData(i + 2)); // first two numbers are name and description, which do not need to be replaced
                }
                objects_.Clear();
            }
        }

        /// <summary>
        /// Registers the fields each mode needs. In General and Compare each field is paired with a
        /// stored name, and SC_LS.coLoad forces every group in so loading can fill all fields
        /// whatever the current type. Example: typeLayer 2, FillGas 3, not loading registers only
        /// TypeLayer, Thickness, Color and FillGas.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // set objects
            // must be in same order as getObjectsDB_InsertInTable

            if (NumGetObjects == Num_GetObjects.General || NumGetObjects == Num_GetObjects.Compare)
            {
                base.getObjects(typeLayer, "TypeLayer", Thickness, "Thickness", color, "Color");
                if (typeLayer.Val == 2 || SC_LS.coLoad)
                {
                    base.getObjects(FillGas, "FillGas");
                    // Explicit gas properties are only kept when FillGas is 99; other gases are
                    // refilled from the gas list by setFillGasProperties.
                    if (FillGas.Val == 99 || SC_LS.coLoad)
                        base.getObjects(ThermalConductivity_Fill, "ThermalConductivityFill", ThermalConductivitySupplement_Fill, "ThermalConductivitySupplementFill",
                                        Viscosity_Fill, "ViscosityFill", ViscositySupplement_Fill, "ViscositySupplementFill",
                                        SpecificHeat_Fill, "SpecificHeatFill", SpecificHeatSupplement_Fill, "SpecificHeatSupplementFill", MolecularWeight_Fill, "MolecularWeightFill");
                }
                // Solid branch. It is not an else, so during loading both this branch and the gas
                // branch run.
                if (typeLayer.Val != 2 || SC_LS.coLoad)
                {
                    base.getObjects(ThermalConductivity, "ThermalConductivity",
                                    SurfaceEmisOuter, "SurfaceEmisOuter",
                                    SurfaceEmisInner, "SurfaceEmisInner",
                                    AbsorptionHemispherical, "AbsorptionHemispherical",
                                    AbsorptionFromInside, "AbsorptionFromInside");
                    // d_WindowType.hasShading is a static flag, so one setting applies to every
                    // layer at once.
                    if (d_WindowType.hasShading || SC_LS.coLoad)
                        base.getObjects(AbsorptionHemisphericalWithShading, "AbsorptionHemisphericalWithShading", AbsorptionFromInsideWithShading, "AbsorptionFromInsideWithShading");

                    // The angle list is registered with a list name and a per-item name.
                    base.getObjects(ListAbsorptionAngleDependent, "SolarAbsorption_Angle", "SolarAbs");
                }
            }
            else if (NumGetObjects == Num_GetObjects.Minimum)
            {
                base.getObjects(typeLayer, Thickness);
            }
            else if (NumGetObjects == Num_GetObjects.ExportToTxt)
            {
                // The layer number goes first as text, so export lines carry their position.
                base.getObjects(NrLayer.ToString(), typeLayer, Thickness);
            }
            else if (NumGetObjects == Num_GetObjects.TestStationary)
            {
                // Unlike General, the gas branch here includes the fill properties whatever
                // FillGas is. Solid layers get absorption only when the type is 1, but the shading
                // absorption depends on hasShading alone.
                if (typeLayer.Val == 2) // gas fill
                {
                    base.getObjects(FillGas, ThermalConductivity_Fill, ThermalConductivitySupplement_Fill, Viscosity_Fill, ViscositySupplement_Fill,
                        SpecificHeat_Fill, SpecificHeatSupplement_Fill, MolecularWeight_Fill);
                }
                else
                {
                    base.getObjects(ThermalConductivity, SurfaceEmisOuter, SurfaceEmisInner);
                    if (typeLayer.Val == 1) base.getObjects(AbsorptionHemispherical, AbsorptionFromInside);
                    if (d_WindowType.hasShading) base.getObjects(AbsorptionHemisphericalWithShading, AbsorptionFromInsideWithShading);
                }
            }
            else if (NumGetObjects == Num_GetObjects.GetFillGasProperties)
            {
                base.getObjects(ThermalConductivity_Fill, ThermalConductivitySupplement_Fill, Viscosity_Fill, ViscositySupplement_Fill,
                        SpecificHeat_Fill, SpecificHeatSupplement_Fill, MolecularWeight_Fill);
            }
            else if (NumGetObjects == Num_GetObjects.ReadInTempaleList)
            {
                // Same selection as TestStationary, preceded by type and thickness.
                base.getObjects(typeLayer, Thickness);
                if (typeLayer.Val == 2) // gas fill
                {
                    base.getObjects(FillGas, ThermalConductivity_Fill, ThermalConductivitySupplement_Fill, Viscosity_Fill, ViscositySupplement_Fill,
                        SpecificHeat_Fill, SpecificHeatSupplement_Fill, MolecularWeight_Fill);
                }
                else
                {
                    base.getObjects(ThermalConductivity, SurfaceEmisOuter, SurfaceEmisInner);
                    if (typeLayer.Val == 1) base.getObjects(AbsorptionHemispherical, AbsorptionFromInside);
                    if (d_WindowType.hasShading) base.getObjects(AbsorptionHemisphericalWithShading, AbsorptionFromInsideWithShading);
                }
            }
            else
            {
                // This list is positional: its order decides which slot each field takes, so
                // inserting or removing an entry shifts every later one, including the freshly
                // constructed objects.
                base.getObjects(Thickness, ThermalConductivity,
                    AbsorptionHemisphericalWithShading, AbsorptionHemispherical, AbsorptionFromInside, SurfaceEmisOuter, SurfaceEmisInner, new String_NV(),
                    typeLayer, AbsorptionFromInsideWithShading, FillGas, new C_SimpleArrayList(kindSimpleArrayList.distanceAndAngle_mm), new C_SimpleArrayList(kindSimpleArrayList.distanceAndAngle_mm),
                    ThermalConductivity_Fill, ThermalConductivitySupplement_Fill, Viscosity_Fill, ViscositySupplement_Fill,
                    SpecificHeat_Fill, SpecificHeatSupplement_Fill, MolecularWeight_Fill,
                    new Int_NV(), color, ListAbsorptionAngleDependent);
            }
        }

        /// <summary>
        /// Gives "type: gas" for a gas fill and "type: conductivity with unit" for other layers,
        /// for display.
        /// </summary>
        public override string ToString()
        {
            string s = typeLayer.ToString() + ": ";
            if (typeLayer.Val == 2) // gas fill
            {
                s += FillGas.ToString();
            }
            else
            {
                s += ThermalConductivity.Name_Value_Unit();
            }
                return s;
        }

        /// <summary>
        /// oo and FieldNames are parallel arrays of 18 entries, and each object is matched to the
        /// column at the same index. Nr is not used, and the angle list is not read here.
        /// </summary>
        public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
        {
            oo = new object[] { 
                Thickness, typeLayer, FillGas,
                ThermalConductivity, AbsorptionHemispherical, AbsorptionFromInside,
                AbsorptionHemisphericalWithShading, AbsorptionFromInsideWithShading,
                SurfaceEmisOuter, SurfaceEmisInner,
                ThermalConductivity_Fill, ThermalConductivitySupplement_Fill,
                Viscosity_Fill, ViscositySupplement_Fill,
                SpecificHeat_Fill, SpecificHeatSupplement_Fill, MolecularWeight_Fill 
            , color};
            FieldNames = new string[] { "Thickness", "typeLayer", "FillGas",
                "Thermal_Conductivity", "AbsorptionHemispherical", "AbsorptionFromInside",
                "AbsorptionHemisphericalWithShading", "AbsorptionFromInsideWithShading",
                "SurfaceEmisOuter", "SurfaceEmisInner",
                "ThermalConductivity_Fill", "ThermalConductivitySupplement_Fill",
                "Viscosity_Fill", "ViscositySupplement_Fill",
                "SpecificHeat_Fill", "SpecificHeatSupplement_Fill", "MolecularWeight_Fill" 
            , "Color"};
        }

        /// <summary>
        /// For Nr 1, returns the WP_Window_Layer row: the window id and NrLayer followed by the
        /// same 18 fields as the read, 20 values against 20 names. NextAvailable false means there
        /// is no second table; any other Nr goes to the base class.
        /// </summary>
        public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
        {
            switch (Nr)
            {
                case 1:
                    sTable = "WP_Window_Layer";
                    oo = new object[] { 
                SC_DBActParams.IDNrDB, NrLayer, Thickness, typeLayer, FillGas,
                ThermalConductivity, AbsorptionHemispherical, AbsorptionFromInside,
                AbsorptionHemisphericalWithShading, AbsorptionFromInsideWithShading,
                SurfaceEmisOuter, SurfaceEmisInner,
                ThermalConductivity_Fill, ThermalConductivitySupplement_Fill,
                Viscosity_Fill, ViscositySupplement_Fill,
                SpecificHeat_Fill, SpecificHeatSupplement_Fill, MolecularWeight_Fill 
            , color};
                    FieldNames = new string[] { "Window_Nr", "Layer_Nr", "d Thickness", "typeLayer", "FillGas",
                "d Thermal_Conductivity", 
                "d AbsorptionHemispherical", "d AbsorptionFromInside",
                "d AbsorptionHemisphericalWithShading", "d AbsorptionFromInsideWithShading",
                "d SurfaceEmisOuter", "d SurfaceEmisInner",
                "d ThermalConductivity_Fill", "d ThermalConductivitySupplement_Fill",
                "d Viscosity_Fill", "d ViscositySupplement_Fill",
                "d SpecificHeat_Fill", "d SpecificHeatSupplement_Fill", "d MolecularWeight_Fill"
            , "Color"};
                    NextAvailable = false;
                    break;
                default:
                    base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
                    break;
            }
        }
    }
    /// <summary>
    /// Database list of window layers; createObject supplies an empty d_WindowLayer for each row
    /// read.
    /// </summary>
    public class List_WindowLayer : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_WindowLayer();
        }

        public override string getSQLcommand_ReadDataFromDB()
        {
            // Selects only the current window's layers, sorted by Layer_Nr, so they come back in
            // the order WriteToDB numbered them.
            return "SELECT * FROM WP_Window_Layer WHERE Window_Nr = " + SC_DBActParams.IDNrDB.ToString() + "  ORDER BY Layer_Nr";
        }
        public override void WriteToDB()
        {
            // Renumbers before writing so that Layer_Nr matches the current order. Example: after
            // the middle one of three layers is removed, the other two are written as 1 and 2.
            for (int i = 0; i < Count; i++) (this[i] as d_WindowLayer).NrLayer = i + 1;
            // Both tables are cleared for this window before the base writes, so rows from earlier
            // saves, such as a removed layer or its angle points, do not remain.
            SC_ADO.deleteFromTables("Window_Nr = " + SC_DBActParams.IDNrDB.ToString(), new string[] { "WP_Window_Layer" });
            SC_ADO.deleteFromTables("Window_Nr = " + SC_DBActParams.IDNrDB.ToString(), new string[] { "WP_Window_Pane_AngleAbsorption" });
            base.WriteToDB();
        }
    }


    /// <summary>
    /// One incident-angle point. coWindowLayer switches it from a window SHGC point to a layer
    /// absorption point, which reuses SHGC and SHGCWithShading as the absorption values.
    /// </summary>
    public class d_SHGC_XY : C_Basic
    {
        public String_NV Angle = new String_NV("Incident angle", UNITid.deg, "", 5, 0.0, 90);
        public String_NV SHGC = new String_NV("No shade", UNITid.num, "", 5, 0.0, 1.0);
        public String_NV SHGCWithShading = new String_NV("With shade", UNITid.num, "", 5, 0.0, 1.0);
        public int Layer_Nr = 0;
        public double sumTransferAbsorption = 0;
        public double sumTransferAbsorptionShade = 0;
        public bool coWindowLayer = false;

        public d_SHGC_XY()
        {
        }
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.General || NumGetObjects == Num_GetObjects.Compare)
            {
                // The SHGC field is stored under the name "Value". During loading it is also
                // registered under "SHGC".
                base.getObjects(Angle, "Angle", SHGC, "Value", SHGCWithShading, "ValueWithShade");
                if (SC_LS.coLoad)
                    base.getObjects(SHGC, "SHGC");
            }
            else if (NumGetObjects == Num_GetObjects.ExportToTxt)
            {
                base.getObjects(Angle, SHGC);
                if (d_WindowType.hasShading)
                    base.getObjects(SHGCWithShading);
            }
            else
            {
                // Positional layout: two freshly built distance-and-angle arrays take the slots
                // between SHGC and SHGCWithShading, so these positions must stay in this order.
                C_SimpleArrayList cArrayListSHD_Passive = new C_SimpleArrayList(kindSimpleArrayList.distanceAndAngle_mm);
                C_SimpleArrayList cArrayListSHD_Active = new C_SimpleArrayList(kindSimpleArrayList.distanceAndAngle_mm);
                base.getObjects(Angle, SHGC, cArrayListSHD_Passive, cArrayListSHD_Active, SHGCWithShading);
            }
        }
        public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
        {
            // In layer mode the Absorption columns are read into SHGC and SHGCWithShading;
            // otherwise only the angle and the SHGC value are read.
            if (coWindowLayer)
            {
                oo = new object[] { Angle, SHGC, SHGCWithShading };
                FieldNames = new string[] { "Incident_Angle", "Absorption", "AbsorptionWithShading" };
            }
            else
            {
                oo = new object[] { Angle, SHGC };
                FieldNames = new string[] { "Incident_Angle", "SHGC" };
            }
        }
        public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
        {
            // Layer points go to WP_Window_Pane_AngleAbsorption with Layer_Nr, the table
            // List_WindowLayer.WriteToDB clears first. Window points go to WP_Window_AngleSHGC
            // without a layer number.
            if (coWindowLayer)
            {
                switch (Nr)
                {
                    case 1:
                        sTable = "WP_Window_Pane_AngleAbsorption";
                        oo = new object[] { SC_DBActParams.IDNrDB, Layer_Nr, Angle, SHGC, SHGCWithShading };
                        FieldNames = new string[] { "Window_Nr", "Layer_Nr", "d Incident_Angle", "d Absorption", "d AbsorptionWithShading" };
                        NextAvailable = false;
                        break;
                    default:
                        base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
                        break;
                }

            }
            else
            {
                switch (Nr)
                {
                    case 1:
                        sTable = "WP_Window_AngleSHGC";
                        oo = new object[] { SC_DBActParams.IDNrDB, Angle, SHGC };
                        FieldNames = new string[] { "Window_Nr", "d Incident_Angle", "d SHGC" };
                        NextAvailable = false;
                        break;
                    default:
                        base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
                        break;
                }
            }
        }

    }
    /// <summary>
    /// Film rectangle whose fill colour comes from one curve's value at indexData, scaled between
    /// ScaleMinVal_SI and ScaleMaxVal_SI, with an optional black outline.
    /// </summary>
    public class C_FilmColorRect : C_FilmBaseDraw
    {
        double transparency;
        d_Curve dc = null;
        bool coFill = true;
        bool coOutLine = true;
        public C_FilmColorRect(int indexCurve, double Transparency, bool coFill, bool coOutLine, double x, double y, double width, double height)
            : base(x, y, width, height)
        {
            set_data(indexCurve, Transparency, coFill, coOutLine);
        }
        public C_FilmColorRect(int indexCurve, double Transparency, bool coFill, bool coOutLine, C_FilmBaseDraw cbd)
            : base(cbd)
        {
            set_data(indexCurve, Transparency, coFill, coOutLine);
        }
        void set_data(int indexCurve, double Transparency, bool coFill, bool coOutLine)
        {
            // oData must be a d_Variant, otherwise the as-cast yields null and this line throws.
            // An index outside the curve list leaves dc null, and draw then fills the rectangle
            // white.
            if (indexCurve >= 0 && indexCurve < (oData as d_Variant).Graph.ListCurves.Count)
                dc = (d_Curve)(oData as d_Variant).Graph.ListCurves[indexCurve];

            transparency = Transparency;
            this.coFill = coFill;
            this.coOutLine = coOutLine;
        }

        public override void draw(Graphics g)
        {
            if (coFill)
            {
                Color c = Color.White;
                if (dc != null)
                {
                    c = SC_D.colorVal(transparency, dc.Values_fVal(indexData), ScaleMinVal_SI, ScaleMaxVal_SI, false);
                }
                // The brush is disposed right after use because a SolidBrush holds a GDI handle.
                SolidBrush sb = new SolidBrush(c);
                g.FillRectangle(sb, ix(x), iy(y), ix(width), iy(height));
                sb.Dispose();
            }
            if (coOutLine)
            {
                g.DrawRectangle(Pens.Black, (int)x, (int)y, (int)width, (int)height);
            }
        }
    }

    /// <summary>
    /// Takes oo as pairs of a curve index (boxed int) and a multiplier (boxed double). A trailing
    /// index without a multiplier gets 1.0. CountCurves is Length / 2, with at least 1, so {3,
    /// -1.0, 5, 1.0} gives two curves but {3, 2.0, 5} gives one and ignores curve 5. An empty oo
    /// throws at oo[0].
    /// </summary>
    public class C_FilmValue
    {
        d_Curve[] dcc;
        double[] PlusMult;
        int CountCurves = 0;
        public double AbsValMax = 0;
        public C_FilmValue(d_Graph Graph, params object[] oo)
        {
            int i = 0;
            int Length = oo.Length;

            CountCurves = Math.Max(Length / 2, 1);
            dcc = new d_Curve[CountCurves];
            PlusMult = new double[CountCurves];

            for (int n = 0; n < CountCurves; n++)
            {
                dcc[n] = (d_Curve)Graph.ListCurves[(int)oo[i]];
                i++;
                if (i < Length) PlusMult[n] = (double)oo[i]; else PlusMult[n] = 1.0;
                i++;
            }

        }

        /// <summary>
        /// Stores the largest absolute scaled value among the curves at the shared indexData, after
        /// IP conversion when needed. Example: values 4 and -7 with multiplier 1 give 7.
        /// </summary>
        public void Calc()
        {
            AbsValMax = 0;
            double tempVal;
            for (int n = 0; n < CountCurves; n++)
            {
                tempVal = Math.Abs(PlusMult[n] * SC_D.ConvertToIPifNecessary(dcc[n].Values_fVal(C_FilmBaseDraw.indexData), (UNITid)dcc[n].UNITid_.Val));
                if (tempVal > AbsValMax) AbsValMax = tempVal;
            }
        }
    }

    /// <summary>
    /// Film text element that shows either a fixed translated string or the weighted sum of curve
    /// values, aligned around the point x, y.
    /// </summary>
    public class C_FilmText : C_FilmBaseDraw
    {
        int CountCurves = 0;
        d_Curve[] dcc;
        double[] PlusMult;
        int iposX = 0;
        int iposY = 0;
        string sText = "";

        /// <summary>
        /// A string as first argument becomes the translated fixed text and no curves are set,
        /// leaving CountCurves at 0. Otherwise oo is parsed in pairs exactly as in C_FilmValue.
        /// </summary>
        void setCurves(object[] oo)
        {
            int i = 0;
            int Length = oo.Length;
            if (Length > 0)
            {
                if (oo[0] is string)
                {
                    sText = SC_D.tr((string)oo[0]);
                    return;
                }
            }

            CountCurves = Math.Max(Length / 2, 1);
            dcc = new d_Curve[CountCurves];
            PlusMult = new double[CountCurves];

            for (int n = 0; n < CountCurves; n++)
            {
                dcc[n] = (d_Curve)(oData as d_Variant).Graph.ListCurves[(int)oo[i]];
                i++;
                if (i < Length) PlusMult[n] = (double)oo[i]; else PlusMult[n] = 1.0;
                i++;
            }
        }
        /// <summary>
        /// Anchors the text at a fraction of another element's box. For example, partX 0.5 and
        /// partY 1 put it at the bottom centre. Width and height are 0, so the alignment flags
        /// decide where the text sits around that point.
        /// </summary>
        public C_FilmText(C_FilmBaseDraw fbd, double partX, double partY, int iposX, int iposY, params object[] oo)
        {
            setCurves(oo);
            x = fbd.x + fbd.width * partX;
            y = fbd.y + fbd.height * partY;
            width = 0;
            height = 0;
            this.iposX = iposX;
            this.iposY = iposY;
        }

        public C_FilmText(double x, double y, int iposX, int iposY, params object[] oo)
        {
            setCurves(oo);
            setData(x, y, 0, 0);
            this.iposX = iposX;
            this.iposY = iposY;
        }

        public override void draw(Graphics g)
        {
            string txt = "";
            if (sText != "")
            {
                txt = sText;
            }
            else
            {
                // Sums the weighted curve values. Curves at 20.1 and 5 with multipliers 1 and -1
                // give 15.1, shown as "15.1", and 3.0 is shown as "3" by the "#0.#" format.
                double d = 0;
                for (int n = 0; n < CountCurves; n++)
                {
                    d += PlusMult[n] * SC_D.ConvertToIPifNecessary(dcc[n].Values_fVal(indexData), (UNITid)dcc[n].UNITid_.Val);
                }
                txt = d.ToString("#0.#");
                // The unit comes from the first curve only and is left out for dimensionless
                // values.
                if (dcc[0].UNITid_.Val != (int)UNITid.num)
                    txt += " " + SC_D.sUnit((UNITid)dcc[0].UNITid_.Val);
            }
            // 0, 1 and 2 select near, centre and far. Other values leave stringFormat's alignment
            // as it was.
            if (iposX == 0) stringFormat.Alignment = StringAlignment.Near;
            else if (iposX == 1) stringFormat.Alignment = StringAlignment.Center;
            else if (iposX == 2) stringFormat.Alignment = StringAlignment.Far;

            if (iposY == 0) stringFormat.LineAlignment = StringAlignment.Near;
            else if (iposY == 1) stringFormat.LineAlignment = StringAlignment.Center;
            else if (iposY == 2) stringFormat.LineAlignment = StringAlignment.Far;

            g.DrawString(txt, font, Brushes.Black, (float)x, (float)y, stringFormat);
        }
    }

    /// <summary>
    /// Film polygon built from fractional points of a box. It can be filled with a transparent
    /// colour and outlined, and drawing can be made to depend on a condition curve.
    /// </summary>
    public class C_FilmPolygon : C_FilmBaseDraw
    {
        d_Curve dc = null;
        double transparency;
        public List<Point> lp = new List<Point>();
        bool coFill = false;
        bool coOutline = false;
        public Color color = Color.White;


        /// <summary>
        /// dd holds x, y fraction pairs relative to fbd's box. With the box 100, 50, 200, 100 and
        /// dd {0,0, 1,0, 0.5,1}, the points are (100,50), (300,50) and (200,150). dd needs an even
        /// length, since the second read of a pair goes past the end otherwise. A negative
        /// condition index means the polygon is always drawn.
        /// </summary>
        public C_FilmPolygon(int indexCurveCondition, double Transparency, bool coFill, bool coOutline, Color color, C_FilmBaseDraw fbd, params double[] dd)
            : base(fbd)
        {
            if (indexCurveCondition >= 0)
                dc = (d_Curve)(oData as d_Variant).Graph.ListCurves[indexCurveCondition];
            transparency = Transparency;
            this.coFill = coFill;
            this.coOutline = coOutline;
            this.color = color;

            x = fbd.x;
            y = fbd.y;
            width = fbd.width;
            height = fbd.height;

            Point p;
            for (int i = 0, a = dd.Length; i < a; i++)
            {
                p = new Point();
                p.X = (int)(x + dd[i] * width);
                i++;
                p.Y = (int)(y + dd[i] * height);
                lp.Add(p);
            }
        }

        /// <summary>
        /// Outline-only polygon without a condition curve, with the points computed the same way
        /// from the given box.
        /// </summary>
        public C_FilmPolygon(double x, double y, double width, double height, params double[] dd)
            : base(x, y, width, height)
        {
            dc = null;
            coFill = false;
            coOutline = true;
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;

            Point p;
            for (int i = 0, a = dd.Length; i < a; i++)
            {
                p = new Point();
                p.X = (int)(x + dd[i] * width);
                i++;
                p.Y = (int)(y + dd[i] * height);
                lp.Add(p);
            }
        }

        public override void draw(Graphics g)
        {
            bool coDraw = true;
            if (dc != null)
            {
                // With a condition curve, the polygon is drawn only when its value at indexData
                // exceeds 0.0001, so zero or negative values hide it.
                coDraw = dc.Values_fVal(indexData) > 0.0001;
            }
            if (coDraw)
            {
                if (coFill)
                {
                    SolidBrush sb = new SolidBrush(SC_D.colorTransparent(color, transparency));
                    g.FillPolygon(sb, lp.ToArray());
                    sb.Dispose();
                }
                if (coOutline)
                {
                    // Lines join consecutive points and then close back from the last point to the
                    // first. An empty point list makes lp[n - 1] throw.
                    int n = lp.Count;
                    for (int i = 1; i < n; i++)
                        g.DrawLine(Pens.Black, lp[i], lp[i - 1]);
                    g.DrawLine(Pens.Black, lp[n - 1], lp[0]);
                }
            }
        }
    }
}
