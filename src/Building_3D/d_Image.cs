/*
 * Image record read from a database row: number, picture and type text.
 */
namespace Building_3D;

using System.Drawing;
using BranoRia;

public class d_Image:C_Basic{
	
	public Int_N Nr = new Int_N(-1);

	public Image_N img = new Image_N(Color.Empty, "Emf");

	public String_N sType = new String_N("");

	/// <summary>
	/// Field names map in order to Nr, img and sType.
	/// </summary>
	public override void getObjectsDB_Read (int Nr, out object[] oo, out string[] FieldNames) {
		oo = new object[] {	this.Nr, img, sType};
		
		FieldNames = new string[] {
								 ("Nr"),
							  ("Bild"),
							   ("Typ")};
	}
 
}
