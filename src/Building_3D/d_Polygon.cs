/*
 * Models a planar building polygon as an ordered ring of shared d_Point references plus a list of
 * hole polygons, and derives its geometry: triangles from an external tessellator, area, a unit
 * normal with a stored preferred orientation, a reference point on the plane, inclination,
 * azimuth, height statistics, perimeter and in-plane width and height. In its full mode
 * BreakIntoTriangles_ is the central step: it fills Triangles and then computes the normal and the
 * other derived values. The containment tests PointInside, PointOutside and PolygonInside read
 * Triangles, so they answer correctly only after a triangulation of the current points. The
 * plane-intersection tests also need VectorNormal and VectorStartNormal from CalcNormalVector, and
 * the edge tests compare shared endpoints by IdentNr.
 */
using BranoRia;
using TallaNia;
using System;
using System.Linq;

namespace Building_3D
{
    public class d_Polygon : C_Basic
    {
        /// <summary>
        /// The constructor starts this at -1; PolygonInside treats an equal IdentNr as the same
        /// polygon, and holes are removed from lists by it.
        /// </summary>
        public Int_N IdentNr;
        /// <summary>
        /// Stored preferred orientation of the normal, persisted through getObjects. When its
        /// squared length exceeds 0.1, CalcNormalVector flips the computed normal to agree with it,
        /// then overwrites it with the result, so the orientation survives recalculation.
        /// </summary>
        public Double_N nvX = new Double_N(0);
        public Double_N nvY = new Double_N(0);
        public Double_N nvZ = new Double_N(0);

        /// <summary>
        /// Outer ring of vertices in order; consecutive entries form edges, and Calc_Z_Perimeter
        /// closes the ring back to the first point.
        /// </summary>
        public List_ObjectNr ListPointNr;
        /// <summary>
        /// Hole polygons; BreakIntoTriangles_ passes them to the tessellator as inner contours, so
        /// Triangles and Area exclude them.
        /// </summary>
        public List_ObjectNr ListPolygonNrInside;
        /// <summary>
        /// Flat list of OGL_Vector vertices in which each run of three consecutive entries is one
        /// triangle; filled by BreakIntoTriangles_(false) and read by the containment tests,
        /// Calc_Z_Perimeter and CalcNormalVector.
        /// </summary>
        public System.Collections.ArrayList Triangles;
        /// <summary>
        /// Filled only by BreakIntoTriangles_(true), which tessellates the outer ring without holes
        /// and appends here without clearing.
        /// </summary>
        public System.Collections.ArrayList TrianglesShadingOtherPolygons;

        public bool coIsInnerPolygon;
        public int IdentNrParent;
        public d_Component ParentComponent = null;
        public bool Checked = false;

        /// <summary>
        /// Area reported by the tessellator, holes excluded; zeroed at the start of a full
        /// BreakIntoTriangles_.
        /// </summary>
        public double Area;

        public double Inclination;
        public double Azimuth_Y; // according to y-axis
        /// <summary>
        /// Area-weighted mean height of the triangles, set by Calc_Z_Perimeter.
        /// </summary>
        public double Z_middle_;
        public double Z_min;
        public double Z_max;
        public double Perimeter;
        public double WidthHorizontal;
        public double HeightVertical;
        public double Azimuth_N; // according to north

        private double[] vertices = new double[9];
        private OGL_Vector v0 = new OGL_Vector();
        /// <summary>
        /// Unit normal from CalcNormalVectorXYZ, oriented by CalcNormalVector.
        /// </summary>
        public OGL_Vector VectorNormal = new OGL_Vector();
        /// <summary>
        /// Reference point on the plane: the vertex centroid, or the centroid of the largest
        /// triangle when the vertex centroid is not inside; AreIntersecting_ uses it as the plane's
        /// anchor.
        /// </summary>
        public OGL_Vector VectorStartNormal = new OGL_Vector();
        public int drawKind = 0;

        public int colorPick; // color as Id, recognized by mouse

        /// <summary>
        /// Last shrunk copy built by AreaShrinkedDueToShading.
        /// </summary>
        private d_Polygon polygonShrinkedDueToShading = null;

        /// <summary>
        /// Creates empty point, hole and triangle lists so every method can iterate them without
        /// null checks.
        /// </summary>
        public d_Polygon()
        {
            IdentNr = new Int_N(-1);
            ListPointNr = new List_ObjectNr();
            ListPolygonNrInside = new List_ObjectNr();
            Triangles = new System.Collections.ArrayList();
            TrianglesShadingOtherPolygons = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Computes the area after pulling the outline inward. A copy is made with Assign, its ring
        /// is replaced by this ring offset with the negated reveal distance through
        /// d_Point.EnlargeShrinkPoints, and the copy is tessellated so its Area is fresh. This
        /// polygon's own points and triangles are left untouched.
        /// </summary>
        public double AreaShrinkedDueToShading(double ActMeanGlassRevealDistancePH)
        {
            d_Polygon pol = new d_Polygon();
            pol.Assign(this);
            List_Point lp = null;
            d_Point.EnlargeShrinkPoints(this.getListPoint(), -ActMeanGlassRevealDistancePH, ref lp);
            // Clearing drops whatever ring the copy holds, because AddPointsNoCheck only appends.
            pol.ListPointNr.Clear();
            pol.AddPointsNoCheck(lp);
            pol.BreakIntoTriangles_(false);
            this.polygonShrinkedDueToShading = pol;
            return pol.Area;
        }

        /// <summary>
        /// Builds a checksum from the first point's coordinates, each later point's coordinate
        /// offsets from the first, and the normal components. Example: points (1,0,0) and (2,0,0)
        /// give 1 + (2-1) = 2 before the normal is added. An empty ring yields 0 and skips the
        /// normal; a NaN total becomes 0.
        /// </summary>
        public double controlSum()
        {
            double x = 0;
            if (ListPointNr.Count > 0)
            {
                d_Point pt;
                d_Point pt0 = ListPointNr.Point(0);
                x += pt0.X.Val + pt0.Y.Val + pt0.Z.Val;
                for (int i = 1; i < ListPointNr.Count; i++)
                {
                    pt = ListPointNr.Point(i);
                    x += pt.X.Val - pt0.X.Val + pt.Y.Val - pt0.Y.Val + pt.Z.Val - pt0.Z.Val;
                }

                x += VectorNormal.x + VectorNormal.y + VectorNormal.z;
            }
            if (Double.IsNaN(x))
                x = 0;
            return x;
        }

        /// <summary>
        /// After the base copy, the ParentComponent reference is copied, so the copy and the source
        /// share one component object.
        /// </summary>
        public override void Assign(object oe, Num_GetObjects NumGetObjects)
        {
            base.Assign(oe, NumGetObjects);
            ParentComponent = ((d_Polygon)oe).ParentComponent;
        }

        /// <summary>
        /// Registers the persisted fields with the base class. Export/import modes pass a name with
        /// each field; the other modes pass the fields alone. Triangles, Area and VectorNormal are
        /// not among them, so they come back only through BreakIntoTriangles_.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if ((NumGetObjects == Num_GetObjects.Export_Import) || (NumGetObjects == Num_GetObjects.Export__Import_new))
                base.getObjects(IdentNr, "IdentNr", nvX, "NormalVectorX", nvY, "NormalVectorY", nvZ, "NormalVectorZ",
                    ListPointNr, "IdentNrPoints", "", ListPolygonNrInside, "IdentNrPolygonsInside", "");
            else
                base.getObjects(IdentNr, nvX, nvY, nvZ, ListPointNr, ListPolygonNrInside);
        }

