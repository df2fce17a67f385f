/*
 * Defines a coloured surface entry keyed by a kind number, plus a list that uses that kind number
 * as each entry's identity. The list can create blank entries and read or write their number. It
 * adds a new entry only when no entry with the same kind is found.
 */
using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Summary description for d_ColorSurface.
    /// </summary>
    public class d_ColorSurface:C_Basic
    {
        public Int_N KindNr;
        public String_N name_;
        public Color_N color_;
        public d_ColorSurface(int kind, string name, object color)
        {
            KindNr = new Int_N(kind);
            name_ = new String_N(name);
            color_ = new Color_N(color);
            SC_ProgData.setHintNrs(this);
        }
        
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
		// Hands the three wrapped fields to the base in a fixed order, whatever mode is requested.
		base.getObjects(new object[]{KindNr,name_,color_});
        } 
   }

    public class List_ColorSurface : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_ColorSurface(1, "", System.Drawing.Color.White);
        }
        public override int getIdentNrOfObject(object o)
        {
            return ((d_ColorSurface)(o)).KindNr.Val;
        }
        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_ColorSurface)(o)).KindNr.Val = IdentNr;
        }
	/// <summary>
	/// Adding a kind that already exists does nothing, so the first name and colour given for a
	/// kind are kept.
	/// </summary>
	public void addColorSurface(int kind, string name, object color)
	{
		if (this.getObjectWithNr(kind)==null)
		{
			this.Add(new d_ColorSurface(kind,name,color));
		}
	}
    }
}
