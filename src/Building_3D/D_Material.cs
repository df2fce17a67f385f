/*
 * Holds one building material: its scalar properties, seven editable material-function tables,
 * five generated approximations, and one flag per approximation that decides whether it replaces
 * the edited table. getMaterialFunction resolves that choice, and validation, diagram output and
 * sendDataToDLL all read through it. Generated slot 4 stands for function 6. Loading runs
 * ReadFromDB, which reads the scalars, reads the function tables, then calls ActualizeFuncions,
 * GenerateFunctions_ and CheckData_WUFI in that order. CheckData_WUFI leaves its verdict in
 * wufiOK, and ValidateData reports it before a write. GetWaterContentFromSorption and
 * CreateOutput_WUFIplus regenerate the approximations first, so they reflect the current scalars.
 */
using System;
using System.Drawing;
using BranoRia;
using JALLELIO;
using RS_Output;

namespace Building_3D
{
    /// <summary>
    /// Material record whose fields are exposed to the base class through getObjects,
    /// getObjectsDB_Read and getObjectsDB_InsertInTable, each listing them in its own order and
    /// subset.
    /// </summary>
    public class d_Material : C_Basic
    {
        /// <summary>
        /// Database key of the material; the SQL read, every insert table and the name check all
        /// key on its value.
        /// </summary>
        public Int_N IDNr_DB = new Int_N(0);
        public String_N Name = new String_N("", "Material name", 70);
        public String_NV Lambda = new String_NV(PQid.thermal_conductivity, 6, 0.0001, 1E20);
        public String_NV Density = new String_NV(PQid.density, 6, 0.00001, 1E20);
        public String_NV HeatCapacity = new String_NV(PQid.HeatCapacity, 6, 0.0001, 1E20);
        /// <summary>
        /// Porosity is limited to just under 1. Other code multiplies it by 1000 to get the upper
        /// bound for water contents, e.g. 0.3 gives 300.
        /// </summary>
        public String_NV Porosity = new String_NV(PQid.porosity, 6, 0.00001, 0.99999);
        public String_NV WaterVapourResistanceFactor = new String_NV(PQid.factor, 8, 1E-10, 1E10);
        /// <summary>
        /// w80 and wf are the two anchor water contents the generated storage and liquid-transport
        /// functions are built from. GenerateFunctions_ requires wf &gt;= w80.
        /// </summary>
        public String_NV w80 = new String_NV(PQid.moisture_content, 6, 0.00001, 1000);
        public String_NV wf = new String_NV(PQid.moisture_content2, 6, 0.00001, 1000);
        public String_NV A_Wert = new String_NV(PQid.A_water, 6, 1E-10, 10);
        /// <summary>
        /// Moisture supplement used by GenerateFunctions_ to raise Lambda linearly with water
        /// content for generated function 3.
        /// </summary>
        public String_NV FeuchteZuschlag = new String_NV(PQid.MoistureSupplement, 5, 0, 50.0);
        public String_NV TypicalMoisture = new String_NV(PQid.TypicalMoisture, 7, 0.0, 1000);
        /// <summary>
        /// Slope used by GenerateFunctions_ for generated function 6. Lambda changes by this amount
        /// per unit of X, with the line passing through Lambda at X = 10.
        /// </summary>
        public String_NV TempDepThermalCondSupplement = new String_NV("Temp-dep. thermal cond. supplement", UNITid.w_per_m_K, "", 8, 0.0, 0.01);
        public Color_N ColorMat = new Color_N(Color.White, "Color");
        public Int_NV KindMat = new Int_NV("Type of material", 1, SC_ProgData.IndexList_KindMaterial, null);
        /// <summary>
        /// Indexed by function number 0..6 in the order written by getObjects: storage, suction,
        /// redistribution, moisture-dependent conductivity, moisture-dependent vapour resistance,
        /// enthalpy, temperature-dependent conductivity.
        /// </summary>
        public MaterialFunction[] MaterialFunction_Edit = new MaterialFunction[7];
        /// <summary>
        /// Only functions 0, 1, 2, 3 and 6 have approximations. Slot 4 holds function 6, so callers
        /// map index 6 to 4 before indexing this array or the flags.
        /// </summary>
        public MaterialFunction[] MaterialFunction_Gener = new MaterialFunction[5];
        /// <summary>
        /// Evaluation totals shown only in the Evaluation_MaterialComponent view of getObjects;
        /// nothing in this class computes them.
        /// </summary>
        public double sumVolume_m3, sumWeight_kg, Volume_Percent, Weight_Percent;
        /// <summary>
        /// Per-approximation switch parallel to MaterialFunction_Gener, where index 4 means
        /// function 6. When a switch is true, getMaterialFunction returns the generated table
        /// instead of the edited one.
        /// </summary>
        public Bool_N[] GenerApproxim_MaterialFunction = new Bool_N[5];

        /// <summary>
        /// Result of the last CheckData_WUFI run, or the flag set by checkAfterLoadVersion_Max9. It
        /// holds OK plus the first error text found.
        /// </summary>
        public C_OK wufiOK = new C_OK();
        public int idJSON = -1;

        /// <summary>
        /// The tables must exist before CheckData_WUFI runs, because the check walks every
        /// function. This constructor also calls SC_ProgData.setHintNrs; the three-argument
        /// constructor does not.
        /// </summary>
        public d_Material()
        {
            InitMaterialFunction();
            setHintNr();
            CheckData_WUFI();
            SC_ProgData.setHintNrs(this);
        }

