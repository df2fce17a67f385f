/*
 * Holds the editable parameters of one inner figure: a kind number plus position, size and radius
 * values. getObjects registers these fields in objects_, and in value read/write mode only the
 * fields the current kind uses are registered. OK validates the same kind-dependent subset and
 * returns its message through ertext.
 */
using BranoRia;

namespace Building_3D
{
    public class d_InnerFigure : C_Basic
    {
        public Int_NV KindNr;
        public String_NV x;
        public String_NV y;
        public String_NV width;
        public String_NV height;
        public String_NV radius;

        public d_InnerFigure()
            : base()
        {
            KindNr = new Int_NV("Kind of figure", 1, SC_ProgData.indexList_KindInnerFigure_, new int[] { 1, 2, 3, 4 });
            x = new String_NV("X'", UNITid._none, 1, 6, 0, 500);
            y = new String_NV("Y'", UNITid._none, 0.9, 6, 0, 500);
            width = new String_NV("Width", UNITid._none, 1.2, 6, 0.015, 500);
            height = new String_NV("Height", UNITid._none, 1.5, 6, 0.015, 500);
            radius = new String_NV("Radius", UNITid._none, 1, 6, 0.05, 500);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.Readwrite_Values)
            {
                // Cleared first so that fields registered for an earlier kind don't remain after
                // KindNr changes.
                objects_.Clear();

                // A KindNr value matching none of these cases leaves objects_ empty.
                switch (KindNr.Val)
                {
                    case (int)KindInnerFigure.Rectangle:
                        getObjects(x, y, width, height);
                        break;

                    case (int)KindInnerFigure.Rectangle2:
                        getObjects(x, y, width, height);
                        break;

                    case (int)KindInnerFigure.Circle:
                        getObjects(x, y, radius);
                        break;
                    case (int)KindInnerFigure.Rectangle4:
                        getObjects(x, y, width, height);
                        break;

                }
            }
            else
                getObjects(KindNr, x, y, width, height, radius);
        }

        public bool OK(ref string ertext)
        {
            // The circle kind validates radius instead of width and height. Any earlier ertext
            // value is overwritten because it is passed as out.
            if (KindNr.Val == (int)KindInnerFigure.Circle)
                return SC_D.isOK(out ertext,x, y, radius);
            else
                return SC_D.isOK(out ertext, x, y, width, height);
        }
    }
}
