/*
 * Declares a callback type that takes one int, indexRB, and returns nothing.
 */
namespace TallaNia
{
	public delegate void RadioButtonCheckedChanged(int indexRB);
}
