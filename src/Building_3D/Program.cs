/*
 * Starts the application behind a splash form and defines a material record used in 3D building
 * data. Main switches the thread to en-US and hands DuringStart to Form_Logo_W. After the splash
 * closes, Main opens the main window only when the license, translation and database flags that
 * DuringStart sets all hold, and on exit it saves options, closes the database and frees temporary
 * data. DuringStart checks the license, loads options, picks the language files, then initializes
 * data and reads the local database. d_3Dmaterial wraps a d_Material, exposes its fields in
 * different shapes per listing mode, and validates materials that are in use.
 */
using System;
using System.Windows.Forms;
using System.IO;
using BranoRia;
using JALLELIO;
using Logo_W;
using TallaNia;

namespace Building_3D
{
    internal static class Program
    {
        /// <summary>
        /// Starts true and is cleared only inside the translation-succeeded branch of DuringStart,
        /// so Main also tests TrOK to catch a startup that stopped before the database step.
        /// </summary>
        static bool DBLoaded = true;
        /// <summary>
        /// Stays false unless DuringStart's license check returns true without throwing.
        /// </summary>
        static bool licOK = false;
        static bool TrOK = false;
        static bool coUPDcheck = false;
        public static Form_Logo_W flogo;
        public static string snameProg = "";

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            SC_D.AcceptDataChange_ = false;
            // Startup runs under en-US; the captured culture is given back to the thread just
            // before the main window runs.
            var CulturThread = System.Threading.Thread.CurrentThread;
            var culture = CulturThread.CurrentCulture;
            CulturThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            snameProg = "WUFI®Passive";
            coUPDcheck = args.Length == 0;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SC_D.TRans_Form = SC_ProgData.TranslateForm;
            flogo = new Form_Logo_W(DuringStart, "Start ...");
            Application.Run(flogo);
            // On a failed license nothing else runs and the process ends once the splash form
            // closes.
            if (licOK)
            {
                SC_ToolTip.coTestVersion = false;
                if (DBLoaded & TrOK)
                {
                    SC_ADO.ColorStructureDelphi = true;
                    SC_ProgData.FormMainWindow = new Form_MainWindow(args);
                    CulturThread.CurrentCulture = culture;
                    Application.Run(SC_ProgData.FormMainWindow);
                    // Runs after the main window closes: options are saved before the database is
                    // closed, then temporary files and tessellation memory are released.
                    SC_ProgData.SaveOptions_();
                    SC_ProgData.CloseDatabase_();
                    // remove temporäry files
                    SC_WUFIplus.DeleteTmpFiles(true);
                    SC_WUFIplus.ExtTessalation_FreeMem();
                }
            }
        }


