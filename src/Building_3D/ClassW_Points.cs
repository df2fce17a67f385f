/*
 * Models 3D points whose coordinates, kept in wrapped doubles, can be moved, rotated into and out
 * of a local plane, and offset around polygon corners. A companion list acts as a point store: it
 * adds a point only when no stored point lies within precision on every axis. The list keeps
 * per-point Checked and CountUsed flags that drive its delete methods, and finds points by
 * identity number or pick colour. EnlargeShrinkPoints ties the two together. It walks a closed
 * polygon's vertices, offsets each one through CornerEnlargeShrink, and uses a d_Polygon built
 * from the same points to choose the outward or inward result.
 */
using System;
using System.Windows.Forms;
using BranoRia;
using System.Collections.Generic;

namespace Building_3D
{
    /// <summary>
    /// Summary description for d_Point.
    /// </summary>

    public class d_Point:C_Basic
    {
        /// <summary>
        /// Tolerance shared by Validate's zero test and List_Point.AddPoint's duplicate test; being
        /// static, changing it affects every point.
        /// </summary>
        public static double precision=0.00001;
        public Double_N X;
        public Double_N Y;
        public Double_N Z;
	    /// <summary>
	    /// Starts at -1 in both constructors; List_Point reads and writes it as the identity
	    /// number.
	    /// </summary>
	    public Int_N IdentNr;
	    /// <summary>
	    /// Marks a point for the list's bulk operations: deleteChecked, deletePointsCheckedIfUnused
	    /// and FillListWithPointsChecked act only on points with this set.
	    /// </summary>
	    public bool Checked=false;
	    public bool CanDraw=true;
	    /// <summary>
	    /// Reset by setAllPointsUnUsed; deletePointsUnused and deletePointsCheckedIfUnused remove
	    /// only points where it is 0.
	    /// </summary>
	    public int CountUsed=0;
	// color only for Pick
	      public int colorPick;

        public d_Point()
        {
            X =new Double_N(0);
            Y = new Double_N(0);
            Z = new Double_N(0);
            IdentNr = new Int_N(-1);
        }
        public d_Point(double x, double y, double z)
        {
            X = new Double_N(x);
            Y = new Double_N(y);
            Z = new Double_N(z);
            IdentNr = new Int_N(-1);
        }

        public void setPoints(double x, double y, double z)
        {
            X.Val = x; 
            Y.Val = y;
            Z.Val = z;
        }

        /// <summary>
        /// Both overloads return a new point and leave this one unchanged, unlike Move, which
        /// shifts in place.
        /// </summary>
        public d_Point NewPointMoved(OGL_Vector v)
        {
            return new d_Point(X.Val+v.x,Y.Val+v.y,Z.Val+v.z);
        }
        public d_Point NewPointMoved(double dx,double dy,double dz)
        {
            return new d_Point(X.Val+dx,Y.Val+dy,Z.Val+dz);
        }

        public static double distance(d_Point p1,d_Point p2)
        {
            return Math.Sqrt(Math.Pow(p2.X.Val-p1.X.Val,2)
                +Math.Pow(p2.Y.Val-p1.Y.Val,2)+Math.Pow(p2.Z.Val-p1.Z.Val,2));
        }
        /// <summary>
        /// Returns the point at distance d from p1 in the direction of p2, not limited to the
        /// segment; for p1=(0,0,0), p2=(10,0,0) and d=3 the result is (3,0,0).
        /// </summary>
        public static d_Point NewPointBetweenPoints_d_from_p1(d_Point p1, d_Point p2, double d)
        {
            OGL_Vector v = new OGL_Vector(p1, p2);
            v.Normalize();
            return p1.NewPointMoved(v * d);
        }

