/*
 * List of d_File entries keyed by their IdentNr; setIndexeToFileColumn renumbers the columns of
 * every file so each column label shows its position.
 */
namespace Building_3D;

using BranoRia;


public class List_Files:C_BasicArrayList{
	
	public override object createObject() {
		return new d_File();
	}

	public override int getIdentNrOfObject (object o) {
		return ((d_File) o).IdentNr.Val;
	}

	public override void setIdentNrToObject (int IdentNr, object o) {
		((d_File) o).IdentNr.Val = IdentNr;
	}

	public void setIndexeToFileColumn () {
		for (int j = 0; j < this.Count; j++)
			((d_File) this[j]).setIndexeToFileColumn();
	}

}
