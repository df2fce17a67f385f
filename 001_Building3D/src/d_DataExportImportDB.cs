using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Database records exchanged as XML file (root WUFIplus_DatabaseExchangeData): one list per
    /// kind of record of d_DB (0 materials, 1 assemblies, 2 window types, 3 climates, 4 emission
    /// sources, 5 HVAC devices, 6 day profiles).
    /// </summary>
    public class d_DataExportImportDB : C_Basic
    {
        private static readonly string[] namesXML = { "Materials", "Assemblies", "WindowTypes", "Climates",
            "EmissionSources", "HVACDevices", "DayProfiles" };
        private static readonly string[] nameXML = { "Material", "Assembly", "WindowType", "Climate",
            "EmissionSource", "HVACDevice", "DayProfile" };

        public List_DBExchange[] ListsDB = new List_DBExchange[namesXML.Length];

        public d_DataExportImportDB()
        {
            for (int i = 0; i < ListsDB.Length; i++) ListsDB[i] = new List_DBExchange(i);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            for (int i = 0; i < ListsDB.Length; i++) getObjects(ListsDB[i], namesXML[i], nameXML[i]);
        }
    }
}
