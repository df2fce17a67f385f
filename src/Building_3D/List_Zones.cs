/*
 * Keeps the zones of one variant in an identity-numbered array list. New entries are zones built
 * with the stored variant, and each zone's number is read from and written to its IdentNr field.
 */
using System.Windows.Forms;
using BranoRia;
using TallaNia;

namespace Building_3D
{
  //#region List_Zones
  public class List_Zones : C_BasicArrayList
  {
    public d_Variant pVar;

    public List_Zones(d_Variant pVar)
    {
      this.pVar = pVar;
    }

    public override object createObject()
    {
      return new d_Zone(this.pVar);
    }

    public override int getIdentNrOfObject(object o)
    {
      return ((d_Zone) o).IdentNr.Val;
    }

    public override void setIdentNrToObject(int IdentNr, object o)
    {
      ((d_Zone) o).IdentNr.Val = IdentNr;
    }
  } // End of Class List_Zones
} // End of NameSpace
//#endregion
