/*
 * Describes one emission source's specific loads for moisture, convective and radiant heat, CO2
 * and human activity, given per person or per floor area depending on ReferenceUnit. The same
 * members serve dialog display, storage and database exchange. In the database a source is split
 * into a main row with the values and a language row with its name, both keyed by the source
 * number. Validation checks the name against the language table first and the load values after
 * it.
 */
using System.Linq;
using BranoRia;
using JALLELIO;

namespace Building_3D
{
    /// <summary>
    /// Data Explorer > Heat Moisture CO2 > Emission Sources > ...
    /// </summary>
    public class d_EmissionSourceBasic: C_Basic
    {
        #region Public Variables

        public Int_N IDNr_DB      = new Int_N(0);
        public String_N Name      = new String_N("", "Source name", 100);

        public String_NV Moisture = new String_NV("Moisture", UNITid.kg_s_person, "", 6, 0.0, 1e+20);
        public String_NV Heat_Convective = new String_NV("Heat convective", UNITid.W_person, "", 6, 0.0, 1e+20);
        public String_NV Heat_Radiant = new String_NV("Heat radiant", UNITid.W_person, "", 6, 0.0, 1e+20);
        public String_NV CO2 = new String_NV("CO2", UNITid.kg_s_person, "", 6, 0.0, 1e+20);
        public String_NV HumanActivity = new String_NV("Human activity", UNITid.W_m2_person, "", 6, 0.0, 1e+20);
        public Bool_N Human_NU = new Bool_N("Source from human", false);
        /// <summary>
        /// Value 1 means per person; AdjustToReferenceUnit treats every other value as per area.
        /// </summary>
        public Int_NV ReferenceUnit = new Int_NV("Reference unit", 1, SC_ProgData.IndexList_ReferenceUnitLoads, null);

        #endregion

        #region Constructor

        public d_EmissionSourceBasic()
        {
            SC_ProgData.setHintNrs(this);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Apply unit accordingly to reference unit
        /// </summary>
        public void AdjustToReferenceUnit()
        {
            // 1 selects per-person units; any other value selects per-area units, with human
            // activity switching to W_per_p.
            if (ReferenceUnit.Val == 1)
            {
                Moisture.Change_UNITid(UNITid.kg_s_person);
                CO2.Change_UNITid(UNITid.kg_s_person);
                Heat_Convective.Change_UNITid(UNITid.W_person);
                Heat_Radiant.Change_UNITid(UNITid.W_person);
                HumanActivity.Change_UNITid(UNITid.W_m2_person);
            }
            else
            {
                Moisture.Change_UNITid(UNITid.kg_s_m2);
                CO2.Change_UNITid(UNITid.kg_s_m2);
                Heat_Convective.Change_UNITid(UNITid.W_m2);
                Heat_Radiant.Change_UNITid(UNITid.W_m2);
                HumanActivity.Change_UNITid(UNITid.W_per_p);
            }
        }

        /// <summary>
        /// Human_NU takes part only in the non-dialog list and is neither read from nor written to
        /// the database.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.Dialog || NumGetObjects == Num_GetObjects.CheckInput)
                base.getObjects(new object[] { 
                    IDNr_DB, 
                    "IDNr_DB",
                    Name, "Name",
                    Moisture, "Moisture",
                    Heat_Convective, "Heat_Convective",
                    Heat_Radiant, "Heat_Radiant",
                    CO2, "CO2",
                    HumanActivity, "HumanActivity",
                    ReferenceUnit, "ReferenceUnit" });
            else
                base.getObjects(new object[] { IDNr_DB, Name, Moisture, Heat_Convective, Heat_Radiant, CO2, 
                    Human_NU, ReferenceUnit, HumanActivity });
        }

        public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
        {
            // Objects and field names line up by position.
            oo = new object[] { IDNr_DB, Name, Moisture, Heat_Convective, Heat_Radiant, CO2, HumanActivity, ReferenceUnit };
            FieldNames = new string[] { "a.Source_Nr", "Name", "Moisture",
                "Heat_convective", "Heat_radiant", "CO2", "HumanActivity", "Reference_Unit" };
        }

        public override string getSQLcommand_ReadDataFromDB(int Nr, out bool NextAvailable)
        {
            NextAvailable = false;
            return SC_ADO.getSQLcommand("WP_EmissionSources", "WP_EmissionSources_Language", "Source_Nr", "Language_Nr",
                IDNr_DB.Val);
        }

        public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
        {
            // Insertion runs in steps: Nr 1 writes the values to the main table and reports a
            // further step, and Nr 2 writes the name to the language table and ends. Other numbers
            // fall back to the base class.
            switch (Nr)
            {
                case 1:
                    sTable = "WP_EmissionSources";
                    oo = new object[] { IDNr_DB, Moisture, 
                        Heat_Convective, Heat_Radiant, CO2, HumanActivity, ReferenceUnit };
                    FieldNames = new string[] { "Source_Nr", "d Moisture",
                        "d Heat_convective", "d Heat_radiant", "d CO2", "d HumanActivity",
                        "Reference_Unit" };
                    NextAvailable = true;
                    break;
                case 2:
                    sTable = "WP_EmissionSources_Language";
                    oo = new object[] { IDNr_DB, Name };
                    FieldNames = new string[] { "Source_Nr", "Name" };
                    NextAvailable = false;
                    break;
                default:
                    base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
                    break;
            }
        }

        public override bool ValidateData(Num_Validation NumValidation, out string ertext)
        {
            ertext = "";

            bool isOK = true;
            // Only conclusive validation checks anything; other kinds return true with empty text.
            // Values are checked only after the name passes, so ertext holds the first failure.
            if (NumValidation == Num_Validation.Conclusive)
            {
                isOK = SC_D.isValid_Name(ref ertext, Name, "WP_EmissionSources_Language", "Name", IDNr_DB.Val,
                    "Source_Nr", "Language_Nr");

                if (isOK)
                    isOK = SC_D.isOK(out ertext, Moisture, Heat_Convective, Heat_Radiant, HumanActivity, CO2);
            }

            return isOK;
        }

        #endregion
    }
}
