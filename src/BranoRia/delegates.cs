using System.Drawing;

namespace BranoRia
{
	/// <summary>
	/// Returns a colour for a value
	/// </summary>
	public delegate Color Function_1double(double val);
	/// <summary>
	/// Returns true or false depending on the object
	/// </summary>
	public delegate bool co_1object(object o);
}