        /// <summary>
        /// Val is always taken from the arguments, but the display text s is set only for positive
        /// values, so a zero or negative input leaves the text field as constructed.
        /// </summary>
        public d_Material(double lambda, double density, double heatCapacity)
        {
            if (lambda > 0) Lambda.s = lambda.ToString();
            Lambda.Val = lambda;
            if (density > 0) Density.s = density.ToString();
            Density.Val = density;
            if (heatCapacity > 0) HeatCapacity.s = heatCapacity.ToString();
            HeatCapacity.Val = heatCapacity;
            InitMaterialFunction();
            setHintNr();
            CheckData_WUFI();
        }

        private void setHintNr()
        {
            base.setHintNr(Lambda, 239);
        }

        /// <summary>
        /// The editable tables get ids 0..6. The generated ones get 0..3 and then 6 for the last
        /// slot, which keeps slot 4 in line with function 6.
        /// </summary>
        private void InitMaterialFunction()
        {
            for (int i = 0; i < MaterialFunction_Edit.Length; i++)
                MaterialFunction_Edit[i] = new MaterialFunction(i, true, this);
            for (int i = 0; i < MaterialFunction_Gener.Length; i++)
            {
                if (i == 4) MaterialFunction_Gener[i] = new MaterialFunction(6, false, this);
                else MaterialFunction_Gener[i] = new MaterialFunction(i, false, this);
            }

            for (int i = 0; i < GenerApproxim_MaterialFunction.Length; i++)
                GenerApproxim_MaterialFunction[i] = new Bool_N(false);
        }

        /// <summary>
        /// Makes sure editable functions 0..4 each have at least a first point, adding (0, 0) when
        /// a table is empty. It then ties the first Y of function 3 to Lambda and of function 4 to
        /// the vapour resistance factor, so those curves always start at the dry values. Functions
        /// 5 and 6 are left untouched.
        /// </summary>
        public void ActualizeFuncions()
        {
            d_MaterialFunction_XY MFXY;
            for (int i = 0; i < 5; i++)
            {
                if (MaterialFunction_Edit[i].Count == 0)
                {
                    MFXY = new d_MaterialFunction_XY(i, this);
                    MFXY.X.setValue_SI(0);
                    MFXY.Y.setValue_SI(0);
                    MaterialFunction_Edit[i].Add(MFXY);
                }
                else MFXY = (d_MaterialFunction_XY)MaterialFunction_Edit[i][0];
                if (i == 3) MFXY.Y.Assign(Lambda);
                else if (i == 4) MFXY.Y.Assign(WaterVapourResistanceFactor);
            }
        }

        /// <summary>
        /// The mode selects which fields the base class sees. CheckData/IE3 uses named element
        /// pairs, file modes use a short list, the evaluation view uses formatted totals, and every
        /// other mode gets the full object list. KindMat is normalised first so no mode sees a
        /// negative kind.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (KindMat.Val < 0) KindMat.Val = 1;
            if (NumGetObjects == Num_GetObjects.CheckData || NumGetObjects == Num_GetObjects.IE3)
            {
                // The function tables sit between the null "#_unitsOFF" and "#_unitsON" entries.
                // Each table's element name has its sAttributeXML text appended, and "Item" names
                // its rows. The last flag is named after the temperature-dependent function
                // because flag slot 4 belongs to function 6.
                base.getObjects(IDNr_DB, "IDNr_DB", Name, "Name", Lambda, "ThermalConductivity",
                    Density, "BulkDensity", Porosity, "Porosity", HeatCapacity, "HeatCapacity",
                    WaterVapourResistanceFactor, "WaterVaporResistance",
                    w80, "ReferenceWaterContent", wf, "FreeWaterSaturation", A_Wert, "WaterAbsorptionCoefficient", FeuchteZuschlag, "MoistureSupplement",
                    TempDepThermalCondSupplement, "TempDepThermalCondSupplement", TypicalMoisture, "TypicalMoisture", KindMat, "TypeMat", ColorMat, "Color",
                    null, "#_unitsOFF",
                    MaterialFunction_Edit[0], "MoistureStorageFunction" + MaterialFunction_Edit[0].sAttributeXML(), "Item",
                    MaterialFunction_Edit[1], "LiquidTransportCoefficientSuction" + MaterialFunction_Edit[1].sAttributeXML(), "Item",
                    MaterialFunction_Edit[2], "LiquidTransportCoefficientRedistribution" + MaterialFunction_Edit[2].sAttributeXML(), "Item",
                    MaterialFunction_Edit[3], "ThermalConductivityMoistureDependent" + MaterialFunction_Edit[3].sAttributeXML(), "Item",
                    MaterialFunction_Edit[4], "VaporDiffusionResistanceMoistureDependent" + MaterialFunction_Edit[4].sAttributeXML(), "Item",
                    MaterialFunction_Edit[5], "EnthalpyTemperatureDependent" + MaterialFunction_Edit[5].sAttributeXML(), "Item",
                    MaterialFunction_Edit[6], "ThermalConductivityTemperatureDependent" + MaterialFunction_Edit[6].sAttributeXML(), "Item",
                    null, "#_unitsON",
                    GenerApproxim_MaterialFunction[0], "Use_MoistureStorageFunction_Generated",
                    GenerApproxim_MaterialFunction[1], "Use_LiquidTransportCoefficientSuction_Generated",
                    GenerApproxim_MaterialFunction[2], "Use_LiquidTransportCoefficientRedistribution_Generated",
                    GenerApproxim_MaterialFunction[3], "Use_ThermalConductivityMoistureDependent_Generated",
                    GenerApproxim_MaterialFunction[4], "Use_ThermalConductivityTemperatureDependent_Generated");
            }
            else if (NumGetObjects == Num_GetObjects.file_Material || NumGetObjects == Num_GetObjects.file_all)
            {
                base.getObjects(Name, Density, HeatCapacity, Lambda, KindMat, ColorMat);
            }
            else if (NumGetObjects == Num_GetObjects.Evaluation_MaterialComponent)
            {
                // "#0.#" keeps at most one decimal and at least one integer digit, e.g. 12.345
                // becomes "12.3" and 0.04 becomes "0".
                string f = "#0.#";
                base.getObjects(Name, sumWeight_kg.ToString(f), Weight_Percent.ToString(f), sumVolume_m3.ToString(f), Volume_Percent.ToString(f));
            }
            else
                base.getObjects(IDNr_DB, Name, Lambda, Density, HeatCapacity,
                    ColorMat, KindMat, Porosity, WaterVapourResistanceFactor,
                    w80, wf, A_Wert, FeuchteZuschlag, TypicalMoisture, MaterialFunction_Edit, MaterialFunction_Gener,
                    GenerApproxim_MaterialFunction, wufiOK, TempDepThermalCondSupplement);
        }

