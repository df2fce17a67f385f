/*
 * Holds a window overhang's name, identifiers and three dimensions (depth, top spacing and side
 * spacing), and keeps a validity result for the dimensions in wufiOK. getObjects fills the base
 * class's shared objects_ list according to the request mode. CreateOutput and CheckData_WUFI_
 * both request the DreyTable mode, read objects_ as an array, and clear the list afterward, so it
 * is left empty between these calls.
 */
using BranoRia;

namespace Building_3D
{
    public class d_WindowOverhang : BranoRia.C_Basic
    {
        #region Members
        public int CountUsed;

        public Int_N IdentNr = new Int_N(-1);
        public Int_N IDNr_DB = new Int_N(0);
        public String_N Name = new String_N("New", "Name", 100);
        public String_NV Depth = new String_NV("Depth of overhang", UNITid.Distance, 1, 6, 0, 100);
        public String_NV TopSpacing = new String_NV("Vertical distance from top of daylight opening to bottom of overhang", UNITid.Distance, 0.1, 6, 0, 100);
        public String_NV SideSpacing = new String_NV("Side spacing", UNITid.Distance, 0, 6, 0, 100);

        public Bool_N NoOverhang_ = new Bool_N(false);

        public int index_dll;

        public C_OK wufiOK = new C_OK();

        #endregion


        public d_WindowOverhang()
        {
            // Validates the default dimensions at construction, so wufiOK holds a result before
            // any value is edited.
            CheckData_WUFI_();
            setHintNr(TopSpacing, 61, Depth, 62);
            SC_ProgData.setHintNrs(this);
        }


        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.OverView2_1 || NumGetObjects == Num_GetObjects.OverView2_2)
            {
                base.getObjects(IdentNr, "IdentNr", Name, "Name",
                    Depth, "Depth", TopSpacing, "TopSpacing", SideSpacing, "SideSpacing"); 
             }
             else if (NumGetObjects == Num_GetObjects.DreyTable)
             {
                // The list is emptied first, so the array read by callers contains only the three
                // dimensions.
                objects_.Clear();
                base.getObjects(Depth, TopSpacing, SideSpacing );
            }
            else
             {
                base.getObjects(IdentNr, IDNr_DB, Name, Depth, TopSpacing, SideSpacing, NoOverhang_, wufiOK);
             }  
       }

        public void CreateOutput(RS_Output.C_OutputPredefined OutputPredefined, bool coName)
        {
            string s = "";
            if (coName) s = Name.s;

            // With coName true and Name "New", the title becomes "New: Parameters"; with coName
            // false or an empty name, it is the translated word alone.
            if (s != "") s += ": ";
            s += SC_D.tr("Parameters");


            getObjects(Num_GetObjects.DreyTable);

            OutputPredefined.NewTable_ArraycBasic_AddFirstColumn(s,
                0.65, 8.5, 6.5, objects_.ToArray());
            objects_.Clear();
        }       

        public void CheckData_WUFI_()
        {
            string s = "";
            bool b = true;

            getObjects(Num_GetObjects.DreyTable);
            // isOK reports success in b and a message in s, and both are stored together in
            // wufiOK.
            b = SC_D.isOK(out s, objects_.ToArray());
            wufiOK.setData(b, s);
        
            objects_.Clear();
        }
    }
}
