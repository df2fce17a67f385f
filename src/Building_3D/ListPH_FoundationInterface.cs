using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Ground interfaces of a passive house building part; every entry gets the variant of the
    /// list.
    /// </summary>
    public class ListPH_FoundationInterface : C_BasicArrayList
    {
        public d_Variant pVar;

        public ListPH_FoundationInterface()
        {
            SetMinUniqeIdentNr(1);
        }

        public override object createObject()
        {
            return new dPH_FoundationInterface(pVar);
        }

        public override int getIdentNrOfObject(object o)
        {
            return ((dPH_FoundationInterface)o).IdentNr.Val;
        }

        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((dPH_FoundationInterface)o).IdentNr.Val = IdentNr;
        }
    }
}
