using BranoRia;

#pragma warning disable 1591

namespace BranoRia
{
	/// <summary>
	/// Different types of in and output
	/// </summary>
	public enum DataTypeJSON { text = 0, number, selection, boolean, color, date, time }
}
