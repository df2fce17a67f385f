/*
 * Image list filled from the database table named in TabNameDB; getImage returns the image of the
 * last entry whose Nr matches, or null.
 */
namespace Building_3D;

using BranoRia;
using System.Drawing;

public class List_Image:C_BasicArrayList{
	public string TabNameDB = "";

	public override object createObject () {
		return new d_Image();
	}

	public override string getSQLcommand_ReadDataFromDB () {
		return "SELECT * FROM " + this.TabNameDB;
	}

	public Image getImage (int nr) {
		Image imgres = null;
		foreach (d_Image d in this) {
			if (d.Nr.Val == nr) imgres = d.img.image;
		}

		return imgres;
	}
}
