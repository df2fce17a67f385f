namespace BranoRia;

/// <summary>
/// Class for list to create pick down menues
/// </summary>
public class ListData
{
	/// <summary>
	/// Object array, first element is int, second is string, rest can be chosen
	/// </summary>
	public object[] o;
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="CountEl"></param>
	public ListData(int CountEl)
	{
		// The array length is fixed here; index 0 holds the number, index 1 the name, and any
		// further slots hold values.
		o = new object[CountEl];
	}

	/// <summary>
	/// number of the element in the list
	/// </summary>
	public int Nr
	{
		get
		{
			// A boxed long can only be unboxed as long, so it is cast twice. Any other boxed type
			// here throws InvalidCastException.
			if (o[0] is long)
				return (int)(long)o[0];
			else
				return (int)o[0];
		}
	}

	/// <summary>
	/// name of the element in the list
	/// </summary>
	public string Name
	{
		get
		{
			// Translation happens on every read, so toggling the flag changes what is displayed
			// without rebuilding the list.
			if (SC_D.coTranslateListData)
				return SC_D.tr((string)o[1]);
			else
				return (string)o[1];
		}
	}
	/// <summary>
	/// first number
	/// </summary>
	public double dValue
	{
		get
		{
			// The value must be a boxed double. A boxed int or long in this slot throws on
			// unboxing.
			return (double)o[2];
		}

	}

	/// <summary>
	/// get value from element
	/// </summary>
	/// <param name="index"></param>
	/// <returns></returns>
	public double getValue(int index)
	{
		// The index must be within the array length given at construction, and the slot must hold
		// a boxed double.
		return (double)o[index];
	}
	/// <summary>
	/// set value from element
	/// </summary>
	/// <param name="index"></param>
	/// <param name="d"></param>
	public void setValue(int index, double d)
	{
		o[index] = d;
	}
	/// <summary>
	/// Add value to element
	/// </summary>
	/// <param name="index"></param>
	/// <param name="d"></param>
	public void AddValue(int index, double d)
	{
		{
			// Read, add and store back, because a boxed double cannot be changed in place.
			double d2 = getValue(index) + d;
			o[index] = d2;
		}
	}

	/// <summary>
	/// displays the name of the element
	/// </summary>
	/// <returns></returns>
	public override string ToString()
	{
		// A null or non-string name gives an empty display text instead of an exception.
		if (o[1] is string)
			if (SC_D.coTranslateListData)
				return SC_D.tr((string)o[1]);
			else
				return (string)o[1];
		else
			return "";
	}
}
