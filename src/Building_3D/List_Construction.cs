/*
 * Keeps a list of d_Construction entries on top of C_BasicArrayList. The overrides let the base
 * list create new entries and read or write their IdentNr, and getConstruction finds an entry by
 * that number.
 */
using BranoRia;

namespace Building_3D
{
    public class List_Construction : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_Construction();
        }

        public override int getIdentNrOfObject(object o)
        {
            return ((d_Construction)o).IdentNr.Val;
        }

        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_Construction)o).IdentNr.Val = IdentNr;
        }

        /// <summary>
        /// sucht nach Construction in Liste ab NrIdent
        /// </summary>
        /// <param name="NrIdent">IdentNr</param>
        /// <returns></returns>
        public d_Construction getConstruction(int NrIdent)
        {
            d_Construction wOut = null;
            // Scans the whole list without stopping early, so if an IdentNr occurs twice the last
            // match is returned; null if none matches.
            foreach (d_Construction o in this)
                if (o.IdentNr.Val == NrIdent)
                    wOut = o;

            return wOut;
        }
    }
}