        public void Move(double dx, double dy, double dz)
        {
            X.Val += dx;
            Y.Val += dy;
            Z.Val += dz;
        }
        /// <summary>
        /// With coToPlainYZ true, subtracts Translation, rotates about the Z axis by sinNyz/cosNyz,
        /// then about the X axis by sinNxy/cosNxy. With it false, applies the reverse rotations in
        /// reverse order and adds Translation back, so the same arguments undo the first call.
        /// Example: with Translation zero, sinNyz=1, cosNyz=0, sinNxy=0, cosNxy=1, point (1,0,0)
        /// becomes (0,1,0), and the false branch turns it back into (1,0,0).
        /// </summary>
        public void MoveRotate(bool coToPlainYZ,OGL_Vector Translation,
                               double sinNxy,double cosNxy,double sinNyz,double cosNyz)
        {
            double x, y, z, xres, yres, zres;
            if (coToPlainYZ)
            {
                x = X.Val - Translation.x;
                y = Y.Val - Translation.y;
                z = Z.Val - Translation.z;
                xres = x * cosNyz - y * sinNyz;
                yres = x * sinNyz + y * cosNyz;
                zres = z;
                // The X-axis rotation must use the results of the Z-axis rotation, so they are
                // copied back before it.
                x = xres; y = yres; z = zres;
                xres = x;
                yres = (y * cosNxy) - z * sinNxy;
                zres = (y * sinNxy) + z * cosNxy;
                setPoints(xres, yres, zres);
            }
            else
            {
                x = X.Val;
                // Rotation about X by the negated angle comes first here, mirroring the last step
                // of the other branch.
                y = Y.Val * cosNxy + Z.Val * sinNxy;
                z = -Y.Val * sinNxy + Z.Val * cosNxy;
                xres = x * cosNyz + y * sinNyz;
                yres = -x * sinNyz + y * cosNyz;
                zres = z;
                x = xres + Translation.x;
                y = yres + Translation.y;
                z = zres + Translation.z;
                setPoints(x, y, z);
            }
        }
        /// <summary>
        /// Enlarge or shrink corner spanned from p1,p2 and p3.
        /// p2 = central point
        /// d&gt;0 enlarge
        /// d&lt;0 shrink
        /// resp1 and resp2: response put in these points
        /// return true if the calculation was ok
        /// return false when problem
        /// </summary>
        public static bool CornerEnlargeShrink(d_Point p1, d_Point p2, d_Point p3, double d,
                                               ref d_Point resp1, ref d_Point resp2)
        {
            // Unit arm vectors from the corner p2 toward its two neighbours.
            OGL_Vector v21 = new OGL_Vector(p2, p1);
            OGL_Vector v23 = new OGL_Vector(p2, p3);
            v21.Normalize();
            v23.Normalize();
            // Gives up, leaving resp1 and resp2 untouched, when Angle180 holds for the arms or the
            // angle between them is zero; a zero angle would make sin(alpha/2) zero in the
            // division below.
            if (OGL_Vector.Angle180(v21, v23)) return false;
            double alpha = OGL_Vector.AngleRadian(v21, v23);
            if (OGL_Vector.AreEqual(alpha, 0)) return false;

            // Points one unit along each arm; their midpoint lies on the angle's bisector, so v21
            // is reused to hold the unit bisector direction.
            d_Point pt=p2.NewPointMoved(v21);
            d_Point pt2 = p2.NewPointMoved(v23);
            d_Point p = NewPointBetweenPoints_d_from_p1(pt, pt2, distance(pt, pt2) / 2);
            v21.SetPoints(p2,p);
            v21.Normalize();

            // Distance along the bisector whose perpendicular distance to each arm is d: for a
            // right angle alpha/2 is 45 degrees, so d=1 gives dc of about 1.414.
            double dc = d / Math.Sin(alpha / 2);
            // resp1 and resp2 lie at the same distance on opposite sides of p2 along the bisector,
            // and a negative d swaps their sides; which one is outside the polygon is left to the
            // caller.
            resp1 = p2.NewPointMoved(v21 * dc);
            resp2 = p2.NewPointMoved(v21 * -dc);
            return true;
        }

