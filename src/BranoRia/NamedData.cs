namespace BranoRia;

/// <summary>
/// Definition for one named data
/// </summary>
public class NamedData
{
	/// <summary>
	/// Name of data
	/// </summary>
	public string Name;
	/// <summary>
	/// Standard unit of data
	/// </summary>
	public UNITid NumUnit = UNITid.not_defined;
	/// <summary>
	/// Physical Property of data
	/// </summary>
	public PQid NumQuantity = PQid.not_defined_;
	/// <summary>
	/// Unit of data
	/// </summary>
	public string Unit;
	/// <summary>
	/// Minimum value of data
	/// </summary>
	public double MinVal;
	/// <summary>
	/// Maximum value of data
	/// </summary>
	public double MaxVal;
	/// <summary>
	/// Maximum length of string
	/// </summary>
	public int MaxStringLength;
	public bool ControlValue;
	/// <summary>
	/// If data is contained in a list, you can find the index in this list here
	/// </summary>
	public int IndexList = 0;
	/// <summary>
	/// SQL Code for database 
	/// </summary>
	public int CodeNr = 0;
	/// <summary>
	/// database number
	/// </summary>
	public int NrData_DB = 0;
	/// <summary>
	/// Valid numbers for selections, similar to the enum
	/// </summary>
	public int[] ValidNumbers;
}
