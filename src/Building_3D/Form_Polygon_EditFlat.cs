/*
 * Edits the inner polygons (openings) of one building polygon in a flat 2D view. setData copies
 * the polygon, its inner polygons and their points, and rotates the points into a plane where X
 * and Z become drawing coordinates; it also records the X/Z extents that set the drawing frame.
 * Paint fits those extents into the picture box. Mouse handlers, the toolbar, the context menu and
 * the child dialogs then change ListPolygonAct through TryInsertNewPolygon, CreateMovePolygons and
 * createNewPolygons, with the outer polygon's copy kept at index 0. On OK, CopyBackChangedData
 * rotates the points back and replaces the old inner polygons in the building.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BranoRia;
using RS_Forms;
using TallaNia;

namespace Building_3D {
    public partial class Form_Polygon_EditFlat : Form_BaseExtDialog {
        #region Definitions

        /// <summary>
        /// Set in setData; CopyBackChangedData writes into its point list, polygon list and
        /// component list.
        /// </summary>
        private d_Building Building;

        // Original polygon erfzeugen
        public d_Polygon polyOrig;
        /// <summary>
        /// Working copy of the outer polygon; setData inserts it at index 0 of ListPolygonAct,
        /// which is why the loops over inner polygons start at 1.
        /// </summary>
        public d_Polygon polyAct = new d_Polygon();
        /// <summary>
        /// The outer copy followed by the inner polygons, all in plane coordinates; this is what
        /// the form draws and edits.
        /// </summary>
        public List_Polygon ListPolygonAct = new List_Polygon();
        /// <summary>
        /// The two ChangeControl lists are snapshots taken at the end of setData; dataChanged
        /// compares the working lists against them.
        /// </summary>
        public List_Polygon ListPolygonActChangeControl = new List_Polygon();
        /// <summary>
        /// Polygons that failed insertion; paint draws them hatched on top. Each new insertion
        /// attempt clears the list first.
        /// </summary>
        public List_Polygon ListpolyCandidate = new List_Polygon();
        /// <summary>
        /// Rotated copies of the building points; new shapes and moved polygons add their points
        /// here, so unused points are pruned after edits.
        /// </summary>
        public List_Point ListPointAct = new List_Point();
        public List_Point ListPointActChangeControl = new List_Point();
        /// <summary>
        /// Filled by getCoeffMoveRotateToPlainYZ; rotatePoint uses the same values in both
        /// directions.
        /// </summary>
        private OGL_Vector Translation;
        /// <summary>
        /// scale is pixels per plane unit and is recomputed on every full paint.
        /// </summary>
        public double sinNxy, cosNxy, sinNyz, cosNyz, scale;
        /// <summary>
        /// The ±1e300 start values let the first point set each extent. Only setData feeds them
        /// (through rotatePoint), so the frame stays tied to the shapes loaded at the start.
        /// </summary>
        public double minZ = 1e300, maxZ = -1e300, minX = 1e300, maxX = -1e300;
        /// <summary>
        /// When false the X axis is mirrored, by ixVal in pixels and by xVal in plane units.
        /// </summary>
        public bool FromInside = false;

        /// <summary>
        /// Pixel margin on the left and bottom, measured in paint as the width of " 100 " in the
        /// label font.
        /// </summary>
        private int dxz;
        /// <summary>
        /// Pixel width of the X extent; ixVal uses it to mirror X in the outside view.
        /// </summary>
        private int iMaxX;

        /// <summary>
        /// Created at the end of setData; paint draws into its bitmap, and the mouse events are
        /// passed on to it.
        /// </summary>
        private MouseRect mouserect;
        /// <summary>
        /// Set by MouseDown when a polygon is hit, so that during the Refresh that follows
        /// drawPolygon hands the outlines of the selected polygons to mouserect. MouseMove and
        /// MouseUp clear it.
        /// </summary>
        public bool coInsertPolygonsToMouseRect = false;
        /// <summary>
        /// Press position; MouseUp compares it with the release point to tell a drag from a
        /// rectangle selection.
        /// </summary>
        private Point pointMouseDown = new Point();
        private Color colMainPolyFill = Color.Blue;
        /// <summary>
        /// Only colRect has an initializer; colPolyBorder and colPolyFill hold the default Color
        /// until drawPolygon and paint assign them.
        /// </summary>
        private Color colPolyBorder, colPolyFill, colRect = System.Drawing.Color.Black;
        /// <summary>
        /// Rows built by makeListOpenings, edited in Form_EditOpenings and read back by
        /// createNewPolygons.
        /// </summary>
        private List_Poly lpol = new List_Poly();
        /// <summary>
        /// Copy of the original polygon's normal; CopyBackChangedData flips any new polygon whose
        /// normal points against it.
        /// </summary>
        public OGL_Vector VectorNormal = null;

        #endregion

        #region Construction and destruction

        /// <summary>
        /// The context menu starts empty; setContextMenuStrip refills it whenever the selection
        /// changes.
        /// </summary>
        public Form_Polygon_EditFlat() {
            InitializeComponent();
            Translate();

            HelpID = 66;

            // Contextmenustrip erstellen 
            ContextMenuStrip = new ContextMenuStrip();
            // The handler matches items by their translated text, so the items must be created
            // with the same SC_D.tr strings that the handler compares against.
            ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStrip1_ItemClicked_1);
        }
        #endregion

        #region SetData and Events

        /// <summary>
        /// Must run before the form is shown: mouserect, the extents and the working lists are
        /// created only here, and paint and the mouse handlers use them.
        /// </summary>
        public void setData(d_Polygon poly, d_Building Building) {
            this.Building = Building;

            // Polygon nach YZ Ebene 

            FromInside = SC_ProgData.Options.OptionsView.ViewInsideOutsideEditOpenings.Val == 2;

            // Placed after FromInside is read, because the caption names the view direction.
            setCaption();
            // The coefficients come from the original polygon; all later rotations in both
            // directions reuse them.
            poly.getCoeffMoveRotateToPlainYZ(out Translation, out sinNxy, out cosNxy, out sinNyz, out cosNyz);
            this.polyOrig = poly;
            // polyAct is a separate d_Polygon filled by Assign, so edits work on it and polyOrig
            // is only touched in CopyBackChangedData.
            polyAct.Assign(poly, Num_GetObjects.All);

            VectorNormal = new OGL_Vector(polyOrig.VectorNormal);

            List_Polygon a = new List_Polygon();

            // Collects the current inner polygons, which become entries 1..n of the working list.
            polyOrig.getAllPolygonsInside(a);
            ListPolygonAct.Assign(a);
            ListPolygonAct.Insert(0, polyAct);

            ListPolygonAct.SetMinUniqeIdentNr(1);

            // Clears the selection; the Checked flags on the building points are then used as a
            // visited mark.
            ListPolygonAct.setAllUnChecked();
            Building.openGL.ListPoint.setAllUnChecked();
            foreach(d_Polygon p in ListPolygonAct) {
                foreach(d_ObjectNr o in p.ListPointNr) {
                    // A point shared by several polygons is copied and rotated only once: the
                    // first visit marks it, and later visits skip it.
                    if(!o.Point.Checked) {
                        o.Point.Checked = true;
                        d_Point pt = new d_Point();
                        pt.Assign(o.Point, Num_GetObjects.All);
                        ListPointAct.Add(pt);
                        // Moves the copy into the plane and widens minX/maxX/minZ/maxZ.
                        rotatePoint(true, pt);
                    }
                }
                // Re-links each polygon's point and polygon references against the working lists,
                // so it uses the rotated copies.
                p.setPoints(ListPointAct);
                p.setPolygons(ListPolygonAct);
            }
            // Clears the visited marks again so they do not leak into the building's point state.
            Building.openGL.ListPoint.setAllUnChecked();
            ListPointAct.SetMinUniqeIdentNr(1);

            // Triangles must exist before the first paint, because drawPolygon fills from them.
            BreakIntoTriangles();
            // coH is cleared on every existing component; TryInsertNewPolygon sets it only on
            // components it creates, and CopyBackChangedData collects those into one new
            // component.
            foreach(d_Polygon p in ListPolygonAct)
                p.ParentComponent.coH = false;

            // The snapshots are taken after all preprocessing, so dataChanged reports only user
            // edits.
            ListPolygonActChangeControl.Assign(ListPolygonAct);
            ListPointActChangeControl.Assign(ListPointAct);

            pictureBox1.Invalidate();
            setContextMenuStrip();

            // The main fill colour follows the outer polygon's component in the chosen view; paint
            // derives the overlay colours from it.
            if(FromInside)
                colMainPolyFill = polyOrig.ParentComponent.color_i;
            else
                colMainPolyFill = polyOrig.ParentComponent.color_e_;

            mouserect = new MouseRect(pictureBox1, true);
        }

        /// <summary>
        /// Rebuilds the triangle lists of every working polygon; it is needed after any geometry
        /// change, because drawPolygon fills from Triangles.
        /// </summary>
        private void BreakIntoTriangles() {
            foreach(d_Polygon ppp in ListPolygonAct) {
                ppp.BreakIntoTriangles_();
            }
        }

        /// <summary>
        /// With coToPlain true the point goes into the plane and the extents grow; with false it
        /// goes back to building coordinates and the extents stay as they are.
        /// </summary>
        private void rotatePoint(bool coToPlain, d_Point pt_) {
            pt_.MoveRotate(coToPlain, Translation, sinNxy, cosNxy, sinNyz, cosNyz);

            if(coToPlain) {
                if(pt_.X.Val < minX) minX = pt_.X.Val;
                if(pt_.X.Val > maxX) maxX = pt_.X.Val;
                if(pt_.Z.Val < minZ) minZ = pt_.Z.Val;
                if(pt_.Z.Val > maxZ) maxZ = pt_.Z.Val;
            }
        }

        /// <summary>
        /// Turns a pixel offset from minX into a screen X. Example with dxz 30 and iMaxX 500: ix
        /// 100 gives 130 from inside and 430 from outside.
        /// </summary>
        private int ixVal(int ix) {
            if(FromInside)
                return ix + dxz;
            else
                return iMaxX - ix + dxz;
        }

        /// <summary>
        /// Non-candidates are filled triangle by triangle (openings in the form's BackColor, no
        /// component in Bisque, otherwise the component colour for the view), then outlined.
        /// Candidates are only outlined and hatched.
        /// </summary>
        private void drawPolygon(Graphics g, d_Polygon pol_, bool coPoints, bool candidate) {

            int x, y;
            System.Drawing.Point[] p1;
            if(!candidate) {
                p1 = new System.Drawing.Point[3];
                if(pol_.ParentComponent == null)
                    colPolyFill = Color.Bisque;
                else {
                    if(pol_.ParentComponent.is_Opening())
                        colPolyFill = BackColor;
                    else {
                        if(FromInside)
                            colPolyFill = pol_.ParentComponent.color_i;
                        else
                            colPolyFill = pol_.ParentComponent.color_e_;
                    }
                }

                SolidBrush b = new SolidBrush(colPolyFill);
                // Triangles holds three vectors per triangle, hence the step of 3. Z maps upward
                // from the bottom margin; with Height 600, dxz 30, z - minZ 2 and scale 100, y is
                // 600 - 30 - 200 = 370.
                for(int i = 0; i < pol_.Triangles.Count; i += 3) {

                    p1[0].X = ixVal((int)((((OGL_Vector)pol_.Triangles[i]).x - minX) * scale));
                    p1[0].Y = pictureBox1.Height - dxz - (int)((((OGL_Vector)pol_.Triangles[i]).z - minZ) * scale);

                    p1[1].X = ixVal((int)((((OGL_Vector)pol_.Triangles[i + 1]).x - minX) * scale));
                    p1[1].Y = pictureBox1.Height - dxz - (int)((((OGL_Vector)pol_.Triangles[i + 1]).z - minZ) * scale);

                    p1[2].X = ixVal((int)((((OGL_Vector)pol_.Triangles[i + 2]).x - minX) * scale));
                    p1[2].Y = pictureBox1.Height - dxz - (int)((((OGL_Vector)pol_.Triangles[i + 2]).z - minZ) * scale);

                    g.FillPolygon(b, p1);
                }
                b.Dispose();
            }

            // Same mapping for the outline vertices; coPoints adds red 8-pixel dots, but
            // draw_Polygons passes false.
            p1 = new System.Drawing.Point[pol_.ListPointNr.Count];
            int iCount = 0;
            foreach(d_ObjectNr o in pol_.ListPointNr) {
                x = ixVal((int)((o.Point.X.Val - minX) * scale));
                y = pictureBox1.Height - dxz - (int)((o.Point.Z.Val - minZ) * scale);
                if(coPoints)
                    g.FillEllipse(System.Drawing.Brushes.Red, x - 4, y - 4, 8, 8);
                p1[iCount].X = x;
                p1[iCount].Y = y;
                iCount++;
            }
            Pen p;
            // A selected polygon gets a thicker red outline so it stands out from the black ones.
            if(pol_.Checked)
                p = new Pen(Brushes.Red, 4);
            else
                p = new Pen(Brushes.Black, 3);

            g.DrawPolygon(p, p1);

            if(candidate) {
                System.Drawing.Drawing2D.HatchBrush brush1;
                brush1 = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent25, Color.LightGray, Color.Empty);
                g.FillPolygon(brush1, p1);
                brush1.Dispose();
            }
            p.Dispose();

            // Only while the MouseDown flag is set are the outlines of selected real polygons
            // given to mouserect.
            if(coInsertPolygonsToMouseRect && pol_.Checked && !candidate)
                mouserect.addPolygon(p1);
        }

        /// <summary>
        /// Draws in two passes, unselected polygons first, so that selected outlines end up on top.
        /// </summary>
        private void draw_Polygons(System.Drawing.Graphics g) {

            foreach(d_Polygon pol_ in ListPolygonAct) {
                if(pol_ != null)
                    if(!pol_.Checked)
                        drawPolygon(g, pol_, false, false);
            }
            foreach(d_Polygon pol_ in ListPolygonAct) {
                if(pol_ != null)
                    if(pol_.Checked)
                        drawPolygon(g, pol_, false, false);
            }
        }

        /// <summary>
        /// Draws grid lines and labels in display units. step is the larger rounded-up tenth of
        /// either range; for ranges 8.3 and 4.1, ceil(0.83) and ceil(0.41) give step 1. factor maps
        /// a grid value back to the unit that scale is based on.
        /// </summary>
        private void draw_Grid(System.Drawing.Graphics g) {
            int x, y;
            int dy = dxz / 8;
            int iy;
            double dGrid = 0;
            double factor = SC_D.ConvertFactorToSIifIPUnits(UNITid.UNITID_GEOMETRY_DIM);
            double totalx, totaly;
            double xMax = SC_D.ConvertToIPifNecessary(this.maxX, UNITid.UNITID_GEOMETRY_DIM);
            double xMin = SC_D.ConvertToIPifNecessary(this.minX, UNITid.UNITID_GEOMETRY_DIM);
            double zMax = SC_D.ConvertToIPifNecessary(this.maxZ, UNITid.UNITID_GEOMETRY_DIM);
            double zMin = SC_D.ConvertToIPifNecessary(this.minZ, UNITid.UNITID_GEOMETRY_DIM);
            System.Drawing.StringFormat s = new System.Drawing.StringFormat();

            double step = Math.Max(Math.Ceiling((xMax - xMin) / 10.0), Math.Ceiling((zMax - zMin) / 10.0));
            s.Alignment = StringAlignment.Center;
            s.LineAlignment = StringAlignment.Near;

            // The 1.01 factor and the extra step let the last line reach just past the extent.
            totalx = 1.01 * (xMax - xMin + step);
            // Top end of the vertical lines, one step above the Z extent.
            iy = (int)(pictureBox1.Height - dxz - (zMax - zMin + step) * scale);
            while(dGrid <= totalx) {
                x = dxz + (int)(dGrid * factor * scale);
                g.DrawLine(Pens.Gray, x, iy, x, pictureBox1.Height - dxz);
                g.DrawString(dGrid.ToString(), label1.Font, Brushes.Black, x, pictureBox1.Height - dxz + dy, s);
                dGrid += step;
            }

            s.Alignment = StringAlignment.Far;
            s.LineAlignment = StringAlignment.Center;
            totaly = 1.01 * (zMax - zMin + step);
            // Right end of the horizontal lines, one step beyond the X extent.
            x = dxz + (int)((xMax - xMin + step) * scale);
            dGrid = 0;
            while(dGrid <= totaly) {
                y = pictureBox1.Height - dxz - (int)(dGrid * factor * scale);
                g.DrawLine(Pens.Gray, dxz, y, x, y);
                g.DrawString(dGrid.ToString(), label1.Font, Brushes.Black, dxz - dy, y, s);
                dGrid += step;
            }
        }

        #endregion

        #region ContextMenuStrip

        /// <summary>
        /// Each argument indexes the table: 0 is "-", 1 New, 2 Copy and move, 3 Delete. For
        /// example, (1, 2, 0, 3) adds New, Copy and move, "-" and Delete.
        /// </summary>
        private void setContextMenuStrip(params int[] ii) {
            string[] s = new string[] { "-", SC_D.tr("New"), SC_D.tr("Copy and move"), SC_D.tr("Delete") };
            foreach(int i in ii)
                ContextMenuStrip.Items.Add(s[i]);
        }

        /// <summary>
        /// Rebuilds the menu and button states from the selection. If the outer polygon is
        /// selected, only New is offered. If inner polygons are selected, all actions are offered,
        /// and GroupAll stays enabled only while some inner polygon is unselected: with 3 inner
        /// polygons and 2 selected, 2 &lt; 3 enables it.
        /// </summary>
        private void setContextMenuStrip() {

            toolStripButton_New.Enabled = true;

            ContextMenuStrip.Items.Clear();
            if(ListPolygonAct.AreSomeMarkedPolygons()) {
                if(polyAct.Checked) {
                    setContextMenuStrip(1);
                    toolStripButton_CopyMove.Enabled = false;
                    toolStripButton_Delete.Enabled = false;
                    toolStripButton_GroupAll.Enabled = ListPolygonAct.Count > 1;
                }
                else {
                    setContextMenuStrip(1, 2, 0, 3);
                    toolStripButton_CopyMove.Enabled = true;
                    toolStripButton_Delete.Enabled = true;
                    int count = 0;
                    foreach(d_Polygon p in ListPolygonAct)
                        if(p.Checked) count++;
                    toolStripButton_GroupAll.Enabled = ListPolygonAct.Count > 1 && count < ListPolygonAct.Count - 1;
                }
            }
            else {
                toolStripButton_Delete.Enabled = false;
                toolStripButton_CopyMove.Enabled = false;
                toolStripButton_Delete.Enabled = false;
                toolStripButton_GroupAll.Enabled = false;
                setContextMenuStrip(1);
                toolStripButton_GroupAll.Enabled = ListPolygonAct.Count > 1;
            }
        }

        /// <summary>
        /// Runs the action whose translated text matches, then rebuilds the menu, because the
        /// dialogs and Delete change the selection.
        /// </summary>
        private void contextMenuStrip1_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e) {

            // The menu is hidden before a modal dialog opens over it.
            ContextMenuStrip.Visible = false;
            if(e.ClickedItem.Text == SC_D.tr("New")) {
                Form_NewInnerPolygon f = new Form_NewInnerPolygon(this);
                f.ShowDialog();
            }
            else if(e.ClickedItem.Text == SC_D.tr("Copy and move")) {
                Form_VectorFlatCopyMove f = new Form_VectorFlatCopyMove(this);
                f.ShowDialog();
            }
            else if(e.ClickedItem.Text == SC_D.tr("Delete")) {
                ListPolygonAct.deleteSelectedPolygons(false);
                pictureBox1.Invalidate();
            }
            setContextMenuStrip();
        }
        #endregion

        #region Paint Events
        /// <summary>
        /// With coDrawAfter set, the cached bitmap is reused and mouserect draws its overlay on
        /// top. Otherwise everything is redrawn. Overlay colours are inverted from the main fill:
        /// Blue (0,0,255) gives colRect (255,255,170) and colPolyBorder (255,255,0).
        /// </summary>
        private void pictureBox1_Paint_1(object sender, PaintEventArgs e) {
            if(mouserect.coDrawAfter) {
                colRect = Color.FromArgb(255, 255 - colMainPolyFill.R, 255 - colMainPolyFill.G / 3, 255 - colMainPolyFill.B / 3);
                colPolyBorder = Color.FromArgb(255, 255 - colMainPolyFill.R / 3, 255 - colMainPolyFill.G, 255 - colMainPolyFill.B);
                mouserect.setColors(colPolyBorder, colPolyFill, colRect);

                e.Graphics.DrawImage(mouserect.bmp, 0, 0);
                mouserect.DrawAfter(e.Graphics);

            }
            else {
                // The margin is measured from the font, so the grid labels fit left of and below
                // the drawing.
                dxz = (int)e.Graphics.MeasureString(" 100 ", label1.Font).Width;
                // Fits both extents into 95% of the area left after the margin. For example, in an
                // 877×637 box with dxz 30 and ranges 10 (X) and 3 (Z): Z gives 192.2 and X gives
                // 80.5, so scale is 80.5.
                scale = Math.Min(0.95 * (pictureBox1.Height - dxz) / (maxZ - minZ), 0.95 * (pictureBox1.Width - dxz) / (maxX - minX));
                // Skips drawing when scale is not positive, as happens while the extents are still
                // at their ±1e300 start values.
                if(scale > 0.000001) {
                    // Stored for ixVal and for the mouse-to-plane conversion in MouseDown.
                    iMaxX = (int)((maxX - minX) * scale);

                    //                  Zeichnen aller Flächen
                    Graphics g2 = mouserect.getGraphics();

                    // Drawing goes into mouserect's bitmap, which is then copied to the screen and
                    // kept for the coDrawAfter path. Candidates come last so their hatching lies
                    // over the grid.
                    g2.Clear(pictureBox1.BackColor);
                    g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                    draw_Polygons(g2);

                    //                  Gitter
                    draw_Grid(g2);

                    foreach(d_Polygon poly in ListpolyCandidate)
                        drawPolygon(g2, poly, false, true);

                    e.Graphics.DrawImage(mouserect.bmp, 0, 0);
                    g2.Dispose();

                }
            }
        }
        #endregion

        #region Standard Button-Events

        /// <summary>
        /// OK is always accepted; rejected shapes were already refused on insertion.
        /// </summary>
        public override bool CanCloseAfterOKpressed(ref string ertext) {
            return true;
        }

        /// <summary>
        /// Prunes unused points first, so that points left behind by failed insertions or shape
        /// tests do not count as changes. Note that this changes ListPointAct even when only
        /// checking.
        /// </summary>
        public override bool dataChanged(bool OKpressed) {

            ListPointAct.setAllPointsUnUsed();
            ListPolygonAct.setPointsUsed();
            ListPointAct.deletePointsUnused();
            return !ListPolygonActChangeControl.IdenticalAs(ListPolygonAct) || !ListPointActChangeControl.IdenticalAs(ListPointAct);
        }

        /// <summary>
        /// The order matters. All points are rotated back first. Then the old inner polygons are
        /// removed from the building and from every component. Then each working inner polygon is
        /// added with its points registered in the building point list. Finally, unused points and
        /// components are pruned and the change is announced.
        /// </summary>
        public override void CopyBackChangedData() {
            d_Component newcomp = new d_Component(Building.pVar);
            int bb = 0;
            string error = "";
            // From here on ListPointAct holds building coordinates, which the AddPoint calls below
            // read.
            foreach(d_Point pt_ in ListPointAct)
                rotatePoint(false, pt_);
            Building.openGL.ListPoint.setAllPointsUnUsed();
            List_Polygon lpOld = new List_Polygon();
            polyOrig.getAllPolygonsInside(lpOld);
            // Each old inner polygon is dropped from the building's polygon list and from every
            // component's list by its ident number.
            foreach(d_Polygon p in lpOld) {
                foreach(d_ObjectNr o in p.ListPointNr) {
                    d_Point p1 = Building.openGL.ListPoint.pointWithNr(o.IdentNr.Val);
                    p1.CountUsed = 1;
                }
                Building.openGL.ListPolygon.removePolygonNr(p.IdentNr.Val);
                foreach(d_Component c in Building.ListComponent)
                    c.ListPolygonNr.RemovePolygonWithNr(p.IdentNr.Val);
            }
            // polyOrig itself stays in the building; only its inside list is emptied and its
            // triangles rebuilt.
            polyOrig.ListPolygonNrInside.Clear();
            polyOrig.BreakIntoTriangles_();
            if(polyOrig.ParentComponent != null)
                polyOrig.ParentComponent.coCreateNewListPartOrientation = true;

            // Starts at 1 because index 0 is the working copy of polyOrig, which is not re-added.
            for(int i = 1; i < ListPolygonAct.Count; i++) {
                d_Polygon pol = (d_Polygon)ListPolygonAct[i];
                pol.drawKind = 3;
                foreach(d_ObjectNr x in pol.ListPointNr) {
                    // Each vertex is registered in the building point list, and the polygon's
                    // reference takes that point's ident.
                    d_Point p1 = Building.openGL.ListPoint.AddPoint(x.Point.X.Val, x.Point.Y.Val, x.Point.Z.Val);
                    x.IdentNr.Val = p1.IdentNr.Val;
                    p1.CountUsed = 2;
                }

                pol.setPoints(Building.openGL.ListPoint);
                // On failure the entry is set to null and the error is shown; the loop goes on
                // with the next polygon.
                if(Building.openGL.ListPolygon.AddPolygon(true, true, pol, ref error)) {
                    d_Polygon newpol = (d_Polygon)Building.openGL.ListPolygon.last();
                    // A negative dot product means the new polygon faces against the original, so
                    // it is reversed to match.
                    if(OGL_Vector.DotProduct(VectorNormal, newpol.VectorNormal) < 0) {
                        newpol.ReverseNormalVector();
                    }
                    if(pol.ParentComponent != null) {
                        // Polygons whose component was created in this dialog (coH) are gathered
                        // into newcomp, and bb counts them. The WindowWidth of the last one
                        // gathered wins.
                        if(pol.ParentComponent.coH) {
                            newcomp.AddPolygon(newpol);
                            bb++;
                            newcomp.PH_Component.WindowWidth.Assign(pol.ParentComponent.PH_Component.WindowWidth);
                        }
                        else {
                            pol.ParentComponent.AddPolygon(newpol);
                            pol.ParentComponent.coCreateNewListPartOrientation = true;
                        }
                    }

                }
                else {
                    ListPolygonAct[i] = null;
                    MessageBox.Show(error);
                }
            }
            // newcomp is added only if it received polygons, and it takes its zones from
            // polyOrig's component.
            if(bb > 0) {
                newcomp.IdentNrColor_i.Val = 4;
                newcomp.IdentNrColor_e.Val = 4;
                newcomp.Art.Val = 2;
                newcomp.setColors_();
                newcomp.IdentNrZone.Val = polyOrig.ParentComponent.IdentNrZone.Val;
                newcomp.IdentNrZoneTo.Val = polyOrig.ParentComponent.IdentNrZoneTo.Val;
                Building.ListComponent.Add(newcomp);
                newcomp.SetParentTreeNode(false);
                newcomp.setIconNr_();
                newcomp.setColors_();
                newcomp.coCreateNewListPartOrientation = true;
            }
            // Recounts point use from the remaining polygons, so points used only by the removed
            // polygons are deleted.
            Building.openGL.ListPoint.setAllPointsUnUsed();
            foreach(d_Polygon p in Building.openGL.ListPolygon)
                p.setPointsUsed();
            Building.openGL.ListPoint.deletePointsUnused();
            Building.deleteUnusedComponents();
            Building.openGL.ListPolygon.coChanged = true;

            SC_ProgData.GeometryChanged();
            SC_ProgData.formOGL.Refresh();
            Building.doDefault(Num_doDefault.UpdateNoReport);

        }
        #endregion

        #region Button-Events and Insert Polygons and ....

        private void panel3_Paint(object sender, PaintEventArgs e) {

        }

        /// <summary>
        /// The dialog gets this form; the menu is rebuilt afterwards because the selection may have
        /// changed.
        /// </summary>
        private void toolStripButton_New_Click(object sender, EventArgs e) {
            Form_NewInnerPolygon f = new Form_NewInnerPolygon(this);
            f.ShowDialog();
            setContextMenuStrip();
        }

        /// <summary>
        /// Same action as the context menu's Delete entry.
        /// </summary>
        private void toolStripButton_Delete_Click(object sender, EventArgs e) {
            ListPolygonAct.deleteSelectedPolygons(false);
            pictureBox1.Invalidate();
            setContextMenuStrip();
        }

        /// <summary>
        /// Selects all polygons and then deselects the outer one, so only inner polygons count as
        /// selected.
        /// </summary>
        private void toolStripButton_GroupAll_Click(object sender, EventArgs e) {
            ListPolygonAct.setAllChecked();
            polyAct.Checked = false;
            pictureBox1.Invalidate();
            setContextMenuStrip();
        }

        /// <summary>
        /// Builds a polygon from lp. When polSource or its component is null, it gets a new
        /// component flagged coH (with WindowWidth set if width &gt; 0.000001); otherwise it shares
        /// the source's component. It is accepted only if it lies fully inside polyAct,
        /// ListPolygonAct accepts it, and polyAct keeps an area of at least 0.0001. A rejected
        /// polygon goes into ListpolyCandidate, and ertext explains why.
        /// </summary>
        public bool TryInsertNewPolygon(d_Polygon polSource, List_Point lp, ref string ertext, double width) {
            bool ok = true;
            d_Polygon poly1 = new d_Polygon();
            poly1.AddPointsNoCheck(lp);
            var newcomp = polSource != null ? polSource.ParentComponent : null;
            if(newcomp == null) {
                newcomp = new d_Component(Building.pVar);
                newcomp.AddPolygon(poly1);
                newcomp.IdentNrColor_i.Val = 4;
                newcomp.IdentNrColor_e.Val = 4;
                newcomp.coH = true;
                newcomp.Art.Val = 2;
                newcomp.setColors_();
                if(width > 0.000001)
                    newcomp.PH_Component.WindowWidth.setValue_SI(width);
            }
            else {
                poly1.ParentComponent = polSource.ParentComponent;
            }

            //Prüfen, ob neuer Polygon, im Polygon polyAct enthalten ist

            if(!polyAct.PolygonTotallyInside(poly1)) {
                ok = false;
                ertext = SC_D.tr("New polygon must be totally included in extern polygon.");
            }

            // Polygon einfügen

            if(ok)
                ok = ListPolygonAct.AddPolygon(true, true, poly1, ref ertext);

            // The insertion is rejected when it leaves the outer polygon with almost no area.
            if(ok && polyAct.Area < 0.0001) {
                ok = false;
                ertext = SC_D.tr("Please check figure-data if interfere with other polygon(s) or fill totally extern polygon.");
                // Rolls back: removes the new ident from every inside list and from the working
                // list, then rebuilds the triangles.
                foreach(d_Polygon pp in ListPolygonAct)
                    pp.ListPolygonNrInside.Remove_ObjectNr(poly1.IdentNr.Val);
                ListPolygonAct.removePolygonNr(poly1.IdentNr.Val);
                foreach(d_Polygon ppp in ListPolygonAct)
                    ppp.BreakIntoTriangles_();
            }

            // Candidates setzen, wenn Geometrie nicht erlaubt
            if(!ok) {
                ListpolyCandidate.Add(poly1);
                pictureBox1.Invalidate();
            }
            return ok;
        }

        /// <summary>
        /// Plane-unit mirror of the outside view; it is its own inverse. With minX 0 and maxX 10, 2
        /// maps to 8.
        /// </summary>
        private double xVal(double x) {
            if(FromInside)
                return x;
            else
                return maxX - x + minX;
        }

        /// <summary>
        /// x and y are offsets from the lower-left of the extents in view coordinates; in the
        /// outside view xVal makes x count from maxX. Type 1 gives a 4-point rectangle, 2 a
        /// triangle with its apex at mid-width, 3 a 24-point circle of diameter width (height
        /// unused), and 4 a 15-point shape. Any other type gives an empty list. The points are
        /// added to ListPointAct at once.
        /// </summary>
        private List_Point CreateListPoint(int type, double x, double y, double width, double height) {
            double w;
            List_Point lp = new List_Point();

            if(type == 1) {
                lp.Add(ListPointAct.AddPoint(xVal(x + minX), 0, y + minZ));
                lp.Add(ListPointAct.AddPoint(xVal(x + minX), 0, y + height + minZ));
                lp.Add(ListPointAct.AddPoint(xVal(x + width + minX), 0, y + height + minZ));
                lp.Add(ListPointAct.AddPoint(xVal(x + width + minX), 0, y + minZ));
            }
            else if(type == 2) {
                lp.Add(ListPointAct.AddPoint(xVal(x + minX), 0.0, y + minZ));
                lp.Add(ListPointAct.AddPoint(xVal(x + minX + width / 2), 0.0, y + minZ + height));
                lp.Add(ListPointAct.AddPoint(xVal(x + minX + width), 0.0, y + minZ));
            }
            else if(type == 3) {
                double w1;
                double sw = 0;
                // Steps of 15° from 0 while below 2π - 0.01 give 24 points around the centre (x +
                // width/2, y + width/2).
                double fi = 15.0 * Math.PI / 180.0;
                double h2 = width / 2;
                while(sw < 2 * Math.PI - 0.01) {
                    w1 = (x + minX) + h2 * (1 + Math.Cos(sw));
                    w = (y + minZ) + h2 * (1 - Math.Sin(sw));
                    lp.Add(ListPointAct.AddPoint(xVal(w1), 0.0, w));
                    sw += fi;
                }
            }
            else if(type == 4) { // Sonderform Rund-Rechteck auf dem Kopf
                double w1;
                double sw = 0;
                double fi = 15.0 * Math.PI / 180.0;
                double h2 = width / 2;
                // h3 lifts the arc so the total height is reached; it is clamped to 0 when height
                // < width.
                double h3 = height - 2 * h2;
                if(h3 < 0) h3 = 0;
                // The π + 0.02 bound keeps 180° despite rounding, giving 13 arc points from right
                // over the top to left; the two base corners make 15.
                while(sw < Math.PI + 0.02) {
                    w1 = (x + minX) + h2 * (1 + Math.Cos(sw));
                    w = (y + minZ) + h2 * (1 + Math.Sin(sw)) + h3;
                    lp.Add(ListPointAct.AddPoint(xVal(w1), 0.0, w));
                    sw += fi;
                }
                lp.Add(ListPointAct.AddPoint(xVal(x + minX), 0, y + minZ));
                lp.Add(ListPointAct.AddPoint(xVal(x + width + minX), 0, y + minZ));
            }
            return lp;
        }

        /// <summary>
        /// Clears old candidates, builds the shape, and inserts it with no source polygon, so a new
        /// coH component is created. An unknown type returns false and leaves ertext unchanged.
        /// </summary>
        public bool TryInsertNewPolygonOK(int type, double x, double y, double width, double height, ref string ertext) {
            ListpolyCandidate.Clear();

            var lp = CreateListPoint(type, x, y, width, height);

            bool ok = lp.Count > 0;
            if(ok) {
                ok = TryInsertNewPolygon(null, lp, ref ertext, width);
            }
            return ok;
        }

        /// <summary>
        /// Makes Count_ copies of each selected inner polygon present at the start (the first n1
        /// entries), offset by ii·dx and ii·dz; with dx 1 and Count_ 3 the offsets are 1, 2 and 3.
        /// Each copy shares its source's component. Answering No stops all further copies; the very
        /// last copy only reports its error.
        /// </summary>
        public void CreateMovePolygons(double dx, double dz, int Count_) {
            bool ok, ok1 = true;

            string ertext = "";
            int n1 = ListPolygonAct.Count; //letztes Polygon der alten Figur
            var ppp = new List_Point();
            for(int i = 1; i < n1; i++) {
                var pol1 = (d_Polygon)ListPolygonAct[i];
                if(pol1.Checked) {
                    double width = 0;
                    if(pol1.ParentComponent != null)
                        width = pol1.ParentComponent.PH_Component.WindowWidth.Val;
                    for(int ii = 1; ii <= Count_; ii++) {
                        if(ok1) {
                            var lp1 = pol1.getListPoint();

                            ppp.Clear();
                            foreach(d_Point v in lp1)
                                ppp.Add(ListPointAct.AddPoint(v.X.Val + ii * dx, v.Y.Val, v.Z.Val + ii * dz));
                            ok = TryInsertNewPolygon(pol1, ppp, ref ertext, width);
                            if(!ok) {
                                if(i == n1 - 1 && ii == Count_)
                                    MessageBox.Show(ertext, SC_D.tr("Error"), MessageBoxButtons.OK);
                                else {
                                    if(MessageBox.Show(ertext + "\n\n" + SC_D.tr("Continue ?"), SC_D.tr("Error"), MessageBoxButtons.YesNo) == DialogResult.No)
                                        ok1 = false;
                                }
                            }
                            // Candidates löschen

                            ListpolyCandidate.Clear();
                            pictureBox1.Invalidate();
                        }
                    }
                }
            }
            // unused Punkte löschen

            ListPolygonAct.deletePointsUnsused(ListPointAct);
            // If anything was added, the selection moves from the originals to the new copies.
            if(n1 < ListPolygonAct.Count) {
                for(int i = 0; i < n1; i++) {
                    var p = (d_Polygon)ListPolygonAct[i];
                    p.Checked = false;
                }
                for(int i = n1; i < ListPolygonAct.Count; i++) {
                    var p = (d_Polygon)ListPolygonAct[i];
                    p.Checked = true;
                }
            }
            pictureBox1.Invalidate();
        }

        private void toolStripButton_CopyMove_Click(object sender, EventArgs e) {
            Form_VectorFlatCopyMove f = new Form_VectorFlatCopyMove(this);
            f.ShowDialog();
        }

        private void pictureBox1_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Only the mirroring and the main colour change; the geometry stays as it is.
        /// </summary>
        private void toolStripButton_ChangeView_Click(object sender, EventArgs e) {
            FromInside = !FromInside;
            if(FromInside)
                colMainPolyFill = polyOrig.ParentComponent.color_i;
            else
                colMainPolyFill = polyOrig.ParentComponent.color_e_;

            pictureBox1.Invalidate();
            setCaption();
        }

        private void setCaption() {
            string sCap = SC_D.tr("Component openings") + " (";
            if(FromInside)
                sCap += SC_D.tr("view from inside");
            else
                sCap += SC_D.tr("view from outside");
            Text = sCap + ")";
        }


        /// <summary>
        /// Clears the flag so outlines reach mouserect only during the Refresh inside MouseDown.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e) {
            coInsertPolygonsToMouseRect = false;
            mouserect.MouseMove(e);
        }

        /// <summary>
        /// A left click converts the pixel to plane coordinates by inverting the paint mapping
        /// (inside view, dxz 30, scale 100, minX 0: e.X 230 gives x 2). The last inner polygon
        /// containing the point wins, and the outer polygon is never hit. A miss clears the
        /// selection. Ctrl toggles the hit polygon. A plain click on an unselected polygon selects
        /// only it and keeps an existing group when the polygon is already selected, so the group
        /// can be dragged.
        /// </summary>
        private void pictureBox1_MouseDown_1(object sender, MouseEventArgs e) {
            coInsertPolygonsToMouseRect = false;
            if(e.Button == MouseButtons.Left) {
                // Suche das letzte Polygon, das im Klick-Punkt liegt, und markiere es
                double x;
                if(FromInside)
                    x = (e.X - dxz) / scale + minX;
                else
                    x = (dxz + iMaxX - e.X) / scale + minX;
                double z = minZ - (e.Y - pictureBox1.Height + dxz) / scale;
                var pp1 = new d_Point(x, 0, z);
                d_Polygon polNeu = null;
                for(int i = 1; i < ListPolygonAct.Count; i++) {
                    var p = (d_Polygon)ListPolygonAct[i];
                    if(p.PointInside(pp1, false))
                        polNeu = p;
                }
                if(polNeu == null)
                    ListPolygonAct.setAllUnChecked();
                else {
                    // Ctrl is detected by looking for "Control" in the modifier key text.
                    var b = (System.Windows.Forms.Control.ModifierKeys.ToString().Contains("Control"));
                    if(b)
                        polNeu.Checked = !polNeu.Checked;
                    else {
                        if(!polNeu.Checked) {
                            ListPolygonAct.setAllUnChecked();
                            polNeu.Checked = true;
                        }
                    }
                    coInsertPolygonsToMouseRect = true;
                }
                // Refresh paints at once, so the flag set above is in effect during that paint.
                pictureBox1.Refresh();
            }
            setContextMenuStrip();
            mouserect.MouseDown(e);
            pointMouseDown.X = e.X;
            pointMouseDown.Y = e.Y;
        }

        /// <summary>
        /// Right button: nothing else happens. With inner polygons selected and a nonzero drag,
        /// they are deleted and re-inserted at the offset; if any re-insertion fails, everything
        /// added after n2 is removed and the polygons are re-inserted at their old positions. With
        /// nothing selected, the drag rectangle selects the polygons whose every vertex lies inside
        /// it.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e) {
            int x, y;
            int left1, right1, top1, bottom1;

            mouserect.MouseUp(e);
            ListpolyCandidate.Clear();
            coInsertPolygonsToMouseRect = false;
            if(e.Button == MouseButtons.Right)
                return;
            var lp = new List_Polygon();
            // The outer polygon is excluded from moving.
            polyAct.Checked = false;
            d_Polygon pp;
            for(int i = 1; i < ListPolygonAct.Count; i++) {
                pp = (d_Polygon)ListPolygonAct[i];
                if(pp.Checked)
                    lp.Add(pp);
            }
            if(lp.Count > 0) {
                double dX = (e.X - pointMouseDown.X);
                double dY = (e.Y - pointMouseDown.Y);
                if(Math.Abs(dX) > 0 || Math.Abs(dY) > 0) {
                    // Deleting first keeps the moved polygons from clashing with their own old
                    // positions.
                    ListPolygonAct.deleteSelectedPolygons(false);
                    int n2 = ListPolygonAct.Count;

                    BreakIntoTriangles();

                    // Pixels become plane units. Y is negated because the screen's y grows
                    // downward, and X is negated in the outside view because it is mirrored; a
                    // 50-pixel drag to the right at scale 100 in the outside view gives dX -0.5.
                    dX = dX / scale;
                    dY = -dY / scale;
                    if(!FromInside)
                        dX = -dX;
                    var pL = new List_Point();
                    List_Point lp1;
                    bool ok;
                    string ertxt = "";
                    foreach(d_Polygon pol1 in lp) {
                        lp1 = pol1.getListPoint();
                        pL.Clear();
                        foreach(d_Point v in lp1)
                            pL.Add(ListPointAct.AddPoint(v.X.Val + dX, v.Y.Val, v.Z.Val + dY));
                        ok = TryInsertNewPolygon(pol1, pL, ref ertxt, 0);
                        if(!ok)
                            ListpolyCandidate.Add(ListPolygonAct.last());
                    }
                    BreakIntoTriangles();

                    pictureBox1.Invalidate();
                    if(ListpolyCandidate.Count > 0) {
                        MessageBox.Show(SC_D.tr("Polygon(s) are not totally included in extern polygon or interfere with other polygon(s)"), SC_D.tr("Error"), MessageBoxButtons.OK);
                        // Polygone löschen
                        for(int i = n2; i < ListPolygonAct.Count; i++)
                            foreach(d_Polygon pp2 in ListPolygonAct)
                                pp2.ListPolygonNrInside.Remove_ObjectNr(((d_Polygon)ListPolygonAct[i]).IdentNr.Val);
                        for(int i = n2; i < ListPolygonAct.Count; i++)
                            ListPolygonAct[i] = null;
                        ListPolygonAct.RemoveNullObjects();
                        BreakIntoTriangles();
                        // Letzte Polygone wieder einfügen
                        foreach(d_Polygon pol1 in lp) {
                            lp1 = pol1.getListPoint();
                            pL.Clear();
                            foreach(d_Point v in lp1)
                                pL.Add(ListPointAct.AddPoint(v.X.Val, v.Y.Val, v.Z.Val));
                            TryInsertNewPolygon(pol1, pL, ref ertxt, 0);
                        }
                        // Candidaten löschen
                        ListpolyCandidate.Clear();
                        pictureBox1.Invalidate();
                    }
                }
                ListPolygonAct.deletePointsUnsused(ListPointAct);
            }
            else {
                // Normalises the rectangle so that dragging in any direction works.
                left1 = Math.Min(pointMouseDown.X, e.X);
                right1 = Math.Max(pointMouseDown.X, e.X);
                top1 = Math.Min(pointMouseDown.Y, e.Y);
                bottom1 = Math.Max(pointMouseDown.Y, e.Y);
                bool all;
                for(int i = 1; i < ListPolygonAct.Count; i++) {
                    all = true;
                    pp = (d_Polygon)ListPolygonAct[i];
                    foreach(d_ObjectNr o in pp.ListPointNr) {
                        x = ixVal((int)((o.Point.X.Val - minX) * scale));
                        y = pictureBox1.Height - dxz - (int)((o.Point.Z.Val - minZ) * scale);
                        if(x < left1 || x > right1 || y < top1 || y > bottom1)
                            all = false;
                    }
                    pp.Checked = all;
                }
                pictureBox1.Invalidate();
            }
            mouserect.coDrawRectangle = true;
        }

        /// <summary>
        /// Delete only acts when the button is enabled; the designer sets KeyPreview so the form
        /// receives the key first.
        /// </summary>
        private void Form_Polygon_EditFlat_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Delete) {
                if(toolStripButton_Delete.Enabled)
                    toolStripButton_Delete_Click(null, null);
            }
        }

        /// <summary>
        /// A new size changes scale and the margin, so a full repaint is needed.
        /// </summary>
        private void pictureBox1_SizeChanged(object sender, EventArgs e) {
            pictureBox1.Invalidate();
        }

        #endregion

        #region Edit openings

        /// <summary>
        /// For each inner polygon, records its bounding box in view coordinates (X from the left
        /// when viewed from inside, from the right when viewed from outside), the raw minima for
        /// later rescaling, and a shape number. The number is guessed from the point count and then
        /// verified by regenerating that shape from the box.
        /// </summary>
        private void makeListOpenings() {

            dPoly dd;
            d_Point pt;
            bool first;
            double xmin = 0.0, xmax = 0.0, zmin = 0.0, zmax = 0.0, d;
            string U = "#0.###";
            lpol.Clear();
            d_Polygon po;
            List_Point lp;
            int shapenr, nrpo, nr;
            for(int p = 1; p < ListPolygonAct.Count; p++) {
                po = (d_Polygon)ListPolygonAct[p];

                // Rechteck umhüllend bestimmen
                first = true;
                foreach(d_ObjectNr iii in po.ListPointNr) {
                    if(first) {
                        xmin = iii.Point.X.Val;
                        xmax = xmin;
                        zmin = iii.Point.Z.Val;
                        zmax = zmin;
                        first = false;
                    }
                    else {
                        if(xmin > iii.Point.X.Val) xmin = iii.Point.X.Val;
                        if(xmax < iii.Point.X.Val) xmax = iii.Point.X.Val;
                        if(zmin > iii.Point.Z.Val) zmin = iii.Point.Z.Val;
                        if(zmax < iii.Point.Z.Val) zmax = iii.Point.Z.Val;

                    }
                }
                dd = new dPoly();
                // From outside, X is the distance from maxX to the box's right edge, matching how
                // CreateListPoint applies xVal.
                if(FromInside)
                    dd.X.setValue_SI(xmin - minX, U);
                else
                    dd.X.setValue_SI(maxX - xmax, U);

                dd.Y.setValue_SI(zmin - minZ, U);
                dd.Width.setValue_SI(xmax - xmin, U);
                dd.Height.setValue_SI(zmax - zmin, U);
                dd.ParentComponent = po.ParentComponent;
                dd.idNr = po.IdentNr.Val;
                dd.xxmin = xmin;
                dd.zzmin = zmin;
                dd.poly = po;
                shapenr = -1;
                nrpo = po.ListPointNr.Count;
                if(nrpo == 4)
                    shapenr = 1; // rechteck
                else if(nrpo == 3)
                    shapenr = 2; // dreieck
                else if(nrpo == 24)
                    shapenr = 3; // Kreis
                else if(nrpo == 15)
                    shapenr = 4; // Gerundet, Rechteck

                // Test nach Form, ob eine möglich

                if(shapenr > 0) {
                    // The regenerated points are added to ListPointAct, and the pruning at the end
                    // removes them again.
                    lp = CreateListPoint(shapenr, dd.X.Val, dd.Y.Val, dd.Width.Val, dd.Height.Val);
                    lp.setAllChecked();
                    nr = 0;
                    // Each regenerated point is compared with every polygon point still marked
                    // Checked; a match within 0.003 counts and clears that mark so the point
                    // cannot match twice. The shape is kept only when all nrpo points matched;
                    // otherwise it is -1.
                    for(int ii = 0; ii < nrpo; ii++) {
                        pt = (d_Point)lp[ii];
                        for(int i = 0; i < nrpo; i++) {
                            if(po.ListPointNr.Point(i).Checked) {
                                d = d_Point.distance(pt, po.ListPointNr.Point(i));
                                if(d < 0.003) {
                                    nr++;
                                    po.ListPointNr.Point(i).Checked = false;
                                }
                            }
                        }
                    }
                    if(nr != nrpo)
                        shapenr = -1;
                }
                dd.Shape.Val = shapenr;
                dd.initialShape = shapenr;
                lpol.Add(dd);
            }
            ListPolygonAct.deletePointsUnsused(ListPointAct);
        }

        private void toolStripButtonList_Click(object sender, EventArgs e) {
            makeListOpenings();
            var f = new Form_EditOpenings(lpol, this);
            f.ShowDialog();
        }

        /// <summary>
        /// Returns the newly entered value if one was given, otherwise the old one.
        /// </summary>
        private double val(String_NV w1, String_NV w2) {
            if(w2.OK)
                return w2.Val;
            else
                return w1.Val;
        }

        /// <summary>
        /// Selects the polygon with the given ident; -1 never selects anything.
        /// </summary>
        public void newPolygonSelectedExtern(int idNr) {

            ListPolygonAct.setAllUnChecked();
            foreach(d_Polygon p in ListPolygonAct) {
                if(p.IdentNr.Val == idNr && p.IdentNr.Val != -1)
                    p.Checked = true;
            }
            pictureBox1.Refresh();
        }

        /// <summary>
        /// Rebuilds the working list from the rows in lpol, starting from a copy of the outer
        /// polygon with its inside list emptied. New rows need all four values and a shape. Rows
        /// with a changed value or shape are regenerated; unchanged rows re-add their existing
        /// polygon. On a failure, Yes continues, No stops and keeps what was built, and Cancel
        /// restores the previous list and sets aborted.
        /// </summary>
        public void createNewPolygons(out bool aborted) {
            dPoly dd;
            string error = "";
            bool ok = true, again = true;
            bool coCreate;
            double factorZ;
            d_Polygon pol1;
            List_Point lp1;
            var lpne = new List_Polygon();
            var lpne2 = ListPolygonAct;
            DialogResult ret;
            var pole = new d_Polygon();
            pole.Assign(ListPolygonAct[0]);
            pole.ListPolygonNrInside.Clear();
            pole.ParentComponent = ((d_Polygon)ListPolygonAct[0]).ParentComponent;

            lpne.Add(pole);
            lpne.SetMinUniqeIdentNr(1);

            aborted = false;
            // lpne2 still holds the previous list and outer polygon for Cancel.
            ListPolygonAct = lpne;
            polyAct = pole;
            for(int i = 0; i < lpol.Count; i++) {
                if(again) {
                    coCreate = true;
                    ListpolyCandidate.Clear();

                    dd = (dPoly)lpol[i];

                    // Test, ob möglich ist

                    if(dd.poly == null) {
                        // A row without a polygon needs every value, old or new, and a known
                        // shape.
                        if(!((dd.newX.OK || dd.X.OK) && (dd.newY.OK || dd.Y.OK) && (dd.newWidth.OK || dd.Width.OK) && (dd.newHeight.OK || dd.Height.OK)) || dd.Shape.Val == -1) {
                            ok = false;
                            coCreate = false;
                            error = SC_D.tr("Object") + ": " + (i + 1) + " " + SC_D.tr("can not be included, not complete or wrong data") + ".";
                        }
                    }
                    // A shape of -1 can only get here with an existing polygon, because new rows
                    // with -1 are rejected above.
                    if(coCreate && ((dd.newX.OK || dd.newY.OK || dd.newWidth.OK || dd.newHeight.OK) || (dd.initialShape != dd.Shape.Val))) {

                        if(dd.Shape.Val == -1) {
                            double xx, zz, factorX;
                            factorX = 1.0;
                            factorZ = 1.0;
                            // Left edge in plane units; from outside, X counts from maxX to the
                            // right edge, so with minX 0, maxX 10, X 2 and width 3 it is 10 - 2 -
                            // 3 = 5.
                            xx = FromInside ? val(dd.X, dd.newX) + minX : xVal(val(dd.X, dd.newX) + minX) - val(dd.Width, dd.newWidth);
                            zz = val(dd.Y, dd.newY) + minZ;
                            // Stretch factors relative to the old box; Width 2 with newWidth 3
                            // gives 1.5, applied to each point's offset from xxmin.
                            if(dd.newWidth.OK)
                                factorX = dd.newWidth.Val / dd.Width.Val;
                            if(dd.newHeight.OK)
                                factorZ = dd.newHeight.Val / dd.Height.Val;
                            lp1 = new List_Point();
                            for(int ii = 0; ii < dd.poly.ListPointNr.Count; ii++)
                                lp1.Add(ListPointAct.AddPoint(xx + (dd.poly.ListPointNr.Point(ii).X.Val - dd.xxmin) * factorX, 0, zz + (dd.poly.ListPointNr.Point(ii).Z.Val - dd.zzmin) * factorZ));
                            ok = TryInsertNewPolygon(null, lp1, ref error, val(dd.Width, dd.newWidth));
                        }
                        else {
                            ok = TryInsertNewPolygonOK(dd.Shape.Val, val(dd.X, dd.newX), val(dd.Y, dd.newY), val(dd.Width, dd.newWidth), val(dd.Height, dd.newHeight), ref error);
                        }
                    }
                    else {
                        if(coCreate && dd.poly != null) {
                            // Unchanged rows re-add the existing polygon object itself.
                            ok = ListPolygonAct.AddPolygon(true, true, dd.poly, ref error);
                            if(!ok) {
                                ListpolyCandidate.Add(dd.poly);
                                pictureBox1.Invalidate();
                            }
                        }
                    }

                    // Fragen, wenn nicht ok
                    if(ok) {
                        // The inserted polygon takes over the row's component when it has one.
                        pol1 = (d_Polygon)ListPolygonAct.last();
                        if(dd.ParentComponent != null) {
                            pol1.ParentComponent = dd.ParentComponent;
                        }
                        BreakIntoTriangles();
                    }
                    else {
                        ret = MessageBox.Show(error + "\n" + SC_D.tr("Continue") + " ?", SC_D.tr("Warning"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                        if(ret == DialogResult.Yes)
                            again = true;
                        else if(ret == DialogResult.No)
                            again = false;
                        else if(ret == DialogResult.Cancel) {
                            aborted = true;
                            again = false;
                            ListPolygonAct = lpne2;
                            polyAct = (d_Polygon)lpne2[0];
                        }
                    }
                    ListpolyCandidate.Clear();
                    pictureBox1.Refresh();
                }
            }
            // Prunes the points left over from regenerated or rejected shapes, then redraws the
            // final state.
            ListPolygonAct.deletePointsUnsused(ListPointAct);
            BreakIntoTriangles();
            pictureBox1.Refresh();
        }

        /// <summary>
        /// A double click opens the openings list, the same as the toolbar button.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e) {
            toolStripButtonList_Click(null, null);
        }
        #endregion

    }
}
