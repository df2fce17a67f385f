using System.Drawing;
using BranoRia;

namespace RS_Output
{
    public static partial class SCReport
    {
        public static string tr(this string s)
        {
            return SC_D.tr(s);
        }

        public static string sUnit(this UNITid uid, bool coBrackets)
        {
            return SC_D.sUnit(uid, coBrackets);
        }

        /// <summary>
        /// Word output of one report entry: inside a table it becomes the next cell of the current
        /// row, otherwise a text box (string), the element's own export (Output_Base) or a picture.
        /// </summary>
        public static void newObjectAsposeWord(object o, C_Draw drawer, double xglob, double yglob, double width, double height)
        {
            if (!coOutputASPOSE || !coDrawAct)
                return;
            if (coTable)
            {
                if (AsposeRow == null)
                    newAsposeWordRow();
                if (AsposeRow == null)
                    return;
                Aspose.Words.Tables.Cell cell = SC_Output.newCell_ASPOSE(o, HorAlign, coDrawFilledRect ? color : Color.Empty, width, enfont, colorFont);
                if (!coDrawRect)
                    cell.CellFormat.Borders.LineStyle = Aspose.Words.LineStyle.None;
                AsposeRow.AppendChild(cell);
                widthRow += width;
            }
            else if (o is string)
                SC_Output.addObjectInBox_Gener(o, yglob, xglob, width, height);
            else if (o is Output_Base)
                ((Output_Base)o).ExportWord();
            else if (o is Image)
            {
                Output_Image oi = new Output_Image(xglob, yglob, 0, width, height, (Image)o);
                oi.YGlob = yglob;
                oi.ExportWord();
            }
        }
    }
}
