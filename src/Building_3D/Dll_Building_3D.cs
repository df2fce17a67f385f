/*
 * Models a block split into a grid of cuboids by three ordered division lists, keeping each cell
 * both in the flat List3DqauaderBasic (x-major order: i outer, j middle, k inner) and in
 * MatrixQauaderBasic, indexed by division position. OK is the central step: it rebuilds the matrix
 * when its size no longer matches the division counts, gives each cell its offset, centered
 * position and size, counts undefined and material cells, writes ok and erText, then recomputes
 * the frame-construction resistance and the draw flags. For 3D objects (coObject3D, the opposite
 * of coFrameConstr) the outermost layer on each axis is a boundary-condition shell drawn with
 * thickness dBC instead of its own distance. The other methods read the finished grid to add
 * material faces to zones, compute EN ISO 6946 resistance and a thermal capacity for frame
 * constructions, draw the grid and pass it to the SC_WUFIplus calls. d_3Ddivision holds one
 * division's distance and expanding/contracting choice.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using BranoRia;
using RS_Output;


namespace Building_3D
{
    // ***************** d_3DobjectBasic ************************
    /// <summary>
    /// Basic 3D object consisting of quaders.
    /// </summary>
    public class d_3DobjectBasic : C_Basic
    {
        // x-, y- and z-divisions
        public List_3Ddivision ListDivX = new List_3Ddivision(false);
        public List_3Ddivision ListDivY = new List_3Ddivision(false);
        public List_3Ddivision ListDivZ = new List_3Ddivision(false);

        /// <summary>
        /// Flat cell list in the same x-major order that makeMatrixQauaderBasic writes; AfterLoad
        /// reads it back in that order, so its length must equal the product of the three division
        /// counts.
        /// </summary>
        public List_3DqauaderBasic List3DqauaderBasic = new List_3DqauaderBasic();
        /// <summary>
        /// Set by OK to its local check result combined with okDivisions; the resistance and
        /// capacity calculations compute only when it is true.
        /// </summary>
        public Bool_N ok = new Bool_N(false);
        /// <summary>
        /// Result of the last division check; it keeps its value when OK is called with
        /// CheckDivisions false.
        /// </summary>
        public Bool_N okDivisions = new Bool_N(false);
        public String_N erText = new String_N("");

        /// <summary>
        /// Set by OK to 1.2 times the diagonal of the running totals, e.g. 3, 4 and 12 give 1.2 ×
        /// 13 = 15.6; set to 12 when the division check fails.
        /// </summary>
        public double maxDistance;
        /// <summary>
        /// Thickness used for boundary-shell cells, set in OK to a tenth of the largest half
        /// extent: sums 2, 4 and 6 give half extents 1, 2 and 3, so dBC = 0.3.
        /// </summary>
        public double dBC;                                              // parameter for boundary conditions in ListDiv_

        // output
        public d_3DqauaderBasic[,,] MatrixQauaderBasic = null;
        /// <summary>
        /// Stays at 1 until CalcThermaResistance_EN6946 runs for a frame construction that passed
        /// OK.
        /// </summary>
        public double ThermaResistance_EN6946 = 1;
        public bool coFrameConstr;
        public bool coObject3D;
        public bool coExitDraw = false;
        public bool isRelevantCalc;

        /// <summary>
        /// Variant handed to getMatBoundaryCond for 3D objects; frame constructions pass null in
        /// makeMatrixQauaderBasic.
        /// </summary>
        public d_Variant pVar;

        /// <summary>
        /// Material list handed to each cell's getMatBoundaryCond; makeMatrixQauaderBasic falls
        /// back to SC_ProgData.d.List3Dmaterial while it is still null.
        /// </summary>
        public List_3Dmaterial ActList3Dmaterial = null;                // kind = 1
        /// <summary>
        /// Number of kind 1 (material) cells, reset and recounted by every OK call; zero makes OK
        /// fail.
        /// </summary>
        public int CountMatEl = 0;

        //_______________________________________________________________________________________________
        public d_3DobjectBasic(bool coFrameConstr, d_Variant pVar)
        {
            this.coFrameConstr = coFrameConstr;
            coObject3D = !coFrameConstr;
            // While not loading, seeds one real division per axis; for a 3D object it is wrapped
            // by two boundary divisions, so each axis starts with three entries instead of one.
            // The boundary divisions get the translated label as distance text, and OK puts dBC in
            // those positions rather than reading their distance.
            if (!SC_LS.coLoadingReading)
            {
                string sBC = SC_D.tr("B. Cond.");
                int ic = 0;
                // ic counts the entries before the real division, so the distances below land on
                // index 1 for 3D objects and on index 0 for frame constructions.
                if (coObject3D)
                {
                    ListDivX.Add();
                    ((d_3Ddivision)ListDivX[ic]).distance.s = sBC;
                    ListDivY.Add();
                    ((d_3Ddivision)ListDivY[ic]).distance.s = sBC;
                    ListDivZ.Add();
                    ((d_3Ddivision)ListDivZ[ic]).distance.s = sBC;
                    ic++;
                }

                // The X division keeps the default distance of d_3Ddivision, while Y and Z start
                // at "1".
                ListDivX.Add();

                ListDivY.Add();
                ((d_3Ddivision)ListDivY[ic]).distance.s = "1";

                ListDivZ.Add();
                ((d_3Ddivision)ListDivZ[ic]).distance.s = "1";

                ic++;
                if (coObject3D)
                {
                    ListDivX.Add();
                    ((d_3Ddivision)ListDivX[ic]).distance.s = sBC;
                    ListDivY.Add();
                    ((d_3Ddivision)ListDivY[ic]).distance.s = sBC;
                    ListDivZ.Add();
                    ((d_3Ddivision)ListDivZ[ic]).distance.s = sBC;
                }

            }
            this.pVar = pVar;

            // Runs the full check on the seeded divisions; as MatrixQauaderBasic is still null,
            // this also builds the cell grid and the flat list.
            OK(true, null);
        }

        //_______________________________________________________________________________________________
        /// <summary>
        /// Get the objects beeing part of IdNr 
        /// </summary>
        /// <param name="NumGetObjects"></param>
        override public void getObjects(Num_GetObjects NumGetObjects)
        {
            // Tree and All requests pass each member with its display names; any other request
            // passes the members alone.
            if (NumGetObjects == Num_GetObjects.Tree || NumGetObjects == Num_GetObjects.All)
                base.getObjects( ListDivX,  "X_Division",  "Division",  ListDivY,  "Y_Division",  "Division",  ListDivZ,  "Z_Division",  "Division",List3DqauaderBasic,  "Cuboids",  "Cuboid",  ok,  "OK",  okDivisions,  "OK_Division",  erText,  "Info");
            else
                base.getObjects( ListDivX,  ListDivY,  ListDivZ, List3DqauaderBasic,  ok,  okDivisions,  erText);
        }

        //_______________________________________________________________________________________________
        public void set2Dim(double dLength)
        {
            // Replaces the Z divisions by one layer of dLength (set in SI units), with a boundary
            // layer on each side for 3D objects; the matrix is left as it is, and the next OK sees
            // the changed count and rebuilds it.
            ListDivZ.Clear();
            string s = SC_D.tr("B. Cond.");
            int i = 0;
            if (coObject3D)
            {
                ListDivZ.Add();
                ((d_3Ddivision)ListDivZ[i]).distance.s = s;
                i++;
            }

            ListDivZ.Add();
            ((d_3Ddivision)ListDivZ[i]).distance.setValue_SI(dLength);
            i++;
            if (coObject3D)
            {
                ListDivZ.Add();
                ((d_3Ddivision)ListDivZ[i]).distance.s = s;
            }
        }

        //_______________________________________________________________________________________________
        /// <summary>
        /// fill MatrixQauaderBasic after loading the file
        /// </summary>
        /// <param name="ActList3Dmaterial"></param>
        public void AfterLoad(List_3Dmaterial ActList3Dmaterial)
        {
            this.ActList3Dmaterial = ActList3Dmaterial;

            // Expects List3DqauaderBasic to hold exactly (ixg+1)·(iyg+1)·(izg+1) cells in x-major
            // order; ip walks it in that same order.
            getUpperIndex(out int ixg, out int iyg, out int izg);

            MatrixQauaderBasic = new d_3DqauaderBasic[ixg + 1, iyg + 1, izg + 1];


            int ip = 0;
            for (int i = 0; i <= ixg; i++)
                for (int j = 0; j <= iyg; j++)
                    for (int k = 0; k <= izg; k++)
                    {
                        // The listed cell objects themselves go into the matrix, so list and
                        // matrix share them.
                        MatrixQauaderBasic[i, j, k] = (d_3DqauaderBasic)List3DqauaderBasic[ip];
                        MatrixQauaderBasic[i, j, k].indexX = i;
                        MatrixQauaderBasic[i, j, k].indexY = j;
                        MatrixQauaderBasic[i, j, k].indexZ = k;

                        // Only the outer shell of a 3D object is flagged; the flag is set but not
                        // cleared here, so other cells keep their existing value.
                        if (coObject3D && ((i == 0 || i == ixg || j == 0 || j == iyg || k == 0) || k == izg))
                            MatrixQauaderBasic[i, j, k].coBoundaryCondAlways = true;
                        // isRelevantCalc is passed by reference so each cell's lookup can update
                        // it.
                        MatrixQauaderBasic[i, j, k].getMatBoundaryCond(ActList3Dmaterial, pVar, false, ref isRelevantCalc);
                        ip++;
                    }
        }

        //_______________________________________________________________________________________________
        /// <summary>
        /// check data
        /// </summary>
        /// <returns></returns>
        public bool OK(bool CheckDivisions, List_MonitorPos3Dobject Monitors)
        {
            // s collects the message that ends in erText: the first failing division message, an
            // undefined-cell count or the OK summary.
            string s = "";
            int indBoundary = 0;
            int indBoundaryAlways = 0;
            CountMatEl = 0;

            bool ok = true;
            // check division values
            if (CheckDivisions)
            {
                // Each axis is checked only if the previous one passed, so s holds the message of
                // the first failing axis.
                ok = ListDivX.checkOK(coObject3D, SC_D.tr("X-division"), out s);
                if (ok) ok = ListDivY.checkOK(coObject3D, SC_D.tr("Y-division"), out s);
                if (ok) ok = ListDivZ.checkOK(coObject3D, SC_D.tr("Z-division"), out s);

                okDivisions.Val = ok;
            }

            // The grid is rebuilt whenever it is missing or its sizes differ from the division
            // counts, even when the division check failed; kinds of the old grid are carried over
            // by index.
            bool matOK = MatrixQauaderBasic != null;
            if (matOK) matOK = MatrixQauaderBasic.GetLength(0) == ListDivX.Count && MatrixQauaderBasic.GetLength(1) == ListDivY.Count && MatrixQauaderBasic.GetLength(2) == ListDivZ.Count;
            if (!matOK) makeMatrixQauaderBasic();

            if (ok)
            {
                int ixg, iyg, izg;
                getUpperIndex(out  ixg, out  iyg, out  izg);

                if (CheckDivisions)
                {
                    d_3Ddivision r3Ddiv;
                    double xp = 0;
                    double yp = 0;
                    double zp = 0;
                    double dx;
                    double dy;
                    double dz;

                    // Half extents are subtracted from the running offsets so that x, y and z are
                    // centered on the middle of the object.
                    double dxg = 0.5 * ListDivX.sumDistance;
                    double dyg = 0.5 * ListDivY.sumDistance;
                    double dzg = 0.5 * ListDivZ.sumDistance;

                    dBC = 0.1 * Math.Max(dxg, Math.Max(dyg, dzg));

                    // xp, yp and zp are running offsets of the current cell's start; yp restarts
                    // for each x column and zp for each y row.
                    for (int i = 0; i <= ixg; i++)
                    {
                        r3Ddiv = (d_3Ddivision)ListDivX[i];
                        // Boundary-shell cells get thickness dBC instead of their division
                        // distance.
                        if (coObject3D && (i == 0 || i== ixg))
                            dx = dBC;
                        else
                            dx = r3Ddiv.distance.Val;

                        yp = 0;
                        for (int j = 0; j <= iyg; j++)
                        {
                            r3Ddiv = (d_3Ddivision)ListDivY[j];
                            if (coObject3D && (j == 0 || j == iyg))
                                dy = dBC;
                            else
                                dy = r3Ddiv.distance.Val;

                            zp = 0;
                            for (int k = 0; k <= izg; k++)
                            {
                                r3Ddiv = (d_3Ddivision)ListDivZ[k];
                                // Z sizes are stored negative because cells run downward: zp grows
                                // by the layer thickness and z = dzg - zp, so the first layer
                                // starts at the top. Example: one 2 m Z layer gives dzg = 1, z =
                                // 1, dz = -2, and zp then becomes 2.
                                if (coObject3D && (k == 0 || k == izg))
                                    dz = -dBC;
                                else
                                    dz = -r3Ddiv.distance.Val;

                                MatrixQauaderBasic[i, j, k].x0 = xp;
                                MatrixQauaderBasic[i, j, k].y0 = yp;
                                MatrixQauaderBasic[i, j, k].z0 = zp;

                                MatrixQauaderBasic[i, j, k].x = xp - dxg;
                                MatrixQauaderBasic[i, j, k].y = yp - dyg;
                                MatrixQauaderBasic[i, j, k].z = -zp + dzg;

                                MatrixQauaderBasic[i, j, k].dx = dx;
                                MatrixQauaderBasic[i, j, k].dy = dy;
                                MatrixQauaderBasic[i, j, k].dz = dz;

                                zp -= dz;

                                // Kinds below zero mark cells without a material or boundary
                                // condition; they are counted apart for the outer shell and the
                                // interior, while kind 1 counts as material.
                                if (MatrixQauaderBasic[i, j, k].kind.Val < 0)
                                {
                                    if (MatrixQauaderBasic[i, j, k].coBoundaryCondAlways)
                                        indBoundaryAlways++;
                                    else
                                        indBoundary++;
                                }
                                else if (MatrixQauaderBasic[i, j, k].kind.Val == 1)  // material
                                    CountMatEl++;
                            }
                            yp += dy;
                        }
                        xp += dx;
                    }
                    // After the loops xp is the full X extent, and yp and zp are the Y and Z
                    // totals of the last column walked.
                    maxDistance = 1.2 * Math.Sqrt(xp * xp + yp * yp + zp * zp);

                    if (Monitors != null)
                    {
                        foreach (d_MonitorPos3Dobject mh in Monitors)
                        {
                            // Monitor positions, measured from the object's corner, are moved into
                            // the same centered frame, shifted by dBC for the boundary layer and
                            // with Z pointing down as for the cells.
                            mh.xx = mh.X.Val - dxg + dBC;
                            mh.yy = mh.Y.Val - dyg + dBC;
                            mh.zz = -mh.Z.Val + dzg - dBC;
                        }
                    }
                }
                else
                {
                    // count boundaries and netwerk
                    for (int i = 0; i <= ixg; i++)
                        for (int j = 0; j <= iyg; j++)
                            for (int k = 0; k <= izg; k++)
                            {
                                // Without the division check only the counts are redone;
                                // coordinates and dBC keep their last values.
                                if (MatrixQauaderBasic[i, j, k].kind.Val < 0)
                                {
                                    if (MatrixQauaderBasic[i, j, k].coBoundaryCondAlways)
                                        indBoundaryAlways++;
                                    else
                                        indBoundary++;
                                }
                                else if (MatrixQauaderBasic[i, j, k].kind.Val == 1)  // material
                                    CountMatEl++;
                            }


                }


            }
            else
                if (!ok) maxDistance = 12;

            // Undefined interior cells are reported before undefined boundary cells: 3 interior
            // and 2 boundary give "3 elements not defined.", and either one makes the check fail.
            if (ok && (indBoundary > 0 || indBoundaryAlways > 0))
            {
                ok = false;
                if (indBoundary > 0) s = indBoundary.ToString() + " " + SC_D.tr("elements not defined.");
                else s = indBoundaryAlways.ToString() + " " + SC_D.tr("boundary conditions not defined.");
            }

            // A grid without any material cell also fails.
            if (ok && CountMatEl == 0)
            {
                ok = false;
                s = SC_D.tr("No elements defined.");
            }

            // The stored flag also needs okDivisions, but the return value is the local result
            // alone.
            this.ok.Val = ok && okDivisions.Val;
            // On success the message becomes the material count, e.g. "OK (12 elements)".
            if (ok) s = "OK (" + CountMatEl.ToString() + " " + SC_D.tr("elements") + ")";

            this.erText.s = s;
            // Runs after this.ok is set because the resistance calculation checks ok.Val.
            CalcThermaResistance_EN6946();

            SetDraw2D3D_();

            return ok;
        }

        //_______________________________________________________________________________________________
        /// <summary>
        /// give back upper x-, y- and z-index
        /// </summary>
        /// <param name="ixg"> upper x-index</param>
        /// <param name="iyg"> upper y-index</param>
        /// <param name="izg"> upper z-index</param>
        public void getUpperIndex(out int ixg, out int iyg, out int izg)
        {
            // An empty list yields -1, which makes every loop over that axis run zero times.
            ixg = ListDivX.Count - 1;
            iyg = ListDivY.Count - 1;
            izg = ListDivZ.Count - 1;
        }

        //_______________________________________________________________________________________________
        /// <summary>
        /// set MatrixQauaderBasic for 3D-objects and frame constructions and List3DqauaderBasic for both object kinds
        /// </summary>
        public void makeMatrixQauaderBasic()
        {

            // Falls back to the global material list when AfterLoad has not set one.
            if (ActList3Dmaterial == null && SC_ProgData.d != null) ActList3Dmaterial = SC_ProgData.d.List3Dmaterial;

            // The flat list is rebuilt below in the same i, j, k order that AfterLoad reads.
            List3DqauaderBasic.Clear();
            int ix = 0;
            int iy = 0;
            int iz = 0;

            getUpperIndex(out int ixg, out int iyg, out int izg);

            // Old sizes are kept so that cells inside the overlap of old and new index ranges take
            // over IdentNr_Object and kind; growing an axis from 3 to 4 entries leaves index 3
            // with a fresh default cell.
            if (MatrixQauaderBasic != null)
            {
                ix = MatrixQauaderBasic.GetLength(0);
                iy = MatrixQauaderBasic.GetLength(1);
                iz = MatrixQauaderBasic.GetLength(2);
            }

            d_3DqauaderBasic[,,] MatrixQauaderBasicRes = MatrixQauaderBasic;

            MatrixQauaderBasic = new d_3DqauaderBasic[ixg + 1, iyg + 1, izg + 1];

            for (int i = 0; i <= ixg; i++)
                for (int j = 0; j <= iyg; j++)
                    for (int k = 0; k <= izg; k++)
                    {
                        // Every cell is a new object, so the old cell objects are in neither the
                        // matrix nor the flat list afterwards.
                        MatrixQauaderBasic[i, j, k] = new d_3DqauaderBasic();
                        MatrixQauaderBasic[i, j, k].indexX = i;
                        MatrixQauaderBasic[i, j, k].indexY = j;
                        MatrixQauaderBasic[i, j, k].indexZ = k;
                        // Copying goes by index, not by position, so inserting a division in the
                        // middle shifts the copied kinds one step along that axis.
                        if (i < ix && j < iy && k < iz)
                        {
                            MatrixQauaderBasic[i, j, k].IdentNr_Object.Val = MatrixQauaderBasicRes[i, j, k].IdentNr_Object.Val;
                            MatrixQauaderBasic[i, j, k].kind.Val = MatrixQauaderBasicRes[i, j, k].kind.Val;
                            // Frame constructions resolve materials without a variant.
                            if (coObject3D)
                                MatrixQauaderBasic[i, j, k].getMatBoundaryCond(ActList3Dmaterial, pVar, false, ref isRelevantCalc);
                            else
                                MatrixQauaderBasic[i, j, k].getMatBoundaryCond(ActList3Dmaterial, null, false, ref isRelevantCalc);
                        }

                        if (coObject3D)
                        {
                            // Outer-shell cells of a 3D object are flagged, and any kind below 2
                            // (undefined or material) is replaced by 3, so only kinds of 2 and up
                            // stay as they are on the shell.
                            if ((i == 0 || i == ixg || j == 0 || j == iyg || k == 0) || k == izg)
                            {
                                MatrixQauaderBasic[i, j, k].coBoundaryCondAlways = true;
                                if (MatrixQauaderBasic[i, j, k].kind.Val < 2)
                                    MatrixQauaderBasic[i, j, k].kind.Val = 3;      // Dirichlet boundary condition
                            }
                            else
                                MatrixQauaderBasic[i, j, k].coBoundaryCondAlways = false;
                        }


                        List3DqauaderBasic.Add(MatrixQauaderBasic[i, j, k]);
                    }
        }

        //_______________________________________________________________________________________________
        /// <summary>
        /// add the area F to the zone at ix, iy, iz
        /// </summary>
        /// <param name="ix"></param>
        /// <param name="iy"></param>
        public void set_AreaToZones(int ix, int iy, int iz, double F, int kindArea)
        {
            // Only kind 2 cells carry a zone in o; F is added to both its inner-partition area and
            // its 3D-object surface sum, and other kinds leave the call without effect.
            d_3DqauaderBasic qbVG = MatrixQauaderBasic[ix, iy, iz];
            if (qbVG.kind.Val == 2)
            {
                d_Zone Zone = (d_Zone)qbVG.o;
                Zone.TotalInnerPartitionsArea_ += F;
                Zone.sumSurface3DObjects += F;
            }
        }

        public void set_AreaToZones()
        {
            d_3DqauaderBasic qb;
            getUpperIndex(out int ixg, out int iyg, out int izg);

            double F, dxF, dyF, dzF;
            d_3Ddivision dx, dy, dz;

            // Only interior cells are visited, so the six neighbours at ±1 always lie inside the
            // grid.
            for (int i = 1; i < ixg; i++)
            {
                dx = (d_3Ddivision)ListDivX[i];
                for (int j = 1; j < iyg; j++)
                {
                    dy = (d_3Ddivision)ListDivY[j];
                    for (int k = 1; k < izg; k++)
                    {
                        dz = (d_3Ddivision)ListDivZ[k];

                        qb = MatrixQauaderBasic[i, j, k];
                        if (qb.kind.Val == 1)
                        {
                            // Face areas of a material cell: the two X faces measure dy·dz, the Y
                            // faces dx·dz and the Z faces dx·dy. Example: dx 0.2, dy 1, dz 3 give
                            // 3, 0.6 and 0.2, and a cell with zones on all six sides adds 7.6 in
                            // total.
                            F = dy.distance.Val * dz.distance.Val;
                            dxF = dx.distance.Val * dz.distance.Val;
                            dyF = dx.distance.Val * dy.distance.Val;

                            set_AreaToZones(i - 1, j, k, F, 2);
                            set_AreaToZones(i + 1, j, k, F, 2);
                            set_AreaToZones(i, j - 1, k, dxF, 2);
                            set_AreaToZones(i, j + 1, k, dxF, 2);
                            set_AreaToZones(i, j, k - 1, dyF, 1);
                            set_AreaToZones(i, j, k + 1, dyF, 3);
                        }
                    }
                }
            }
        }

        public void CalcThermaResistance_EN6946()
        {
            // Computes only for a frame construction that passed OK; otherwise the last value
            // stays.
            if (coFrameConstr && ok.Val)
            {
                double resEnv = 0;
                double resSi = 0;
                double res = 0;

                // f is the face area normal to X; each strip is weighted by its share of it.
                double f = ListDivY.sumDistance * ListDivZ.sumDistance;
                double dx = 1;

                d_3DqauaderBasic qb;
                d_3Ddivision dx1;
                // Upper limit: each (j, k) strip along X is a parallel heat path whose resistance
                // r sums dx/λ over its material cells.
                for (int j = 0; j < ListDivY.Count; j++)
                    for (int k = 0; k < ListDivZ.Count; k++)
                    {
                        double r = 0;
                        for (int i = 0; i < ListDivX.Count; i++)
                        {
                            qb = MatrixQauaderBasic[i, j, k];
                            if (qb.kind.Val == 1)
                            {
                                // The weight comes from the strip's first cell when it is
                                // material, negated because dz is stored negative; if that cell is
                                // not material, the weight of the previous strip (or 1 for the
                                // first) is reused.
                                if (i == 0)
                                    dx = -qb.dy * qb.dz / f;
                                r += qb.dx / (qb.o as d_Material).Lambda.Val;
                            }
                        }
                        // Conductances weighted by area share are summed, skipping strips without
                        // resistance; two half-area strips with r = 1 and 3 give res = 0.5 + 0.167
                        // and resEnv = 1.5.
                        if (r > 1e-20) res += dx / r;
                    }
                resEnv = 1 / res;

                // Lower limit: each X layer gets an area-weighted conductivity, and the layers'
                // thickness over conductivity are added in series. Example: a 0.1 m layer half at
                // λ 0.04 and half at 0.2 averages 0.12 and adds 0.833.
                for (int i = 0; i < ListDivX.Count; i++)
                {
                    double lambdaSum = 0;
                    dx1 = (d_3Ddivision)ListDivX[i];
                    for (int j = 0; j < ListDivY.Count; j++)
                        for (int k = 0; k < ListDivZ.Count; k++)
                        {
                            qb = MatrixQauaderBasic[i, j, k];
                            if (qb.kind.Val == 1)
                            {
                                dx = -qb.dy * qb.dz / f;
                                lambdaSum += dx * (qb.o as d_Material).Lambda.Val;
                            }
                        }

                    if (lambdaSum > 1e-20) resSi += dx1.distance.Val / lambdaSum;
                }


                // The result is the mean of the upper and lower limits.
                ThermaResistance_EN6946 = 0.5 * (resEnv + resSi);
            }

        }

        /// <summary>
        /// For a frame construction that passed OK, sums for each (j, k) strip the heat capacity
        /// ρ·c·thickness of the cells reached from the inner (coInner) or outer side up to depth
        /// d_m, weights each strip by its area share and stores the total divided by 1000 in cerg;
        /// otherwise cerg gets the error text.
        /// </summary>
        public void Calc_ThermalCapacity(bool coInner, double d_m, C_Erg cerg)
        {
            if (coFrameConstr && ok.Val)
            {
                d_3DqauaderBasic qb;
                d_3Ddivision dx1;

                double ddYsum = 0;
                double d1, s, d2, fr;
                int i;

                double f = ListDivY.sumDistance * ListDivZ.sumDistance;

                bool coWork;

                for (int j = 0; j < ListDivY.Count; j++)
                    for (int k = 0; k < ListDivZ.Count; k++)
                    {
                        // calc caracterising parameters

                        if (coInner) i = 0;
                        else
                            i = ListDivX.Count - 1;
                        coWork = true;

                        d1 = d_m;
                        d2 = ListDivX.sumDistance / 2;
                        // The depth is capped at half the total X thickness.
                        if (d1 > d2) d1 = d2;

                        s = 0;
                        qb = MatrixQauaderBasic[i, j, k];
                        while (coWork)
                        {
                            qb = MatrixQauaderBasic[i, j, k];
                            dx1 = (d_3Ddivision)ListDivX[i];
                            // A layer with λ below 0.08 and thicker than 0.005 ends the walk once
                            // any capacity has been gathered; as the first layer it is still
                            // counted, because s is then 0.
                            if ((qb.o as d_Material).Lambda.Val < 0.08 && dx1.distance.Val > 0.005)
                            {
                                if (s > 0.001) coWork = false;
                            }

                            if (coWork)
                            {
                                // Takes the whole layer if it fits into the remaining depth, else
                                // only the remaining depth. Example: d_m 0.1 and a first layer 0.2
                                // thick with ρ 2400 and c 1000 add 2400·1000·0.1 = 240000 and end
                                // the walk.
                                if (dx1.distance.Val <= d1) d2 = dx1.distance.Val;
                                else d2 = d1;

                                s = s + (qb.o as d_Material).Density.Val * (qb.o as d_Material).HeatCapacity.Val * d2;
                                d1 = d1 - d2;
                                // The walk also ends once the remaining depth is used up, within
                                // 1e-6.
                                coWork = d1 > 0.000001;
                            }
                            if (coWork)
                            {
                                // The walk goes from the side it started on into the grid: down
                                // from the last index on the outer side, up from 0 on the inner.
                                if (!coInner)
                                {
                                    i--;
                                    coWork = i >= 0;
                                }
                                else
                                {
                                    i++;
                                    coWork = i < ListDivX.Count;
                                }
                            }
                        }

                        // All cells of a strip share j and k, so the last visited cell gives the
                        // strip's area share; dz is negative, hence the minus.
                        fr = -qb.dy * qb.dz / f;
                        ddYsum += fr * s;

                    }

                // The example strip above, covering the whole face, stores 240000 / 1000 = 240.
                cerg.setErg_SI(ddYsum / 1000, "#0.##");

            }
            else
                cerg.setData_SI(false, 1, "", erText.s, "#0.##");
        }

        public bool MaterialNrIncluded(int Mat_IdentNr)
        {
            // Scans the whole flat list; the result is true if any material cell refers to
            // Mat_IdentNr.
            bool ok = false;

            foreach (d_3DqauaderBasic qb in List3DqauaderBasic)
            {
                if (qb.kind.Val == 1 && qb.IdentNr_Object.Val == Mat_IdentNr)
                    ok = true;
            }
            return ok;

        }

        public void CreateOutPut(double x, double y, double width, double height, C_OutputPredefined OutputPredefined)
        {
            // Draws only frame constructions; cells are reloaded from the flat list and rechecked
            // on every call, and nothing is drawn if the check fails.
            if (coFrameConstr)
            {
                AfterLoad(SC_ProgData.d.List3Dmaterial);
                OK(true, null);
                if (ok.Val)
                {
                    // Depth (Y) is drawn obliquely at 0.33 scale along a 45° diagonal, up and to
                    // the right.
                    double a = 0.33;

                    // Drawing extents in model units are width X + a·Y and height Z + a·Y; X 0.3,
                    // Y 1, Z 2 give 0.63 by 2.33.
                    double x1 = ListDivX.sumDistance + a * ListDivY.sumDistance;
                    double y1 = ListDivZ.sumDistance + a * ListDivY.sumDistance;

                    SC_D.CalcImageDimensionRectangle(width, height, x1, y1, out double wIm, out double hIm, out double f);
                    // The scale is then taken from the fitted image width.
                    f = wIm / x1;

                    double x0 = x + (width - wIm) / 2;
                    // The origin is moved down by the depth offset so the top face fits above the
                    // front face.
                    double y0 = y + (height - hIm) / 2 + a * ListDivY.sumDistance * f;

                    double dx = 0.5 * ListDivX.sumDistance;
                    double dy = 0.5 * ListDivY.sumDistance;
                    double dz = 0.5 * ListDivZ.sumDistance;

                    // horizontal
                    d_3DqauaderBasic qb;
                    // Front face (j = 0): one rectangle per X/Z cell; adding the half extents
                    // undoes the centering and -dz makes the height positive.
                    for (int i = 0; i < ListDivX.Count; i++)
                    {
                        for (int k = 0; k < ListDivZ.Count; k++)
                        {
                            qb = MatrixQauaderBasic[i, 0, k];
                            OutputPredefined.NewRectangle(x0 + (qb.x + dx) * f, y0 + (-qb.z + dz) * f, qb.dx * f, -qb.dz * f, qb.color, true);
                        }
                    }

                    // Top face (k = 0): each X/Y cell becomes a parallelogram sheared by a·dy.
                    PointF[] P = new PointF[4];
                    for (int i = 0; i < ListDivX.Count; i++)
                    {
                        for (int j = 0; j < ListDivY.Count; j++)
                        {
                            qb = MatrixQauaderBasic[i, j, 0];
                            P[0].X = (float)(x0 + (qb.x + dx + (qb.y + dy) * a) * f);
                            P[0].Y = (float)(y0 - (qb.y + dy) * a * f);
                            P[1].X = (float)(P[0].X + qb.dx * f);
                            P[1].Y = P[0].Y;
                            P[2].X = (float)(P[1].X + a * qb.dy * f);
                            P[2].Y = (float)(P[1].Y - a * qb.dy * f);
                            P[3].X = (float)(P[0].X + qb.dy * a * f);
                            P[3].Y = (float)(P[0].Y - qb.dy * a * f);

                            OutputPredefined.NewPolygon(0, 0, P, enumPen.red, qb.color);
                        }
                    }

                    double dxf = ListDivX.sumDistance * f;

                    // Right side: the last X layer, with each Y/Z cell drawn as a parallelogram
                    // starting at the full X width.
                    int ii = ListDivX.Count - 1;
                    for (int k = 0; k < ListDivZ.Count; k++)
                    {
                        for (int j = 0; j < ListDivY.Count; j++)
                        {
                            qb = MatrixQauaderBasic[ii, j, k];
                            P[0].X = (float)(x0 + dxf + (qb.y + dy) * a * f);
                            P[0].Y = (float)(y0 + (-qb.z + dz) * f - (qb.y + dy) * a * f);
                            P[1].X = P[0].X;
                            P[1].Y = (float)(P[0].Y - qb.dz * f);
                            P[2].X = (float)(P[1].X + qb.dy * a * f);
                            P[2].Y = (float)(P[1].Y - qb.dy * a * f);
                            P[3].X = (float)(P[0].X + qb.dy * a * f);
                            P[3].Y = (float)(P[0].Y - qb.dy * a * f);

                            OutputPredefined.NewPolygon(0, 0, P, enumPen.red, qb.color);
                        }
                    }
                }
            }

        }

        public void CreateOutPut_Divisions(double x,double y, double width, C_OutputPredefined OutputPredefined, out double Height)
        {
            // One table row per division index up to the longest list; a shorter axis shows a
            // blank in the rows beyond its end.
            int maxNrDiv = Math.Max(Math.Max(ListDivX.Count, ListDivY.Count), ListDivZ.Count);
            if (maxNrDiv > 0)
            {
                double y0 = y;
                double bb = 0.7;
                // The Nr column is bb wide, and the rest of the width is split evenly across X, Y
                // and Z.
                double b = (width - bb) / 3;
                double a = 0.7;
                double[] w = { bb, b, b, b };
                // a is the header height counted in Height: 1 for frame constructions, whose
                // headers carry an extra text part.
                if (coFrameConstr) a = 1;

                Output_SmallTable T = OutputPredefined.NewSmallTable("");
                T.X = x;
                T.Y = y;
                T.dYTop = 0;

                if (coFrameConstr) T.AddRow(a, new object[] { "Nr.", "X " + SC_D.sUnit(UNITid.length, true) + "~(inner to outer)", "Y " + SC_D.sUnit(UNITid.length, true) + "~(depth)", "Z " + SC_D.sUnit(UNITid.length, true) + "~(top to down)" },
                    w, new int[] { 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3 });
                else T.AddRow(0.6, new object[] { "Nr.", "X " + SC_D.sUnit(UNITid.length, true), "Y " + SC_D.sUnit(UNITid.length, true), "Z " + SC_D.sUnit(UNITid.length, true) },
                    w, new int[] { 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3 });

                for (int i = 0; i < maxNrDiv; i++)
                {
                    object iNr = (i + 1).ToString();

                    object dx, dy, dz;
                    if (i < ListDivX.Count) dx = ((d_3Ddivision)ListDivX[i]).distance; else dx = " ";
                    if (i < ListDivY.Count) dy = ((d_3Ddivision)ListDivY[i]).distance; else dy = " ";
                    if (i < ListDivZ.Count) dz = ((d_3Ddivision)ListDivZ[i]).distance; else dz = " ";

                    T.AddRow(new object[] { iNr, dx, dy, dz }, new int[] { 0 });
                }

                // Height is the header plus 0.6 per row; five divisions of a frame construction
                // give 1 + 3 = 4.
                Height = a + maxNrDiv * 0.6;
            }
            else Height = 0;
        }

        /// <summary>
        /// Cells with coMat set and every frame-construction cell are drawn both ways. For other
        /// cells each existing neighbour is checked: local coDraw3D survives only if all neighbours
        /// are on the outer shell, local coDraw2D only if no neighbour is material, and the two are
        /// then stored crossed and negated.
        /// </summary>
        public void SetDraw2D3D_()
        {
            getUpperIndex(out int imax, out int imay, out int imaz);

            if (MatrixQauaderBasic != null)
            {
                bool coDraw2D;
                bool coDraw3D;

                for (int ix = 0; ix <= imax; ix++)
                {
                    for (int iy = 0; iy <= imay; iy++)
                    {
                        for (int iz = 0; iz <= imaz; iz++)
                        {
                            if (MatrixQauaderBasic[ix, iy, iz].coMat || coFrameConstr)
                            {
                                MatrixQauaderBasic[ix, iy, iz].coDraw2D = true;
                                MatrixQauaderBasic[ix, iy, iz].coDraw3D = true;
                            }
                            else
                            {
                                coDraw2D = true;
                                coDraw3D = true;

                                // left
                                if (ix > 0)
                                {
                                    if (!MatrixQauaderBasic[ix - 1, iy, iz].coBoundaryCondAlways)
                                        coDraw3D = false;

                                    if (MatrixQauaderBasic[ix - 1, iy, iz].coMat)
                                        coDraw2D = false;
                                }

                                if (ix < imax)
                                {
                                    if (!MatrixQauaderBasic[ix + 1, iy, iz].coBoundaryCondAlways)
                                        coDraw3D = false;
                                    if (MatrixQauaderBasic[ix + 1, iy, iz].coMat)
                                        coDraw2D = false;
                                }

                                if (iy > 0)
                                {
                                    if (!MatrixQauaderBasic[ix, iy - 1, iz].coBoundaryCondAlways)
                                        coDraw3D = false;
                                    if (MatrixQauaderBasic[ix, iy - 1, iz].coMat)
                                        coDraw2D = false;
                                }
                                if (iy < imay)
                                {
                                    if (!MatrixQauaderBasic[ix, iy + 1, iz].coBoundaryCondAlways)
                                        coDraw3D = false;
                                    if (MatrixQauaderBasic[ix, iy + 1, iz].coMat)
                                        coDraw2D = false;
                                }

                                if (iz > 0)
                                {
                                    if (!MatrixQauaderBasic[ix, iy, iz - 1].coBoundaryCondAlways)
                                        coDraw3D = false;
                                    if (MatrixQauaderBasic[ix, iy, iz - 1].coMat)
                                        coDraw2D = false;
                                }
                                if (iz < imaz)
                                {
                                    if (!MatrixQauaderBasic[ix, iy, iz + 1].coBoundaryCondAlways)
                                        coDraw3D = false;
                                    if (MatrixQauaderBasic[ix, iy, iz + 1].coMat)
                                        coDraw2D = false;
                                }


                                // So such a cell gets coDraw2D when some neighbour is off the
                                // shell and coDraw3D when some neighbour is material; an interior
                                // zone cell touching a material cell gets both.
                                MatrixQauaderBasic[ix, iy, iz].coDraw2D = !coDraw3D;
                                MatrixQauaderBasic[ix, iy, iz].coDraw3D = !coDraw2D;
                            }
                        }
                    }
                }
            }
        }

        public void CheckData_WUFIplus()
        {

        }

        public void sendDataToDLL(int id, int NrInTreeView, int index_o, double quantity, int dim, int GridKind, double InitialTemperature, double InitialRH, bool CalcOnlyThermal, int ExplicitImplicit)
        {
            // Sends the object's sizes and settings first; CalcOnlyThermal is converted with
            // SC_D.BoolDouble.
            SC_WUFIplus.set3DObjectBasicData_dll(SC_WUFIplus.idVar, id, NrInTreeView,  index_o, quantity, dim, ListDivX.Count, ListDivY.Count, ListDivZ.Count, GridKind, InitialTemperature, InitialRH, SC_D.BoolDouble(CalcOnlyThermal), ExplicitImplicit);

            d_3Ddivision divX;
            bool coWall;
            int ind;

            // Only divisions 1 to Count-2 are sent, with axis codes 0, 1 and 2 for X, Y and Z; the
            // first and last are left out, which for a 3D object are the boundary layers, and an
            // axis with a single division sends nothing.
            for (int i = 1; i < ListDivX.Count - 1; i++)
            {
                divX = (d_3Ddivision)ListDivX[i];
                SC_WUFIplus.setDistance3DObject_dll (SC_WUFIplus.idVar, index_o, 0, i, divX.distance.Val, divX.ExpContr_.Val );
            }

            for (int i = 1; i < ListDivY.Count - 1; i++)
            {
                divX = (d_3Ddivision)ListDivY[i];
                SC_WUFIplus.setDistance3DObject_dll(SC_WUFIplus.idVar, index_o, 1, i, divX.distance.Val, divX.ExpContr_.Val);
            }

            for (int i = 1; i < ListDivZ.Count - 1; i++)
            {
                divX = (d_3Ddivision)ListDivZ[i];
                SC_WUFIplus.setDistance3DObject_dll(SC_WUFIplus.idVar, index_o, 2, i, divX.distance.Val, divX.ExpContr_.Val);
            }

            coWall = SC_ProgData.Scope_DIN4108_2();
            getUpperIndex(out int ixg, out int iyg, out int izg);

            for (int ix = 0; ix <= ixg; ix++)
                for (int iy = 0; iy <= iyg; iy++)
                    for (int iz = 0; iz <= izg; iz++)
                    {
                        ind = MatrixQauaderBasic[ix, iy, iz].IdentNr_Object.Val;
                        int kind = MatrixQauaderBasic[ix, iy, iz].kind.Val;  // 1 material, 2 zone
                        // if wall, set boundary condition not at edges
                        if (dim == 2)
                        {
                            // For dim 2 every Z layer except index 1 is sent as kind 3; after
                            // set2Dim a 3D object has Z layers boundary, length, boundary, so only
                            // the middle one keeps its own kind.
                            if (iz != 1)
                                kind = 3;
                        }

                        // Each cell is sent by its indices with its kind and IdentNr_Object.
                        SC_WUFIplus.setQuaderBasic3DObject_dll(SC_WUFIplus.idVar, index_o, ix, iy, iz, kind, ind);
                    }
        }
    }

    /// <summary>
    /// Holds one division: its distance as a length value and an expanding/contracting choice from
    /// SC_ProgData.indexListExpandingContracting, both passed on in sendDataToDLL.
    /// </summary>
    public class d_3Ddivision : C_Basic
    {
        public int ixy1, ixy2;                     // temp. region indices  

        public String_NV distance = new String_NV("Distance", UNITid.length, "", 6, 1e-6, 100);
        /// <summary>
        /// Passed only by the getObjects branch for requests other than Tree and All.
        /// </summary>
        public Int_N ExpContr_Dummy = new Int_N(1);
        public Int_NV ExpContr_ = new Int_NV("Division", 2, SC_ProgData.indexListExpandingContracting, null);

        //___________________________________________________________________________
        public d_3Ddivision(bool coComponent)
        {
            #region formularInterface
            // The hint for distance is set only for component use, while setHintNrs runs in every
            // case.
            if (coComponent)
            {
                setHintNr(distance, 240);
            }
            #endregion

            SC_ProgData.setHintNrs(this);
        }

        //__________________________________________________________________
        /// <summary>
        /// Get the objects beeing part of IdNr 
        /// </summary>
        /// <param name="NumGetObjects"></param>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Tree and All requests name distance and ExpContr_; other requests also include
            // ExpContr_Dummy.
            if (NumGetObjects == Num_GetObjects.Tree || NumGetObjects == Num_GetObjects.All)
                base.getObjects(distance, "Distance", ExpContr_, "ExpandingContracting");
            else
                base.getObjects(distance, ExpContr_Dummy, ExpContr_);
        }
    } // end d_3Ddivision
}
