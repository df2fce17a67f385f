using System.Windows.Forms;
using BranoRia;
using EvreNia;

namespace Building_3D
{
	/// <summary>
	/// Each created dBuildingPart_PH gets the pVar passed to this list's constructor, so all
	/// entries share one variant.
	/// </summary>
	public class ListPH_BuildingType : C_BasicArrayList
	{
		public d_Variant pVar;
		public ListPH_BuildingType(d_Variant  pVar)
		{
			this.pVar = pVar;
		}
		public override object createObject()
		{
			return new dBuildingPart_PH(pVar);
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