        public override void ReadFromDB()
        {
            // The key is published in the shared SC_DBActParams.IDNrDB before anything is read, so
            // code that reads by that shared value works on this material.
            SC_DBActParams.IDNrDB = IDNr_DB.Val;
            base.ReadFromDB();
            // A negative kind read from the database is replaced by 1.
            if (KindMat.Val < 0) KindMat.Val = 1;
            // The order matters. ActualizeFuncions seeds and syncs the first points after the
            // tables are read, the approximations are rebuilt from the freshly read scalars, and
            // only then can CheckData_WUFI judge the functions in use.
            ReadFromDB_MaterialFunctions();
            ActualizeFuncions();
            GenerateFunctions_();
            CheckData_WUFI();
        }

        public void ReadFromDB_MaterialFunctions()
        {
            foreach (MaterialFunction mf in MaterialFunction_Edit)
                mf.ReadFromDB();
        }

        /// <summary>
        /// Keys on the shared SC_DBActParams.IDNrDB rather than IDNr_DB, so the caller must have
        /// set it. All existing function rows of that material are deleted before each editable
        /// table writes itself, which leaves no stale points behind.
        /// </summary>
        public void WriteToDB_MaterialFunctions()
        {
            string[] tns = { "Material_Materialfunction" };
            SC_ADO.deleteFromTables("Material_Nr = " + SC_DBActParams.IDNrDB.ToString(), tns);
            foreach (MaterialFunction mf in MaterialFunction_Edit)
                mf.WriteToDB();
        }

        /// <summary>
        /// oo and FieldNames are parallel arrays of 20 entries each, matched by position.
        /// Material_Nr is qualified with "a." because all three joined tables have that column. The
        /// last five columns Gener_F1..F4 and Gener_F6 feed flag slots 0..4. Nr is ignored.
        /// </summary>
        public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
        {
            oo = new object[] { IDNr_DB, Name, Lambda, Density, HeatCapacity, ColorMat, KindMat, Porosity, WaterVapourResistanceFactor, w80, wf, A_Wert, FeuchteZuschlag, TypicalMoisture, TempDepThermalCondSupplement,
                GenerApproxim_MaterialFunction[0], GenerApproxim_MaterialFunction[1], GenerApproxim_MaterialFunction[2], GenerApproxim_MaterialFunction[3], GenerApproxim_MaterialFunction[4] };
            FieldNames = new string[] { "a.Material_Nr", "Name", "Thermal_Conductivity_Dry", "Bulk_Density", "Specific_Heat_Capacity_Dry", "Color", "Kind", "Porosity", "Vapour_Diffusion_Resistance_Dry",
                "Reference_Water_Content", "Free_Water_Saturation", "Water_Absorption_Coefficient", "Thermal_Conductivity_Supplement", "Typical_Water_Content", "Thermal_Conductivity_Supplement_T",
                "Gener_F1", "Gener_F2", "Gener_F3", "Gener_F4", "Gener_F6"};
        }

        /// <summary>
        /// Joins the base, language and quantity tables on Material_Nr for this key and the current
        /// language. NextAvailable is false because one query returns the whole record.
        /// </summary>
        public override string getSQLcommand_ReadDataFromDB(int Nr, out bool NextAvailable)
        {
            NextAvailable = false;
            return "SELECT * FROM Material a, Material_Language b, Material_Quantity c WHERE a.Material_Nr = b.Material_Nr AND a.Material_Nr = c.Material_Nr AND c.Material_Nr = " + IDNr_DB.Val.ToString() +
                " AND b.Language_Nr = " + SC_ADO.LangaugeNr.ToString();
        }

        /// <summary>
        /// The base class calls this with Nr = 1, 2, 3, ... for as long as NextAvailable stays
        /// true. The chain writes the base row, the name row, the quantity row and finally the
        /// data-source row, which ends it. Any other Nr is passed to the base class.
        /// </summary>
        public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
        {
            if (KindMat.Val < 0) KindMat.Val = 1;
            switch (Nr)
            {
                case 1:
                    sTable = "Material";
                    oo = new object[] { IDNr_DB, ColorMat, KindMat, GenerApproxim_MaterialFunction[0], GenerApproxim_MaterialFunction[1], GenerApproxim_MaterialFunction[2], GenerApproxim_MaterialFunction[3], GenerApproxim_MaterialFunction[4] };
                    FieldNames = new string[] { "Material_Nr", "Color", "Kind", "Gener_F1", "Gener_F2", "Gener_F3", "Gener_F4", "Gener_F6" };
                    NextAvailable = true;
                    break;
                case 2:
                    sTable = "Material_Language";
                    oo = new object[] { IDNr_DB, Name };
                    FieldNames = new string[] { "Material_Nr", "Name" };
                    NextAvailable = true;
                    break;
                case 3:
                    sTable = "Material_Quantity";
                    oo = new object[] { IDNr_DB, Lambda, Density, HeatCapacity, Porosity, WaterVapourResistanceFactor, w80, wf, A_Wert, FeuchteZuschlag, TypicalMoisture, TempDepThermalCondSupplement };
                    FieldNames = new string[] { "Material_Nr", "d Thermal_Conductivity_Dry", "d Bulk_Density", "d Specific_Heat_Capacity_Dry", "d Porosity", "d Vapour_Diffusion_Resistance_Dry",
                        "d Reference_Water_Content", "d Free_Water_Saturation", "d Water_Absorption_Coefficient", "d Thermal_Conductivity_Supplement", "d Typical_Water_Content", "d Thermal_Conductivity_Supplement_T" };
                    NextAvailable = true;
                    break;
                case 4:
                    // The data source number comes from SC_ADO.DataSource_Nr and is wrapped in an
                    // Int_N so it can be passed like the other field objects.
                    Int_N Vd = new Int_N(SC_ADO.DataSource_Nr);
                    sTable = "Material_Datasource";
                    oo = new object[] { IDNr_DB, Vd };
                    FieldNames = new string[] { "Material_Nr", "DataSource_Nr" };
                    NextAvailable = false;
                    break;
                default:
                    base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
                    break;
            }
        }

