/*
 * One column separator: kind selects an entry of the separators list, with kind 3 meaning the
 * custom string; ToString yields the text d_File uses to split rows.
 */
namespace Building_3D;

using BranoRia;

public class d_Separator:C_Basic{

	public Int_N kind = new Int_N ("", 1, SC_ProgData.indexList_SeparatorsFile, null);
	public String_N  separator = new String_N ("");

	public override void getObjects(Num_GetObjects NumGetObjects) {
		if (NumGetObjects == Num_GetObjects.LD_EditForm ||
			NumGetObjects == Num_GetObjects.LD_LoadXML) {

			base.getObjects (this.kind, "Type");
			// The custom string is written only for kind 3 but is always taken while loading.
			if (this.kind.Val == 3 ||  SC_LS.coLoad)
				base.getObjects (this.separator, "StringSeparator");

		} else
			base.getObjects (this.kind, this.separator);
	}

	public override string ToString() {
		string s="";

		if (this.kind.Val == 3)
			s = this.separator.s;
		else
			s = (string) SC_D.getListDatafromNr_Object (
							SC_ProgData.indexList_SeparatorsFile, kind.Val);

		return s;
	}
	
}
