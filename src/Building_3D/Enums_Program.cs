using BranoRia;

namespace Building_3D
{
#pragma warning disable 1591
    /// <summary>
    /// Columns of the unit lists (indexList_Units): the UNITid, its label and the factor to the SI
    /// base unit.
    /// </summary>
    public enum ListUnitsIndex { convertToUnit_1_SI = 2 }

    /// <summary>
    /// The database SC_ADO.setDB selects; the material database is 0.
    /// </summary>
    public static class DBUse
    {
        public const int DBUse_AccessMaterialDB_LoadTable = 0;
    }

    /// <summary>
    /// The table reason of the material rows is this count plus 2.
    /// </summary>
    public static class SC_C
    {
        public const int Anz_Num_DisplayAlways = (int)Num_GetObjects.printMaterialAll - 2;
    }

    /// <summary>
    /// Errors of the batch mode (Form_BatchMode.setError); 1 is a file that could not be loaded.
    /// </summary>
    public static class FileBatchMode
    {
        public const int Error_WriteFile = 2, Error_WriteFile_ResultsFiles = 4;
    }

    public static class ImageList_TreeNodes
    {
        public const int File = 0;
    }
    public enum FormHelpID { FormPH_Distribution_DHW, FormPH_Distribution_Heating }
    public enum ENUM_HelpID { Window_Frame_Detailed }
    public enum ENUM_OBJ_TYPE { _WINDOW_TYPE }
#pragma warning restore 1591
}