        /// <summary>
        /// Enlarge or shrink points of polygon.
        /// d&gt;0 enlarge
        /// d&lt;0 shrink
        /// </summary>
        public static void EnlargeShrinkPoints(List_Point lp, double d, ref List_Point reslp)
        {
            string ertext = "";
            // The result list is replaced at the start, so when nothing is computed the caller
            // gets an empty list rather than null.
            reslp = new List_Point();
            d_Polygon poly = new d_Polygon();
            // The polygon built from the same points serves only the inside/outside test below; if
            // AddPoints fails, no point is computed.
            if (!poly.AddPoints((List_Point)lp, ref ertext)) return;
            int ib = lp.Count - 1;
            d_Point resp1 = null;
            d_Point resp2 = null;
            d_Point pb = null;
            d_Point pf = null;
            d_Point pm = null;
            // Treats the points as a closed ring: vertex 0 takes the last point as its
            // predecessor, and the last vertex takes point 0 as its successor.
            for (int i = 0; i <= ib; i++)
            {
                if (i == 0)
                {
                    pb = (d_Point)lp[ib];
                    pf = (d_Point)lp[i + 1];
                }
                else
                    if (i == ib)
                    {
                        pb = (d_Point)lp[i - 1];
                        pf = (d_Point)lp[0];
                    }
                    else
                    {
                        pb = (d_Point)lp[i - 1];
                        pf = (d_Point)lp[i + 1];
                    }
                pm = (d_Point)lp[i];
                // Vertices whose corner cannot be offset are skipped, so the result can have fewer
                // points than lp.
                if (d_Point.CornerEnlargeShrink(pb, pm, pf, d, ref resp1, ref resp2))
                {
                    // Probes 0.01 from the vertex toward resp1 to learn which side resp1 is on;
                    // enlarging keeps the outside candidate and shrinking the inside one. Example:
                    // if resp1 is outside, d=2 adds resp1 and d=-2 adds resp2.
                    d_Point invpt=NewPointBetweenPoints_d_from_p1(pm,resp1,0.01);
                    if (poly.PointOutside(invpt))
                    {
                        if (d > 0) reslp.Add(resp1); else reslp.Add(resp2);
                    }
                    else
                    {
                        if (d < 0) reslp.Add(resp1); else reslp.Add(resp2);
                    }
                }
            }
        }
        public override string ToString()
        {
            return "[" + X.Val.ToString() + ", " + Y.Val.ToString() + ", " + Z.Val.ToString() + "]";
        }
        
        /// <summary>
        /// Compares coordinates exactly, without the precision tolerance AddPoint uses.
        /// </summary>
        public bool HasSameValue(d_Point p)
        {
            if (X.Val == p.X.Val && Y.Val == p.Y.Val && Z.Val == p.Z.Val) return true; else return false;
        }

        /// <summary>
        /// Only when notAllZeroAllowed is true does it reject a point whose three coordinates are
        /// all within precision of zero; otherwise it returns true.
        /// </summary>
        public bool Validate(bool notAllZeroAllowed)
     {
	  bool ok=true;
        if (notAllZeroAllowed)
            if (Math.Abs(X.Val) < precision && Math.Abs(Y.Val) < precision && Math.Abs(Z.Val) < precision) ok = false;    
        return ok;
      }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
		// Saving and Excel output pair each field with a name label; other modes pass the fields
		// alone, in the same order.
		if (NumGetObjects==Num_GetObjects.ToSaveData || NumGetObjects==Num_GetObjects.ToExcel)

			base.getObjects(new object[] { X, "X", Y, "Y", Z, "Z",IdentNr, "IdentNr"});

