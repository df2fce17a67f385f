/*
 * Holds dBuildingPart_PH entries; each new entry is created with the d_Variant given to the
 * constructor, and an entry's identifier is read and written through its IdentNr.Val.
 */
namespace Building_3D
{
    public class List_BuildingPart_PH : BranoRia.C_BasicArrayList
    {
        public d_Variant pVar;

        public List_BuildingPart_PH(d_Variant pVar)
        {
            this.pVar = pVar;
        }

        public override object createObject()
        {
            return new dBuildingPart_PH(this.pVar);
        }

        public override int getIdentNrOfObject(object o)
        {
            return ((dBuildingPart_PH)o).IdentNr.Val;
        }

        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((dBuildingPart_PH)o).IdentNr.Val = IdentNr;
        }
    }
}
