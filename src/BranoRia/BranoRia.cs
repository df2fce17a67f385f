using System;

#pragma warning disable 1591
namespace BranoRia
{
	/// <summary>
	/// Standard notification for a change
	/// </summary>
	/// <param name="sender">sender, who is the reason for the change</param>
	/// <param name="o">other information for the change</param>
	public delegate void Notify_Change(object sender, object o);

	/// <summary>
	/// Callback taking one integer.
	/// </summary>
	public delegate void Procedure_1int(int i1);
	public delegate bool co_Nr_Object(int NrId, Object o);
	public delegate void Procedure_2int(int i1, int i2);
	public delegate void Procedure_1int1double(int i1, double d1);
	public delegate void Procedure_1bool(bool ib1);
	/// <summary>
	/// The ref bool lets the handler pass a result back to the caller.
	/// </summary>
	public delegate void Procedure_1refbool_2object(ref bool co, Object o1, Object o2);
	public delegate void Procedure_NoParams();
	/// <summary>
	/// Callback with no arguments that returns a yes or no answer.
	/// </summary>
	public delegate bool co_NoParams();
}
#pragma warning restore 1591