        /// <summary>
        /// Hands the points to ListPointNr.setPoint; Triangles, Area and the normal are not
        /// refreshed here.
        /// </summary>
        public void setPoints(List_Point lp)
        {
            this.ListPointNr.setPoint(lp);
        }

        public void setPolygons(List_Polygon lp)
        {
            this.ListPolygonNrInside.setPolygon(lp);
        }

        /// <summary>
        /// Sets the preferred orientation that CalcNormalVector uses to choose the sign of the
        /// normal; a vector with squared length of 0.1 or less is ignored there.
        /// </summary>
        public void setNormalVectorDefOrient(double nvx, double nvy, double nvz)
        {
            this.nvX.Val = nvx; this.nvY.Val = nvy; this.nvZ.Val = nvz;
        }

        /// <summary>
        /// Lists the points, each preceded by a newline; an empty ring gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string tx = "";
            foreach (d_ObjectNr objnr in this.ListPointNr)
                tx = tx + "\n" + objnr.Point.ToString();
            return tx;
        }

        /// <summary>
        /// Half the length of the cross product of two edge vectors is the triangle area; for
        /// example (0,0,0), (2,0,0), (0,3,0) gives 0.5 * 6 = 3.
        /// </summary>
        private static double TriangleArea(OGL_Vector v1, OGL_Vector v2, OGL_Vector v3)
        {
            OGL_Vector va = v2 - v1;
            OGL_Vector vb = v3 - v1;
            OGL_Vector va_x_vb = OGL_Vector.CrossProduct(va, vb);
            return 0.5 * va_x_vb.Length();
        }
        /// <summary>
        /// Returns the cross product of the first pair of consecutive edges that is not collinear
        /// (length above 1e-7), without normalising it and without touching VectorNormal. With
        /// fewer than three points, or with every consecutive triple collinear, the default vector
        /// or the last tiny product comes back, and OnSamePlane then accepts any point.
        /// </summary>
        public OGL_Vector GetNormalVector()
        {
            int n = ListPointNr.Count;
            OGL_Vector vxb = new OGL_Vector();
            for (int i = 0; i < (n - 2); i++)
            {
                OGL_Vector ob1 = new OGL_Vector(this.ListPointNr.Point(i), this.ListPointNr.Point(i + 1));
                OGL_Vector ob2 = new OGL_Vector(this.ListPointNr.Point(i + 1), this.ListPointNr.Point(i + 2));
                vxb = OGL_Vector.CrossProduct(ob1, ob2);
                if (vxb.Length() > 0.0000001)
                    break;
            }
            return vxb;
        }

        /// <summary>
        /// Triangulates through the SC_WUFIplus calls, which run in the order Start, vertices,
        /// Tesselate, getTriangles, End. With coOnlyOuterPolygon false, the outer ring and all
        /// holes are sent, Triangles is rebuilt, and Area, normal, reference point, angles,
        /// heights, perimeter and width/height are recomputed. With true, only the outer ring is
        /// sent, the vertices go to TrianglesShadingOtherPolygons, and every other field keeps its
        /// value.
        /// </summary>
        public void BreakIntoTriangles_(bool coOnlyOuterPolygon)
        {
            //    Use my  extensions of tessellate.dll from \_lib_gl2\ 
            // tessellations with internal points (inside) of external polygon with internal(holes) ones
            // entire polygon and holes are in on the same plane

            bool coCalc = !coOnlyOuterPolygon;

            if (coOnlyOuterPolygon)
            { }
            else
            {
                CalcNormalVectorXYZ();  // needded even if we only need external NormallVectors
                // Emptied first because the new vertices are appended below.
                Triangles.Clear();
                Area = 0.0;
            }

            SC_WUFIplus.ExtTessalation_Start();

            // The outer ring is sent before any NewPolygon call, so it forms the outer contour.
            foreach (d_ObjectNr objnr in this.ListPointNr)
            {
                d_Point pt = objnr.Point;
                SC_WUFIplus.ExtTessalation_NewVertex(pt.X.Val, pt.Y.Val, pt.Z.Val);
            }

            if (coCalc)
            {
                foreach (d_ObjectNr objnr in this.ListPolygonNrInside)
                {
                    if (objnr.Polygon != null)
                    {
                        // Each hole opens a new contour flagged 1; holes with a null Polygon and
                        // points with a null Point are skipped.
                        SC_WUFIplus.ExtTessalation_NewPolygon(1);  // internal
                        foreach (d_ObjectNr objnrPt in objnr.Polygon.ListPointNr)
                        {
                            if (objnrPt.Point != null)
                            {
                                d_Point pt = objnrPt.Point;
                                SC_WUFIplus.ExtTessalation_NewVertex(pt.X.Val, pt.Y.Val, pt.Z.Val);
                            }
                        }
                    }
                }
            }

            SC_WUFIplus.ExtTessalation_Tesselate();

            double area;
            int n;

            n = 0;
            unsafe
            {
                // n is read as a vertex count: it is tripled to the number of doubles, those are
                // copied from the tessellator's buffer before End is called, and then they are
                // regrouped as x,y,z vertices.
                IntPtr ptriang = (IntPtr)SC_WUFIplus.ExtTessalation_getTriangles(out n, out area);

                if (n > 0)
                {
                    n *= 3; double[] triangs = new double[n];
                    System.Runtime.InteropServices.Marshal.Copy(ptriang, triangs, 0, n);
                    OGL_Vector v;
                    for (int i = 0; i < n; i += 3)
                    {
                        v = new OGL_Vector(triangs[i], triangs[i + 1], triangs[i + 2]);
                        if (coOnlyOuterPolygon)
                            TrianglesShadingOtherPolygons.Add(v);
                        else
                            Triangles.Add(v);
                    }
                }
            }
            SC_WUFIplus.ExtTessalation_End();

            // CalcNormalVector has to come after Triangles is filled, because its PointInside
            // check and largest-triangle fallback read them. Calc_Z_Perimeter reads them too, and
            // Calc_Width_Height needs the new VectorNormal.
            if (coCalc)
            {
                Area = area;
                CalcNormalVector();
                Calc_Z_Perimeter();
                Calc_Width_Height();
            }
        }

