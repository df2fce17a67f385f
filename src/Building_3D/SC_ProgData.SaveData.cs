/*
 * Saves and restores a project together with the calculation results of its variants. It also
 * moves periodic input data to and from XML and JSON, reads and writes the program's option files,
 * rebuilds the project tree view, applies language and unit changes, and fills list data from
 * database queries. SaveData decides on the target file and its read-only lock, calls SaveResults
 * to copy every variant's temporary results into a companion ".res" file, and then writes the
 * project through SC_LS. SaveResults records a byte offset and length in each variant, and these
 * are stored with the project. LoadResults uses those stored values to copy the blocks back into
 * temporary files, so the project data must be loaded before it is called. The JSON helpers share
 * the static arrays jaDayTimeProfile, jaDayValueProfile and jaPeriodes, plus idTimeLast, across
 * calls so that identical profiles and periods are exported only once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BranoRia;
using TallaNia;
using JALLELIO;
using RS_Forms;
using Newtonsoft.Json.Linq;

using static Building_3D.SC_WUFIplus;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Reflection;
using System.Data;
using System.IO;

namespace Building_3D
{
    public static partial class SC_ProgData
    {
        /// <summary>
        /// Returns true only when the project (or the recovery file) was written; it returns false
        /// on a cancelled dialog, a needed but null dialog, a target held by another instance, or a
        /// write failure. A name is asked for only on Save As or when the project has none yet, and
        /// never during a recovery save.
        /// </summary>
        public static bool SaveData(bool coSaveAs, SaveFileDialog SFD)
        {
            // Runs before anything is written, so the pruned comment list is what gets serialized.
            d.listFormComment.deleteNullComments();

            bool coOK = true;
            // Kept so that the read-only flag of the previous file can be cleared when the project
            // is saved under a new name.
            string FileNameOld = fileName;

            if ((coSaveAs || (fileName == "")) && !SavingLoadingRecovery)
            {
                // A prompt is needed here but there is no dialog, so the method gives up without
                // touching fileName.
                if(SFD == null)return false;
                DialogResult DR;
                // The dialog opens in the current file's folder, but only while that folder still
                // exists.
                if (fileName != "")
                {
                    string dirn = Path.GetDirectoryName(fileName);
                    if (Directory.Exists(dirn)) SFD.InitialDirectory = dirn;
                }
                DR = SFD.ShowDialog();
                if (DR == DialogResult.OK)
                {
                    fileName = SFD.FileName;
                    // With the second filter chosen, ".xml" is appended unless the name already
                    // ends in .xml in any case: "plan" becomes "plan.xml", while "plan.XML" is
                    // kept as it is.
                    if (SFD.FilterIndex == 2)
                    {
                        if (Path.GetExtension(fileName).ToUpper() != ".XML") fileName += ".xml";
                    }
                }
                else coOK = false;
            }

            if (coOK)
            {
                if (!SavingLoadingRecovery)
                {
                    // True when more than one running process has the entry assembly's file name,
                    // that is, another instance of the program is open.
                    bool twoProcess = System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Length > 1;
                    if (FileNameOld != fileName)
                    {
                        // The old file's read-only flag is cleared in every case except when
                        // another instance is running and this project was loaded read-only.
                        if (!twoProcess || !coProjectLoadedReadOnly) SC_LS.setFileReadOnly(FileNameOld, false);
                    }
                    if (twoProcess)
                    {
                        if (coProjectLoadedReadOnly)
                        {
                            // With another instance running and the project loaded read-only, a
                            // read-only target counts as in use, and the save stops before
                            // anything is written.
                            bool coRO = SC_LS.isFileReadOnly(fileName);
                            if (coRO)
                            {
                                SC_D.ShowMessage("File is used by another process.", entext._data, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }

                // The target must be writable before writing; it is set read-only again after a
                // successful interactive save. A recovery save writes its own file and leaves the
                // project file's lock.
                SC_LS.setFileReadOnly(SavingLoadingRecovery ? fnActRecovery : fileName, false);

                bool coSaveCSV = false;
                if (SavingLoadingRecovery) coSaveCSV = false;
                else
                {
                    // An ".xml" extension in any case selects the XML path; that choice also sets
                    // Num_GetObjects4 below and makes SaveResults append the binary project data
                    // to the ".res" file.
                    coSaveCSV = Path.GetExtension(fileName).ToUpper() == ".XML";
                    if (coSaveCSV)
                    {
                        // Units are brought up to date only before an XML save.
                        ActualizeUnits();
                    }
                    // Results are written to fileName + ".res" (its extension added first) before the
                    // project file, so variant byte offsets set by SaveResults are stored in the project.
                    if (!coSaveCSV) AddExtIfNotCorrect_(ref fileName);
                    SaveResults(coSaveCSV);
                }

                // Set after SaveResults, which switches both flags off for the ".res" file, so the
                // project file is written with its version and unit-system information.
                SC_LS.coAddInfoDataVersion = true;
                SC_LS.coAddInfoSystemUnit = true;

                // Runtime state is copied into d here so that it is serialized with the project:
                // program number, the show-results option, data version, unit system, dimensions
                // and the active variant's ident number.
                d.set_NrProgramm();
                d.ShowResultsDuringCalculations.Val = coShowResults;
                d.DataVersion.Val = ActDataVersion;
                SC_LS.UnitSystemLoadingSaving = SC_D.UnitSystem;
                SC_LS.DataVersion = ActDataVersion;
                d.unitSystem.Val = (int)SC_D.UnitSystem;
                d.DimensionsVG.Val = Options.DimensionsVG.Val;
                d.NrActVariant.Val = VariantAct.IdentNr.Val;


                // Chosen after SaveResults, which leaves Num_GetObjects6 behind; XML uses variant
                // 4 and binary uses variant 3.
                if (coSaveCSV)
                {
                    SC_LS.NumGetObjects = Num_GetObjects.Num_GetObjects4;
                }
                else
                    SC_LS.NumGetObjects = Num_GetObjects.Num_GetObjects3;

                // A recovery save writes fnActRecovery and clears only DataChangedRecovery; the
                // caption, the reopen menu, the read-only lock and DataChanged are left unchanged.
                if (SavingLoadingRecovery)
                {
                    SC_LS.SaveData(coSaveCSV, d, null, fnActRecovery, "WUFIplusProject");
                    if (SC_LS.coOK) SC_D.DataChangedRecovery = false;
                    coOK = SC_LS.coOK;
                }
                else
                {

                    // After a successful write, interactive runs update the window caption and the
                    // reopen list with the new name; batch mode skips all UI.
                    if (SC_LS.SaveData(coSaveCSV, d, null, fileName, "WUFIplusProject"))
                    {
                        if (!coBatchMode)
                        {
                            FormMainWindow.setCaption(getMainWindowCaption());
                            Options.NewFileName(fileName);
                            FormMainWindow.setMenuReopen(Options);
                        }

                        coOK = SC_LS.coOK;
                        if (coOK) {
                            // The saved file is locked read-only while it is open in this
                            // instance, except in batch mode; the read-only-loaded state ends with
                            // a successful save.
                            if (!coBatchMode) SC_LS.setFileReadOnly(fileName, true);
                            coProjectLoadedReadOnly = false;
                        }
                    }
                    else
                        coOK = false;
                    // DataChanged is cleared only when SC_LS reports success; otherwise
                    // SC_LS.ErText goes to the batch error log or to a warning box.
                    if (SC_LS.coOK) SC_D.DataChanged = false;
                    else
                    {
                        if (coBatchMode) FormMainWindow.fbm.setError(FileBatchMode.Error_WriteFile, SC_LS.ErText);
                        else MessageBox.Show(SC_LS.ErText, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            return coOK;
        }
        /// <summary>
        /// Used both when saving and when loading (SC_LS.coLoad). When saving, only the part chosen
        /// by Selection is handled: 1 is the time profile list, 2 the file, 3 the optional climate
        /// ident. When loading, all three are read. A non-empty name becomes a tag suffix: name
        /// "Heat" gives "Unit_Heat", "Selection_Heat" and so on.
        /// </summary>
        public static void getObjects_PeriodicData_XML(C_Basic o, Int_N un, d_File_Data dfd, List_Period lp, string name = "")
        {
            string sn = "";
            if(name != "") sn = "_" + name;
            // The unit object is optional, and its tag is skipped when un is null.
            if (un != null) o.getObjects(un, "Unit" + sn);
            o.getObjects(dfd.Selection, "Selection" + sn);
            // UsingFile is only read, and only from data versions below 37; it is never written.
            if (SC_LS.DataVersion < 37 && SC_LS.coLoad)
            {
                o.getObjects(dfd.UsingFile_, "UsingFile" + sn);
            }
            if (dfd.Selection.Val == 1 || SC_LS.coLoad) o.getObjects(lp, "TimeProfile" + sn, "Period");
            if (dfd.Selection.Val == 2 || SC_LS.coLoad) o.getObjects(dfd, "File" + sn);
            if (dfd.Selection.Val == 3 || SC_LS.coLoad) o.getObjects(dfd.IdNr_OptionalClimte, "IdentNr_OptionalClimate" + sn);
        }
        /// <summary>
        /// Appends one profile object to ja and returns its id. Time profiles (indexHourData 0)
        /// store each period entry's Hour value; value profiles store the value at indexHourData,
        /// plus unit "u" and key "k". Hour data of any unrecognised type is stored as -1.
        /// </summary>
        static int addNewProfileJSON(JArray ja, d_Period dp, int indexHourData, string sn, int unit, string skey, string listKey, bool coTimeProfile)
        {
            d_HourData dhd;
            int i, id;
            double val;
            // Ids here start at 1: an empty array gives id 1, and an array with three entries
            // gives id 4. Period ids further down start at 0.
            id = checked(ja.Count + 1);
            JObject jo = new JObject();
            jo["id"] = id;
            // The static counters keep counting across calls, so names stay numbered through the
            // whole export; checked arithmetic throws OverflowException instead of wrapping.
            if (coTimeProfile) jo["n"] = "Time profile: " + (nrTimeProfileJSONExport = checked(nrTimeProfileJSONExport + 1)).ToString();
            else jo["n"] = "Value profile: " + (nrValueProfileJSONExport = checked(nrValueProfileJSONExport + 1)).ToString();
            if (indexHourData > 0)
            {
                jo["u"] = unit;
                jo["k"] = skey;
            }
            JArray ja2 = new JArray();
            for (i = 0; i < dp.ListHourData.Count; i++)
            {
                dhd = (d_HourData)dp.ListHourData[i];
                if (indexHourData == 0) val = dhd.Hour.Val;
                else
                {
                    if (dhd.HourData is String_NV) val = ((String_NV)dhd.HourData).Val;
                    else if (dhd.HourData is d_Load_HeatMoistureCO2) val = ((d_Load_HeatMoistureCO2)dhd.HourData).getValJSON(indexHourData);
                    else if (dhd.HourData is d_HourDataUniversal) val = (double)((d_HourDataUniversal)dhd.HourData).listData[indexHourData].getValue();
                    else val = -1;
                }
                ja2.Add(val);
            }
            jo[listKey] = ja2;
            ja.Add(jo);
            return id;
        }
        /// <summary>
        /// Returns the id of an existing profile in ja whose value list equals the one built from
        /// dp, and appends a new profile only when none matches. For example, hours [0,6,18] reuse
        /// an entry with lT [0,6,18], while [0,6,19] adds a new one. Values are compared with exact
        /// double equality, and the first match wins.
        /// </summary>
        static int FindAddFittingJSON(JArray ja, d_Period dp, int indexHourData, string sn, int unit, string skey, string listKey, bool coTimeProfile)
        {
            int ret = -1;
            int count = ja.Count;
            JObject jo;
            JArray ja2;
            d_HourData dhd;
            int i, k;
            bool ok = false;
            double val = -1;
            for (i = 0; i < count; i = checked(i + 1))
            {
                // Once a match is found, the remaining entries are skipped.
                if (ret < 0)
                {
                    jo = (JObject)ja[i];
                    // Time profiles are compared on values alone; value profiles must also carry
                    // the same key "k".
                    if (indexHourData == 0 || (string)jo["k"] == skey)
                    {
                        ja2 = (JArray)jo[listKey];
                        // A different number of entries rules the profile out before any value is
                        // compared.
                        ok = (ja2.Count == dp.ListHourData.Count);
                        if (ok)
                        {
                            for (k = 0; k < dp.ListHourData.Count; k = checked(k + 1))
                            {
                                dhd = (d_HourData)dp.ListHourData[k];
                                if (indexHourData == 0) val = dhd.Hour.Val;
                                else
                                {
                                    if (dhd.HourData is String_NV) val = ((String_NV)dhd.HourData).Val;
                                    else if (dhd.HourData is d_Load_HeatMoistureCO2) val = ((d_Load_HeatMoistureCO2)dhd.HourData).getValJSON(indexHourData);
                                    else if (dhd.HourData is d_HourDataUniversal)
                                    {
                                        d_HourDataUniversal hdu = (d_HourDataUniversal)dhd.HourData;
                                        // Universal hour data is matched on the values
                                        // addNewProfileJSON stores for it.
                                        val = (double)hdu.listData[indexHourData].getValue();
                                    }
                                    else val = -1;
                                }
                                // Once a value differs, ok stays false for the remaining entries
                                // of this profile.
                                if (ok) ok = (val == (double)ja2[k]);
                            }
                        }
                        if (ok) ret = (int)jo["id"];
                    }
                }
            }
            // Nothing matched, so a new profile is appended; each distinct profile appears only
            // once in ja.
            if (ret < 0) ret = addNewProfileJSON(ja, dp, indexHourData, sn, unit, skey, listKey, coTimeProfile);
            return ret;
        }
        /// <summary>
        /// Compares against the six-integer array [year, month, day, hour, minute, second] built by
        /// getDateTimeToJSON; fractions of a second are not compared.
        /// </summary>
        static bool isDateTimeEqual(DateTime dt, JArray jad)
        {
            return dt.Year == (int)jad[0] && dt.Month == (int)jad[1] && dt.Day == (int)jad[2]
                && dt.Hour == (int)jad[3] && dt.Minute == (int)jad[4] && dt.Second == (int)jad[5];
        }
        /// <summary>
        /// Stores a date and time as six integers; anything below whole seconds is dropped.
        /// </summary>
        static JArray getDateTimeToJSON(DateTime dt)
        {
            JArray ja = new JArray();
            ja.Add(dt.Year);
            ja.Add(dt.Month);
            ja.Add(dt.Day);
            ja.Add(dt.Hour);
            ja.Add(dt.Minute);
            ja.Add(dt.Second);
            return ja;
        }
        /// <summary>
        /// For a time-profile selection (1), each period is turned into a triple [period id, time
        /// profile id, value profile id] that points into the shared arrays, with profiles and
        /// periods reused when identical. Then the selection, the triples and the file/column ident
        /// pair are written, wrapped in "#JSON" markers when jsonName is not empty.
        /// </summary>
        public static void getObjects_PeriodicData_JSON(C_Basic o, d_File_Data dfd, List_Period lp,
            string jsonName, string name, int unit, string sk, int indexHourData)
        {
            int idx, idv, idp = -1, idTime;
            d_Period dp;
            JObject jo;
            JObject joPeriodeAct = new JObject();
            JArray jaPTV = new JArray();
            bool ok;
            string sn = "";
            bool coPeriodAhead = false;
            // For any other selection, PTVid is written as an empty array.
            if(dfd.Selection.Val == 1)
            {

                for (idx = 0; idx < lp.Count; idx = checked(idx + 1))
                {
                    dp = (d_Period)lp[idx];
                    // Time profiles are looked up only for indexHourData 1; other calls put
                    // whatever idTimeLast holds, as left by the most recent index-1 lookup, into
                    // their triples.
                    if (indexHourData == 1)
                    {
                        idTime = FindAddFittingJSON(jaDayTimeProfile, dp, 0, sn, 0, "", "lT", true);
                        idTimeLast = idTime;
                    }
                    idv = FindAddFittingJSON(jaDayValueProfile, dp, indexHourData, SC_D.tr(name), unit, sk, "lV", false);

                    idp = -1;
                    ok = false;
                    coPeriodAhead = true;
                    // Looks for an exported period with the same begin, end and seven weekday
                    // flags; coPeriodAhead stays true while no match has been found.
                    for (int i = 0; i < jaPeriodes.Count; i++)
                    {
                        if (coPeriodAhead)
                        {
                            jo = (JObject)jaPeriodes[i];
                            ok = isDateTimeEqual(dp.Begin.Val, (JArray)jo["begin"]);
                            if (ok) ok = isDateTimeEqual(dp.End.Val, (JArray)jo["end"]);
                            if (ok)
                            {
                                // dayMS holds the seven flags in the same order as dp.DayWeek.
                                for (int k = 0; k < 7; k = checked(k + 1)) ok = ok && dp.DayWeek[k].Val == (bool)jo["dayMS"][k];
                            }
                            if (ok)
                            {
                                idp = (int)jo["id"];
                                coPeriodAhead = false;
                            }
                        }
                    }
                    if (coPeriodAhead)
                    {
                        jo = new JObject();
                        // Each exported period gets the count before insertion, its position in
                        // the list, as its id: 0 for the first.
                        idp = jaPeriodes.Count;
                        jo["id"] = idp;
                        jo["n"] = "Periode: " + (nrPeriodeJSONExport = checked(nrPeriodeJSONExport + 1)).ToString();
                        jo["begin"] = getDateTimeToJSON(dp.Begin.Val);
                        jo["end"] = getDateTimeToJSON(dp.End.Val);
                        JArray ja = new JArray();
                        for (int k = 0; k < 7; k = checked(k + 1)) ja.Add(dp.DayWeek[k].Val);
                        jo["dayMS"] = ja;
                        jaPeriodes.Add(jo);
                    }
                    // Triple order is [period, time profile, value profile].
                    JArray jap = new JArray();
                    jap.Add(idp);
                    jap.Add(idTimeLast);
                    jap.Add(idv);
                    jaPTV.Add(jap);
                }
            }
            // The begin marker carries no name; the end marker carries jsonName.
            if(jsonName.Length > 0) o.getObjects("#JSON");
            o.getObjects(dfd.Selection, "PF");
            o.getObjects(jaPTV, "PTVid");
            JArray jafc = new JArray();
            jafc.Add(dfd.FileFileColumn.IdentNrFile.Val);
            jafc.Add(dfd.FileFileColumn.IdentNrFileColumn.Val);
            o.getObjects(jafc, "FCid");
            if (jsonName.Length > 0) o.getObjects("#JSONend", jsonName);
        }

        /// <summary>
        /// Gives dm the idJSON of the first material in ListMaterialJSON that IdenticalAs reports
        /// as equal. Otherwise it increments the caller's counter, assigns it and adds dm to the
        /// list: a counter of 5 gives the new material id 6 and leaves the counter at 6.
        /// </summary>
        static void checkIdentityInsertJSON(d_Material dm, ref int id)
        {
            bool ins = true;
            foreach (d_Material dm1 in ListMaterialJSON)
            {
                if (ins)
                {
                    if (dm1.IdenticalAs(dm))
                    {
                        ins = false;
                        dm.idJSON = dm1.idJSON;
                    }
                }
            }
            if (ins)
            {
                id++;
                dm.idJSON = id;
                ListMaterialJSON.Add(dm);
            }
        }
        /// <summary>
        /// Copies the temporary results of each variant, in ListVariant order, one after another
        /// into fileName + ".res", storing each block's start offset and length in the variant.
        /// With results of 300 and 500 bytes, the first gets start 0 and length 300, the second
        /// start 300 and length 500. Variants that are skipped keep their offset fields as they
        /// were.
        /// </summary>
        public static void SaveResults(bool coSaveDataRes)
        {
            long Position = 0, Length, pos;
            int iLen;
            // Copies go through a buffer of 10,000,000 bytes; each chunk is the smaller of that
            // size and the bytes left, so iLen always fits an int.
            int WriteBlock = 10000000;
            string filenameLoc = fileName + ".res";
            byte[] bBuffer = new byte[WriteBlock];
            d_Variant dv;

            // Switched off so the ".res" file gets no such added information; SaveData switches
            // both back on before writing the project.
            SC_LS.coAddInfoDataVersion = false;
            SC_LS.coAddInfoSystemUnit = false;
            // written in this version's layout, which LoadResults reads (the project file's version)
            SC_LS.DataVersion = ActDataVersion;
            // FileMode.Create replaces any existing ".res" file.
            SC_LS.OpenFile(false, filenameLoc, FileMode.Create, FileAccess.Write);
            if (SC_LS.coOK)
            {
                SC_LS.coLoad = false;
                SC_LS.coSavingXML = false;
                SC_LS.coXML = false;
                // written in the program's data version, as the project that states it (LoadResults reads in it)
                SC_LS.DataVersion = ActDataVersion;
                SC_LS.NumGetObjects = Num_GetObjects.Num_GetObjects6;
                foreach (object o in d.ListVariant)
                {
                    dv = (d_Variant)o;
                    if (dv.NrFileTmpResults > 0)
                    {
                        // The copy runs only when TmpResultsFileStream is non-null after this
                        // call.
                        setReaderTmpFileResults(dv, true);

                        if (SC_WUFIplus.TmpResultsFileStream != null)
                        {
                            Length = SC_WUFIplus.TmpResultsFileStream.Length;
                            pos = 0;
                            while (pos < Length)
                            {
                                iLen = (int)Math.Min(WriteBlock, Length - pos);
                                SC_WUFIplus.TmpResultsFileStream.Read(bBuffer, 0, iLen);
                                SC_LS.ActStream.Write(bBuffer, 0, iLen);
                                pos += iLen;
                            }
                            // Offsets are counted from the start of the ".res" file, and Position
                            // advances only for variants whose results were copied.
                            dv.StrartPosByteResFile.Val = Position;
                            dv.LengthByteResFile.Val = Length;
                            Position += Length;
                        }
                    }
                }
                // For an XML save, the binary project data follows the result blocks in the same
                // stream.
                if(coSaveDataRes) d.LoadSave_Binary();
                SC_LS.CloseStream();



            }
            else
            {
                // A failure to open the ".res" file is reported, but SaveData still goes on to
                // write the project.
                if (coBatchMode) FormMainWindow.fbm.setError(FileBatchMode.Error_WriteFile_ResultsFiles, SC_LS.ErText);
                else MessageBox.Show(SC_LS.ErText, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The reverse of SaveResults: for each variant with a stored length above zero, it seeks
        /// to the stored offset and copies that many bytes into a new temporary results file. It
        /// returns silently when the temp directory can't be set up or no ".res" file exists.
        /// </summary>
        public static void LoadResults(bool coLoadDataRes)
        {
            if (!SC_WUFIplus.CheckCreateTmpDirectory()) return;
            long Length, pos;
            int iLen;
            int WriteBlock = 10000000;
            string filenameLoc = fileName + ".res";
            if (!File.Exists(filenameLoc))return;
            byte[] bBuffer = new byte[WriteBlock];
            d_Variant dv;

            SC_LS.OpenFile(false, filenameLoc, FileMode.Open, FileAccess.Read);
            if (SC_LS.coOK)
            {

                SC_LS.NumGetObjects = Num_GetObjects.Num_GetObjects6;
                foreach (object o in d.ListVariant)
                {
                    dv = (d_Variant)o;
                    // The length comes from the loaded project; 0 means the variant has no stored
                    // results.
                    Length = (long)dv.LengthByteResFile.Val;
                    if (Length > 0)
                    {
                        SC_WUFIplus.setFileCalcTmp(false, dv);
                        if (SC_WUFIplus.TmpResultsFileStream != null)
                        {
                            // An absolute seek, so each block is read from its recorded place
                            // whatever order the variants are in.
                            SC_LS.ActStream.Seek((long)dv.StrartPosByteResFile.Val, SeekOrigin.Begin);
                            pos = 0;
                            while (pos < Length)
                            {
                                iLen = (int)Math.Min(WriteBlock, Length - pos);
                                SC_LS.ActStream.Read(bBuffer, 0, iLen);
                                SC_WUFIplus.TmpResultsFileStream.Write(bBuffer, 0, iLen);
                                pos += iLen;
                            }
                        }
                    }
                    // Called for every variant, including those with no results.
                    SC_WUFIplus.CloseTmpFileAndNull();
                }
                // Reads from wherever the stream stands after the last copied block.
                if(coLoadDataRes) d.LoadSave_Binary();
                SC_LS.CloseStream();
            }
            else
            {
                MessageBox.Show(SC_LS.ErText, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads the options from a ".cfg" file named after the executable in the program-data
        /// config folder: "App.exe" gives "App.cfg". Loading goes into a temporary object, and a
        /// failed load falls back to defaults. When no file exists, existing Options are kept, or
        /// created when null. Exceptions in both stages are swallowed.
        /// </summary>
        public static void LoadOptions_()
        {
            string fn = Path.Combine(CFG.DirProgDataCFG.s, Path.GetFileName(Path.ChangeExtension(Application.ExecutablePath, "cfg")));
            if (File.Exists(fn))
            {
                try
                {
                    d_Options Optionstemp = new d_Options();
                    SC_LS.NumGetObjects = Num_GetObjects.Num_GetObjects3;
                    SC_LS.LoadData(false, Optionstemp, null, fn, true, "", ActDataVersion);
                    Options = Optionstemp;
                }
                catch { Options = new d_Options(); }
            }
            try
            {
                if(Options == null) Options = new d_Options();
                Options.OptionsView.FullFillColors();
                // A project directory shorter than two characters counts as unset and is taken
                // from CFG when CFG holds a longer one.
                if (Options.InitialProjectDirectory_.s.Length < 2 && CFG.DirProjects.s.Length > 1)
                {
                    Options.InitialProjectDirectory_.s = CFG.DirProjects.s;
                }
                SC_D.UnitSystem = (TUnitSystem)Options.UnitSystem.Val;
            }
            catch { }
        }
        /// <summary>
        /// Reads only the language from the ".cf1" file. The stored id is one higher than LanID: 3
        /// gives 2. On an exception LanID becomes 1; with no file it is left unchanged.
        /// </summary>
        public static void LoadOptions_H(ref int LanID)
        {
            string fn = Path.Combine(CFG.DirProgDataCFG.s, Path.GetFileName(Path.ChangeExtension(Application.ExecutablePath, "cf1")));
            if (File.Exists(fn))
            {
                d_Options_H Options_H = new d_Options_H();
                try
                {
                    SC_LS.NumGetObjects = Num_GetObjects.Num_GetObjects3;
                    SC_LS.LoadData(false, Options_H, null, fn, true, "", ActDataVersion);
                    LanID = Options_H.Language_ID.Val - 1;
                }
                catch { LanID = 1; }
            }
        }
        /// <summary>
        /// Writes the full options to ".cfg", then a d_Options_H filled from them to ".cf1", which
        /// is the file LoadOptions_H reads.
        /// </summary>
        public static void SaveOptions_()
        {
            SC_LS.NumGetObjects = Num_GetObjects.Num_GetObjects3;
            string fn = Path.Combine(CFG.DirProgDataCFG.s, Path.GetFileName(Path.ChangeExtension(Application.ExecutablePath, "cfg")));
            SC_LS.SaveData(false, Options, null, fn, "");
            d_Options_H opts = new d_Options_H();
            opts.getData(Options);
            fn = Path.Combine(CFG.DirProgDataCFG.s, Path.GetFileName(Path.ChangeExtension(Application.ExecutablePath, "cf1")));
            SC_LS.SaveData(false, opts, null, fn, "");
        }
        /// <summary>
        /// Empties every child collection depth-first; the top collection itself is left, and
        /// callers clear it afterwards.
        /// </summary>
        public static void clearAllNodes(TreeNodeCollection Nodes)
        {
            foreach (TreeNode TN in Nodes)
            {
                clearAllNodes(TN.Nodes);
                TN.Nodes.Clear();
            }
        }
        /// <summary>
        /// Pre-order walk that runs doDefault(Num_doDefault12) on the data of each node; every node
        /// must be a LinkedTreeNode, or the foreach cast throws InvalidCastException.
        /// </summary>
        public static void updateAllNodes(TreeNodeCollection Nodes)
        {
            foreach (LinkedTreeNode TN in Nodes)
            {
                if (TN.pData is C_Basic) ((C_Basic)TN.pData).doDefault(Num_doDefault.Num_doDefault12);
                updateAllNodes(TN.Nodes);
            }
        }
        public static void setTreeViewAfterCalcTherm()
        {
            LinkedTreeNode TN = (LinkedTreeNode)Linked_TreeView.SelectedNode;
            // The selected node's pData must be a C_Basic, or the cast throws.
            if (TN != null) ((C_Basic)TN.pData).doDefault(Num_doDefault.Num_doDefault0);
        }
        /// <summary>
        /// Rebuilds the tree from d. In interactive mode the view is hidden during the rebuild, the
        /// project node is expanded, and the earlier selection is restored only if that same node
        /// object is in the new tree; otherwise the project node is selected.
        /// </summary>
        public static void setTreeView(bool TryPreserveSelectedNode)
        {
            if (coBatchMode)
            {
                clearAllNodes(Linked_TreeView.Nodes);
                Linked_TreeView.Nodes.Clear();
                d.setTreeView_(Linked_TreeView);
            }
            else
            {
                Linked_TreeView.Hide();
                // External object selection stays off while nodes are replaced and comes back on
                // just before the final selection is set.
                formOGL.OGL.AcceptObjectSelectedExtern = false;
                LinkedTreeNode TNact = null;
                if (TryPreserveSelectedNode)
                {
                    TNact = (LinkedTreeNode)Linked_TreeView.SelectedNode;
                }

                // Mono selects another node when the selected one is removed: that selection must
                // not act on the data being replaced (it would make its case the active one).
                LinkedTreeView.doDefaultSelection = false;
                clearAllNodes(Linked_TreeView.Nodes);
                Linked_TreeView.Nodes.Clear();
                LinkedTreeView.doDefaultSelection = true;
                d.setTreeView_(Linked_TreeView);
                d.dProjectData.TN.ExpandAll();

                if (TryPreserveSelectedNode)
                {
                    if (Linked_TreeView.ContainsLinkedTreeNode(Linked_TreeView.Nodes, TNact)) { }
                    else TNact = d.dProjectData.TN;
                }
                else TNact = d.dProjectData.TN;

                formOGL.OGL.AcceptObjectSelectedExtern = true;
                Linked_TreeView.SelectedNode = TNact;

                Linked_TreeView.Show();
                Linked_TreeView.Select();
            }
        }
        /// <summary>
        /// Returns true when the caller may go on. Unchanged data gives true at once. Yes gives the
        /// result of SaveData, which asks for a name only when none is set; No gives true; Cancel
        /// gives false.
        /// </summary>
        public static bool WarningDataChanged_CanContinue(SaveFileDialog SFD)
        {
            bool ret = !SC_D.DataChanged;
            if (!ret)
            {
                string s = SC_D.tr("Input has been changed") + ".\n" + SC_D.tr("Do you want to save ?");
                DialogResult dr = MessageBox.Show(s, SC_D.tr("Warning"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning );
                if (dr == DialogResult.Cancel) ret = false;
                else
                    if (dr == DialogResult.Yes)
                    {
                        ret = SaveData(false, SFD);
                    }
                else if(dr == DialogResult.No) ret = true;
            }
            return ret;
        }
        public static void setFontActVariant()
        {
            // Every variant node first gets the normal font, then only the active one gets the
            // highlight font.
            foreach(d_Variant dv in d.ListVariant) dv.TN.NodeFont = Linked_TreeView.Font;
            if (VariantAct != null)
            {
                VariantAct.TN.NodeFont = Linked_TreeView.fontActVariant;
                Linked_TreeView.Invalidate();
            }
        }
        /// <summary>
        /// Applies option changes by comparing Options with the current state; all three flags are
        /// taken before anything changes. AllowSetForm stays false while units and translations are
        /// swapped, and the selected object is re-shown afterwards. Automatic building data is
        /// recalculated for every variant even when nothing changed.
        /// </summary>
        public static void CheckLanUnitsChanged()
        {
            int NewLanAct = Options.Language_ID.Val - 1;
            bool coLanChanged = (SC_ADO.LangaugeNr != NewLanAct);
            bool coUnitsChanged = (int)SC_D.UnitSystem != Options.UnitSystem.Val;
            bool coCommentsOnForms = Option_CommentsOnForms != Options.OptionsView.CommentsOnForms.Val;
            object TNAobj = null;
            LinkedTreeNode TNA = (LinkedTreeNode)Linked_TreeView.SelectedNode;
            if (TNA != null) TNAobj = TNA.pData;
            AllowSetForm = false;
            if (coUnitsChanged)
            {
                SC_D.UnitSystem = (TUnitSystem)Options.UnitSystem.Val;

                d.unitsChanged();
            }
            if (coLanChanged)
            {
                // Language files are picked by number from the startup folder: language 2 reads
                // "L2.lan" and "L2.lah".
                string filename = Application.StartupPath + "\\L" + NewLanAct.ToString() + ".lan";
                string filenameToolTip = Application.StartupPath + "\\L" + NewLanAct.ToString() + ".lah";
                string comment;
                bool OK = SC_D.setTranslation(NewLanAct, true, false, filename, "xx", out comment);
                if (OK) OK = SC_ToolTip.ReadFileOK(NewLanAct, filenameToolTip, out comment);
                if (OK)
                {
                    SC_ADO.LangaugeNr = NewLanAct;

                    setDefList();
                    LoadDataFromDB(false);
                    SC_D.Translate_RetainedOrigNames();
                    updateAllNodes(Linked_TreeView.Nodes);
                    foreach (d_Variant dv in d.ListVariant)
                    {
                        dv.PH_Variant.translatePE();
                    }
                    FormMainWindow.LanChanged();
                }
                else
                {
                    MessageBox.Show(comment, SC_D.tr("Error"), MessageBoxButtons.OK);
                    // Resets the option to the language still in use, so the next comparison sees
                    // no change.
                    Options.Language_ID.Val = SC_ADO.LangaugeNr + 1;
                }
            }
            FormMainWindow.setLabelUnitSystem();

            if (coUnitsChanged || coLanChanged)
            {
                coNotForceNewForm = false;

                ActualizeUnits();

                // With no node selected beforehand, the project data node is selected and shown.
                if (TNAobj == null)
                {
                    AllowSetForm = true;
                    d.dProjectData.doDefault(Num_doDefault.Num_doDefault0);
                    Linked_TreeView.SelectedNode = d.dProjectData.TN;
                }
                else
                {   
                    ActObject = TNAobj;
                    if (ActObject is C_Basic)
                    {
                        AllowSetForm = true;
                        ((C_Basic)ActObject).doDefault(Num_doDefault.Num_doDefault0);
                        if (TNA != null) Linked_TreeView.SelectedNode = TNA;
                    }
                }

                // Refreshes error results when the active variant calculated successfully, and
                // otherwise sends a data-changed notice.
                if(OKcalcActVar) FormInfoInMainWindow_.RefeshErrorResults();
                else SC_D.DataChangedNotify(Options, null);
            }
            foreach (d_Variant dv in d.ListVariant) dv.Building.CalcAutomaticData();
            ActForm.DoDefault(Num_BaseDialogDefault.DoDefault0);
            AllowSetForm = true;

            if(coCommentsOnForms)
            {
                FormMainWindow.setParentFormForForms();
                FormMainWindow.setSplitterCommentDistance();
            }
        }
        /// <param name="indexlistProposal">ListIndex of data list proposal, if -1 a free list index must be provided</param>
        /// <param name="IndexList">Return: List index</param>
        public static void LoadListFromDB_SQL(int indexlistProposal, string SQLcommand, string sDBTable,
            ref int IndexList, params object[] additionalObjects)
        {
            // Runs SQLcommand on the material database and appends each row to the list as a
            // ListData: the row's field values first, then additionalObjects. With 4 fields and 2
            // extra objects, each entry has 6 slots, and the extras go in slots 4 and 5.
            if (indexlistProposal < 0) IndexList = SC_D.NewList_ListData();
            else
            {
                IndexList = indexlistProposal;
                SC_D.setActListListData(IndexList);
            }
            SC_ADO.setDB(DBUse.DBUse_AccessMaterialDB_LoadTable);
            SC_ADO.CreateCommandReader(SQLcommand);
            // The field count is read once, so every row gets the same width.
            int n = SC_ADO.CountFields();
            while (SC_ADO.Read())
            {
                ListData MD = new ListData(checked(n + additionalObjects.Length));
                for (int i = 0; i < n; i = checked(i + 1)) MD.o[i] = SC_ADO.getValue(i);
                for (int i = 0; i < additionalObjects.Length; i = checked(i + 1)) MD.o[checked(i + n)] = additionalObjects[i];
                SC_D.Add_ListData(MD);
            }
            // The reader is disposed only after all rows have been read.
            SC_ADO.DisposeCommandReader();
        }
    }
}
