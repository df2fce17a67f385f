using BranoRia;

namespace Building_3D
{
	/// <summary>
	/// Database entries exchanged through an XML file (root WUFIplus_DatabaseExchangeData): per
	/// kind of database a list of entries (d_DB) with their data and description. Climates stay
	/// out: their data lie in files beside the database.
	/// </summary>
	public class d_DataExportImportDB : C_Basic
	{
		/// <summary>
		/// The kinds of database (d_DB.ArtDB) that are exchanged, in this order.
		/// </summary>
		public static readonly int[] ArtDBs = { 0, 1, 2, 4, 5, 6 };
		public static readonly string[] Names = { "Materials", "Assemblies", "Windows", "Emission sources", "HVAC devices", "Day profiles" };

		public List_DB[] Lists = new List_DB[ArtDBs.Length];

		public d_DataExportImportDB()
		{
			for (int i = 0; i < ArtDBs.Length; i++) Lists[i] = new List_DB(ArtDBs[i]);
		}

		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			getObjects(Lists[0], "Materials", "Material", Lists[1], "Assemblies", "Assembly", Lists[2], "Windows", "Window",
				Lists[3], "EmissionSources", "EmissionSource", Lists[4], "HVACdevices", "HVACdevice", Lists[5], "DayProfiles", "DayProfile");
		}
	}
}