        /// <summary>
        /// Full recomputation including holes, the form used after the geometry changes.
        /// </summary>
        public void BreakIntoTriangles_()
        {
            BreakIntoTriangles_(false);
        }

        /// <summary>
        /// Z_middle_ is the area-weighted mean of triangle centroid heights. Example: triangles of
        /// area 1 at mean z 0 and area 3 at mean z 4 give (0 + 12) / 4 = 3. Without triangles the
        /// total area stays under the threshold and Z_middle_ is 0. With no points, Perimeter is 0
        /// and Z_min and Z_max keep their old values.
        /// </summary>
        public void Calc_Z_Perimeter()
        {
            OGL_Vector v0, v1, v2;
            double zmean = 0.0;
            double za = 0, al;
            int is_e, ne;

            for (int i = 0; i < Triangles.Count; i += 3)
            {
                v0 = (OGL_Vector)Triangles[i];
                v1 = (OGL_Vector)Triangles[i + 1];
                v2 = (OGL_Vector)Triangles[i + 2];
                al = TriangleArea(v0, v1, v2);
                za += al; zmean += al * (v0.z + v1.z + v2.z) / 3.0;
            }
            if (za > 0.0000000001)
                Z_middle_ = zmean / za;
            else
                Z_middle_ = 0.0;

            Perimeter = 0.0;
            is_e = ListPointNr.Count - 1;
            // Each step adds the edge from point i to ne; ne wraps from the last index to 0, so
            // the closing edge is counted, and the z extremes read point ne, which visits every
            // point once.
            for (int i = 0; i <= is_e; i++)
            {
                if (i == is_e)
                    ne = 0;
                else
                    ne = i + 1;

                al = ((d_Point)this.ListPointNr.Point(ne)).Z.Val;
                if (i == 0)
                {
                    Z_min = al;
                    Z_max = al;
                }
                else
                {
                    if (al < Z_min)
                        Z_min = al;
                    if (al > Z_max)
                        Z_max = al;
                }

                Perimeter += d_Point.distance(ListPointNr.Point(i), ListPointNr.Point(ne));
            }
        }

        //------------------------------

        public static bool PointInsideTriangle(OGL_Vector pt, OGL_Vector pt1, OGL_Vector pt2, OGL_Vector pt3)
        {
            // pt must be on the same plane like pt1,pt2,pt3
            // and area calculations must be in orthogonal plane
            OGL_Vector tv21, tv31;
            // Compares twice the triangle's area with the sum of twice the areas of the three
            // triangles formed with pt. They match within OGL_Vector.AreEqual when pt is inside or
            // on an edge; the sum grows when pt is outside.
            tv21 = pt2 - pt1;
            tv31 = pt3 - pt1;
            double mod21 = OGL_Vector.CrossProduct(tv21, tv31).Length();

            tv21 = pt1 - pt;
            tv31 = pt2 - pt;
            OGL_Vector tv32 = pt3 - pt;
            double SumMod = OGL_Vector.CrossProduct(tv21, tv31).Length() + OGL_Vector.CrossProduct(tv31, tv32).Length() + OGL_Vector.CrossProduct(tv32, tv21).Length();

            return OGL_Vector.AreEqual(mod21, SumMod);
        }

