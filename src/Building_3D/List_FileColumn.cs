/*
 * Column list of one d_File: each new column gets the owning file, and the base list identifies
 * entries by the column's IdentNr value.
 */
using BranoRia;

namespace Building_3D;

public class List_FileColumn:C_BasicArrayList{
	private d_File df;

	public List_FileColumn(d_File df) {
		this.df = df;
	}

	public override object createObject () {
		return new d_FileColumn(this.df);
	}
	
	public override int getIdentNrOfObject (object o) {
		return ((d_FileColumn)o).IdentNr.Val;
	}

	public override void setIdentNrToObject (int IdentNr, object o) {
		((d_FileColumn)o).IdentNr.Val = IdentNr;
	}
}
