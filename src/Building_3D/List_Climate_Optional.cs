/*
 * Typed list of d_Climate_Optional entries. New entries are built from the shared Climate field,
 * which must be set first, and ident numbers are read and written through IdentNr.Val.
 */
using BranoRia;

namespace Building_3D
{
    public class List_Climate_Optional : C_BasicArrayList
    {
        public d_Climate Climate;

        public override object createObject()
        {
            return (object)new d_Climate_Optional(Climate);
        }

        public override int getIdentNrOfObject(object o)
        {
            return ((d_Climate_Optional)o).IdentNr.Val;
        }

        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_Climate_Optional)o).IdentNr.Val = IdentNr;
        }
    }
}
