/*
 * Holds one page's slice of a table, filled by Output_Table.Organize, and passes drawing and Excel
 * export to each part; Word export adds the slice when coASPOSE is set.
 */
using System.Collections;

namespace RS_Output {
	public class Output_Table_Organized : Output_Base {
		public ArrayList listDraw = new ArrayList();

		public Output_Table_Organized() {
		}
		public override void Draw(C_Draw drawer) {
			foreach (Output_Base o in listDraw)
				o.Draw(drawer);
		}
		public override void ExportExcel(ref int nrRow, ref int nrCol) {
			foreach (Output_Base o in listDraw) {
				o.ExportExcel(ref nrRow, ref nrCol); 
			}
		}

		public override void ExportWord() {
			if (SC_Output.coASPOSE) {
				SC_Output.addObjectInBox(this);
			}
		}


	}
}
