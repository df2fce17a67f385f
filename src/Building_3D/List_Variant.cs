/*
 * List of d_Variant entries: createObject gives the base list a new empty entry, and the two
 * identifier methods read and write each entry's IdentNr value.
 */
using BranoRia;

namespace Building_3D
{
    public class List_Variant : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_Variant();
        }


        public override int getIdentNrOfObject(object o)
        {
            return ((d_Variant)o).IdentNr.Val; 
        }

        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_Variant)o).IdentNr.Val = IdentNr;
        }

    }
}
