/*
 * Holds a list of d_Polygon objects on top of C_BasicArrayList and handles selection, lookup,
 * deletion and the building of polygons from point lists. Most additions run through
 * AddPolygonOfPoints. It first looks for a polygon with the same points. It can then check the new
 * polygon with CanAcceptPolygon and can register it as lying inside an enclosing polygon. The
 * mutating methods here, except AddPolygon's identity copy and setAllUnChecked, set coChanged and
 * call SC_ProgData.GeometryChanged. The extrusion and move helpers create their points in a shared
 * point list, feed them through the same add path, and count how many polygons were added and how
 * many were refused.
 */
using BranoRia;

namespace Building_3D
    {
    public class List_Polygon:C_BasicArrayList
        {
        /// <summary>
        /// Set to true by the mutating methods of this class and never reset to false here.
        /// </summary>
        public bool coChanged = false;

        /// <summary>
        /// Factory override that returns a new, empty d_Polygon.
        /// </summary>
        override public object createObject()
            {
            return new d_Polygon();
            }

        /// <summary>
        /// Reads the ident number through IdentNr.Val; an object that is not a d_Polygon throws
        /// InvalidCastException at the cast.
        /// </summary>
        public override int getIdentNrOfObject(object o)
            {
            return ((d_Polygon)o).IdentNr.Val;
            }

        public override void setIdentNrToObject(int IdentNr, object o)
            {
            ((d_Polygon)o).IdentNr.Val = IdentNr;
            }

        /// <summary>
        /// Returns true if any polygon is checked; the loop does not stop early, and an empty list
        /// gives false.
        /// </summary>
        public bool AreSomeMarkedPolygons()
            {
            bool a = false;
            foreach (d_Polygon p in this)
                a = a || p.Checked;

            return a;
            }
        
        public void setAllChecked()
            {
            foreach (d_Polygon p in this)
                p.Checked = true;
            }

        /// <summary>
        /// Besides unchecking every polygon, this caps drawKind at 3, so a drawKind of 5 becomes 3
        /// and values of 3 or less stay as they are.
        /// </summary>
        public void setAllUnChecked()
            {
            foreach (d_Polygon p in this)
                {
                p.Checked = false;
                if (p.drawKind > 3)
                    p.drawKind = 3;
                }
            }

        /// <summary>
        /// Linear search without a break, so if ident numbers repeat the last match is returned;
        /// gives null when nothing matches.
        /// </summary>
        public d_Polygon? getPolygon(int NrIdent)
            {
            d_Polygon? poly = null;
            foreach (d_Polygon p in this)
                {
                if (p.IdentNr.Val == NrIdent)
                    poly = p;
                }

            return poly;
            }

        /// <summary>
        /// Gathers every polygon for which PolygonInside(poly) holds. A single candidate is
        /// returned directly. With several, poly is triangulated first and the point of its
        /// VectorStartNormal is then tested against each candidate. The last candidate containing
        /// that point wins, and null is returned if none does.
        /// </summary>
        public d_Polygon? GetPolygonWithPolyInside(d_Polygon poly)
            {
            List_Polygon lPolyInside = new List_Polygon();

            foreach (d_Polygon p in this)
                {
                if (p.PolygonInside(poly))
                    lPolyInside.Add(p);

                }
            if (lPolyInside.Count > 0)
                {
                if (lPolyInside.Count == 1)
                    return (d_Polygon)lPolyInside[0]!;
                else
                    {
                    d_Polygon? pOut = null;
                    poly.BreakIntoTriangles_();
                    foreach (d_Polygon p in lPolyInside)
                        {
                        if (p.PointInside(poly.VectorStartNormal.point(), false))
                            pOut = p;
                        }
                    if (pOut != null)
                        return pOut;
                    }
                }

            return null;
            }

        public void setPointsUsed()
            {
            foreach (d_Polygon p in this)
                {
                p.setPointsUsed();
                }
            }

        /// <summary>
        /// Reverses the normal of each checked polygon and raises the change notification once per
        /// reversed polygon.
        /// </summary>
        public void changePointsSuccesionInCheckedPolygons()
            {
            foreach (d_Polygon p in this)
                {
                if (p.Checked)
                    {
                    p.ReverseNormalVector();
                    this.coChanged = true;
                    SC_ProgData.GeometryChanged();
                    }
                }
            }

        /// <summary>
        /// Removes only the first polygon with this ident number and returns true, or returns false
        /// if none has it.
        /// </summary>
        public bool removePolygonNr(int nr)
            {
            for (int i = 0; i < Count; i++)
                {
                d_Polygon p = (d_Polygon)this[i];
                if (p.IdentNr.Val == nr)
                    {
                    this.Remove(p);
                    this.coChanged = true;
                    SC_ProgData.GeometryChanged();
                    return true;
                    }
                }

            return false;
            }

        /// <summary>
        /// Runs in two passes. First, any polygon q that lists a checked polygon p among its inside
        /// polygons loses that entry and takes over p's own inside entries, then is
        /// re-triangulated, so the holes of a deleted hole pass to the enclosing polygon. Second,
        /// the checked polygons are removed, and when the flag is set their ident numbers are also
        /// dropped from their parent component's ListPolygonNr.
        /// </summary>
        public void deleteSelectedPolygons(bool deleteNrsParentComponent)
            {
            foreach (d_Polygon p in this)
                {
                if (p.Checked)
                    {
                    foreach (d_Polygon q in this)
                        {
                        if (q.ListPolygonNrInside.Remove_ObjectNr(p.IdentNr.Val))
                            {
                            foreach (d_ObjectNr on in p.ListPolygonNrInside)
                                q.ListPolygonNrInside.Add(on);

                            q.BreakIntoTriangles_();
                            this.coChanged = true;
                            SC_ProgData.GeometryChanged();
                            }
                        }
                    }
                }

            // Indexed loop rather than foreach because Remove shifts later elements; the i-- below
            // keeps the element that moved into slot i from being skipped.
            for (int i = 0; i < Count; i++)
                {
                d_Polygon p = (d_Polygon)this[i];
                if (p.Checked)
                    {
                    if (deleteNrsParentComponent  && p.ParentComponent != null)
                        {
                        p.ParentComponent!.ListPolygonNr.Remove_ObjectNr(p.IdentNr.Val);
                        this.coChanged = true;
                        SC_ProgData.GeometryChanged();
                        }
                    this.Remove(p);
                    this.coChanged = true;
                    SC_ProgData.GeometryChanged();
                    i--;
                    }
                }
            }

        /// <summary>
        /// Clears lp first, so afterwards lp holds exactly the checked polygons of this list, as
        /// the same object references.
        /// </summary>
        public void FillListWithPolygonsChecked(List_Polygon lp)
            {
            lp.Clear();
            foreach (d_Polygon p in this)
                if (p.Checked)
                    lp.Add(p);
            }

        /// <summary>
        /// Uses IsTheSamePolygon to find a match; without a break the last match is returned, or
        /// null if there is none.
        /// </summary>
        public d_Polygon? GetPolygonWithPoints(d_Polygon poly)
            {
            d_Polygon? pOut = null;
            foreach (d_Polygon p in this)
                {
                if (p.IsTheSamePolygon(poly))
                    pOut = p;
                }
            return pOut;
            }

        /// <summary>
        /// Runs up to three checks in order, each only if the earlier ones passed, and ertext
        /// carries the message of the failing check or stays empty on success. As a side effect
        /// NewPoly's ListPolygonNrInside is filled from this list.
        /// </summary>
        public bool CanAcceptPolygon(bool ControlOnTheSamePlane, d_Polygon NewPoly, ref string ertext)
            {
            ertext = "";
            bool wr = true;
            if (wr)
                {
                NewPoly.setPolygonsInsideFromPolygons(this);
                if (NewPoly.ListPolygonNrInside.Count > 0)
                    {
                    NewPoly.BreakIntoTriangles_();
                    // After triangulation, an area below 1e-05 is taken to mean the inside
                    // polygons cover the new polygon completely.
                    if (NewPoly.Area < 1e-05)
                        {
                        wr = false;
                        ertext = SC_D.tr("Polygon consists totally of other polygon(s)") + ".";
                        }
                    }
                }

            if (wr)
                {
                foreach (d_Polygon p in this)
                    {
                    if (wr)
                        {
                        // A polygon with no parent component counts as not being an opening and is
                        // therefore tested for intersection.
                        bool bThisPolyIsNoOpenng = true;
                        if (p.ParentComponent != null)
                            bThisPolyIsNoOpenng = !p.ParentComponent.is_Opening();
                        if (bThisPolyIsNoOpenng)
                            {
                            if (p.AreIntersectingAsymetric(NewPoly))
                                {
                                wr = false;
                                ertext = SC_D.tr("Polygon intersect with other polygon");
                                }
                            }
                        }
                    }
                }

            if (wr)
                {
                // The same-plane interference test runs only when the caller asks for it.
                if (ControlOnTheSamePlane)
                    {
                    foreach (d_Polygon p in this)
                        {
                        if (wr)
                            {
                            if (p.InterfereOnTheSamePlane(NewPoly))
                                {
                                wr = false;
                                ertext = SC_D.tr("Polygon interfers with other polygon");
                                }
                            }
                        }
                    }
                }

            return wr;
            }

        /// <summary>
        /// Builds NewPoly from lp and returns false with AddPoints' message if that fails. Returns
        /// true only when the polygon is actually added to the list.
        /// </summary>
        public bool AddPolygonOfPoints(bool coCheckIfCan, bool coCheckIncluding, bool ControlOnTheSamePlane, List_Point lp, ref string ertext)
            {
            ertext = "";
            bool wr = false;
            d_Polygon NewPoly = new d_Polygon();
            if (NewPoly.AddPoints(lp, ref ertext))
                {
                // Ends through one of the two breaks. An existing polygon with the same points and
                // no parent component is removed and the search repeats. A match with a parent
                // component aborts with a message.
                while (true)
                    {
                    d_Polygon? poly = GetPolygonWithPoints(NewPoly);
                    if (poly == null)
                        {
                        bool wrCanAccept = true;
                        if (coCheckIfCan)
                            wrCanAccept = this.CanAcceptPolygon(ControlOnTheSamePlane, NewPoly, ref ertext);

                        if (wrCanAccept)
                            {
                            this.Add(NewPoly);

                            // NewPoly is already in the list here, so GetPolygonWithPolyInside may
                            // return NewPoly itself; the ident comparison below skips that case.
                            d_Polygon? pInclPoly = null;
                            if (coCheckIncluding)
                                pInclPoly = this.GetPolygonWithPolyInside(NewPoly);
                            if (pInclPoly != null)
                                {
                                if (!(pInclPoly.IdentNr.Val == NewPoly.IdentNr.Val))
                                    {
                                    pInclPoly.ListPolygonNrInside.AddPolygon(NewPoly);
                                    pInclPoly.removePolygonsInsideIncludedPolygons();

                                    // Triangulation of the enclosing polygon and of the new one
                                    // happens only when coCheckIfCan is set.
                                    if (coCheckIfCan)
                                        pInclPoly.BreakIntoTriangles_();
                                    }
                                }

                            if (coCheckIfCan)
                                NewPoly.BreakIntoTriangles_();

                            wr = true;
                            this.coChanged = true;
                            SC_ProgData.GeometryChanged();
                            }
                        break;
                        }
                    else
                        {
                        if (poly.ParentComponent != null)
                            {
                            ertext = SC_D.tr("is the same component as") + " " + poly.ToString();
                            break;
                            }
                        else
                            {
                            this.coChanged = true;
                            SC_ProgData.GeometryChanged();
                            this.Remove(poly);    //delete the existing orphantpolygon
                            }
                        }
                    }
                }

            return wr;
            }

        /// <summary>
        /// Convenience overload that turns all three checks on and discards the error text.
        /// </summary>
        public bool AddPolygonOfPoints(List_Point lp)
            {
            string ertext = "";
            return AddPolygonOfPoints(true, true, true, lp, ref ertext);
            }

        /// <summary>
        /// Builds a polygon directly from indices into lp, without any acceptance or duplicate
        /// check. Consecutive repeated indices are skipped, so {0,1,1,2} adds points 0, 1 and 2.
        /// The start value -999 lets the first index through. The normal components are taken as
        /// given.
        /// </summary>
        public d_Polygon AddPolygonOfPoints(List_Point lp, int[] indexe_lp, double nvx, double nvy, double nvz)
            {
            d_Polygon p = new d_Polygon();
            int oldp = -999;
            foreach (int i in indexe_lp)
                {
                if (i != oldp)
                    p.AddPoint((d_Point) lp[i]);
                oldp = i;
                }
            p.nvX.Val = nvx;
            p.nvY.Val = nvy;
            p.nvZ.Val = nvz;
            this.Add(p);
            this.coChanged = true;
            SC_ProgData.GeometryChanged();
            return p;
            }

        /// <summary>
        /// Adds a copy built from poly's point list. On success the new polygon is the list's last
        /// element, because any orphan duplicates are removed before the Add. It takes poly's
        /// ParentComponent and drawKind, and poly receives the new ident number.
        /// </summary>
        public bool AddPolygon(bool coCheckIfCan, bool coCheckIncluding, d_Polygon poly, ref string ertext)
            {
            bool wr = false;
            if (this.AddPolygonOfPoints(coCheckIfCan, coCheckIncluding, true, poly.getListPoint(), ref ertext))
                {
                wr = true;
                d_Polygon ac = (d_Polygon)this.last();
                ac.ParentComponent = poly.ParentComponent;
                ac.drawKind = poly.drawKind;
                poly.IdentNr.Val = ac.IdentNr.Val;       //poly is taken over into the buildingpart
                this.coChanged = true;
                SC_ProgData.GeometryChanged();
                }

            return wr;
            }

        /// <summary>
        /// Extrudes a chain of points. For each step i from 1 to Count_, each edge j to j+1 gives a
        /// quad between the positions offset by (i-1)·d and i·d. For 3 points and Count_ = 2 that
        /// is 3 quads per step and 6 attempts when closing to the first point, or 2 per step
        /// without closing. Counters and ertext are reset at the start.
        /// </summary>
        public void CreatePolygonsOnPoints(List_Point lp, bool CloseToFirstPoint, double dx, double dy, double dz, int Count_, List_Point lpGlob, ref int CountPolysAdded, ref int CountPolysNotAdded, ref string ertext)
            {
            CountPolysAdded = 0;
            CountPolysNotAdded = 0;
            ertext = "";
            string er = "";
            List_Point p = new List_Point();
            int Count_2 = lp.Count - 1;
            for (int i = 1; i <= Count_; i++)
                {
                for (int j = 0; j <= Count_2; j++)
                    {
                    p.Clear();
                    d_Point ppp = (d_Point)lp[j];
                    p.Add(lpGlob.AddPoint(ppp.X.Val + (i - 1) * dx, ppp.Y.Val + (i - 1) * dy, ppp.Z.Val + (i - 1) * dz));
                    p.Add(lpGlob.AddPoint(ppp.X.Val + (i) * dx, ppp.Y.Val + (i) * dy, ppp.Z.Val + (i) * dz));
                    // On the last point with closing off, continue skips the quad, though the two
                    // points added just above remain in lpGlob.
                    if (j == Count_2)
                        {
                        if (!CloseToFirstPoint)
                            continue;

                        ppp = (d_Point)lp[0];
                        }
                    else
                        ppp = (d_Point)lp[j + 1];
                    // The quad goes around as: point j at step i-1, point j at step i, next point
                    // at step i, next point at step i-1.
                    p.Add(lpGlob.AddPoint(ppp.X.Val + (i) * dx, ppp.Y.Val + (i) * dy, ppp.Z.Val + (i) * dz));
                    p.Add(lpGlob.AddPoint(ppp.X.Val + (i - 1) * dx, ppp.Y.Val + (i - 1) * dy, ppp.Z.Val + (i - 1) * dz));

                    if (this.AddPolygonOfPoints(true, true, true, p, ref er))
                        CountPolysAdded = CountPolysAdded + 1;
                    else
                        {
                        // Each refused polygon adds its message as a separate line.
                        ertext = ertext + er + "\n";
                        CountPolysNotAdded = CountPolysNotAdded + 1;
                        }
                    }
                }
            }

        /// <summary>
        /// Overload that discards the counts and error text.
        /// </summary>
        public void CreatePolygonsOnPoints(List_Point lp, bool CloseToFirstPoint, double dx, double dy, double dz, int Count_, List_Point lpGlob)
            {
            int a = 0, b = 0; string c = "";
            CreatePolygonsOnPoints(lp, CloseToFirstPoint, dx, dy, dz, Count_, lpGlob, ref a, ref b, ref c);
            }

        /// <summary>
        /// For each step i from 1 to Count_, copies every polygon in polys shifted by i·(dx,dy,dz).
        /// With Count_ = 3 and dx = 2 the copies lie at x+2, x+4 and x+6. Successful copies get the
        /// source polygon's ParentComponent.
        /// </summary>
        public void CreateMovePolygons(List_Polygon polys, double dx, double dy, double dz, int Count_, List_Point lpGlob, ref int CountPolysAdded, ref int CountPolysNotAdded, ref string ertext)
            {
            CountPolysAdded = 0;
            CountPolysNotAdded = 0;
            ertext = "";
            string er = "";
            List_Point ap = new List_Point();
            List_Point p;
            for (int i = 1; i <= Count_; i++)
                {
                foreach (d_Polygon poly in polys)
                    {
                    p = poly.getListPoint();
                    ap.Clear();
                    foreach (d_Point pp in p)
                        ap.Add(lpGlob.AddPoint(pp.X.Val + (i) * dx, pp.Y.Val + (i) * dy, pp.Z.Val + (i) * dz));

                    if (this.AddPolygonOfPoints(true, true, true, ap, ref er))
                        {
                        CountPolysAdded = CountPolysAdded + 1;
                        ((d_Polygon)last()).ParentComponent = poly.ParentComponent;
                        this.coChanged = true;
                        SC_ProgData.GeometryChanged();
                        }
                    else
                        {
                        ertext = ertext + er + "\n";
                        CountPolysNotAdded = CountPolysNotAdded + 1;
                        }
                    }
                }
            }

        /// <summary>
        /// Wraps a single polygon in a temporary list and passes the caller's counters through.
        /// </summary>
        public void CreateMovePolygons(d_Polygon poly, double dx, double dy, double dz, int Count_, List_Point lpGlob, ref int CountPolysAdded, ref int CountPolysNotAdded, ref string ertext)
            {
            List_Polygon lpo = new List_Polygon();
            lpo.Add(poly);
            CreateMovePolygons(lpo, dx, dy, dz, Count_, lpGlob, ref CountPolysAdded, ref CountPolysNotAdded, ref ertext);
            }

        /// <summary>
        /// Single-polygon overload that discards the counts and error text.
        /// </summary>
        public void CreateMovePolygons(d_Polygon poly, double dx, double dy, double dz, int Count_, List_Point lpGlob)
            {
            int a = 0, b = 0; string c = "";
            List_Polygon lpo = new List_Polygon();
            lpo.Add(poly);
            CreateMovePolygons(lpo, dx, dy, dz, Count_, lpGlob, ref a, ref b, ref c);
            }

        /// <summary>
        /// Order matters: every point is first marked unused, then each polygon marks its own
        /// points, and only then are the unmarked points deleted. Without the reset, stale marks
        /// could keep points alive.
        /// </summary>
        public void deletePointsUnsused(List_Point lp)
            {
            lp.setAllPointsUnUsed();
            foreach (d_Polygon Pol in this)
                Pol.setPointsUsed();

            lp.deletePointsUnused();
            }

        public void BreakIntoTriangles()
            {
            foreach (d_Polygon polygon in this)
                polygon.BreakIntoTriangles_();
            }

        /// <summary>
        /// Entries without a parent component are nulled during the loop and compacted once
        /// afterwards by RemoveNullObjects, so no index shifts while iterating.
        /// </summary>
        public void removeOrphantPolygons()
            {
            for (int i = 0; i < this.Count; i++)
                {
                if(((d_Polygon)this[i]).ParentComponent == null)
                    {
                    this[i] = null;
                    this.coChanged = true;
                    SC_ProgData.GeometryChanged();
                    }
                }

            this.RemoveNullObjects();
            }

        /// <summary>
        /// Finds a polygon by its colorPick value; the last match wins, and null is returned if
        /// none matches.
        /// </summary>
        public d_Polygon? getPolygontwithPickColor(int colPicked)
            {
            d_Polygon? pOut = null;
            foreach (d_Polygon poly in this)
                {
                if (poly.colorPick == colPicked)
                    pOut = poly;
                }
            return pOut;
            }

        }
    }
