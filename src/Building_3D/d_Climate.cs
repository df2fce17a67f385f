/*
 * Keeps a case's outdoor climate and decides which source is in use. The order is passive house
 * scope first, then a DIN 4108-2 region, then a database file (SelectionWUFI 1), then a user file;
 * filename, getLocation and ToString_ all follow this order. The climate is saved to XML or to the
 * database, shown as a tree node, checked before a calculation, and sent to the engine with
 * sendDataToDLL. LoadFromFile opens its own engine instance, sends the same data, and reads back
 * any location and extra parameters stored in a user file. It then runs through one year to fill
 * the analysis lists, which getDiagramData turns into chart series.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BranoRia;
using JALLELIO;
using TallaNia;

namespace Building_3D
{
    /// <summary>
    /// Outdoor climate of a case: the weather data file (from the database, SelectionWUFI 1, or a
    /// file of the user, 2; in DIN 4108-2 scope the climate region), location, ground and sky
    /// parameters, the optional climates and the passive house climate. LoadFromFile analyses the
    /// weather data with the engine.
    /// MinMax: 0 Tmin, 1 Tmax, 2 RHmin, 3 RHmax, 4 global radiation sum, 5 max. wind speed,
    /// 6 hours, 7 Tmean, 8 RHmean, 9 rain sum, 10 mean wind speed, 11 mean cloud index,
    /// 12 counter radiation sum, 13 heating degree-days (18.3 °C), 14 cooling degree-days (10 °C).
    /// Radiation sums in kWh/m², rain in l/m².
    /// </summary>
    public class d_Climate : C_Basic
    {
        /// <summary>
        /// The owning variant, passed in by the constructor.
        /// </summary>
        public d_Variant pVar;
        public LinkedTreeNode TN;

        public Int_N IDNr_DB = new Int_N(0);
        /// <summary>
        /// Location and file record of a database climate, used when SelectionWUFI is 1.
        /// </summary>
        public TClimateWUFI_DB WUFI_DB = new TClimateWUFI_DB();
        public dPH_Climate PH_Climate;
        public d_Climate_DIN4108_2 Climate_DIN4108_2 = new d_Climate_DIN4108_2();
        public List_Climate_Optional ListClimateOptional = new List_Climate_Optional();
        public d_BoundaryConditionTo3DObjects BoundaryConditionTo3DObjects = new d_BoundaryConditionTo3DObjects();

        public Int_NV SelectionWUFI = new Int_NV("Weather data", 1, SC_ProgData.indexListSelectionClimateExtern);
        public String_N FileName_UserWUFI = new String_N("", "File name", 500);
        public String_N Comment = new String_N("", "Comment", 0);

        // location of a user file without own parameters
        public String_NV Latitude = new String_NV("Latitude", UNITid.dms__, "", 6, -90, 90);
        public String_NV Longitude = new String_NV("Longitude", UNITid.dms__, "", 6, -180, 180);
        public String_NV HeightNN = new String_NV("Height NN", UNITid.m_, "", 6, -500, 10000);
        public String_NV dUTC = new String_NV("Time zone", SC_D.tr("Hours from UTC"), "", 4, -12, 12);

        public Int_NV KindAbsorptionEmissionGround = new Int_NV("Ground", -2, SC_ProgData.indexListAbsorptionEmisionWUFIGround);
        public String_NV GroundReflShort = new String_NV("Ground short-wave reflectivity", UNITid.Dimensionless, 0.2, 6, 0.0, 1.0);
        public String_NV GroundReflLong = new String_NV("Ground long-wave reflectivity", UNITid.Dimensionless, 0.1, 6, 0.0, 1.0);
        public String_NV GroundEmission = new String_NV("Ground long-wave emissivity", UNITid.Dimensionless, 0.9, 6, 0.0, 1.0);
        public String_NV CloudIndex = new String_NV("Cloud index", UNITid.Dimensionless, 0.66, 6, 0.0, 1.0);
        public Int_N Unit_CO2concentration = new Int_N("Unit", 48, SC_ProgData.indexList_Units, new int[] { 47, 48, 49 });
        public String_NV CO2concentration = new String_NV("CO2 concentration", (UNITid)48, 400.0, 6, 0.0, 1.0e6);

        /// <summary>
        /// Relative position used when the location is written to the database; it is scaled by the
        /// factors in getObjectsDB_InsertInTable.
        /// </summary>
        public Double_N XposRelDB_ = new Double_N(0.0);
        public Double_N YposRelDB = new Double_N(0.0);

        /// <summary>
        /// Weather data parameters the file holds besides the standard ones: number, kind
        /// (1 temperature, 2 relative humidity, 3 radiation, 4 rain) and height or depth.
        /// </summary>
        public C_VarArrayList OptionalParams_ = new C_VarArrayList(kindSimpleArrayList.integer_,
            kindSimpleArrayList.integer_, kindSimpleArrayList.double_);

        // analysis of the weather data (not saved)
        public C_SimpleArrayList MinMax = new C_SimpleArrayList(kindSimpleArrayList.float_single);
        /// <summary>
        /// Hourly outdoor temperature for each analysed hour, in the order the engine steps through
        /// them.
        /// </summary>
        public C_SimpleArrayList Te_h = new C_SimpleArrayList(kindSimpleArrayList.float_single);
        /// <summary>
        /// Hourly relative humidity in percent, since analyse multiplies the engine's fraction by
        /// 100.
        /// </summary>
        public C_SimpleArrayList RHe_h = new C_SimpleArrayList(kindSimpleArrayList.float_single);
        /// <summary>
        /// Radiation sums in kWh/m²: index 0 is horizontal, and index i*6+j is azimuth i*22.5° with
        /// inclination j*15°; see analyse.
        /// </summary>
        public C_SimpleArrayList SolarRad_OI = new C_SimpleArrayList(kindSimpleArrayList.float_single);
        /// <summary>
        /// Driving rain sum for each of the 16 azimuths at 90° inclination.
        /// </summary>
        public C_SimpleArrayList DrivingRain_OI = new C_SimpleArrayList(kindSimpleArrayList.float_single);
        /// <summary>
        /// Calculation scope in effect at the last LoadFromFile; -1 until the first load.
        /// </summary>
        public int CalcScopeWhenScopeLoaded = -1;
        /// <summary>
        /// Set only by LoadFromFile, when a user file returned both latitude and longitude.
        /// </summary>
        private bool coParamsInFile = false;

        public d_Climate(d_Variant pVar)
        {
            // The passive house climate and the optional climates are given a back-reference to
            // this climate here, so pVar and the lists are linked before anything else uses them.
            this.pVar = pVar;
            PH_Climate = new dPH_Climate(this);
            ListClimateOptional.Climate = this;
            // Optional climates receive identification numbers starting at 1.
            ListClimateOptional.SetMinUniqeIdentNr(1);
            BoundaryConditionTo3DObjects.setVals(0.04, 0.04, 0.04, Color.LightSkyBlue);
            BoundaryConditionTo3DObjects.kind.Val = 4;
            // The tree node is created with the generic "Climate" text; setTreeNodeText adds the
            // location name later.
            TN = new LinkedTreeNode(ToString(), this, 3, 3);
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // In XML, the database record's fields are stored as separate elements prefixed with
            // "DB_". The rest of the climate follows, with its sub-objects nested under their own
            // names and the optional climates under a list element.
            if (NumGetObjects == Num_GetObjects.LoadSaveXML || NumGetObjects == Num_GetObjects.LoadSaveXMLDB)
            {
                // The database record is written field by field: it names no fields itself.
                getObjects(IDNr_DB, "IDNr_DB", WUFI_DB.Name, "DB_Name", WUFI_DB.KindDB, "DB_Type", WUFI_DB.FileName, "DB_FileName",
                    WUFI_DB.Comment, "DB_Comment", WUFI_DB.Latitude, "DB_Latitude", WUFI_DB.Longitude, "DB_Longitude",
                    WUFI_DB.HeightNN, "DB_HeightNN", WUFI_DB.dUTC, "DB_dUTC", WUFI_DB.MapNr_DB, "DB_MapNr",
                    WUFI_DB.CatalogueNr_DB, "DB_CatalogueNr", WUFI_DB.relX_Map, "DB_relX", WUFI_DB.relY_Map, "DB_relY",
                    WUFI_DB.dX_Map, "DB_dX", WUFI_DB.dY_Map, "DB_dY", WUFI_DB.File_Nr, "DB_FileNr", WUFI_DB.Dataset_Nr, "DB_DatasetNr");
                // OptionalParams_ and the analysis lists appear in neither XML call, so they are
                // not part of the XML data.
                getObjects(SelectionWUFI, "SelectionWeatherData",
                    FileName_UserWUFI, "FileNameUser", Comment, "Comment", Latitude, "Latitude", Longitude, "Longitude",
                    HeightNN, "HeightNN", dUTC, "dUTC", KindAbsorptionEmissionGround, "KindGroundAbsorptionEmission",
                    GroundReflShort, "GroundReflectivityShortWave", GroundReflLong, "GroundReflectivityLongWave",
                    GroundEmission, "GroundEmissivity", CloudIndex, "CloudIndex", Unit_CO2concentration, "Unit_CO2Concentration",
                    CO2concentration, "CO2Concentration", XposRelDB_, "XposRelDB", YposRelDB, "YposRelDB",
                    Climate_DIN4108_2, "DIN4108_2", PH_Climate, "PH_Climate",
                    ListClimateOptional, "OptionalClimates", "OptionalClimate",
                    BoundaryConditionTo3DObjects, "BoundaryCondition");
            }
            else if (NumGetObjects == Num_GetObjects.SaveDB || NumGetObjects == Num_GetObjects.LoadDB)
            {
                // For database save and load, only the passive house climate's objects are
                // gathered. They are moved into this object's list and then cleared from
                // PH_Climate, so the next collection does not find them twice.
                PH_Climate.getObjects(NumGetObjects);
                foreach (object o in PH_Climate.objects_) getObjects(o);
                PH_Climate.objects_.Clear();
            }
            else
            {
                // OptionalParams_ is included only in this branch.
                getObjects(IDNr_DB, WUFI_DB, SelectionWUFI, FileName_UserWUFI, Comment, Latitude, Longitude, HeightNN, dUTC,
                    KindAbsorptionEmissionGround, GroundReflShort, GroundReflLong, GroundEmission, CloudIndex,
                    Unit_CO2concentration, CO2concentration, XposRelDB_, YposRelDB, Climate_DIN4108_2, PH_Climate,
                    ListClimateOptional, BoundaryConditionTo3DObjects, OptionalParams_);
            }
        }

        #region Database
        public override string getSQLcommand_ReadDataFromDB(int Nr, out bool NextAvailable)
        {
            // Two reads are made: Nr 1 fetches the location row and Nr 2 fetches its files under
            // the current language. NextAvailable is true only after Nr 1. Any other Nr returns an
            // empty command.
            NextAvailable = Nr < 2;
            if (Nr == 1) return "SELECT * FROM ClimateLocation WHERE Loc_Nr = " + IDNr_DB.Val.ToString();
            // ClimateFile and ClimateFile_Lan both have a File_Nr column, so getObjectsDB_Read
            // names it as a.File_Nr for this join.
            if (Nr == 2) return "SELECT * FROM ClimateFile a, ClimateFile_Lan b WHERE a.File_Nr = b.File_Nr AND a.Loc_Nr = " + IDNr_DB.Val.ToString() +
                " AND b.Lan_Nr = " + SC_ADO.LangaugeNr.ToString();
            return "";
        }

        public override bool ValidateData(Num_Validation NumValidation, out string ertext)
        {
            ertext = "";
            bool ok = true;
            // The database name and location are checked only for an express validation; every
            // other kind returns true with an empty ertext.
            if (NumValidation == Num_Validation.express)
            {
                ok = SC_D.isValid_Name(ref ertext, WUFI_DB.Name, "ClimateLocation_Lan", "Name", IDNr_DB.Val, "Loc_Nr", "Lan_Nr");
                if (ok) ok = SC_D.isOK(out ertext, WUFI_DB.Latitude, WUFI_DB.Longitude, WUFI_DB.HeightNN, WUFI_DB.dUTC);
            }
            return ok;
        }

        public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
        {
            // The objects match the columns of the two reads in getSQLcommand_ReadDataFromDB: Nr 1
            // is the location, and any other Nr is the file join.
            if (Nr == 1)
            {
                oo = new object[] { WUFI_DB.Latitude, WUFI_DB.Longitude, WUFI_DB.HeightNN, WUFI_DB.dUTC };
                FieldNames = new string[] { "Latitude", "Longitude", "Height", "dUTC" };
            }
            else
            {
                oo = new object[] { WUFI_DB.File_Nr, WUFI_DB.FileName, WUFI_DB.KindDB };
                FieldNames = new string[] { "a.File_Nr", "FileName", "Name" };
            }
        }

        public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames,
            out bool NextAvailable)
        {
            sTable = "";
            oo = null;
            FieldNames = null;
            // Nr runs from 1 to 5. For Nr 3, and for Nr 4 when there is no data set number, sTable
            // stays empty and oo and FieldNames stay null.
            NextAvailable = Nr < 5;
            int idNr = SC_DBActParams.IDNrDB;
            if (Nr == 1)
            {
                sTable = "ClimateLocation";
                // The relative map position is stored multiplied by 826 for x and by 1000 for y.
                oo = new object[] { idNr, WUFI_DB.Latitude, WUFI_DB.Longitude, XposRelDB_.Val * 826, YposRelDB.Val * 1000,
                    WUFI_DB.HeightNN, WUFI_DB.dUTC };
                FieldNames = new string[] { "Loc_Nr", "d Latitude", "d Longitude", "posX", "posY", "d Height", "d dUTC" };
            }
            else if (Nr == 4 && WUFI_DB.Dataset_Nr.Val != 0)
            {
                sTable = "WP_ClimateDataset";
                oo = new object[] { WUFI_DB.Dataset_Nr.Val, idNr };
                FieldNames = new string[] { "Dataset_Nr", "Loc_Nr" };
            }
            else if (Nr == 2)
            {
                sTable = "ClimateFile";
                oo = new object[] { WUFI_DB.File_Nr.Val, idNr, WUFI_DB.FileName };
                FieldNames = new string[] { "File_Nr", "Loc_Nr", "FileName" };
            }
            else if (Nr == 5)
            {
                // the file's kind under its language; d_DB adds the description as Comment
                sTable = "ClimateFile_Lan";
                oo = new object[] { WUFI_DB.File_Nr.Val, SC_ADO.LangaugeNr, WUFI_DB.KindDB };
                FieldNames = new string[] { "File_Nr", "Lan_Nr", "Name" };
            }
        }

        /// <summary>
        /// Deletes the files and data sets of a location of the database.
        /// </summary>
        public static void deleteDataDB(int IDNr)
        {
            // The data set numbers are read into a list first and the reader is closed before the
            // value rows are deleted. This avoids deleting while the reader is still open on the
            // same connection.
            OleDbCommand command = new OleDbCommand("SELECT Dataset_Nr FROM WP_ClimateDataset WHERE Loc_Nr = ?", SC_ADO.OleDbConnection_);
            command.Parameters.AddWithValue("@Loc_Nr", IDNr);
            List<int> datasets = new List<int>();
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read()) datasets.Add(Convert.ToInt32(reader["Dataset_Nr"]));
            reader.Close();
            foreach (int nr in datasets) SC_ADO.deleteFromTables("Dataset_Nr", nr, "WP_ClimateDatasetVals");
            // Language rows are found through their files, so they must be deleted before the
            // ClimateFile rows of the location are removed.
            command = new OleDbCommand("DELETE FROM ClimateFile_Lan WHERE File_Nr IN (SELECT File_Nr FROM ClimateFile WHERE Loc_Nr = ?)", SC_ADO.OleDbConnection_);
            command.Parameters.AddWithValue("@Loc_Nr", IDNr);
            command.ExecuteNonQuery();
            SC_ADO.deleteFromTables("Loc_Nr", IDNr, "ClimateFile", "WP_ClimateDataset");
        }
        #endregion

        #region Tree and form
        public override string ToString()
        {
            return SC_D.tr("Climate");
        }

        /// <summary>
        /// Name of the location of the climate in use.
        /// </summary>
        public string ToString_()
        {
            // Uses the same priority as filename: passive house scope, then DIN region, then
            // database name. A user file shows only its file name without the directory.
            if (SC_ProgData.Scope_PassiveHouse()) return PH_Climate.ToString();
            if (isDIN4108Region()) return "DIN 4108-2: " + Climate_DIN4108_2.ClimateRegion_DIN4108_2.ToString();
            if (SelectionWUFI.Val == 1) return WUFI_DB.Name.s;
            return Path.GetFileName(FileName_UserWUFI.s);
        }

        public string getName()
        {
            return ToString_();
        }

        public void setTreeNodeText()
        {
            string s = ToString_();
            // With no location name, the node shows just "Climate"; otherwise it shows "Climate: "
            // followed by the name.
            TN.Text = s == "" ? ToString() : ToString() + ": " + s;
        }

        public void setTreeNode(TreeNode tnp)
        {
            // The node is removed before it is added, so it is moved to the end of tnp's nodes
            // rather than listed twice.
            tnp.Nodes.Remove(TN);
            tnp.Nodes.Add(TN);
            setTreeNodeText();
        }

        public override void doDefault(Num_doDefault dodef)
        {
            SC_ProgData.doDefault_TreeNode(dodef, TN);
            // Tree node handling runs for every kind of default first. Only opening the form and a
            // change of units need more work here.
            switch (dodef)
            {
                case Num_doDefault.setForm:
                    setForm();
                    break;
                case Num_doDefault.unitsChanged:
                    setTreeNodeText();
                    break;
            }
        }

        public void setForm()
        {
            // The project toolbar buttons are hidden before the climate form opens with this
            // object.
            SC_ProgData.FormMainWindow.HideAllButtonsToolStripProject();
            SC_ProgData.setForm(new Form_Climate(), this);
        }

        /// <summary>
        /// The unit "Hours from UTC" is shown in the language in use.
        /// </summary>
        public void Translate_hoursfromUTC()
        {
            // All four time-zone fields, in user, database, DIN and passive house data, get the
            // same translated unit text, so they show alike whichever source is in use.
            string s = SC_D.tr("Hours from UTC");
            dUTC.Change_Unit(s);
            WUFI_DB.dUTC.Change_Unit(s);
            Climate_DIN4108_2.dUTC.Change_Unit(s);
            PH_Climate.dUTC.Change_Unit(s);
        }
        #endregion

        #region File and parameters
        private bool isDIN4108Region()
        {
            // True only in DIN 4108-2 scope with climate region chosen (value 1). Then no weather
            // file is used, and the location comes from Climate_DIN4108_2.
            return SC_ProgData.Scope_DIN4108_2() && Climate_DIN4108_2.ChoiceClimateRegion_DIN4108_2.Val == 1;
        }

        /// <summary>
        /// The weather data file in use; empty for a climate region of DIN 4108-2.
        /// </summary>
        public string filename
        {
            get
            {
                if (isDIN4108Region()) return "";
                if (SelectionWUFI.Val == 1)
                {
                    // An empty database file name gives "" rather than the bare climate directory.
                    // For example, "x.wac" becomes that directory combined with "x.wac".
                    if (WUFI_DB.FileName.s == "") return "";
                    return Path.Combine(SC_ProgData.CFG.DirClimates.s, WUFI_DB.FileName.s);
                }
                // For a user file, the stored name is returned as it is, with no directory added.
                return FileName_UserWUFI.s;
            }
        }

        public void CheckFile_WUFIplus(out bool isEmpty, out bool fileNotExists)
        {
            // A DIN region needs no file, so it is reported as neither empty nor missing.
            if (isDIN4108Region())
            {
                isEmpty = false;
                fileNotExists = false;
                return;
            }
            string fn = filename;
            isEmpty = fn == "";
            // The file is only checked for existence when a name is given, so an empty name
            // reports isEmpty alone.
            fileNotExists = !isEmpty && !File.Exists(fn);
        }

        /// <summary>
        /// Whether the user file brings its own location (then it is not edited).
        /// </summary>
        public bool ParamsInFile()
        {
            // Database climates always return false, even if coParamsInFile is still left over
            // from an earlier user file.
            return SelectionWUFI.Val != 1 && coParamsInFile;
        }

        private void getLocation(out String_NV lat, out String_NV lon, out String_NV h, out String_NV utc)
        {
            // Picks the field set by the same order as filename: DIN region, database, user input.
            if (isDIN4108Region())
            {
                lat = Climate_DIN4108_2.Latitude; lon = Climate_DIN4108_2.Longitude;
                h = Climate_DIN4108_2.HeightNN; utc = Climate_DIN4108_2.dUTC;
            }
            else if (SelectionWUFI.Val == 1)
            {
                lat = WUFI_DB.Latitude; lon = WUFI_DB.Longitude; h = WUFI_DB.HeightNN; utc = WUFI_DB.dUTC;
            }
            else
            {
                lat = Latitude; lon = Longitude; h = HeightNN; utc = dUTC;
            }
        }

        /// <summary>
        /// Location of the climate in use complete; with o the error goes to the error list with o.
        /// </summary>
        public bool ParamsOK(object o)
        {
            String_NV lat, lon, h, utc;
            getLocation(out lat, out lon, out h, out utc);
            string ertext;
            // With o null, the result is only returned and nothing goes to the error list.
            bool ok = SC_D.isOK(out ertext, lat, lon, h, utc);
            if (!ok && o != null) SC_ProgData.addErrorText(SC_D.tr("Climate") + ", " + ertext, o, 0);
            return ok;
        }

        public void ClearData()
        {
            // Empties only the analysis lists; OptionalParams_ and coParamsInFile are reset in
            // LoadFromFile.
            MinMax.List.Clear();
            Te_h.List.Clear();
            RHe_h.List.Clear();
            SolarRad_OI.List.Clear();
            DrivingRain_OI.List.Clear();
        }

        public void CheckData_WUFIplus()
        {
            // Nothing is checked once the calculation has already been marked not possible.
            if (!SC_ProgData.OKcalc) return;
            bool isEmpty, fileNotExists;
            CheckFile_WUFIplus(out isEmpty, out fileNotExists);
            // Only one of the three outcomes is reported: a missing name, a missing file, or an
            // incomplete location. The location is checked only when the file is fine.
            if (isEmpty) SC_ProgData.addErrorText(SC_D.tr("Climate") + ": " + SC_D.tr("File not defined"), this, 0);
            else if (fileNotExists)
                SC_ProgData.addErrorText(SC_D.tr("Climate") + ": " + SC_D.tr("File") + " " + filename + " " + SC_D.tr("not found"), this, 0);
            else ParamsOK(this);
            // Ground values are not checked in a DIN region. Short-wave reflectivity is checked
            // only when entered by the user (kind -2); otherwise it comes from the list.
            if (!isDIN4108Region())
            {
                SC_ProgData.CheckObject_Calc(new object[] { GroundReflLong, GroundEmission }, this, 0);
                if (KindAbsorptionEmissionGround.Val == -2) SC_ProgData.CheckObject_Calc(GroundReflShort, this, 0);
            }
            // OKcalc is read again for each optional climate, so once it is false the remaining
            // ones are skipped. Unused climates (CountUsed_ 0) are never checked.
            foreach (d_Climate_Optional co in ListClimateOptional)
                if (co.CountUsed_ > 0 && SC_ProgData.OKcalc) co.CheckData_WUFIplus();
        }

        private double GroundShortWaveReflectivity()
        {
            // Kind -2 takes the entered value, kind -1 sends NaN, and any other kind reads the
            // value from column 2 of the list entry.
            if (KindAbsorptionEmissionGround.Val == -2) return GroundReflShort.Val;
            if (KindAbsorptionEmissionGround.Val == -1) return double.NaN;
            return Convert.ToDouble(KindAbsorptionEmissionGround.getObjectFromListData(2));
        }

        /// <summary>
        /// Sends the weather data file and the parameters to the engine: location, ground short-
        /// and long-wave reflectivity and emissivity, cloud index, CO2 concentration (unit as
        /// chosen), climate region of DIN 4108-2 (0 if none).
        /// </summary>
        public void sendDataToDLL()
        {
            String_NV lat, lon, h, utc;
            getLocation(out lat, out lon, out h, out utc);
            // Order sent: latitude, longitude, height, time zone, short-wave reflectivity,
            // long-wave reflectivity, emissivity, cloud index, CO2 value, CO2 unit number, DIN
            // region. That is 11 values. A field that is not OK is sent as NaN, not as its raw
            // value.
            double[] dd = new double[] {
                SC_D.NaNifnotOK(lat), SC_D.NaNifnotOK(lon), SC_D.NaNifnotOK(h), SC_D.NaNifnotOK(utc),
                GroundShortWaveReflectivity(), SC_D.NaNifnotOK(GroundReflLong), SC_D.NaNifnotOK(GroundEmission),
                SC_D.NaNifnotOK(CloudIndex), SC_D.NaNifnotOK(CO2concentration), Unit_CO2concentration.Val,
                isDIN4108Region() ? Climate_DIN4108_2.ClimateRegion_DIN4108_2.Val : 0 };
            // Uses the engine instance in SC_WUFIplus.idVar, which is why LoadFromFile sets idVar
            // before calling this.
            SC_WUFIplus.setClimateData_dll(SC_WUFIplus.idVar, filename, dd, dd.Length);
            // The boundary condition's engine index is reset to 0 each time the climate is sent.
            BoundaryConditionTo3DObjects.index_dll_ = 0;
        }

        /// <summary>
        /// Sends the optional climates that the check of the calculation found in use.
        /// </summary>
        public void sendOptionalClimatesToDLL()
        {
            int count = 0;
            // The count sent first and the climates sent afterwards use the same CountUsed_ test,
            // so the engine gets exactly as many as announced.
            foreach (d_Climate_Optional co in ListClimateOptional) if (co.CountUsed_ > 0) count++;
            SC_WUFIplus.setOptionalClimates_dll(SC_WUFIplus.idVar, count);
            foreach (d_Climate_Optional co in ListClimateOptional)
                if (co.CountUsed_ > 0) co.sendDataToDLL(co.index_dll_);
        }

        /// <summary>
        /// Name of parameter nr of the weather data; height or depth in m.
        /// </summary>
        public static string getNameParam_(int nr, double HeightDepth)
        {
            string s;
            // 99999 means a user-defined parameter and is returned without a number or height.
            if (nr == 99999) return SC_D.tr("User defined");
            // Ranges: below 6 is temperature, below 10000 relative humidity, below 20000 solar
            // radiation, below 50000 rain, and anything else is a generic parameter. For example,
            // nr 7 with 0.5 gives "Relative humidity 7 (0.5 m)" in the current language.
            if (nr < 6) s = "Temperature";
            else if (nr < 10000) s = "Relative humidity";
            else if (nr < 20000) s = "Solar radiation";
            else if (nr < 50000) s = "Rain";
            else s = "Parameter";
            s = SC_D.tr(s) + " " + nr.ToString();
            // A height or depth of exactly 0 is left out; others are shown with up to two
            // decimals.
            if (HeightDepth != 0) s += " (" + HeightDepth.ToString("#0.##") + " " + SC_D.sUnit(UNITid.m, false) + ")";
            return s;
        }

        /// <summary>
        /// Reads the weather data with the engine and analyses a year of it: extreme and mean
        /// values, radiation sums on 16 orientations and 6 inclinations, driving rain on the 16
        /// vertical orientations.
        /// </summary>
        public void LoadFromFile()
        {
            // Everything derived from the previous file is discarded first, so a missing or
            // undefined file leaves empty analysis lists and no optional parameters.
            ClearData();
            OptionalParams_.List.Clear();
            coParamsInFile = false;
            CalcScopeWhenScopeLoaded = SC_ProgData.Options.CalculationScope.Val;
            bool isEmpty, fileNotExists;
            CheckFile_WUFIplus(out isEmpty, out fileNotExists);
            if (isEmpty || fileNotExists) return;

            // A separate engine instance is started and put in idVar so that sendDataToDLL talks
            // to it. The finally block ends it and restores the previous idVar even if a call
            // throws.
            int idOld = SC_WUFIplus.idVar;
            SC_WUFIplus.idVar = SC_WUFIplus.startWUFI_dll();
            int id = SC_WUFIplus.idVar;
            try
            {
                sendDataToDLL();
                // Only user files are asked for their own location. Both latitude and longitude
                // must be present; height and time zone are taken only when the file has them.
                if (SelectionWUFI.Val != 1 && !isDIN4108Region())
                {
                    double la, lo, he, ut;
                    SC_WUFIplus.getParamsClimate_dll(id, out la, out lo, out he, out ut);
                    coParamsInFile = !double.IsNaN(la) && !double.IsNaN(lo);
                    if (coParamsInFile)
                    {
                        Latitude.setValue_SI(la, "#0.####");
                        Longitude.setValue_SI(lo, "#0.####");
                        if (!double.IsNaN(he)) HeightNN.setValue_SI(he, "#0.#");
                        if (!double.IsNaN(ut)) dUTC.setValue_SI(ut, "#0.#");
                    }
                }
                // further parameters: temperatures from 0, humidities from 6, radiation from
                // 10000, rain from 20000
                int[] firstNr = { 0, 6, 10000, 20000 };
                // For each kind, the numbers from firstNr+1 to firstNr+5 are probed. For example,
                // kind 3 tries 10001 to 10005. Each one the engine reports with err 0 is stored
                // with its kind and the returned height or depth v.
                for (int kind = 1; kind <= 4; kind++)
                    for (int k = 1; k < 6; k++)
                    {
                        int err;
                        double v = 0;
                        SC_WUFIplus.getParamExistClimate_dll(id, firstNr[kind - 1] + k, out err, ref v);
                        if (err == 0) OptionalParams_.Add(firstNr[kind - 1] + k, kind, v);
                    }

                // The year is analysed only if the engine could start the climate calculation. Its
                // end call is made either way.
                if (SC_D.IntBool(SC_WUFIplus.co_Climate_StartCalc_dll(id))) analyse(id);
                SC_WUFIplus.Climate_EndCalc_dll(id);
            }
            finally
            {
                SC_WUFIplus.endWUFI_dll(id);
                SC_WUFIplus.idVar = idOld;
            }
        }

        private void analyse(int id)
        {
            // At most one year of hours is read. sumRad holds 1 horizontal plus 16 azimuths × 6
            // inclinations = 97 sums.
            const int hours = 8760;
            double[] sumRad = new double[97], sumRain = new double[16];
            double tMin = double.MaxValue, tMax = double.MinValue, rhMin = double.MaxValue, rhMax = double.MinValue;
            double sT = 0, sRH = 0, sRadHor = 0, sRain = 0, sWind = 0, wMax = 0, sCloud = 0, sLong = 0;
            double dayT = 0, hdd = 0, cdd = 0;
            double Te, RHe, rad, rain, wind, cloud, lw;
            int n = 0;
            for (int h = 0; h < hours; h++)
            {
                // If the engine gives no next step, the loop stops early; n then counts only the
                // hours actually read.
                if (!SC_D.IntBool(SC_WUFIplus.co_Climate_NextStep_dll(id))) break;
                // horizontal: temperature, humidity, wind, clouds and the radiation of the centre
                SC_WUFIplus.getResultsClimate_dll(id, 0, 0, 0, 0, out Te, out RHe, out rad, out rain, out wind, out cloud, out lw);
                Te_h.Add((float)Te);
                RHe_h.Add((float)(RHe * 100.0));
                tMin = Math.Min(tMin, Te); tMax = Math.Max(tMax, Te);
                rhMin = Math.Min(rhMin, RHe * 100.0); rhMax = Math.Max(rhMax, RHe * 100.0);
                sT += Te; sRH += RHe * 100.0; sRadHor += rad; sRain += rain; sWind += wind; sCloud += cloud; sLong += lw;
                wMax = Math.Max(wMax, wind);
                sumRad[0] += rad;
                dayT += Te;
                // At every 24th hour, the day's mean is compared with 18.3 °C and 10 °C. A daily
                // mean of 12 °C adds 6.3 heating and 2 cooling degree-days. Hours after the last
                // full day are not counted.
                if ((h + 1) % 24 == 0)
                {
                    dayT /= 24.0;
                    if (dayT < 18.3) hdd += 18.3 - dayT;
                    if (dayT > 10.0) cdd += dayT - 10.0;
                    dayT = 0;
                }
                for (int i = 0; i < 16; i++)
                {
                    // Azimuths run from 0° to 337.5° in steps of 22.5°, and inclinations from 15°
                    // to 90° in steps of 15°. Orientation i, inclination j goes to sumRad[i*6+j];
                    // for example, i 15 and j 6 give index 96.
                    double az = i * 22.5 * Math.PI / 180.0;
                    for (int j = 1; j < 7; j++)
                    {
                        SC_WUFIplus.getResultsClimate_dll(id, az, j * 15.0 * Math.PI / 180.0, 0, 0.07,
                            out Te, out RHe, out rad, out rain, out wind, out cloud, out lw);
                        sumRad[(i * 6) + j] += rad;
                        // Rain is summed only at inclination 90°, giving the driving rain on
                        // vertical surfaces.
                        if (j == 6) sumRain[i] += rain;
                    }
                }
                n++;
            }
            // With no hour read, nothing is added, so all analysis lists stay empty as ClearData
            // left them.
            if (n == 0) return;
            // Hourly radiation sums are divided by 1000 to give the kWh/m² that MinMax and
            // SolarRad_OI hold; rain sums are kept as they are.
            foreach (double d in sumRad) SolarRad_OI.Add((float)(d / 1000.0));
            foreach (double d in sumRain) DrivingRain_OI.Add((float)d);
            // The 15 values follow the MinMax index order of the class summary. Means divide by n,
            // the number of hours read, not by 8760.
            MinMax.Add((float)tMin, (float)tMax, (float)rhMin, (float)rhMax, (float)(sRadHor / 1000.0), (float)wMax,
                (float)n, (float)(sT / n), (float)(sRH / n), (float)sRain, (float)(sWind / n), (float)(sCloud / n),
                (float)(sLong / 1000.0), (float)hdd, (float)cdd);
        }

        /// <summary>
        /// Hourly temperature and relative humidity and their gliding daily means, with the hours
        /// of the year as x.
        /// </summary>
        public void getDiagramData(out double[] Te, out double[] RHe, out double[] dd1, out double[] dd2, out double[] Xtime)
        {
            // Uses the shorter of the two hourly lists. With fewer than 2 hours, all five outputs
            // are returned as null.
            int n = Math.Min(Te_h.CountVal(), RHe_h.CountVal());
            Te = null; RHe = null; dd1 = null; dd2 = null; Xtime = null;
            if (n < 2) return;
            Te = new double[n]; RHe = new double[n]; dd1 = new double[n]; dd2 = new double[n]; Xtime = new double[n];
            for (int i = 0; i < n; i++)
            {
                Te[i] = Te_h.fVal(i);
                RHe[i] = RHe_h.fVal(i);
                Xtime[i] = i;
            }
            for (int i = 0; i < n; i++)
            {
                // The window runs from 12 hours before to 11 hours after, which is 24 values, and
                // is cut off at the ends of the data. For i 0 it covers hours 0 to 11 (12 values);
                // for i 100 it covers hours 88 to 111.
                int i0 = Math.Max(0, i - 12), i1 = Math.Min(n - 1, i + 11);
                double sT = 0, sRH = 0;
                for (int k = i0; k <= i1; k++) { sT += Te[k]; sRH += RHe[k]; }
                dd1[i] = sT / (i1 - i0 + 1);
                dd2[i] = sRH / (i1 - i0 + 1);
            }
        }
        #endregion
    }
}