        /// <summary>
        /// Only BeforeWrite validates anything; every other validation kind returns true with an
        /// empty text. The name check runs first, and the material-data check runs only if the name
        /// passes, so at most one error text is returned.
        /// </summary>
        public override bool ValidateData(Num_Validation NumValidation, out string ertext)
        {
            ertext = "";
            bool OK = true;
            if (NumValidation == Num_Validation.BeforeWrite)
            {
                OK = SC_D.isValid_Name(ref ertext, Name, "Material_Language", "Name", IDNr_DB.Val, "Material_Nr", "Language_Nr");
                if (OK)
                {
                    CheckData_WUFI();
                    OK = wufiOK.OK;
                    if (!OK) ertext = wufiOK.sError;
                }
            }
            return OK;
        }

        /// <summary>
        /// Flags exist only for functions 0..3 and 6, with 6 mapped to slot 4. Functions 4 and 5
        /// always report false, e.g. index 5 returns false and index 6 reads slot 4.
        /// </summary>
        public bool MaterialFunctionGenerated(int indexMF)
        {
            bool generated = false;
            if (indexMF < 4 || indexMF == 6)
            {
                int id = indexMF;
                if (indexMF == 6) id = 4;
                generated = GenerApproxim_MaterialFunction[id].Val;
            }
            return generated;
        }

        /// <summary>
        /// Returns the edited table unless a generated approximation exists for this index and its
        /// flag is on. So getMaterialFunction(4) and (5) always return edited tables.
        /// </summary>
        public MaterialFunction getMaterialFunction(int indexMF)
        {
            MaterialFunction retval = MaterialFunction_Edit[indexMF];
            if (indexMF < 4 || indexMF == 6)
            {
                int id = indexMF;
                if (indexMF == 6) id = 4;
                if (GenerApproxim_MaterialFunction[id].Val)
                {
                    retval = MaterialFunction_Gener[id];
                }
            }
            return retval;
        }

