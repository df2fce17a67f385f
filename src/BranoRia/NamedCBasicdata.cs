
namespace BranoRia;

/// <summary>
/// Virtual Class for an object with N C_Basedata
/// </summary>
public class C_Basic_Fictiv : C_Basic
{
	/// <summary>
	/// Pairs of (kind, count): kind 1 is String_NV, 2 Int_NV, 3 Double_N, 4 Int_N, 5 Bool_N, 6
	/// String_N. For example, {1,2,3,1} gives two String_NV followed by one Double_N.
	/// </summary>
	public int[] type_count;
	/// <summary>
	/// Virtual Class for an object with N elements of C_Basedata
	/// </summary>
	/// <param name="type_count_" />
	public C_Basic_Fictiv(params int[] type_count_)
	{
		// The array is copied, so later changes by the caller do not alter this object's layout.
		type_count = type_count_.Clone() as int[];
	}

	/// <summary>
	/// Add to current TypeArrayList the elements you want, typically ISet_NC_BaseData
	/// </summary>
	/// <param name="NumGetObjects"></param>
	public override void getObjects(Num_GetObjects NumGetObjects)
	{
		// Cleared first so repeated calls rebuild the list instead of appending to it.
		objects_.Clear();
		int i = 0;
		int l = type_count.Length;
		while (i < l)
		{
			// Kinds outside 1 to 6 add nothing, but their count is still skipped.
			if (type_count[i] == 1)
			{
				for (int j = 0; j < type_count[i + 1]; j++)
					objects_.Add(new String_NV("", UNITid.dash__dash, 0.0, 100, 0.0, 1));
			}
			else if (type_count[i] == 2)
			{
				for (int j = 0; j < type_count[i + 1]; j++)
					objects_.Add(new Int_NV("", UNITid.dash__dash, 0, 0, 0));
			}
			else if (type_count[i] == 3)
			{
				for (int j = 0; j < type_count[i + 1]; j++)
					objects_.Add(new Double_N(0));
			}
			else if (type_count[i] == 4)
			{
				for (int j = 0; j < type_count[i + 1]; j++)
					objects_.Add(new Int_N(0));
			}
			else if (type_count[i] == 5)
			{
				for (int j = 0; j < type_count[i + 1]; j++)
					objects_.Add(new Bool_N(false));
			}
			else if (type_count[i] == 6)
			{
				for (int j = 0; j < type_count[i + 1]; j++)
					objects_.Add(new String_N(""));
			}
			// Steps over one (kind, count) pair.
			i += 2;
		}
	}
}
/// <summary>
/// Virtual Class for a List of C_Basic
/// </summary>
public class C_BasicArrayList_Fictiv : C_BasicArrayList
{
	public int[] type_count;
	/// <summary>
	/// Virtual Class for a List of C_Basic_Fictiv
	/// </summary>
	/// <param name="type_count_" />
	public C_BasicArrayList_Fictiv(params int[] type_count_)
	{
		// Copied so that every object created later uses the layout as it was at construction.
		type_count = type_count_.Clone() as int[];
	}
	/// <summary>
	/// Create new object of type C_Basic_Fictiv
	/// </summary>
	/// <returns></returns>
	public override object createObject()
	{
		// Each new object clones the array again, so objects do not share it.
		return new C_Basic_Fictiv(type_count);
	}
}
