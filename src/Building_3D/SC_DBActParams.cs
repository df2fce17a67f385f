/*
 * Static settings shared by the database code. It supplies column names that depend on the
 * database kind and holds a current record number and extra integer that are used when building
 * insert rows. It also keeps parallel arrays of table and column names indexed by data category.
 */
using System.Windows.Forms;
using BranoRia;
using TallaNia;

namespace Building_3D
{
    public static class SC_DBActParams
    {
        /// <summary>
        /// IDNrDB and IntAdditional are read by getObjectsDB_InsertInTable in d_MaterialFunction_XY
        /// as the first two inserted values. They must be set for the current record before insert
        /// rows are requested.
        /// </summary>
        public static int IDNrDB = 0;
        public static int IntAdditional = 0;

        /// <summary>
        /// Database kind 3 gets the shorter column name. Every other value, including zero or
        /// negative ones, gets the long form.
        /// </summary>
        public static string Language_Nr(int ArtDB)
        {
            if (ArtDB == 3) return "Lan_Nr";
            else return "Language_Nr";

        }
        public static string sDescrInfoText(int ArtDB)
        {
            if (ArtDB == 3) return "Info";
            else return "Info_Text";
        }
       

        //### for ExportInToRelDB : befor there was Nr in use as a global dim for all DBs needed
        static public int Source_Nr=0;

        static public bool coClimateReadDirect = false;

       /// <summary>
       /// These seven arrays are parallel: one index names one category across data table, language
       /// table, ID column, catalogue, catalogue language and link table. For example, index 3
       /// gives ClimateLocation, ClimateLocation_Lan, Loc_Nr and WP_Climatecatalogue. Their order
       /// and length must stay in step.
       /// </summary>
       static public  string[] sTableData = {"Material","Construction","WP_Window","ClimateLocation","WP_EmissionSources",
        "WP_HVAC_Device", "WP_DayProfile"};

       static public  string[] sTableLanguage = {"Material_Language", "Construction_Language", "WP_Window_Language","ClimateLocation_Lan","WP_EmissionSources_Language",
       "WP_HVAC_Device_Language","WP_DayProfile_Language"};

       static public   string[] sIDNr = {"Material_Nr","Construction_Nr","Window_Nr","Loc_Nr", "Source_Nr","Device_Nr"
        ,"Profile_Nr"};

       static public  string[] sTableCatalogue = {"MaterialCatalogue", "ConstructionCatalogue", "WP_Windowcatalogue","WP_Climatecatalogue","WP_EmissionSourcesCatalogue",
        "WP_HVAC_Devicecatalogue","WP_DayProfilecatalogue"};

       static public  string[] sTableCatalogueLanguage = {"MaterialCatalogue_Language", "ConstructionCatalogue_Language", "WP_Windowcatalogue_Language",
        "WP_Climatecatalogue_Language","WP_EmissionSourcesCatalogue_Language",
        "WP_HVAC_Devicecatalogue_Language","WP_DayProfilecatalogue_Language"};
       
       static public  string[] sTableCatalogueEl = {"Material_MaterialCatalogue", "Construction_Constructioncatalogue", "WP_Window_Windowcatalogue","WP_Climate_Climatecatalogue","WP_EmissionSources_EmissionSourcesCatalogue",
      "WP_HVAC_Device_Devicecatalogue","WP_DayProfile_DayProfilecatalougue"};
    }
}
