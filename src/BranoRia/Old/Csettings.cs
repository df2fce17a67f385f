/*
 * Holds print layout settings: a paper kind value, top and left margins in cm, and two page-break
 * flags. getObjects passes all five to the base class.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

namespace BranoRia
{
	public class Csettings : C_Basic
	{

		public int_b rawkind = new int_b(0);

		public String_NV TopMargin = new String_NV("Top margin", UNITid.cm, (2.5).ToString(),6, 1.5, 3);

		public String_NV LeftMargin = new String_NV("Left margin", UNITid.cm, (2.5).ToString(),6, 0.1, 3.5);

		public bool_b NewTopicNewPage = new bool_b(true);

		public bool_b TryOutputWholeTables = new bool_b(true);

		
		public Csettings()
		{
			// Both margins are set to 2.5 cm after construction.
			TopMargin.Val=2.5;
			LeftMargin.Val=2.5;
		}


		public override void getObjects(Num_GetObjects NumGetObjects)
        {
			base.getObjects(rawkind, TopMargin, LeftMargin, NewTopicNewPage, TryOutputWholeTables);
		}
	}
}