		else
                base.getObjects(new object[] { X, Y, Z, IdentNr });

        }
   }

    /// <summary>
    /// Point list whose identity number is each point's IdentNr.
    /// </summary>
    public class List_Point : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_Point();
        }
        public override int getIdentNrOfObject(object o)
        {
            return ((d_Point)o).IdentNr.Val;
        }
        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_Point)o).IdentNr.Val = IdentNr;
        }
        public bool Validate()
        {
            bool ok = true;
            // Passes false, so no point is rejected for lying at the origin.
            foreach (d_Point pt in this) ok = ok && pt.Validate(false);
            return ok;
        }

        public bool AreSomeMarkedPoints()
        {
            bool b = false;
            // True if at least one point is checked; false for an empty list.
            foreach (d_Point pt in this) b = pt.Checked | b;
            return b;
        }
        public void setAllChecked()
        {
            foreach (d_Point pt in this) pt.Checked = true;
        }
        public void setAllUnChecked()
        {
            foreach (d_Point pt in this) pt.Checked = false;
        }
        public void setAllPointsUnUsed()
        {
            foreach (d_Point pt in this) pt.CountUsed = 0;
        }

        /// <summary>
        /// Returns a stored point whose coordinates each differ from x, y and z by less than
        /// precision, taking the last one if several match. Only when none matches is a new point
        /// with IdentNr -1 appended. Callers must use the returned object, which may not be a new
        /// one.
        /// </summary>
        public d_Point AddPoint(double x, double y, double z)
        {
            d_Point pt=null;
            foreach (d_Point p in this)
                if (Math.Abs(p.X.Val - x) < d_Point.precision 
                    && Math.Abs(p.Y.Val - y) < d_Point.precision 
                    && Math.Abs(p.Z.Val - z) < d_Point.precision) 
                    pt = p;
            if (pt == null)
            {
                pt = new d_Point(x,y,z);
                this.Add(pt);
            }
            return pt;
        }
        public d_Point AddPoint(d_Point p)
        {
            return AddPoint(p.X.Val,p.Y.Val,p.Z.Val);
        }
        /// <summary>
        /// With a valid index the arguments are offsets from that point; with an out-of-range index
        /// such as -1 they are used as absolute coordinates. Either way, near-duplicate points are
        /// merged as in AddPoint.
        /// </summary>
        public d_Point AddPoint(int indexPoint,double dx,double dy,double dz)
        {
            if (indexPoint >= 0 && indexPoint < this.Count)
            {
                d_Point orig = (d_Point)this[indexPoint];
                orig.Validate(false);
                return AddPoint(orig.X.Val+dx,orig.Y.Val+dy,orig.Z.Val+dz);
            }
            else return AddPoint(dx,dy,dz);
            
        }
        /// <summary>
        /// Copies up to CountEl references starting at indexFirst and stops at the list end: with 5
        /// points, indexFirst 3 and CountEl 4 it returns points 3 and 4. The point objects are
        /// shared, not copied.
        /// </summary>
        public List_Point getSubList_(int indexFirst,int CountEl)
        {
            List_Point lp = new List_Point();
            for (int i = 1, ip = indexFirst; ip < this.Count && i <= CountEl; i++, ip++)
            {
                lp.Add(this[ip]);
            }
            return lp;
        }
        
        public void deleteChecked()
        {
            for (int i = 0; i < this.Count; i++)
            {
                d_Point pt = (d_Point)this[i];
                if (pt.Checked)
                {
                    this.Remove(pt);
                    // Steps back so the item that moved into slot i after the removal is examined
                    // too.
                    i--;
                }
            }
        }
        /// <summary>
        /// Removes checked points with CountUsed 0 and keeps checked points still in use, reporting
        /// them in ertext. The first ten are listed with their coordinates, an eleventh adds a
        /// single ellipsis, and later ones add nothing. Returns false if any checked point was in
        /// use.
        /// </summary>
        public bool deletePointsCheckedIfUnused(ref string ertext)
        {
            int ia = 0;
            int ic=0;
            ertext="";
            bool ok=true;
            for (; ia < this.Count; ia++)
            {
                 d_Point pt = (d_Point)this[ia];
                if (pt.Checked)
                {
                    if (pt.CountUsed==0)
                    {
                        this.Remove(pt);
                        ia--;
                    }
                    else
                    {
				  ic++;
				  if (ic<11) {ertext+="\n"+pt.ToString()+" "+SC_D.tr("is used")+".";ok=false;}
				  else if (ic==11) ertext+="\n...";  
                    }
                }
            }
		  return ok;
        }
        /// <summary>
        /// Removes every point with CountUsed 0, whether checked or not.
        /// </summary>
        public void deletePointsUnused()
        {
            for (int i = 0; i < this.Count; i++)
            {
                d_Point pt = (d_Point)this[i];
                if (pt.CountUsed==0)
                {
                    this.Remove(pt);
                    i--;
                }
            }
        }
        /// <summary>
        /// Clears lp first; lp then holds the same point objects as this list.
        /// </summary>
        public void FillListWithPointsChecked(List_Point lp)
        {
            lp.Clear();
            foreach(d_Point pt in this)
                if (pt.Checked) lp.Add(pt);
        }

        /// <summary>
        /// Compares squared distances from the origin and takes one square root at the end: (3,4,0)
        /// gives 25 and then 5. An empty list gives 0.
        /// </summary>
        public double GreatestDistanceToAxisCenter()
        {
            double d=0; double d2;
            foreach(d_Point pt in this)
            {
                d2 = pt.X.Val * pt.X.Val + pt.Y.Val * pt.Y.Val + pt.Z.Val * pt.Z.Val;
                if (d2>d) d=d2;
            }
            return Math.Sqrt(d) ;
        }

        /// <summary>
        /// Distance between 2 points. 
        /// </summary>
        public double distance(int indexP1,int indexP2)
        {
            double res;
            // Either index out of range gives 0, the same result as two coincident points.
            if (indexP1>=0 && indexP1<this.Count 
                && indexP2>=0 && indexP2<this.Count) 
                {
                   d_Point pt1=(d_Point)this[indexP1];
                   d_Point pt2=(d_Point)this[indexP2];
                   res= Math.Sqrt(Math.Pow(pt1.X.Val - pt2.X.Val , 2) + Math.Pow(pt1.Y.Val - pt2.Y.Val , 2)+ Math.Pow(pt1.Z.Val - pt2.Z.Val , 2));
                }
                else res= 0 ;
            return res;
        }
        
        public void Move(double dx, double dy, double dz)
        {
            foreach (d_Point pt in this)
                pt.Move(dx, dy, dz); 
        }
        /// <summary>
        /// Appends every point without AddPoint's duplicate check, so both lists share the objects.
        /// </summary>
        public void Add(List_Point lp)
        {
            foreach (d_Point pt in lp)
                this.Add(pt);
        }
        /// <summary>
        /// Returns the last point with that IdentNr, or null.
        /// </summary>
        public d_Point pointWithNr(int nr)
        {
            d_Point pt = null;
            foreach (d_Point p in this )
                if(p.IdentNr.Val==nr) pt=p;
            return pt;
        }

	   /// <summary>
	   /// Removes only the first point with that IdentNr and reports whether one was found.
	   /// </summary>
	   public bool removePointWithNr(int nr)
	   {
		for (int i=0; i<this.Count; i++)
		{
			d_Point d_p=(d_Point)this[i];
			if (d_p.IdentNr.Val==nr)
			{
				this.Remove (d_p);
				return true;	
			}
		}
		return false;	
	   }

	   /// <summary>
	   /// Finds the bounding box, then shifts all points so its centre is at the origin, unless
	   /// every centre coordinate is already within 0.001 of zero; returns whether points moved.
	   /// Example: X from 2 to 6 gives centre 4, so X becomes -2 to 2. An empty list leaves min and
	   /// max at 0 and changes nothing.
	   /// </summary>
	   public bool CenterAxis()
	   {
		bool first=true;
		bool change=false;
		double xmin=0;
		double xmax=0;
		double ymin=0;
		double ymax=0;
		double zmin=0;
		double zmax=0;
		foreach (d_Point pt in this)
		{
			if (first) 
			{
				xmin=pt.X.Val;
				xmax=xmin;
				ymin=pt.Y.Val;
				ymax=ymin;
				zmin=pt.Z.Val;
				zmax=zmin;
				first=false;
			}
			else
			{
				if (xmin>pt.X.Val) xmin=pt.X.Val;
				if (xmax<pt.X.Val) xmax=pt.X.Val;
				if (ymin>pt.Y.Val) ymin=pt.Y.Val;
				if (ymax<pt.Y.Val) ymax=pt.Y.Val;
				if (zmin>pt.Z.Val) zmin=pt.Z.Val;
				if (zmax<pt.Z.Val) zmax=pt.Z.Val;
			}
		}
		// From here on, xmin, ymin and zmin hold the bounding-box centre rather than the minimum.
		xmin=0.5*(xmin+xmax);
		ymin=0.5*(ymin+ymax);
		zmin=0.5*(zmin+zmax);
		if (Math.Abs(xmin)>0.001 || Math.Abs(ymin)>0.001 || Math.Abs(zmin)>0.001)
		{
			change=true;
			foreach (d_Point pt in this)
			{
				pt.X.Val-=xmin;
				pt.Y.Val-=ymin;
				pt.Z.Val-=zmin;
			}
		}
		return change;
	   }
		/// <summary>
		/// Returns the last point whose colorPick matches, or null.
		/// </summary>
		public d_Point getPointwithPickColor(int colPick)
		{
			d_Point get=null;
			foreach (d_Point pt in this)
			{
				if (pt.colorPick==colPick) get=(d_Point)pt;
			}
			return get;
		}
    }

}
