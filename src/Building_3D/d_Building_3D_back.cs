/*
 * Defines a thickness record that hands its single value d to the framework's hooks for object
 * listing, database read, table insert and validation. Also defines a list whose element factory
 * builds d_DB objects of one fixed kind, and a plain holder of a map number, relative position and
 * two step values.
 */
using BranoRia;
using System.Windows.Forms;

namespace Building_3D
{
    #region Path

    //Thickness Class
    public class d_Thickness : BranoRia.C_Basic
    {
        public BranoRia.String_NV d = new BranoRia.String_NV("Thickness", UNITid.length_mm, "", 6, 0.0000000001, 1000);
        /// <summary>
        /// XML import and export pass the field name "Thickness" along with d; every other mode
        /// passes d alone.
        /// </summary>
        public override void getObjects(BranoRia.Num_GetObjects NumGetObjects) { if (NumGetObjects == BranoRia.Num_GetObjects.ImportExportDBXML) base.getObjects(d, "Thickness"); else base.getObjects(d); }
        public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
        {
            oo = new object[1] { d };
            FieldNames = new string[1] { "Thickness" };
        }
        public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames, out bool NextAvailable)
        {
            // Only Nr 1 is handled here: its row goes to Material_Thickness, keyed to the current
            // record by SC_DBActParams.IDNrDB, and NextAvailable false ends the sequence; any
            // other number falls through to the base class.
            switch (Nr)
            {
                case 1:
                    sTable = "Material_Thickness";
                    oo = new object[2] { SC_DBActParams.IDNrDB, d };
                    FieldNames = new string[2] { "Material_Nr", "d Thickness" };
                    NextAvailable = false;
                    break;
                default:
                    base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out  FieldNames, out  NextAvailable);
                    break;
            }
        }
        public override bool ValidateData(BranoRia.Num_Validation NumValidation, out string ertext)
        {
            // The null assignment is replaced by isOK, which sets the message and reports whether
            // d passes.
            ertext = null; return SC_D.isOK(out ertext, d);
        }
    }

    #endregion

    #region Others

    //List_DB
    public class List_DB : BranoRia.C_BasicArrayList
    {
        public int ArtDB;
        /// <summary>
        /// ArtDB is fixed here and passed to every d_DB the list creates.
        /// </summary>
        public List_DB(int ArtDB)
        {
            this.ArtDB = ArtDB;
        }

        public override object createObject()
        {
            return new d_DB(ArtDB);
        }
    }

    //TCatalogueAdditionalObject Class
    public class TCatalogueAdditionalObject : BranoRia.C_Basic
    {
        public BranoRia.Int_N Map_Nr = new BranoRia.Int_N(0);
        public BranoRia.Double_N relX = new BranoRia.Double_N(0);
        public BranoRia.Double_N relY = new BranoRia.Double_N(0);
        /// <summary>
        /// Relative offsets start at zero, while dX and dY start at one.
        /// </summary>
        public BranoRia.Double_N dX = new BranoRia.Double_N(1);
        public BranoRia.Double_N dY = new BranoRia.Double_N(1);
    }

    #endregion
}
