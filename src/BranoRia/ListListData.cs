using BranoRia;
using System.Collections;

namespace BranoRia;

/// <summary>
/// List of ListDatas
/// </summary>
public class ListListData : ArrayList
{
	/// <summary>
	/// ListListData insert ListData
	/// </summary>
	/// <param name="Name"></param>
	/// <param name="Nr"></param>
	/// <param name="o"></param>
	public void Add_ListData(string Name, int Nr, object o)
	{
		// Size 3 gives the number, the name and one extra value, which dValue reads as o[2].
		ListData ld = new ListData(3);
		{
			ld.o[0] = Nr;
			// When the flag is set, the stored name is already translated.
			if (SC_D.coTranslateListData)
				ld.o[1] = SC_D.tr(Name);
			else
				ld.o[1] = Name;
			ld.o[2] = o;
		}
		Add(ld);
	}
	/// <summary>
	/// ListListData insert ListData
	/// </summary>
	/// <param name="Name"></param>
	/// <param name="Nr"></param>
	/// <param name="o1"></param>
	/// <param name="o2"></param>
	public void Add_ListData(string Name, int Nr, object o1, object o2)
	{
		// Size 4 gives the number, the name and two extra values.
		ListData ld = new ListData(4);
		{
			ld.o[0] = Nr;
			if (SC_D.coTranslateListData)
				ld.o[1] = SC_D.tr(Name);
			else
				ld.o[1] = Name;
			ld.o[2] = o1;
			ld.o[3] = o2;
		}
		Add(ld);
	}

	/// <summary>
	/// ListListData insert ListData
	/// </summary>
	/// <param name="Name"></param>
	/// <param name="Nr"></param>
	/// <param name="o1"></param>
	/// <param name="o2"></param>
	/// <param name="o3"></param>
	public void Add_ListData(string Name, int Nr, object o1, object o2, object o3)
	{
		// Size 5 gives the number, the name and three extra values.
		ListData ld = new ListData(5);
		{
			ld.o[0] = Nr;
			if (SC_D.coTranslateListData)
				ld.o[1] = SC_D.tr(Name);
			else
				ld.o[1] = Name;
			ld.o[2] = o1;
			ld.o[3] = o2;
			ld.o[4] = o3;
		}
		Add(ld);
	}

	/// <summary>
	/// ListListData insert ListData
	/// </summary>
	/// <param name="index_"></param>
	/// <param name="Name"></param>
	/// <param name="Nr"></param>
	/// <param name="o"></param>
	public void Add_ListData(int index_, string Name, int Nr, object o)
	{
		// Same layout as the three-slot Add_ListData, but inserted at index_. ArrayList.Insert
		// throws if index_ is negative or greater than Count.
		ListData ld = new ListData(3);
		{
			ld.o[0] = Nr;
			if (SC_D.coTranslateListData)
				ld.o[1] = SC_D.tr(Name);
			else
				ld.o[1] = Name;
			ld.o[2] = o;
		}
		Insert(index_, ld);
	}
	/// <summary>
	/// ListListData insert ListData
	/// </summary>
	/// <param name="Name"></param>
	/// <param name="Nr"></param>
	public void Add_ListData(string Name, int Nr)
	{
		// Entries with only a number and a name; dValue on such an entry would index past the
		// array.
		ListData ld = new ListData(2);
		{
			ld.o[0] = Nr;
			if (SC_D.coTranslateListData)
				ld.o[1] = SC_D.tr(Name);
			else
				ld.o[1] = Name;
		}
		Add(ld);
	}
	/// <summary>
	/// ListListData insert ListData
	/// </summary>
	/// <param name="index_"></param>
	/// <param name="Name"></param>
	/// <param name="Nr"></param>
	public void Add_ListData(int index_, string Name, int Nr)
	{
		ListData ld = new ListData(2);
		{
			ld.o[0] = Nr;
			if (SC_D.coTranslateListData)
				ld.o[1] = SC_D.tr(Name);
			else
				ld.o[1] = Name;
		}
		Insert(index_, ld);
	}
	/// <summary>
	/// Linear search that returns the first entry with a matching number, or null when none matches
	/// or the list is empty. Duplicate numbers past the first are never found.
	/// </summary>
	public ListData getListDatafromNr(int Nr)
	{
		int i = 0;
		ListData ld = null;
		// The loop stops as soon as a match is found.
		while (ld == null && i < Count)
		{
			if (((ListData)this[i]).Nr == Nr)
				ld = (ListData)this[i];
			i++;
		}
		return ld;
	}
}
