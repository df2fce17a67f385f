/*
 * Links a stored identity number to a point or polygon object and keeps lists of such links. Each
 * d_ObjectNr holds one untyped reference, read back through the Point or Polygon cast, so a caller
 * must use the accessor that matches what was stored. Only the number is handed to the base in
 * getObjects; the list overloads of setPoint and setPolygon rebuild references by matching IdentNr
 * against a point or polygon list. The list can emit the numbers as a JSON array and add, look up
 * and remove links by number.
 */
using BranoRia;
using Newtonsoft.Json.Linq;

namespace Building_3D
{
    /// <summary>
    /// Summary description for d_ObjectNr.
    /// </summary>
    public class d_ObjectNr:C_Basic
    {
        public Int_N IdentNr;
        /// <summary>
        /// Holds either a d_Point or a d_Polygon; reading it through the other property throws an
        /// InvalidCastException.
        /// </summary>
        private object o;
        public d_ObjectNr()
        {
            IdentNr = new Int_N(-1);
            o = null;
        }

        public override void Assign(object oe,Num_GetObjects NumGetObjects)
        {
            base.Assign (oe,NumGetObjects);
            // After this, the copy refers to the same point or polygon object as the source.
            o=((d_ObjectNr)oe).o;
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects==Num_GetObjects.ToSaveData || NumGetObjects==Num_GetObjects.ToExcel)

                base.getObjects(new object[] { IdentNr,"IdentNr"});

            else
                base.getObjects(new object[] { IdentNr });

        }
        
        public d_Point Point
        {
            get{return (d_Point)o;}
        }
        /// <summary>
        /// Takes the number from pt, so later lookups by IdentNr find it.
        /// </summary>
        public void setPoint(d_Point pt)
        {
            o = pt;
            IdentNr.Val = pt.IdentNr.Val;
        }
        /// <summary>
        /// Resolves the link by number: the last matching point wins, and with no match the old
        /// reference stays.
        /// </summary>
        public void setPoint(List_Point lpt)
        {
            foreach (d_Point pt in lpt)
                if (pt.IdentNr.Val == IdentNr.Val) o = pt;
        }
        
        public d_Polygon Polygon
        {
            get{return (d_Polygon)o;}
        }

        public void setPolygon(d_Polygon poly)
        {
            o = poly;
            IdentNr.Val = poly.IdentNr.Val;
        }
        public void setPolygon(List_Polygon lpoly)
        {
            foreach (d_Polygon poly in lpoly)
                if (poly.IdentNr.Val == IdentNr.Val) o = poly;
        }
    }

    public class List_ObjectNr : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_ObjectNr();
        }
	
        /// <summary>
        /// Emits only the identity numbers, in list order; getJSONArray builds the same array.
        /// </summary>
        public override object getJSON()
        {
            JArray ja = new JArray();
            foreach (d_ObjectNr o in this)
                ja.Add(o.IdentNr.Val);
            return ja;
        }

	//--- Point ----------------------------------------------------
        public d_Point Point(int index)
        {
            d_ObjectNr oP = (d_ObjectNr)this[index];
            return oP.Point;
        }
        public void setPoint(List_Point lpt)
        {
            foreach (d_ObjectNr o in this)
                o.setPoint(lpt);
        }

        /// <summary>
        /// Adds a link even when one with the same number exists, unlike AddPolygon.
        /// </summary>
        public void AddPoint(d_Point pt)
        {
            d_ObjectNr o=new d_ObjectNr();
            o.setPoint(pt);
            this.Add(o);
        }
        public List_Point getListPoint()
        {
            List_Point lp = new List_Point();
            foreach (d_ObjectNr o in this)
                lp.Add(o.Point);
            return lp;
        }

	//--- Polygon  -------------------------------
        public d_Polygon Polygon(int index)
        {
            d_ObjectNr oP = (d_ObjectNr)this[index];
            return oP.Polygon;
        }
        public void setPolygon(List_Polygon lpoly)
        {
            foreach (d_ObjectNr o in this)
                    o.setPolygon(lpoly);
        }

        /// <summary>
        /// Skips polygons whose number is already linked.
        /// </summary>
        public void AddPolygon(d_Polygon poly)
        {
            bool add=true;
		  foreach (d_ObjectNr o in this) 
                if (o.IdentNr.Val==poly.IdentNr.Val) add=false;
		  if (add)
		  {
			d_ObjectNr newoN=new d_ObjectNr();
			newoN.setPolygon(poly);
			this.Add(newoN);
		  }
        }
        public List_Polygon getListPolygon()
        {
            List_Polygon lp = new List_Polygon();
            foreach (d_ObjectNr o in this)
                lp.Add(o.Polygon);
            return lp;
        }

	/// <summary>
	/// Returns the polygon of the last matching entry, or null.
	/// </summary>
	public d_Polygon getPolygonWithNr (int IdentNr)
	{
		d_Polygon poly=null;
		foreach (d_ObjectNr o in this)
			if (o.IdentNr.Val==IdentNr) poly=o.Polygon;
		return poly;
	}
	
	/// <summary>
	/// Removes every entry with that number, whatever object it links, stepping the index back
	/// after each removal; Remove_ObjectNr stops at the first.
	/// </summary>
	public void RemovePolygonWithNr(int IdentNr)
	{
		for (int i=0;i<this.Count;i++ )
			if (((d_ObjectNr)this[i]).IdentNr.Val==IdentNr) 
			{
				this.Remove(this[i]);
				i--;
			}
	}

	public bool Remove_ObjectNr(int IdentNr)
	{	
		for (int i=0;i<this.Count;i++)
		{
			d_ObjectNr o=(d_ObjectNr)this[i];
			if (o.IdentNr.Val==IdentNr)
			{
				this.RemoveAt(i);
				return true;
			}
		}
		return false;
	}

        public JArray getJSONArray()
        {
            JArray ja = new JArray();
            foreach (d_ObjectNr o in this)
                ja.Add(o.IdentNr.Val);
            return ja;
        }
    }
}
