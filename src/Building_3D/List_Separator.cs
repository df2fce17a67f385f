/*
 * List of d_Separator entries, the column separators of a file.
 */
namespace Building_3D;

using BranoRia;

public class List_Separator:C_BasicArrayList{
	
	public override object createObject() {
		return new d_Separator();
	}
}