        /// <summary>
        /// While SC_LS.coLoadingReading is true nothing runs and wufiOK keeps its previous state.
        /// Otherwise the five basic scalars are checked first, and only if they pass are the
        /// function tables seeded and checked.
        /// </summary>
        public void CheckData_WUFI()
        {
            if (KindMat.Val < 0)
                KindMat.Val = 1;
            if (!SC_LS.coLoadingReading)
            {
                wufiOK.setData(true, "");
                wufiOK.OK = SC_D.isOK(out wufiOK.sError, Lambda, Density, HeatCapacity, Porosity, WaterVapourResistanceFactor);
                if (wufiOK.OK)
                {
                    ActualizeFuncions();
                    // Upper bound for water contents passed to each function's validate, e.g.
                    // porosity 0.3 gives 300. Unlike getMaxWater, there is no fallback to 1000
                    // here, because Porosity has already passed isOK.
                    double maxWater = 1000.0 * Porosity.Val;

                    // Stops checking after the first failure, so wufiOK.sError always names the
                    // first failing function in index order.
                    for (int i = 0; i < MaterialFunction_Edit.Length; i++)
                    {
                        if (wufiOK.OK)
                        {
                            MaterialFunction mf = getMaterialFunction(i);
                            if (MaterialFunctionGenerated(i))
                            {
                                // A generated function that is not OK is rebuilt once from the
                                // current scalars before being judged, so it fails only if it is
                                // still invalid after regeneration.
                                if (!mf.OK) GenerateFunctions_();
                                if (!mf.OK)
                                {
                                    wufiOK.OK = false;
                                    wufiOK.sError = mf.ertext;
                                }
                            }

                            if (wufiOK.OK)
                            {
                                if (!mf.validate(maxWater))
                                {
                                    wufiOK.OK = false;
                                    wufiOK.sError = mf.ertext;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bound for water contents: 1000 times Porosity if it is valid, else 1000. For example,
        /// porosity 0.25 gives 250.
        /// </summary>
        public double getMaxWater()
        {
            double maxWater = 1000;
            if (Porosity.isOK()) maxWater *= Porosity.Val;
            return maxWater;
        }

        public void CreateOutput_MaterialFunctionDiagramm(int NrIndexFunction, double x, double y, double dYTop,
            double WidthGrid, double HeightGrid, C_OutputPredefined OutputPredefined)
        {
            double maxWater = getMaxWater();
            MaterialFunction mf = getMaterialFunction(NrIndexFunction);
            mf.CreateOutput_Diagramm(maxWater, x, y, dYTop, WidthGrid, HeightGrid, OutputPredefined, this);
        }

        /// <summary>
        /// Chained check: it does nothing once OK is false, so the first failing value's error text
        /// survives. A value fails when it exceeds MaxWater by more than 1 %, e.g. with MaxWater
        /// 300 the limit is 303.
        /// </summary>
        private void CheckWithMaxWater(String_NV d, double MaxWater, ref bool OK, ref string ertext)
        {
            if (OK)
            {
                OK = SC_D.isOK(out ertext, d);
                if (OK)
                {
                    if (d.Val > 1.01 * MaxWater)
                    {
                        OK = false;
                        ertext = d.Name_() + " " + SC_D.tr("too high (compare with porosity)");
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds all five approximations from the current scalars. Each block sets its own OK
        /// and ertext and never throws on bad input. Storage and liquid transport share the
        /// porosity/w80/wf checks, while the two conductivity blocks restart their checks from
        /// scratch.
        /// </summary>
        public void GenerateFunctions_()
        {
            MaterialFunction_Gener[0].Clear();
            d_MaterialFunction_XY MFXY;

            double MaxWater = 1000;
            // With invalid Porosity, OK becomes false here, and MaxWater stays 1000 for generated
            // function 3 further down.
            bool OK = SC_D.isOK(out MaterialFunction_Gener[0].ertext, Porosity);
            if (OK) MaxWater *= Porosity.Val;
            CheckWithMaxWater(w80, MaxWater, ref OK, ref MaterialFunction_Gener[0].ertext);
            CheckWithMaxWater(wf, MaxWater, ref OK, ref MaterialFunction_Gener[0].ertext);

            if (OK)
            {
                // wf must be at least w80, otherwise the curve could not rise from 0.8 to 1.
                OK = wf.Val >= w80.Val;
                if (!OK) MaterialFunction_Gener[0].ertext = wf.Name_() + " < " + w80.Name_();
            }

            if (OK)
            {
                bool ok = true;
                // a is the ratio w80/wf, which is at most 1 after the check above. If a equals 0.8
                // the curve needs no shaping and the three-point fallback is used.
                double a = w80.Val / wf.Val;

                if (Math.Abs(a - 0.8) > 1E-6)
                {
                    // b sets the shape of the curve y = wf(b-1)psi/(b-psi), which is 0 at psi 0,
                    // w80 at psi 0.8 and wf at psi 1. For example, w80 40 and wf 200 give a 0.2
                    // and b about 1.067, so the curve is used. For a 0.9, b is -0.8 and |b| <= 1,
                    // so the curve is skipped.
                    double b = 0.8 * (a - 1) / (a - 0.8);
                    if (Math.Abs(b) > 1E-8 && Math.Abs(b) - 1 > 1E-8)
                    {
                        double psi = 0;
                        double dpsi = 0.1;
                        // There are 24 points: psi 0 to 0.5 in steps of 0.1 (6 points), 0.55 to
                        // 0.9 in steps of 0.05 (8 points) and 0.91 to 1.0 in steps of 0.01 (10
                        // points). This gives a denser grid near saturation. The clamp keeps a
                        // rounding overshoot from passing 1.
                        for (int i = 1; i <= 24; i++)
                        {
                            if (psi > 1) psi = 1;
                            double y = wf.Val * (b - 1) * psi / (b - psi);
                            MFXY = new d_MaterialFunction_XY(0, this);
                            MFXY.X.setValue_SI(psi, "#0.##");
                            MFXY.Y.setValue_SI(y, "#0.##");
                            MaterialFunction_Gener[0].Add(MFXY);

                            if (i == 6) dpsi = 0.05;
                            if (i == 14) dpsi = 0.01;
                            psi += dpsi;
                        }
                        // Marks the curve as built, so the three-point fallback below is skipped.
                        ok = false;
                    }
                }

                // Fallback when the curve was skipped: straight segments through (0, 0), (0.8,
                // w80) and (1, wf).
                if (ok)
                {
                    MFXY = new d_MaterialFunction_XY(0, this);
                    MFXY.X.setValue_SI(0);
                    MFXY.Y.setValue_SI(0);
                    MaterialFunction_Gener[0].Add(MFXY);

                    MFXY = new d_MaterialFunction_XY(0, this);
                    MFXY.X.setValue_SI(0.8);
                    MFXY.Y.Assign(w80);
                    MaterialFunction_Gener[0].Add(MFXY);

                    MFXY = new d_MaterialFunction_XY(0, this);
                    MFXY.X.setValue_SI(1.0);
                    MFXY.Y.Assign(wf);
                    MaterialFunction_Gener[0].Add(MFXY);
                }
            }

            MaterialFunction_Gener[0].OK = OK;
            // The storage error text is carried over, so if storage failed the liquid-transport
            // functions report the same reason. Both start from a (0, 0) point.
            MaterialFunction_Gener[1].ertext = MaterialFunction_Gener[0].ertext;
            for (int i = 1; i < 3; i++)
            {
                MaterialFunction_Gener[i].Clear();
                MFXY = new d_MaterialFunction_XY(i, this);
                MFXY.X.setValue_SI(0);
                MFXY.Y.setValue_SI(0);
                MaterialFunction_Gener[i].Add(MFXY);
            }

            if (OK) OK = SC_D.isOK(out MaterialFunction_Gener[1].ertext, A_Wert);

            MaterialFunction_Gener[2].ertext = MaterialFunction_Gener[1].ertext;
            double k1 = 0;
            double k2 = 0;
            double k1_red = 0;
            double k2_red = 0;

            if (OK)
            {
                // k1 = 1000^(w80/wf - 1) * 3.8 (A/wf)^2 and k2 = 3.8 (A/wf)^2. For example, w80
                // 40, wf 200 and A 0.1 give k2 9.5e-7 and k1 about 3.8e-9. Redistribution keeps k1
                // and uses a tenth of k2.
                double a = w80.Val / wf.Val - 1;
                a *= Math.Log(1000);
                k1 = Math.Exp(a);
                a = A_Wert.Val / wf.Val;
                k1 *= 3.8 * a * a;
                k2 = 3.8 * a * a;
                k1_red = k1;
                k2_red = k2 / 10;
            }

            // The points at w80 and wf are added even when OK is false, but then their Y values
            // are not set, and the table's OK flag is false.
            MFXY = new d_MaterialFunction_XY(1, this);
            MFXY.X.Assign(w80);
            if (OK) MFXY.Y.setValue_SI(k1, "E");
            MaterialFunction_Gener[1].Add(MFXY);

            MFXY = new d_MaterialFunction_XY(1, this);
            MFXY.X.Assign(wf);
            if (OK) MFXY.Y.setValue_SI(k2, "E");
            MaterialFunction_Gener[1].Add(MFXY);

            MFXY = new d_MaterialFunction_XY(2, this);
            MFXY.X.Assign(w80);
            if (OK) MFXY.Y.setValue_SI(k1_red, "E");
            MaterialFunction_Gener[2].Add(MFXY);

            MFXY = new d_MaterialFunction_XY(2, this);
            MFXY.X.Assign(wf);
            if (OK) MFXY.Y.setValue_SI(k2_red, "E");
            MaterialFunction_Gener[2].Add(MFXY);

            MaterialFunction_Gener[1].OK = OK;
            MaterialFunction_Gener[2].OK = OK;

            MaterialFunction_Gener[3].Clear();
            MFXY = new d_MaterialFunction_XY(3, this);
            MFXY.X.setValue_SI(0);
            MFXY.Y.Assign(Lambda);
            MaterialFunction_Gener[3].Add(MFXY);

            // OK is recomputed here from Lambda, the moisture supplement and Density only, so
            // earlier failures do not affect functions 3 and 6.
            OK = SC_D.isOK(out MaterialFunction_Gener[3].ertext, Lambda);
            if (OK) OK = SC_D.isOK(out MaterialFunction_Gener[3].ertext, FeuchteZuschlag);
            if (OK) OK = SC_D.isOK(out MaterialFunction_Gener[3].ertext, Density);
            MFXY = new d_MaterialFunction_XY(3, this);
            MFXY.X.setValue_SI(MaxWater);
            MaterialFunction_Gener[3].Add(MFXY);

            if (OK)
            {
                // A straight line from Lambda at 0 to this value at MaxWater. For example, Lambda
                // 0.5, supplement 8, MaxWater 300 and Density 1500 give 0.5 * (1 + 1.6) = 1.3.
                double LS = Lambda.Val * (1 + FeuchteZuschlag.Val * MaxWater / Density.Val);
                MFXY.Y.setValue_SI(LS, "#0.##");
            }
            MaterialFunction_Gener[3].OK = OK;

            MaterialFunction_Gener[4].Clear();
            OK = SC_D.isOK(out MaterialFunction_Gener[4].ertext, Lambda);
            if (OK) OK = SC_D.isOK(out MaterialFunction_Gener[4].ertext, TempDepThermalCondSupplement);
            MFXY = new d_MaterialFunction_XY(6, this);
            MFXY.X.setValue_SI(-20);
            // Points at -20 and 80 lie on a line through Lambda at 10, with the supplement as
            // slope. For example, Lambda 0.04 and slope 0.0002 give 0.034 and 0.054. The lower
            // value is kept above zero by the 0.00001 floor.
            if (OK) MFXY.Y.setValue_SI(Math.Max(0.00001, Lambda.Val - 30 * TempDepThermalCondSupplement.Val), "#0.#####");
            MaterialFunction_Gener[4].Add(MFXY);

            MFXY = new d_MaterialFunction_XY(6, this);
            MFXY.X.setValue_SI(80);
            if (OK) MFXY.Y.setValue_SI(Lambda.Val + 70 * TempDepThermalCondSupplement.Val, "#0.#####");
            MaterialFunction_Gener[4].Add(MFXY);
            MaterialFunction_Gener[4].OK = OK;
        }

        /// <summary>
        /// Lists TypicalMoisture, then only the inputs of the approximations that are switched on,
        /// then Color last. It feeds the second table of the report.
        /// </summary>
        public object[] getObjectArrayOptionalData()
        {
            object[] oo = new object[] { TypicalMoisture };
            if (GenerApproxim_MaterialFunction[0].Val || GenerApproxim_MaterialFunction[1].Val || GenerApproxim_MaterialFunction[2].Val)
            {
                SC_D.Enlarge_Array(ref oo, w80);
                SC_D.Enlarge_Array(ref oo, wf);
            }
            if (GenerApproxim_MaterialFunction[1].Val || GenerApproxim_MaterialFunction[2].Val)
                SC_D.Enlarge_Array(ref oo, A_Wert);
            if (GenerApproxim_MaterialFunction[3].Val)
                SC_D.Enlarge_Array(ref oo, FeuchteZuschlag);
            if (GenerApproxim_MaterialFunction[4].Val)
                SC_D.Enlarge_Array(ref oo, TempDepThermalCondSupplement);
            SC_D.Enlarge_Array(ref oo, ColorMat);
            return oo;
        }

        /// <summary>
        /// Returns false only when the chosen storage table has fewer than two points and Porosity
        /// is not OK. RH below 1E-20 returns true with WC = 0 and skips regeneration.
        /// </summary>
        public bool GetWaterContentFromSorption(double RH, out double WC)
        {
            WC = 0;
            if (RH < 1E-20) return true;
            GenerateFunctions_();
            MaterialFunction mf = null;
            if (GenerApproxim_MaterialFunction[0].Val) mf = MaterialFunction_Gener[0];
            else mf = MaterialFunction_Edit[0];
            double MaxWater;
            bool ok = mf.Count > 1;
            if (ok)
            {
                MaxWater = getMaxWater();
                int id = 0;
                d_MaterialFunction_XY danf;
                // id becomes the last point after the first whose X is below RH, or stays 0 if
                // none is. For points (0,0), (0.8,40), (1,200) and RH 0.9, id is 1, so the result
                // is interpolated between (0.8, 40) and (1, 200).
                for (int i = 1; i < mf.Count; i++)
                {
                    danf = (d_MaterialFunction_XY)mf[i];
                    if (danf.X.Val < RH) id = i;
                }

                // At or beyond the last point's X, the last Y is returned unchanged instead of
                // extrapolating.
                if (id == mf.Count - 1) WC = ((d_MaterialFunction_XY)mf[mf.Count - 1]).Y.Val;
                else
                {
                    d_MaterialFunction_XY mfxy1 = (d_MaterialFunction_XY)mf[id];
                    d_MaterialFunction_XY mfxy2 = (d_MaterialFunction_XY)mf[id + 1];
                    WC = SC_D.Interpolate(mfxy1.X.Val, RH, mfxy2.X.Val, mfxy1.Y.Val, mfxy2.Y.Val);
                }
            }
            else
            {
                // Without a usable table, a closed-form curve based only on porosity is used.
                if (Porosity.OK)
                {
                    WC = WC_ArtificialMoistureStorageFunction(Porosity.Val, RH);
                    ok = true;
                }
            }
            return ok;
        }

        /// <summary>
        /// Returns 0 at RH 0 and rises steeply as RH approaches RHMax. For porosity 0.3, MaxWater
        /// is 300 and RH 1 gives about 14.
        /// </summary>
        public double WC_ArtificialMoistureStorageFunction(double porosity, double RH)
        {
            double MaxWater = 1000 * porosity;
            double RHMax = 1.0105;
            double Anstieg = 1.01;
            double a = MaxWater * RHMax * (RHMax - Anstieg) / Anstieg;
            return a / (RHMax - RH) - a / RHMax;
        }

        /// <summary>
        /// Lays out one report group: two property tables, then a row of conductivity and
        /// vapour-resistance diagrams, then a row of liquid-transport and storage diagrams, plus an
        /// optional third row. Left diagrams start at X 2 and right ones at X 10, and each row is
        /// HeightGrid tall plus spacing.
        /// </summary>
        public void CreateOutput_WUFIplus(C_OutputPredefined OutputPredefined)
        {
            OutputPredefined.NewGroup();
            GenerateFunctions_();
            // The third row is drawn only if the enthalpy table or the function returned for index
            // 6 has points.
            bool MitNeigungsZeile = MaterialFunction_Edit[5].Count > 0 || getMaterialFunction(6).Count > 0;
            double Left = 6.45;
            double Xdimens = 2;
            double WidthGrid = 6;
            double HeightGrid = 4.5;
            double Y = 0;
            ///Matrialdaten
            double MaxWater;
            Output_SmallTable OFeld;
            Output_SmallTable OFeld2;
            OFeld = OutputPredefined.NewSmallTable(SC_D.tr("Material") + ": " + Name.s);
            OFeld2 = OutputPredefined.NewSmallTable(" ");
            OFeld.AddRow_AddFirstColumn(new object[] { Density, Porosity, HeatCapacity, Lambda, WaterVapourResistanceFactor }, new double[] { Left, Xdimens }, new int[] { 0, 1 }, new int[] { 0 });
            OFeld2.AddRow_AddFirstColumn(getObjectArrayOptionalData(), new double[] { Left, Xdimens }, new int[] { 0, 1 }, new int[] { 0 });
            OFeld.dYTop = 0;
            OFeld.Y = 0;
            OFeld2.dYTop = 0;
            OFeld2.Y = 0;
            OFeld2.X = 8.55;
            // The diagrams start 1 below the taller of the two tables.
            Y += Math.Max(OFeld.Height, OFeld2.Height) + 1;
            ///Diagramme
            double YZeileNeigung;
            YZeileNeigung = Y + HeightGrid + 0.7;

            MaxWater = 1000;
            if (Porosity.isOK()) MaxWater *= Porosity.Val;
            Output_Diagram Diagramm = null;
            MaterialFunction mFunction;
            if (GenerApproxim_MaterialFunction[3].Val) mFunction = MaterialFunction_Gener[3];
            else mFunction = MaterialFunction_Edit[3];
            mFunction.CreateOutput_Diagramm(MaxWater, Xdimens, Y, 0, WidthGrid, HeightGrid, true, true, false, false,
                0, 0, 0, ref Diagramm, OutputPredefined, this);
            if (Diagramm != null) Diagramm.labelX = false;

            ///Diagramm Saugen
            if (GenerApproxim_MaterialFunction[1].Val) mFunction = MaterialFunction_Gener[1];
            else mFunction = MaterialFunction_Edit[1];

            ///Diagramm Verteilung
            MaterialFunction mFunctionDown;
            if (GenerApproxim_MaterialFunction[2].Val) mFunctionDown = MaterialFunction_Gener[2];
            else mFunctionDown = MaterialFunction_Edit[2];
            // Both transport functions are validated and their Y ranges merged, so suction and
            // redistribution share one axis division of about four steps.
            mFunction.validate(MaxWater);
            mFunctionDown.validate(MaxWater);
            UNITid NumUnit = mFunction.getNumUnit(true);
            double Umin, Umax, U2min, U2max;
            mFunction.getYminMax(NumUnit, out Umin, out Umax);
            mFunctionDown.getYminMax(NumUnit, out U2min, out U2max);
            Umin = Math.Min(Umin, U2min);
            Umax = Math.Max(Umax, U2max);
            double uStart, ud, nd;
            SC_Output.Calc_Min_Max_dXY(Umin, Umax, 4, UNITid.unknown, false, out uStart, out ud, out nd);
            // Diagramm is reset before the suction call but not between the two calls, so the
            // redistribution call receives the diagram left by the suction call.
            Diagramm = null;
            mFunction.CreateOutput_Diagramm(MaxWater, Xdimens, YZeileNeigung, 0, WidthGrid, HeightGrid, false, true, true, false,
                uStart, ud, nd, ref Diagramm, OutputPredefined, this);
            mFunctionDown.CreateOutput_Diagramm(MaxWater, Xdimens, YZeileNeigung, 0, WidthGrid, HeightGrid, false, true, true, false,
                uStart, ud, nd, ref Diagramm, OutputPredefined, this);

            ///3. ZeileN
            Diagramm = null;
            // The vapour resistance diagram always uses the edited table, because function 4 has
            // no approximation.
            mFunction = MaterialFunction_Edit[4];
            mFunction.CreateOutput_Diagramm(MaxWater, Xdimens + 8, Y, 0, WidthGrid, HeightGrid, true, true, false, false,
                0, 0, 0, ref Diagramm, OutputPredefined, this);
            if (Diagramm != null) Diagramm.labelX = false;

            Diagramm = null;
            if (GenerApproxim_MaterialFunction[0].Val) mFunction = MaterialFunction_Gener[0];
            else mFunction = MaterialFunction_Edit[0];

            mFunction.CreateOutput_Diagramm(MaxWater, Xdimens + 8, YZeileNeigung, 0, WidthGrid, HeightGrid, true, true, true, false,
                0, 0, 0, ref Diagramm, OutputPredefined, this);

            ///Fuer die Groesse der Gruppe
            Y = YZeileNeigung;
            ///ZeileNeigung
            if (MitNeigungsZeile)
            {
                Y += HeightGrid + 1.8;
                ///enthalpie
                if (MaterialFunction_Edit[5].Count > 0)
                {
                    Diagramm = null;
                    MaterialFunction_Edit[5].CreateOutput_Diagramm(MaxWater, Xdimens, Y, 0, WidthGrid, HeightGrid, true, true, true, false,
                       0, 0, 0, ref Diagramm, OutputPredefined, this);
                }
                mFunction = getMaterialFunction(6);
                if (mFunction.Count > 0)
                {
                    Diagramm = null;
                    mFunction.CreateOutput_Diagramm(MaxWater, Xdimens + 8, Y, 0, WidthGrid, HeightGrid, true, true, true, false,
                         0, 0, 0, ref Diagramm, OutputPredefined, this);
                }
            }
            Y += HeightGrid + 1.5;
            OutputPredefined.EndGroup(Y, 17, 0, 0, false);
        }

        /// <summary>
        /// Runs only when a liquid-transport approximation is on, because only those use A_Wert. A
        /// failing value sets wufiOK false; a passing value leaves wufiOK unchanged.
        /// </summary>
        public void checkAfterLoadVersion_Max9()
        {
            if (GenerApproxim_MaterialFunction[1].Val || GenerApproxim_MaterialFunction[2].Val)
            {
                A_Wert.validate();
                string ertext;
                if (!SC_D.isOK(out ertext, A_Wert))
                {
                    wufiOK.setData(false, ertext);
                }
            }
        }

        public void sendDataToDLL(int what_Layer_3D, int IdNr, int index_o, int indexLayer)
        {
            // The scalar array is passed in a fixed order: id, Lambda, density, heat capacity,
            // porosity, vapour resistance factor, kind.
            SC_WUFIplus.setMaterialData_dll(SC_WUFIplus.idVar, what_Layer_3D, index_o, indexLayer,
                new double[] { IdNr, Lambda.Val, Density.Val, HeatCapacity.Val, Porosity.Val, WaterVapourResistanceFactor.Val, KindMat.Val });

            ///Materialfunktionen
            MaterialFunction mFunction = null;
            int count = 0;
            // Sends every function 0..6 through getMaterialFunction, so the receiver gets the
            // generated table wherever its flag is on.
            for (int imf = 0; imf < 7; imf++)
            {
                mFunction = getMaterialFunction(imf);
                count = mFunction.Count;

                ///Feuchtespeicherfunktion und Enthalpie muessen mind. zwei Punkte enthalten
                if (imf == 0 || imf == 5)
                {
                    // A storage or enthalpy table with a single point is sent as empty.
                    if (count < 2) count = 0;
                }

                ///Wenn Approximation Materialfunktion 0 ausgewählt: Sonderfall Datenübergabe
                if (imf == 0 && GenerApproxim_MaterialFunction[0].Val && what_Layer_3D == 1)
                {
                    // Instead of points, a count of -2 and one pair (w80, wf) at index -2 are
                    // sent, and the point loop is skipped. This happens only for what_Layer_3D 1.
                    SC_WUFIplus.setMaterialFunctionCountXY_dll(SC_WUFIplus.idVar, what_Layer_3D, index_o, indexLayer, imf, -2);
                    SC_WUFIplus.setMaterialFunctionXY_dll(SC_WUFIplus.idVar, what_Layer_3D, index_o, indexLayer, imf, -2, w80.Val, wf.Val);
                    continue;
                }
                SC_WUFIplus.setMaterialFunctionCountXY_dll(SC_WUFIplus.idVar, what_Layer_3D, index_o, indexLayer, imf, count);
                for (int i = 0; i < count; i++)
                {
                    d_MaterialFunction_XY xy = (d_MaterialFunction_XY)mFunction[i];
                    SC_WUFIplus.setMaterialFunctionXY_dll(SC_WUFIplus.idVar, what_Layer_3D, index_o, indexLayer, imf, i, xy.X.Val, xy.Y.Val);
                }
            }
        }
    }
}
