/*
 * Holds output page settings: top and left margins and two on/off flags, one for starting each
 * topic on a new page and one for trying to output whole tables. getObjects passes all five fields
 * to the base class as one array.
 */
using BranoRia;

namespace RS_Output
{
	public class Csettings : C_Basic
	{
		public int_b rawkind = new int_b(0);

		public String_NV TopMargin = new String_NV("Top margin", UNITid.pt, 2.5.ToString(), 6, 1.5, 3);
		public String_NV LeftMargin = new String_NV("Left margin", UNITid.pt, 2.5.ToString(), 6, 0.1, 3.5);
		public bool_b NewTopicNewPage = new bool_b(true);
		public bool_b TryOutputWholeTables = new bool_b(true);

		public Csettings()
		{
			// Sets both margin values to 2.5, the same default already passed as text to their
			// constructors.
			TopMargin.Val = 2.5;
			LeftMargin.Val = 2.5;
		}

		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			object[] obs = new object[] { rawkind, TopMargin,
					LeftMargin, NewTopicNewPage, TryOutputWholeTables};
			base.getObjects(obs);
		}
	}
}
