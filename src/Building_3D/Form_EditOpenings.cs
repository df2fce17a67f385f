/*
 * Dialog for viewing and changing the openings of a flat polygon. Each row is a dPoly holding the
 * current position and size together with optional new values. Row selection is forwarded to the
 * owning Form_Polygon_EditFlat. Pressing OK makes that form create the new polygons, and the
 * dialog closes only if that succeeds.
 */
using System.Drawing;
using System.Windows.Forms;
using RS_Forms;
using BranoRia;

namespace Building_3D
{
    public partial class Form_EditOpenings : Form_BaseExtDialog
    {
        List_Poly lp;
        Form_Polygon_EditFlat fph;
        /// <summary>
        /// Static so that every instance reopens where the last one was closed; -9999 means no
        /// instance has been closed yet.
        /// </summary>
        static int posX = -9999;
        static int posY = -9999;

        public Form_EditOpenings(List_Poly lp, Form_Polygon_EditFlat fph)
        {
            InitializeComponent();
            Translate();
            HelpID = 1110;
            label1.Text = SC_D.tr("*-specify only data different to current, in case of new openings all data must be specified, shape can not be scaled..");

            this.lp = lp;
            this.fph = fph;

            editTable1.setColumnTitle(true, new string[] { "Nr.",  "X",  "Y",  "Width",  "Height",  "X",  "Y",  "Shape",  "Width",  "Height", ""}, 
                                new UNITid[] { UNITid.none,  UNITid.m,   UNITid.m,   UNITid.m,   UNITid.m, 
                                                             UNITid.m,  UNITid.m,  UNITid.none,  UNITid.m, UNITid.m, UNITid.none,}); 
            editTable1.setData_cBasicArrayList(lp);
            if (posX > -9999 && posY > -9999)
            {
                Left = posX;
                Top = posY;
            }
        }

        private void editTable1_OnAfterPaint(Graphics g)
        {
            // Draws group headings over column ranges 1–4 and 5–9 after each paint.
            editTable1.ConnectColumnsTitle(g, 1, 4, 0.4, SC_D.tr("Current"));
            editTable1.ConnectColumnsTitle(g, 5, 9, 0.4, SC_D.tr("Change to*"));
        }

        private void editTable1_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Columns 2–10 map to the dPoly fields; any other column, such as 1, leaves o
            // unchanged.
            dPoly d = (dPoly)oData;
            if (col == 2) o = d.X;
            else if (col == 3) o = d.Y;
            else if (col == 4) o = d.Width;
            else if (col == 5) o = d.Height;
            else if (col == 6) o = d.newX;
            else if (col == 7) o = d.newY;
            else if (col == 8) o = d.Shape;
            else if (col == 9) o = d.newWidth;
            else if (col == 10) o = d.newHeight;
        }

        private void editTable1_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Columns below 6 (the current values) are read-only; columns 6 and above, including
            // Shape, can be edited.
            ReadOnly = col < 6;
        }

        public override bool CanCloseAfterOKpressed(ref string ertext)
        {
            bool error;
            // The polygons are created as part of OK; if that reports an error, false keeps the
            // dialog open and ertext is left unchanged.
            fph.createNewPolygons(out error);
            return !error;
        }

        private void editTable1_OnChangeObjectSelected(object oData)
        {
            // Reads the table's active object instead of oData; when no row is active, -1 is
            // passed to the owner form.
            dPoly d = (dPoly)editTable1.ActObject();
            if (d == null) fph.newPolygonSelectedExtern(-1); 
            else fph.newPolygonSelectedExtern(d.idNr);
        }

        private void Form_EditOpenings_FormClosing(object sender, FormClosingEventArgs e)
        {
            posX = Left;
            posY = Top;
        }
    }

    /// <summary>
    /// One table row. Each String_NV is in metres with a range of 0 to 1e10, and the fields with a
    /// "new" prefix hold the requested changes.
    /// </summary>
    public class dPoly : C_Basic
    {
        public BranoRia.String_NV X = new String_NV("", UNITid.m, "", 8, 0, 10000000000.0);
        public BranoRia.String_NV Y = new String_NV("", UNITid.m, "", 8, 0, 10000000000.0);
        public BranoRia.String_NV Width = new String_NV("", UNITid.m, "", 8, 0, 10000000000.0);
        public BranoRia.String_NV Height = new String_NV("", UNITid.m, "", 8, 0, 10000000000.0);
        public BranoRia.String_NV newX = new String_NV("", UNITid.m, "", 8, 0, 10000000000.0);
        public BranoRia.String_NV newY = new String_NV("", UNITid.m, "", 8, 0, 10000000000.0);
        public BranoRia.String_NV newWidth = new String_NV("", UNITid.m, "", 8, 0, 10000000000.0);
        public BranoRia.String_NV newHeight = new String_NV("", UNITid.m, "", 8, 0, 10000000000.0);
        public Int_NV Shape = new Int_NV("", 1, SC_ProgData.indexList_KindInnerFigure_);

        public override void getObjects(Num_GetObjects NumGetObjects)  //  everything to get from the class for internal use
        {
                // The order of these objects matches the field order used by the table columns.
                base.getObjects(X, Y, Width, Height, newX, newY, newWidth, newHeight, Shape);
        }

        public d_Component ParentComponent = null;
        /// <summary>
        /// Stays at -1 unless the creator assigns a polygon ID; this is the value sent to the owner
        /// when the row is selected.
        /// </summary>
        public int idNr = -1;
        public int initialShape;
        public d_Polygon poly = null;
        public double xxmin, zzmin;
    }

    public class List_Poly : C_BasicArrayList
    {
        /// <summary>
        /// Makes the list create dPoly items, which the dPoly casts in the table handlers rely on.
        /// </summary>
        public override object createObject() 
        { 
            return new dPoly(); 
        }
    }

}
