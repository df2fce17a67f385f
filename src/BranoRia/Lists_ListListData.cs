namespace BranoRia;

/// <summary>
/// List of ListListData, typically for dynamically added selections
/// </summary>
public class Lists_ListListData : System.Collections.ArrayList
{
	/// <summary>
	/// returns index of new list
	/// </summary>
	/// <returns></returns>
	public int NewList()
	{
		// ArrayList.Add returns the position of the new list, which callers use as its handle.
		return Add(new ListListData());
	}
}