        // start ######################################################
        private static void DuringStart()
        {
            int nlang = 1;

            flogo.setInfo(".");
            flogo.setLicence("", "", "", "");
            string sMessage = "";

            string path = Application.StartupPath;
            // Any exception from the license check counts as a failure; the early return leaves
            // TrOK false, so Main never opens the main window.
            try { licOK = SC_ProgData.Check_LicInst(flogo); }
            catch { licOK = false; }
            if (!licOK) return;

            nlang = 1;
            SC_ProgData.LoadOptions_H(ref nlang);
            flogo.setInfo("..");
            flogo.setLicence(SC_ProgData.CFG.getUserCompany(), Application.ProductVersion.ToString(),
                               SC_ProgData.sDBVersion, SC_ProgData.CFG.getExpireTime());
            flogo.setInfo("...");

            TrOK = true;
            // Language files are named by number, e.g. nlang 3 gives StartupPath\L3.lan and
            // L3.lah; only the .lan file's existence is checked before falling back to L1.
            string sFilename = Application.StartupPath + "\\L" + nlang.ToString() + ".lan";
            string sFilenameH = Application.StartupPath + "\\L" + nlang.ToString() + ".lah"; ;
            if (!File.Exists(sFilename))
            {
                if (nlang != 1)
                {
                    nlang = 1;
                    sFilename = Application.StartupPath + "\\L" + nlang.ToString() + ".lan";
                    sFilenameH = Application.StartupPath + "\\L" + nlang.ToString() + ".lah"; ;
                }
            }
            // The tooltip file is read only if the translation table loaded; sMessage keeps the
            // text of whichever step failed and is shown below.
            TrOK = SC_D.setTranslation(nlang, true, false, sFilename, "xx", out sMessage);
            if (TrOK) TrOK = SC_ToolTip.ReadFileOK(nlang, sFilenameH, out sMessage);
            if (TrOK)
            {
                SC_ADO.LangaugeNr = nlang;
                SC_ProgData.SetText_Logo(flogo);
                flogo.setInfo(SC_D.tr("Reading configuration file ..."));
                SC_ProgData.setDefList();
                SC_ProgData.InitData();
                SC_ProgData.LoadOptions_();
                // The stored language ID is offset by one, e.g. nlang 1 stores 2.
                SC_ProgData.Options.Language_ID.Val = nlang + 1;
                flogo.setInfo(SC_D.tr("Reading from database ..."));
                SC_ProgData.ConnectLokalDatabase_(true);
                // If no connection is made, DBLoaded is cleared, so the paper settings are not
                // copied and Main skips the main window.
                if (SC_ADO.Connected)
                {
                    SC_ProgData.getDBVersionNr();
                    flogo.setLicence(SC_ProgData.CFG.getUserCompany(), Application.ProductVersion.ToString(),
                                       SC_ProgData.sDBVersion, SC_ProgData.CFG.getExpireTime());
                    DBLoaded = SC_ProgData.LoadDataFromDB(true);
                    if (DBLoaded)
                    {
                        SC_ProgData.ActualizeUnits();
                        flogo.setInfo(SC_D.tr("Database loaded ..."));
                    }
                    // After the database load Language_ID is replaced by a new Int_NV built on
                    // indexList_Languages, so the offset language value has to be assigned again
                    // on the next line.
                    SC_ProgData.Options.Language_ID = new Int_NV("Language", 1,
                                                                           SC_ProgData.indexList_Languages, null);
                    SC_ProgData.Options.Language_ID.Val = nlang + 1;

                }
                else DBLoaded = false;
                if (DBLoaded)
                {
                    RS_Output.SC_Output.paperSettings = SC_ProgData.Options.paperSettings; 
                }
            }
            else
            {
                MessageBox.Show(sMessage, snameProg);
            }
        }
    }


    /// <summary>0 Material  Obj_ = d_Material </summary>
    public class d_3Dmaterial : C_Basic
    {
        /// <summary>
        /// -1 is the starting identity number until a real one is assigned.
        /// </summary>
        public Int_N IdentNr = new Int_N(-1);
        public d_Material Material = new d_Material();
        /// <summary> gibt an, ob material verwendet wird </summary>
        public int CountUsed = 0;
        /// <summary>
        /// Cleared once a used material has been checked by CheckData_WUFIplus, so later calls skip
        /// it; stays true for unused materials and for KindMat 2.
        /// </summary>
        public bool checkData = true;
        public int index_dll = 0; // for film calculation

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Line-list modes pass value and label pairs; print and array modes pass bare values
            // in the order name, density, heat capacity, lambda, kind, color; any other mode
            // passes IdentNr and the whole Material.
            if (NumGetObjects == Num_GetObjects.LineList | NumGetObjects == Num_GetObjects.LineList_form)
            {
                base.getObjects(IdentNr, "IdentNr",
                           Material.Name, "Name",
                           Material.Lambda, "ThermalConductivity",
                           Material.Density, "BulkDensity",
                           Material.HeatCapacity, "HeatCapacity",
                           Material.ColorMat, "Color");
            }
            else if (NumGetObjects == Num_GetObjects.printMaterialAll | NumGetObjects == Num_GetObjects.ObjListArray)
            {
                base.getObjects(Material.Name, Material.Density, Material.HeatCapacity, Material.Lambda, Material.KindMat, Material.ColorMat);
            }
            else base.getObjects(IdentNr, Material);
        }
        public override string ToString() { return SC_D.tr("Material") + ":  " + Material.Name.s; }

        // CHECKING ==================================================
        public void CheckData_WUFIplus(bool coOnlyThermal,object pParent, string textbefore)
        {
            if (checkData)
            {
                if (SC_ProgData.OKcalc)
                {
                    if (CountUsed > 0)
                    {
                        // Returns before checkData is cleared, so a KindMat 2 material is skipped
                        // again on every call.
                        if (Material.KindMat.Val == 2) return; //WUFI
                        // Thermal-only checking covers density, heat capacity, lambda and kind;
                        // otherwise the full WUFI check runs and any error is reported under
                        // pParent, prefixed by textbefore.
                        if (coOnlyThermal)
                        {
                            SC_ProgData.CheckObject_Calc(new object[] { Material.Density,
                                Material.HeatCapacity, Material.Lambda, Material.KindMat}, pParent, textbefore, 0);
                        }
                        else
                        {
                            Material.CheckData_WUFI();
                            if (!Material.wufiOK.OK) SC_ProgData.addErrorText(textbefore+" "+Material.wufiOK.sError, pParent, 0);
                        }
                        checkData = false;
                    }
                }
            }
        }

        /// <summary>
        /// Edit-time variant: it neither reads nor clears checkData and reports through ertext
        /// instead of the shared error list, e.g. a material named Brick yields "Brick: " followed
        /// by the error; unused and KindMat 2 materials return true with empty ertext.
        /// </summary>
        public bool CheckData_WUFIplusLok_WhenEdit(bool coOnlyThermal, out string ertext)
        {
            bool isOK = true;
            string textbefore = Material.Name.s + ": ";
            ertext = "";

            if (CountUsed > 0)
            {
                if (Material.KindMat.Val == 2) return isOK; //WUFI
                if (coOnlyThermal)
                {
                    isOK = SC_D.isOK(textbefore, out ertext, new object[] { Material.Density,
                                Material.HeatCapacity, Material.Lambda, Material.KindMat});
                }
                else
                {
                    Material.CheckData_WUFI();
                    if (!Material.wufiOK.OK) { isOK = false; ertext = textbefore + Material.wufiOK.sError; }
                }
            }
            return isOK;
        }
    }
}
