/*
 * Holds the program's configuration: the licence fields, the main database file, its derived
 * system file, four working directories and a language id. getObjects chooses which of these
 * fields take part in a given mode. LoadSaveXML switches the shared SC_LS state to SetConfigData
 * so that load and save use the tagged field list, then restores that state. CheckFiles checks the
 * configured paths and collects its messages in erText. ChekLic fills remainingDays and
 * TimeLimitedOver, which getExpireTime then reads.
 */
using System;
using System.Data.OleDb;
using JALLELIO;
using System.Windows.Forms;
using System.IO;
using BranoRia;
using RS_Output;
using RS_Calculator;
using TallaNia;
using MelmeLio;
using RS_Film;

namespace Building_3D
{
    public class d_progCFG : C_Basic
    {
        public String_N User = new String_N("", "User name", 500);
        public String_N UserOrg = new String_N("", "Organization", 500);
        public String_N Serial = new String_N("", "serial", 500);
        
        public String_N FileMDB = new String_N("", "Database main file (mdb)", 500);
        public String_N DirProjects = new String_N("", "Directory projects", 500);
        public String_N DirProgDataCFG = new String_N("", "Directory CFG", 500);
        public String_N DirProgDataRes = new String_N("", "Directory RES", 500);
        public String_N DirClimates = new String_N("", "Directory climates", 500);
        public String_N FileMDA = new String_N("", "Database system file (mda)", 500);

        /// <summary>
        /// Defaults to 1; it is written to and read from the config file only in the SetConfigData
        /// branch of getObjects.
        /// </summary>
        public Int_N LanID = new Int_N(1);

        /// <summary>
        /// Filled through the out parameter in ChekLic. It takes part in getObjects only in the
        /// fallback branch, as FileMDA does, so neither is stored in the config file.
        /// </summary>
        public Double_N remainingDays = new Double_N(0);

        public Ver eVer = Ver.WP_WUFIplus;
        public string sVer = "WUFI+3";

        public string erText = "";

        public bool TimeLimitedOver = false;