        /// <summary>
        /// True when pt lies on any outer edge, end vertices included; the edge's second index
        /// comes from C_BasicArrayList.NextIndexSafe. Hole edges are not checked here.
        /// </summary>
        public bool PointOnBorder(d_Point pt)
        {
            int n = ListPointNr.Count;
            for (int i = 0; i < n; i++)
            {
                if (PointOnLine(pt, ListPointNr.Point(i), this.ListPointNr.Point(C_BasicArrayList.NextIndexSafe(i + 1, n))))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works in three stages. With IclusiveBorder, a point on an outer or hole edge returns
        /// true at once and the angle test is always skipped; without it, a point on a hole edge
        /// also skips the angle test. The winding test then rejects points outside the outer ring.
        /// Last, pt must lie in one of the Triangles, which exclude holes, so they must be current.
        /// Fewer than three points give false.
        /// </summary>
        public bool PointInside(d_Point pt, bool IclusiveBorder)
        {
            bool r = true;
            d_Point pt0 = new d_Point();
            int np = ListPointNr.Count;
            if (np < 3)
                return false;

            if (IclusiveBorder)
            {
                if (PointOnBorder(pt))
                    return true;
                r = false;
            }
            for (int n = 0; n < ListPolygonNrInside.Count; n++)
            {
                d_Polygon pol = this.ListPolygonNrInside.Polygon(n);
                if (pol != null)
                {
                    if (pol.ListPointNr != null)
                    {
                        int np1 = pol.ListPointNr.Count;
                        for (int i = 0; i < np1; i++)
                        {
                            if (PointOnLine(pt, pol.ListPointNr.Point(i), pol.ListPointNr.Point(C_BasicArrayList.NextIndexSafe(i + 1, np1))))
                            {
                                if (IclusiveBorder)
                                    return true;
                                r = false;
                            }
                        }
                    }
                }
            }

            if (r)
            {
                // Winding test: each edge's angle seen from pt takes its sign from comparing its
                // cross product with the first non-tiny one. A point inside a square sums to about
                // ±360 degrees and an outside point to about 0, and a sum more than 2 degrees from
                // 360 in magnitude rejects the point. A NaN sum leaves the decision to the
                // triangle test.
                double SumAngles = 0;
                double a, sign = 1.0;
                int j;
                int nn_1 = np - 1;
                OGL_Vector v0, v1;
                OGL_Vector v_0 = null;
                OGL_Vector vN;
                for (int i = 0; i < np; i++)
                {
                    if (i == nn_1) j = 0; else j = i + 1;
                    v0 = new OGL_Vector(pt, ListPointNr.Point(i));
                    v1 = new OGL_Vector(pt, ListPointNr.Point(j));
                    a = OGL_Vector.AngleRadian(v0, v1);
                    if (v_0 == null)
                        if (a > 0.001)
                            v_0 = OGL_Vector.CrossProduct(v0, v1);
                    if (v_0 != null)
                    {
                        vN = OGL_Vector.CrossProduct(v0, v1);
                        if (OGL_Vector.DotProduct(vN, v_0) > 0.0)
                            sign = 1.0;
                        else
                            sign = -1.0;
                        SumAngles = SumAngles + a * sign;
                    }
                }
                if (!Double.IsNaN(SumAngles))
                {
                    SumAngles = SumAngles * 180.0 / Math.PI;
                    if (Math.Abs(360 - Math.Abs(SumAngles)) > 2.0)
                        return false;
                }
            }
            for (int i = 0; i < Triangles.Count; i += 3)
            {
                if (PointInsideTriangle(new OGL_Vector(pt0, pt), (OGL_Vector)Triangles[i], (OGL_Vector)Triangles[i + 1], (OGL_Vector)Triangles[i + 2]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True only when pt is on no outer edge and in or on no triangle; a ring with fewer than
        /// three points counts every point as outside. Points in a hole count as outside because
        /// Triangles excludes holes, so current triangles are needed.
        /// </summary>
        public bool PointOutside(d_Point pt)
        {
            d_Point pt0 = new d_Point();
            int np = ListPointNr.Count;
            if (np < 3)
                return true;
            for (int i = 0; i < np; i++)
                if (PointOnLine(pt, ListPointNr.Point(i), this.ListPointNr.Point(C_BasicArrayList.NextIndexSafe(i + 1, np))))
                    return false;

            for (int i = 0; i < Triangles.Count; i += 3)
            {
                if (PointInsideTriangle(new OGL_Vector(pt0, pt), (OGL_Vector)Triangles[i], (OGL_Vector)Triangles[i + 1], (OGL_Vector)Triangles[i + 2]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Every vertex of poly must pass PointInside with the border included; the loop stops at
        /// the first failure. Then this outline is offset by 0.01 through
        /// d_Point.EnlargeShrinkPoints, and poly is rejected if any offset point lies in poly. Both
        /// polygons need current Triangles. A polygon with the same IdentNr is never inside.
        /// </summary>
        public bool PolygonInside(d_Polygon poly)
        {
            if (this.IdentNr.Val == poly.IdentNr.Val)
                return false;
            bool r = true;
            for (int i = 0, cnt = poly.ListPointNr.Count; i < cnt && r; i++)
            {
                r = PointInside(poly.ListPointNr.Point(i), true);
            }
            if (r)
            {
                List_Point lp = null;
                d_Point.EnlargeShrinkPoints(this.getListPoint(), 0.01, ref lp);
                foreach (d_Point pt in lp)
                {
                    if (poly.PointInside(pt, true))
                        r = false; // at least one point is outside
                }
            }

            return r;
        }

        /// <summary>
        /// Works on a copy with the hole list cleared and re-triangulated, so this polygon's holes
        /// and Triangles stay as they are while poly is tested against the filled outline.
        /// </summary>
        public bool PolygonTotallyInside(d_Polygon poly)
        {
            // Ignore holes
            // Used for objects which should not have internal holes
            d_Polygon pol = new d_Polygon();
            pol.Assign(this);
            pol.ListPolygonNrInside.Clear();
            pol.BreakIntoTriangles_();
            return pol.PolygonInside(poly);
        }

        /// <summary>
        /// Appends every hole and then, depth first, that hole's own holes to lp. Every entry must
        /// resolve to a polygon, because a null Polygon throws here, and the nesting must not loop
        /// back on itself, or the recursion never ends.
        /// </summary>
        public void getAllPolygonsInside(List_Polygon lp)
        {
            foreach (d_ObjectNr objnrp in ListPolygonNrInside)
            {
                lp.Add(objnrp.Polygon);
                objnrp.Polygon.getAllPolygonsInside(lp);
            }
        }

        /// <summary>
        /// Keeps only directly contained holes: everything nested in any listed hole is collected
        /// and removed by IdentNr. Example: if A lists B and C and B lists C, C leaves A's list and
        /// stays only under B.
        /// </summary>
        public void removePolygonsInsideIncludedPolygons()
        {
            List_Polygon lpolInner = new List_Polygon();
            foreach (d_ObjectNr objnr in ListPolygonNrInside)
                objnr.Polygon.getAllPolygonsInside(lpolInner);

            foreach (d_Polygon pol in lpolInner)
                ListPolygonNrInside.Remove_ObjectNr(pol.IdentNr.Val);
        }

        /// <summary>
        /// Drops holes whose IdentNr lpol does not contain. Entries are set to null inside the loop
        /// and removed afterwards by RemoveNullObjects, which keeps the indices stable while
        /// iterating. The polygon is re-triangulated only if something was dropped.
        /// </summary>
        public void removePolygonNrInside_IfNotReferenced_(List_Polygon lpol)
        {
            bool coChange = false;
            d_ObjectNr onr;
            for (int i = 0; i < ListPolygonNrInside.Count; i++)
            {
                onr = (d_ObjectNr)ListPolygonNrInside[i];
                if (lpol.getPolygon(onr.IdentNr.Val) == null)
                {
                    ListPolygonNrInside[i] = null;
                    coChange = true;
                }
            }
            ListPolygonNrInside.RemoveNullObjects();
            if (coChange)
                this.BreakIntoTriangles_();
        }
        
        /// <summary>
        /// Triangulates first because PolygonInside reads this polygon's Triangles. It then appends
        /// each polygon of lp found inside, without clearing the existing hole list, and prunes
        /// holes nested in other holes. Each candidate needs current Triangles too, for the reverse
        /// check in PolygonInside.
        /// </summary>
        public void setPolygonsInsideFromPolygons(List_Polygon lp)
        {
            this.BreakIntoTriangles_();
            foreach (d_Polygon poly in lp)
            {
                if (PolygonInside(poly))
                    ListPolygonNrInside.AddPolygon(poly);
            }
            removePolygonsInsideIncludedPolygons();
        }

        /// <summary>
        /// True when segment pt1–pt2 meets any outer edge; touching and collinear overlap count
        /// because excludeOnLine is false.
        /// </summary>
        public bool LineCrossesPolygon(d_Point pt1, d_Point pt2)
        {
            int n = ListPointNr.Count;
            for (int i = 0; i < n; i++)
            {
                if (LinesIntersecting(pt1, pt2, ListPointNr.Point(i), ListPointNr.Point(C_BasicArrayList.NextIndexSafe(i + 1, n)), false))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A point that coincides with either endpoint counts as on the line. Otherwise pt lies
        /// between the endpoints exactly when the vectors from both endpoints to pt point in
        /// opposite directions, which Angle180 tests. A point on the extension of the segment gives
        /// parallel vectors and fails.
        /// </summary>
        private static bool PointOnLine(d_Point pt, d_Point linePt1, d_Point linePt2)
        {
            OGL_Vector v1 = new OGL_Vector(linePt1, pt);
            OGL_Vector v2 = new OGL_Vector(linePt2, pt);

            if (OGL_Vector.AreEqual(v1.Length(), 0) || OGL_Vector.AreEqual(v2.Length(), 0))
            {
                return true;
            }

            return OGL_Vector.Angle180(v1, v2);
        }

        /// <summary>
        /// Identity by IdentNr only: distinct points with equal coordinates are different here.
        /// </summary>
        public static bool SamePoints(d_Point pt1, d_Point pt2)
        {
            return pt1.IdentNr.Val == pt2.IdentNr.Val;
        }

        /// <summary>
        /// Segments that share an endpoint id intersect only when excludeOnLine is false and both
        /// leave that point in the same direction, that is, they overlap. Otherwise, an endpoint
        /// lying on the other segment returns true, or false with excludeOnLine. Failing both, the
        /// segments must properly cross.
        /// </summary>
        public static bool LinesIntersecting(d_Point a, d_Point b, d_Point c, d_Point d, bool excludeOnLine)
        {   // no 3d, only 2d X-Y
            if (SamePoints(a, c))
            {
                if (excludeOnLine)
                    return false;
                else
                    return OGL_Vector.Angle0(new OGL_Vector(a, b), new OGL_Vector(c, d));
            }
            if (SamePoints(a, d))
            {
                if (excludeOnLine)
                    return false;
                else
                    return OGL_Vector.Angle0(new OGL_Vector(a, b), new OGL_Vector(d, c));
            }
            if (SamePoints(b, c))
            {
                if (excludeOnLine)
                    return false;
                else
                    return OGL_Vector.Angle0(new OGL_Vector(b, a), new OGL_Vector(c, d));
            }
            if (SamePoints(b, d))
            {
                if (excludeOnLine)
                    return false;
                else
                    return OGL_Vector.Angle0(new OGL_Vector(b, a), new OGL_Vector(d, c));
            }

            bool r = true;
            if (excludeOnLine)
                r = false;

            /* Zwracam wartosc ze wewnetrznymi punktami, gdy dwie krawedzie wielokata pokrywaja sie */
            if (PointOnLine(a, c, d))
                return r;
            if (PointOnLine(b, c, d))
                return r;
            if (PointOnLine(c, a, b))
                return r;
            if (PointOnLine(d, a, b))
                return r;

            // va and vall are the normals of triangles a-d-b and a-c-b; they are antiparallel only
            // when c and d lie on opposite sides of line ab. vb and vbll do the same for a and b
            // against line cd, and all four must exceed 0.001 in length after Normalize.
            OGL_Vector vclvl0 = new OGL_Vector(a, d);
            OGL_Vector vclvl1 = new OGL_Vector(a, b);
            OGL_Vector vclvl2 = new OGL_Vector(a, c);
            OGL_Vector vclvl3 = new OGL_Vector(c, a);
            OGL_Vector vclvl4 = new OGL_Vector(c, d);
            OGL_Vector vclvl5 = new OGL_Vector(c, b);

            OGL_Vector va = OGL_Vector.CrossProduct(vclvl0, vclvl1);
            OGL_Vector vall = OGL_Vector.CrossProduct(vclvl2, vclvl1);

            OGL_Vector vb = OGL_Vector.CrossProduct(vclvl3, vclvl4);
            OGL_Vector vbll = OGL_Vector.CrossProduct(vclvl5, vclvl4);

            va.Normalize();
            vall.Normalize();
            vb.Normalize();
            vbll.Normalize();

            double prec = 0.001;
            return (va.Length() > prec) && (vall.Length() > prec) && (vb.Length() > prec) && (vbll.Length() > prec) && OGL_Vector.Angle180(va, vall) && OGL_Vector.Angle180(vb, vbll);
        }

        public static bool LinesIntersecting(List_Point lp1, List_Point lp2, bool excludeOnLine)
        {
            // excludeOnLine = only if pt0,pt1 between different points pt1, pt2 (middle line)
            // in most cases we need true, to exclude crossing on the same line --- if crossing line is on the lines of entire polygon

            bool r = false;
            // co stops further tests after the first hit, though both loops run to the end; the
            // result is true if any edge of the closed ring lp1 meets any edge of lp2.
            bool co = true;
            d_Point pt0, pt1, pt2, pt3;
            for (int i = 0; i < lp1.Count; i++)
            {
                pt0 = (d_Point)lp1[i];
                pt1 = (d_Point)lp1[lp1.NextIndexSafe(i + 1)];
                for (int n = 0; n < lp2.Count; n++)
                {
                    pt2 = (d_Point)lp2[n];
                    pt3 = (d_Point)lp2[lp2.NextIndexSafe(n + 1)];
                    if (co)
                        if (LinesIntersecting(pt0, pt1, pt2, pt3, excludeOnLine))
                        {
                            r = true;
                            co = false;
                        }
                }
            }
            return r;
        }

        /// <summary>
        /// Checks coplanarity by taking the dot product of the vector from the vertex farthest from
        /// pt with the unnormalised normal from GetNormalVector; it passes when that product equals
        /// zero under OGL_Vector.AreEqual. Rings with fewer than three points, or with no usable
        /// normal, accept any point.
        /// </summary>
        public bool OnSamePlane(d_Point pt)
        {
            int n = ListPointNr.Count;
            if (n < 3)
                return true;

            d_Point pt0 = null;
            double rmax = -1.0, r;
            foreach (d_ObjectNr objnr in ListPointNr)
            {
                r = (new OGL_Vector(objnr.Point, pt)).Length();
                if (r > rmax)
                {
                    rmax = r;
                    pt0 = objnr.Point;
                }
            }

            OGL_Vector v1 = new OGL_Vector(pt0, pt);
            OGL_Vector vxyz = GetNormalVector();

            if (vxyz.Length() > 0.000001)
                return OGL_Vector.AreEqual(OGL_Vector.DotProduct(v1, vxyz), 0);
            else
                return true; // linia prosta, obojetne na ktorej plaszczyznie
        }

        public void AddPoint(d_Point pt)
        {
            ListPointNr.AddPoint(pt);
        }

        /// <summary>
        /// Appends in argument order without any checks.
        /// </summary>
        public void AddPoint(params d_Point[] lpt)
        {
            for (int i = 0; i < lpt.Length; i++)
                ListPointNr.AddPoint(lpt[i]);
        }

        /// <summary>
        /// Checks pt before appending. Its IdentNr must be new, and once three points exist it must
        /// lie in their plane. The new edge from the current last point to pt must not cross edges
        /// (0,1) through (n-3,n-2); the edge ending at the last point shares a vertex and is
        /// skipped. Example: with 4 points, edges 0-1 and 1-2 are tested. A rejection sets ertext
        /// and returns false.
        /// </summary>
        public bool AddPointIfOK(d_Point pt, ref string ertext)
        {
            foreach (d_ObjectNr objnr in this.ListPointNr)
            {
                if (objnr.IdentNr.Val == pt.IdentNr.Val)
                {
                    ertext = ((object)pt).ToString() + " " + SC_D.tr("is already included") + ".";
                    return false;
                }
            }

            int n = ListPointNr.Count;
            if ((n > 2) && (!OnSamePlane(pt)))
            {
                ertext = ((object)pt).ToString() + " " + SC_D.tr("is not on the same plane") + ".";
                return false;
            }

            for (int i = 0; i < (n - 2); i++)
            {
                if (LinesIntersecting(ListPointNr.Point(i), ListPointNr.Point(i + 1), ListPointNr.Point(n - 1), pt, true))
                {
                    ertext = ((object)pt).ToString() + " " + SC_D.tr("couses intersection (vertices should be in proper order)") + ".";
                    return false;
                }
            }

            AddPoint(pt);
            return true;
        }

        /// <summary>
        /// Appends every point without duplicate, plane or crossing checks and without
        /// re-triangulating.
        /// </summary>
        public void AddPointsNoCheck(List_Point lp)
        {
            foreach (d_Point pt in lp)
                this.AddPoint(pt);
        }
        /// <summary>
        /// Points go through AddPointIfOK, so rejected ones are skipped while the rest are still
        /// appended. Messages are kept for failures 1 to 9; failure 10 adds nothing and failure 11
        /// adds an ellipsis. Only when nothing failed is the polygon triangulated and an area under
        /// 0.0001 reported as an error; the added points stay either way.
        /// </summary>
        public bool AddPoints(List_Point lp, ref string ertext)
        {
            ertext = "";
            string txedit = "";
            bool r = true; int count = 0;
            foreach (d_Point pt in lp)
            {
                if (!AddPointIfOK(pt, ref txedit))
                {
                    r = false;
                    count++;
                    if (count < 10)
                        ertext = ertext + "\n" + txedit;
                    else if (count == 11)
                        ertext = ertext + "\n" + "...";
                }
            }

            if (r)
            {
                this.BreakIntoTriangles_();
                if (this.Area < 0.0001)
                {
                    r = false; ertext = SC_D.tr("Area is null") + ".";
                }
            }
            return r;
        }

        /// <summary>
        /// Increments CountUsed on each referenced point, so calling it twice counts the polygon
        /// twice.
        /// </summary>
        public void setPointsUsed()
        {
            foreach (d_ObjectNr objnr in ListPointNr)
            {
                objnr.Point.CountUsed++;
            }
        }

        public List_Point getListPoint()
        {
            return this.ListPointNr.getListPoint();
        }

        // Normal vector for convex polygons
        // Better method for non-convex polygons
        public void CalcNormalVectorXYZ()
        {
            // At each interior vertex, takes the cross product of the unit incoming and outgoing
            // edges and keeps the longest, which is the corner nearest a right angle, then
            // normalises it. The first corner always supplies the start value. With fewer than
            // three points the loop does not run and the previous VectorNormal is normalised
            // again.
            OGL_Vector vx0 = new OGL_Vector();
            OGL_Vector vx1 = new OGL_Vector();
            OGL_Vector vxb;
            int ni = ListPointNr.Count;
            double rn = 0.0;
            for (int i = 1; i < (ni - 1); i++)
            {
                vx0.SetPoints(ListPointNr.Point((i - 1)), ListPointNr.Point(i));
                vx1.SetPoints(ListPointNr.Point(i), ListPointNr.Point((i + 1)));
                vxb = OGL_Vector.CrossProduct(vx0.Normalized(), vx1.Normalized());
                if (i == 1)
                    VectorNormal = vxb;
                else
                    if (vxb.Length() > rn)
                {
                    VectorNormal = vxb;
                    rn = vxb.Length();
                }
            }
            VectorNormal.Normalize();
        }

        /// <summary>
        /// Builds on CalcNormalVectorXYZ. It sets VectorStartNormal to the vertex centroid and
        /// orients VectorNormal by nvX/nvY/nvZ, writing the result back to them. When the centroid
        /// is not strictly inside, the largest triangle's centroid is used instead. It ends by
        /// updating inclination and azimuth, and it needs current Triangles.
        /// </summary>
        public void CalcNormalVector()
        {
            CalcNormalVectorXYZ();

            // calculation of the average point at the entire polygon
            int ni = this.ListPointNr.Count;
            OGL_Vector V_xyz0 = new OGL_Vector(0.0, 0.0, 0.0);
            foreach (d_ObjectNr objnr in ListPointNr)
            {
                V_xyz0.x = V_xyz0.x + objnr.Point.X.Val;
                V_xyz0.y = V_xyz0.y + objnr.Point.Y.Val;
                V_xyz0.z = V_xyz0.z + objnr.Point.Z.Val;
            }
            VectorStartNormal.x = V_xyz0.x / ni;
            VectorStartNormal.y = V_xyz0.y / ni;
            VectorStartNormal.z = V_xyz0.z / ni;

            // The normal is flipped if any component disagrees in sign with the stored one.
            // Example: stored (0,0,1) and computed (0,0,-1) give a product of -1, so the normal
            // becomes (0,0,1).
            if ((nvX.Val * nvX.Val + nvY.Val * nvY.Val + nvZ.Val * nvZ.Val) > 0.1)
            {
                if ((((nvX.Val * VectorNormal.x) < 0.0) || ((nvY.Val * VectorNormal.y) < 0.0) || ((nvZ.Val * VectorNormal.z) < 0.0)))
                    VectorNormal = -VectorNormal;
            }
            nvX.Val = VectorNormal.x;
            nvY.Val = VectorNormal.y;
            nvZ.Val = VectorNormal.z;

            if (!PointInside(VectorStartNormal.point(), false)) // for all open loop polygons
            {
                // Jesli srodek ciezkosci jest poza polygonem
                // to szukam najwiekszego trojkata
                double trArea = 0.0;
                // The cross product length is twice the triangle area, which is enough to pick the
                // largest triangle; with no triangles m stays -1 and the vertex centroid is kept.
                double trAreaMax = 0.0;
                int m = -1;
                OGL_Vector v0, v1, v2;

                // szukam najwiekszego trojkata
                for (int i = 0; i < Triangles.Count; i += 3)
                {
                    v0 = (OGL_Vector)Triangles[i];
                    v1 = (OGL_Vector)Triangles[i + 1];
                    v2 = (OGL_Vector)Triangles[i + 2];
                    OGL_Vector va = new OGL_Vector(v0, v1);
                    OGL_Vector vb = new OGL_Vector(v0, v2);
                    trArea = Math.Abs(OGL_Vector.CrossProduct(va, vb).Length());
                    if (trArea > trAreaMax)
                    {
                        trAreaMax = trArea;
                        m = i;
                    }
                }
                //jesli program nie znalazl, to bylby blad
                if (m >= 0)
                {
                    v0 = (OGL_Vector)Triangles[m];
                    v1 = (OGL_Vector)Triangles[m + 1];
                    v2 = (OGL_Vector)Triangles[m + 2];
                    VectorStartNormal.x = (v0.x + v1.x + v2.x) / 3.0;
                    VectorStartNormal.y = (v0.y + v1.y + v2.y) / 3.0;
                    VectorStartNormal.z = (v0.z + v1.z + v2.z) / 3.0;
                }
            }

            Calc_Inclination_AzimuthY();
        }

        /// <summary>
        /// Inclination is 90 minus the normal's elevation in degrees: an upward normal gives 0, a
        /// horizontal one 90 and a downward one 180. Azimuth_Y runs from +y toward +x over 0..360:
        /// normals (1,1,0), (1,-1,0), (-1,-1,0) and (-1,1,0) give 45, 135, 225 and 315.
        /// </summary>
        public void Calc_Inclination_AzimuthY()
        {
            double al = VectorNormal.Length();
            double xy = Math.Sqrt(Math.Pow(VectorNormal.x, 2) + Math.Pow(VectorNormal.y, 2));
            double sn = VectorNormal.z / al;
            Inclination = 90.0 - (Math.Asin(sn) * 180.0 / Math.PI);

            if (xy < 0.000000000001) // nv=z
            {
                Azimuth_Y = -99999.0;// nie mozna azymutu wyliczyc, bo niejednoznaczny
            }
            else
            {
                // The base angle from the y axis lies in 0..90, and the branches map it to its
                // quadrant; x of zero with negative y gives 180 through the first branch.
                double pm = Math.Abs(VectorNormal.x) / xy;
                Azimuth_Y = Math.Asin(pm) * 180.0 / Math.PI;

                if (VectorNormal.x >= 0.0 && VectorNormal.y < 0.0)
                    Azimuth_Y = 180 - Azimuth_Y;
                else if (VectorNormal.x <= 0.0 && VectorNormal.y <= 0.0)
                    Azimuth_Y = 180 + Azimuth_Y;
                else if (VectorNormal.x < 0.0 && VectorNormal.y > 0.0)
                    Azimuth_Y = 360 - Azimuth_Y;
            }
        }

        /// <summary>
        /// True for the same point count with every point id of pol found in this ring. Order and
        /// starting point are ignored and multiplicity is not compared, so duplicate ids can make
        /// different sets match.
        /// </summary>
        public bool IsTheSamePolygon(d_Polygon pol)
        {
            bool r = this.ListPointNr.Count == pol.ListPointNr.Count;
            if (r)
            {
                bool co;
                foreach (d_ObjectNr objnr in pol.ListPointNr)
                {
                    co = false;
                    foreach (d_ObjectNr objnra in this.ListPointNr)
                        if (objnra.IdentNr.Val == objnr.IdentNr.Val)
                            co = true;
                    r = r && co; // if this polygon include all points,
                }
            }
            return r;
        }

        /// <summary>
        /// Tests both directions: poly's vertex pairs against this plane, then the reverse.
        /// </summary>
        public bool AreIntersectingAsymetric(d_Polygon poly)
        {
            if (AreIntersecting(poly))
                return true;
            if (poly.AreIntersecting(this))
                return true;
            return false;
        }

        /// <summary>
        /// Intersects segment p1–p2 with the plane through VectorStartNormal with normal
        /// VectorNormal; u = n·(S−p1) / n·(p2−p1) is the position along the segment. Example: p1 at
        /// z −1, p2 at z 1 and plane z = 0 with normal (0,0,1) give 1 / 2 = 0.5, the midpoint.
        /// Parallel segments and hits within 0.0001 of either end are ignored. A hit counts only
        /// off this outer border, inside poly with border and strictly inside this polygon.
        /// </summary>
        public bool AreIntersecting_(d_Point p1, d_Point p2, d_Polygon poly)
        {
            OGL_Vector vline = new OGL_Vector(p1, p2);
            double a = OGL_Vector.DotProduct(vline, this.VectorNormal);

            if (Math.Abs(a) > OGL_Vector.precision)
            { // line not equal to the surface
                double y = this.VectorNormal.x * (this.VectorStartNormal.x - p1.X.Val)
                    + this.VectorNormal.y * (this.VectorStartNormal.y - p1.Y.Val)
                    + this.VectorNormal.z * (this.VectorStartNormal.z - p1.Z.Val);

                double u = y / a;
                if ((u > 0.0001) && (u < 0.9999))
                {
                    d_Point pt = new d_Point(p1.X.Val + u * vline.x, p1.Y.Val + u * vline.y, p1.Z.Val + u * vline.z);
                    if (!PointOnBorder(pt))
                    {
                        if (poly.PointInside(pt, true))
                        {
                            if (PointInside(pt, false))
                            {
                                return true; // punkt przeciecia
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same plane hit as the overload above, but the hit only has to lie in this polygon with
        /// the border included, and it is appended to lp before true is returned.
        /// </summary>
        public bool AreIntersecting_(d_Point p1, d_Point p2, List_Point lp)
        {
            OGL_Vector vline = new OGL_Vector(p1, p2);
            double a = OGL_Vector.DotProduct(vline, this.VectorNormal);

            if (Math.Abs(a) > OGL_Vector.precision)
            { // line not equal to the surface
                double y = this.VectorNormal.x * (this.VectorStartNormal.x - p1.X.Val)
                    + this.VectorNormal.y * (this.VectorStartNormal.y - p1.Y.Val)
                    + this.VectorNormal.z * (this.VectorStartNormal.z - p1.Z.Val);

                double u = y / a;
                if ((u > 0.0001) && (u < 0.9999))
                {
                    d_Point pt = new d_Point(p1.X.Val + u * vline.x, p1.Y.Val + u * vline.y, p1.Z.Val + u * vline.z);
                    if (PointInside(pt, true))
                    {
                        lp.Add(pt);
                        return true; // punkt przeciecia
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Calls AreIntersecting_ for every ordered pair of poly's vertices, so edges, diagonals
        /// and both directions are tried, with poly also serving as the containment polygon. Index
        /// n maps to 0, so pairs such as (0, n) join a point to itself; that zero-length line gives
        /// a zero dot product and fails the precision check.
        /// </summary>
        public bool AreIntersecting(d_Polygon poly)
        {
            int n = poly.ListPointNr.Count;
            d_Point pt1, pt2;
            for (int i = 0; i <= n; i++)
            {
                for (int j = 0; j <= n; j++)
                {
                    if (i != j)
                    {
                        int ind1 = i, ind2 = j;
                        if (ind1 == n) ind1 = 0;
                        if (ind2 == n) ind2 = 0;

                        pt1 = poly.ListPointNr.Point(ind1);
                        pt2 = poly.ListPointNr.Point(ind2);
                        if (AreIntersecting_(pt1, pt2, poly))
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True when the midpoint of any edge of poly lies strictly inside this polygon and off its
        /// outer border. coTheSame stays true until such a midpoint is found, the rest are then
        /// skipped, and the result is its negation.
        /// </summary>
        public bool MiddlePointsInsideOnTheSamePlane(d_Polygon poly)
        {
            bool coTheSame = true;
            int n = poly.ListPointNr.Count;
            d_Point pt1, pt2, pt1_;
            double aa = 0.5;
            for (int i = 0; i < n; i++)
            {
                if (coTheSame)
                {
                    int ii = i + 1;
                    if (ii == n) ii = 0;
                    d_ObjectNr objnr1 = (d_ObjectNr)poly.ListPointNr[i];
                    d_ObjectNr objnr2 = (d_ObjectNr)poly.ListPointNr[ii];
                    pt1 = objnr1.Point;
                    pt2 = objnr2.Point;
                    pt1_ = new d_Point((pt1.X.Val + pt2.X.Val) * aa,
                                (pt1.Y.Val + pt2.Y.Val) * aa,
                                (pt1.Z.Val + pt2.Z.Val) * aa);
                    if (!PointOnBorder(pt1_))
                    {
                        if (PointInside(pt1_, false))
                            coTheSame = false;
                    }
                }
            }
            return !coTheSame;
        }

        /// <summary>
        /// All of poly's points must lie in this plane. A poly contained in this polygon returns
        /// false; otherwise crossing edges, touching excluded, or an edge midpoint strictly inside
        /// this polygon count as interference.
        /// </summary>
        public bool InterfereOnTheSamePlane(d_Polygon poly)
        {
            bool r = false;
            bool c = true;
            foreach (d_ObjectNr objnr in poly.ListPointNr)
                c = c && OnSamePlane(objnr.Point);

            if (c) // All points of second polygon are on the same plane
            {
                if (this.PolygonInside(poly))
                    return false;
                if (LinesIntersecting(this.getListPoint(), poly.getListPoint(), true))
                    r = true;
                if (!r)
                {
                    if (MiddlePointsInsideOnTheSamePlane(poly))
                        r = true;
                }
            }
            return r;
        }

        /// <summary>
        /// Returns the first point as origin plus two rotations from VectorNormal, where h is the
        /// normal's horizontal length. About z, sinNyz = nx/h and cosNyz = ny/h; about x, sinNxy =
        /// −nz/|n| and cosNxy = h/|n|. For a vertical normal the z rotation is the identity.
        /// </summary>
        public void getCoeffMoveRotateToPlainYZ(out OGL_Vector Translation, out double sinNxy, out double cosNxy, out double sinNyz, out double cosNyz)
        {
            Translation = new OGL_Vector(((d_ObjectNr)this.ListPointNr[0]).Point);

            double tnv_length = this.VectorNormal.Length();
            double xy = Math.Sqrt(Math.Pow(this.VectorNormal.x, 2) + Math.Pow(this.VectorNormal.y, 2));

            sinNxy = - this.VectorNormal.z / tnv_length;
            cosNxy = xy / tnv_length;

            if (xy < 0.000000000001)
            {
                sinNyz = 0.0; cosNyz = 1.0;
            }
            else
            {
                sinNyz = this.VectorNormal.x  / xy;
                cosNyz = this.VectorNormal.y / xy;
            }
        }

        /// <summary>
        /// Flips the normal and stores the flipped direction as the preferred orientation, so a
        /// later CalcNormalVector keeps it; VectorStartNormal is unchanged and only the angles are
        /// recomputed.
        /// </summary>
        public void ReverseNormalVector()
        {
            nvX.Val = -this.VectorNormal.x;
            nvY.Val = -this.VectorNormal.y;
            nvZ.Val = -this.VectorNormal.z;
            this.VectorNormal = -VectorNormal;
            this.Calc_Inclination_AzimuthY();
        }

        /// <summary>
        /// After the first point is subtracted, the z rotation turns the normal's horizontal part
        /// onto +y and the x rotation turns the whole normal onto +y, so the polygon lies at y = 0
        /// and xx, yy take x and z. Example: normal (1,0,0) gives sinNyz 1, cosNyz 0, sinNxy 0 and
        /// cosNxy 1, and offset (0,2,3) becomes (−2, 3). Neither rotation tilts the x axis.
        /// </summary>
        public void getXYArrayOnPlain(out double[] xx,out double[] yy)
        {
            int n = this.ListPointNr.Count;
            xx = new double[n];
            yy = new double[n];

            OGL_Vector translation;
            double sinNxy, cosNxy, sinNyz, cosNyz;

            this.getCoeffMoveRotateToPlainYZ(out translation, out sinNxy, out cosNxy, out sinNyz, out cosNyz);

            // obrot wokod globalnej osi Z
            // obrot wokod globalnej osi X

            int i = 0;
            double x, y, z, xr, yr, zr;
            d_Point pt;
            foreach (d_ObjectNr objnr in this.ListPointNr)
            {
                pt = objnr.Point;

                x = pt.X.Val - translation.x;
                y = pt.Y.Val - translation.y;
                z = pt.Z.Val - translation.z;

                xr = x * cosNyz - y * sinNyz;
                yr = x * sinNyz + y * cosNyz;
                zr = z;

                x = xr;
                y = yr * cosNxy - zr * sinNxy;
                z = yr * sinNxy + zr * cosNxy;
                xx[i] = x;
                yy[i] = z;
                i++;
            }
        }

        /// <summary>
        /// Width is the extent along a horizontal line in the plane, and height is the extent along
        /// the plane's slope, vertical for walls; both need a current VectorNormal.
        /// </summary>
        public void Calc_Width_Height()
        {
            double mi = 0;
            double ma = 0.0;
            double[] x,y;
            this.getXYArrayOnPlain(out x, out y);
            SC_D.getMinMaxVal(out mi, out ma, x);
            this.WidthHorizontal = ma - mi;
            SC_D.getMinMaxVal(out mi, out ma, y);
            this.HeightVertical = ma - mi;
        }

        /// <summary>
        /// For a transparent parent component with a valid reveal depth above 0.001, returns a
        /// shift of that depth against VectorNormal; since VectorNormal has unit length, the shift
        /// length equals the depth. Example: depth 0.1 and normal (0,1,0) give (0,−0.1,0).
        /// Otherwise the shift is zero and the result is false.
        /// </summary>
        public bool getShiftRevealDepthWindows(out double dx, out double dy, out double dz)
        {
            dx = 0; dy = 0; dz = 0;
            bool r = false;
            if (this.ParentComponent != null)
            {
                if (this.ParentComponent.is_Transparent())
                {
                    if (ParentComponent.PH_Component.WindowRevealDepth.OK)
                    {
                        if (ParentComponent.PH_Component.WindowRevealDepth.Val > 0.001)
                        {
                            double f = -ParentComponent.PH_Component.WindowRevealDepth.Val;
                            dx = this.VectorNormal.x * f;
                            dy = this.VectorNormal.y * f;
                            dz = this.VectorNormal.z * f;
                            r = true;
                        }
                    }
                }
            }
            return r;
        }
    }
}
