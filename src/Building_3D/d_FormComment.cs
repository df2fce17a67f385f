/*
 * Stores free-text comments keyed by form number, case, object type and object ID, and finds,
 * creates or prunes them in a list. d_FormComment passes its five fields to the base class with or
 * without text keys. List_FormComment returns the entry matching all four keys, adds one on
 * request, and removes entries whose text is empty.
 */
using System.Windows.Forms;
using BranoRia;

namespace Building_3D
{
    public class d_FormComment : C_Basic
    {
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.FromGui || NumGetObjects == Num_GetObjects.FromGui_ValueOnly)
            {
                getObjects(FormNr, "FormNr",
                    IdentNrVariant, "IdentNrVariant",
                    TypeObjectNr, "ObjectType",
                    IdentNrObject, "IdentNrObject",
                    sComment, "Comment");
            }
            else
                getObjects(FormNr, IdentNrVariant, TypeObjectNr, IdentNrObject, sComment);
        }
        public Int_N FormNr = new Int_N(-1);//no user change
        public Int_N IdentNrVariant = new Int_N(-1);
        public Int_N TypeObjectNr = new Int_N(-1);
        public Int_N IdentNrObject = new Int_N(-1);
        public String_N sComment = new String_N("");
    }
    public class List_FormComment : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_FormComment();
        }
        public d_FormComment geFormComment(int FormNr, int IdentNrVariant, int TypeObjectNr, int IdentNrObject,bool coCreateIfNull)
        {
            // Returns the first entry whose four keys all match, so a later duplicate is never
            // returned. With coCreateIfNull a missing entry is appended with empty text; otherwise
            // null is returned.
            d_FormComment dComment = null;
            bool moreSearch = true;
            int i = 0;
            while (moreSearch && i < Count)
            {
                d_FormComment dc = (d_FormComment)this[i++];
                if (dc.FormNr.Val == FormNr)
                    if (dc.IdentNrVariant.Val == IdentNrVariant)
                        if (dc.TypeObjectNr.Val == TypeObjectNr)
                            if (dc.IdentNrObject.Val == IdentNrObject)
                            {
                                dComment = dc;
                                moreSearch = false;
                            }
            }
            if (dComment == null && coCreateIfNull)
            {
                dComment = new d_FormComment();
                dComment.FormNr.Val = FormNr;
                dComment.IdentNrVariant.Val = IdentNrVariant;
                dComment.TypeObjectNr.Val = TypeObjectNr;
                dComment.IdentNrObject.Val = IdentNrObject;
                Add(dComment);
            }
            return dComment;
        }
        public void deleteNullComments()
        {
            d_FormComment dComment;
            for (int i = 0; i < Count; i++)
            {
                dComment = (d_FormComment)this[i];
                // Matching entries are first set to null and then dropped by RemoveNullObjects, so
                // the indices stay valid while the loop runs.
                if (dComment.sComment.s == "")
                    this[i] = null;
            }
            RemoveNullObjects();
        }
    }
}