        public d_progCFG()
        {
            eVer = Ver.WP_WUFIplus;
            sVer = "WUFI+3"; 
            eVer = Ver.WP_Passive;
            sVer = "WUFI+PASSIVE3";
        }


        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.SetConfigData)
            {
                // Only this branch pairs each field with a tag, which is the form LoadSaveXML
                // relies on; the other branches pass plain field lists.
                base.getObjects(User, "User", UserOrg, "UserOrg", Serial, "Serial",
                    FileMDB, "FileDB",
                    DirProjects, "DirProjects",
                    DirProgDataCFG, "DirProgDataCFG", DirProgDataRes, "DirProgDataRES", 
                    DirClimates, "DirClimate", LanID, "LanID");
            }
            else if (NumGetObjects == Num_GetObjects.GetUserLicenceOnly)
            {
                base.getObjects(User, UserOrg, Serial);
            }
            else if (NumGetObjects == Num_GetObjects.GetDirectoriesFilesOnly)
            {
                base.getObjects(FileMDB,
                    DirProjects,
                    DirProgDataCFG, DirProgDataRes,
                    DirClimates);
            }
            else
            {
                base.getObjects(User, UserOrg, Serial,
                 FileMDB,
                 DirProjects,
                 DirProgDataCFG, DirProgDataRes, DirClimates, FileMDA, remainingDays);
            }
        }

        public bool ChekLic(bool coShowMessage)
        {
            // The returned code decides everything below: 0 is accepted and 1 marks an expired
            // time limit.
            int licErc = SC_WUFIplus.checkext_(sVer, User.s, UserOrg.s, Serial.s, out remainingDays.Val);

            TimeLimitedOver = licErc == 1;

            // Code 1 also counts as a failure here, so an expired time limit shows the box too
            // when coShowMessage is true.
            if (coShowMessage && licErc != 0)
                MessageBox.Show("Licence incorrect, code " + licErc.ToString() + "\nUser: " + User.s + "\nOrg.:" + UserOrg.s + "\nSerial:" + Serial.s);

            return licErc == 0;
        }
        /// <summary>
        /// Checks every entry and does not stop at the first failure; an empty path fails as well.
        /// Each failure appends one line to erText and shows its own message box, so three missing
        /// directories give three boxes.
        /// </summary>
        private bool checkDirFileExists(bool coDir, params String_N[] dirfile)
        {
            bool rok = true;
            bool ok;
            foreach (String_N s in dirfile)
            {
                if (s.s.Length > 0)
                {
                    if (coDir) ok = Directory.Exists(s.s); else ok = File.Exists(s.s);
                    if (!ok)
                    {
                        rok = false;
                        erText += "\n" + s.Name_() + ": " + SC_D.tr("not exists") + ".";
                        if (coDir) MessageBox.Show("Directory: " + s.s + " not exists.");
                        else MessageBox.Show("File: " + s.s + " not exists.");
                    }
                }
                else
                {
                    rok = false;
                    erText += "\n" + s.Name_() + ": " + SC_D.tr("not defined") + ".";
                    if (coDir) MessageBox.Show("Directory not defined");
                    else MessageBox.Show("File not defined");
                }
            }
            return rok;
        }

        public bool CheckFiles()
        {
            // Cleared so erText holds only this run's messages; the failures below append to it.
            erText = "";

            bool rok = checkDirFileExists(false, FileMDB);
            if (rok)
            {
                // A "25" in the file name becomes "24" (the folders stay as they are); the database
                // layer is then switched to the version-24 format.
                int iName = FileMDB.s.LastIndexOfAny(new char[] { '/', '\\' }) + 1;
                // For example "C:\\d25\\p25.mdb" becomes "C:\\d25\\p24.mdb". Only the original
                // name was checked; the renamed path itself is not.
                FileMDB.s = FileMDB.s.Substring(0, iName) + FileMDB.s.Substring(iName).Replace("25", "24");
                SC_ADO.DBversion24 = true;
                // FileMDA follows the renamed path, so the example above gives "C:\\d25\\p24.mda",
                // and that is the file that must exist.
                FileMDA.s = Path.ChangeExtension(FileMDB.s, ".mda");
                rok = checkDirFileExists(false, FileMDA);
            }
            // The directories are checked only when both file checks have passed.
            if (rok) rok = checkDirFileExists(true, DirProjects, DirProgDataCFG, DirProgDataRes, DirClimates);

            return rok;
        }
        private void removeSlashAtEndifExists()
        {
            // objects_ is cleared before and after the base call, so the loop sees only the four
            // directories and leaves no entries behind.
            objects_.Clear();
            base.getObjects(DirProjects, DirProgDataCFG, DirProgDataRes, DirClimates);

            foreach (String_N s in objects_)
            {
                // "C:\\Proj\\" and "C:\\Proj/\\" both become "C:\\Proj". Every trailing separator
                // goes, not just one.
                s.s = s.s.TrimEnd(new char[] { '/', '\\' });
            }
            objects_.Clear();
        }

        public bool LoadSaveXML(bool coLoad, string fnXML)
        {
            // These shared flags and the current mode are saved here and restored before the
            // method returns, so other load and save calls keep their own settings.
            bool o1 = SC_LS.coAddInfoDataVersion, o2 = SC_LS.coAddInfoSystemUnit;
            bool ok2;
            bool ok = false;
            Num_GetObjects numGetObjectsSave = SC_LS.NumGetObjects;
            SC_LS.NumGetObjects = Num_GetObjects.SetConfigData;
            objects_.Clear();
            SC_LS.coAddInfoDataVersion = false;
            SC_LS.coAddInfoSystemUnit = false;
            if (coLoad)
            {
                if (File.Exists(fnXML))
                {
                    ok = SC_LS.LoadData(true, this, (OpenFileDialog)null, fnXML, false, "WUFIPLUSconfig", out ok2, false, 0);
                    // Trailing separators are trimmed only after a successful load.
                    if (ok) removeSlashAtEndifExists();
                    else
                    {
                        // The loader's own error text is appended after the file name.
                        erText = SC_D.tr("File") + ": " + fnXML + " " + SC_D.tr("could not be loaded") + ".\n" + SC_LS.ErText;
                    }
                }
                else
                    erText = SC_D.tr("File") + ": " + SC_D.tr("could not be found") + ".";
            }
            else
            {
                // Trims the live fields in place before saving, so the object itself changes as
                // well as the file.
                removeSlashAtEndifExists();
                ok = SC_LS.SaveData(true, this, (SaveFileDialog)null, fnXML, "WUFIPLUSconfig");
                if (!ok)
                {
                    erText = SC_D.tr("File") + ": " + fnXML + " " + SC_D.tr("could not be saved") + ".\n" + SC_LS.ErText;
                }
            }
            SC_LS.coAddInfoDataVersion = o1;
            SC_LS.coAddInfoSystemUnit = o2;
            SC_LS.NumGetObjects = numGetObjectsSave;

            return ok;
        }

        public string getExpireTime()
        {
            string st = "";

            // Zero, negative or tiny values give an empty string. For example 2.5 gives "2.5
            // days", and 0.25 gives 6, so "6 hours".
            if (remainingDays.Val > 0.00001)
            {
                double t = remainingDays.Val;
                string ct = SC_D.tr("days");
                if (t < 1) { ct = SC_D.tr("hours"); t = t * 24; }
                st = SC_D.tr("expires in") + " " + t.ToString("#0.#") + " " + ct;
            }

            return st;
        }

        public string getUserCompany()
        {
            // Empty fields still keep the slash, so two empty fields give "/".
            return User.s + "/" + UserOrg.s;
        }
    }
}
