/*
 * Holds page setup values: a paper size picked from a list, three margins and two flags.
 * getObjects hands all six to the base class, and the paper dimensions are read from the selected
 * list entry.
 */
using System.Windows.Forms;
using BranoRia;

namespace RS_Output
{
    public class d_PaperSettings : C_Basic
    {
        public Int_NV paperSize;
        public String_NV TopMargin=new String_NV("Top",UNITid.cm,2.5,6,1.5,3);
        public String_NV LeftMargin=new String_NV("Left",UNITid.cm,2.5,6,0.1,3.5);
        public String_NV BottomMargin=new String_NV("Bottom",UNITid.cm,1.0,6,0.6,2);
        public Bool_N NewTopicNewPage=new Bool_N(true);
        public Bool_N TryOutputWholeTables=new Bool_N(true);

        public d_PaperSettings(int indexlistPaperSize)
        {
            // The initially selected list entry is the index passed to the constructor.
            paperSize=new Int_NV("Preferred paper size",9,indexlistPaperSize,null);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            base.getObjects(paperSize,TopMargin,LeftMargin,NewTopicNewPage,TryOutputWholeTables,BottomMargin);
        }

        public double paperHeight_cm()
        {
            // Height comes from column 3 of the selected entry's list data and width from column
            // 2.
            return (double)(paperSize.getObjectFromListData(3));
        }

        public double paperWidth_cm()
        {
            return (double)(paperSize.getObjectFromListData(2));
        }
    }
}
