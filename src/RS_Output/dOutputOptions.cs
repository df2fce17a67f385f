/*
 * Option settings for colouring the backgrounds and fonts of output tables and topics; getObjects
 * passes the four settings to the base class and does not use its own argument.
 */
using System.Drawing;
using System.Windows.Forms;
using BranoRia;

namespace RS_Output
{
    public class dOutputOptions : C_Basic
    {

        public Bool_N UseColorBkgTables_ = new Bool_N(true);
        public Color_N ColorBkgTables = new Color_N(Color.FromArgb(240, 240, 240));
        public Color_N ColorBkgTopic = new Color_N(Color.FromArgb(240, 240, 240));
        public Color_N ColorFontTopic = new Color_N(Color.White);

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            base.getObjects(UseColorBkgTables_, ColorBkgTables, ColorBkgTopic, ColorFontTopic);
        }
    }
}
