/*
 * Drives the 3D view by reflection. Field reads the forms' private fields, Raise calls their
 * protected On* handlers so mouse and toolbar events arrive without real input, and Answering
 * works dialogs from a 50 ms UI timer while the action that opened them still runs. OnScreen,
 * Front and FrontSurface project model points to control pixels with the view's AbsMatrix and clip
 * box, so a click lands where a surface really shows. Each test takes ProgramStart's shared main
 * window and starts a new project with New_Data; the main window and formOGL outlive each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoRia;
using OpenTK.Graphics.OpenGL;
using Xunit;

namespace Building_3D.Tests
{
    /// <summary>
    /// The main window's 3D view (FormInt_OGL with its OGL_View on the GL control) as a user works it: the building
    /// wizard from the view's toolbar, mouse clicks, wheel and drags on the view, the toolbar's turn and zoom buttons.
    /// </summary>
    public class View3DTests
    {
        /// <summary>
        /// Read from formOGL's private field on every use, so it is whichever GL control the view
        /// form holds at that moment.
        /// </summary>
        static OpenTK.GLControl GL_ => Field<OpenTK.GLControl>(SC_ProgData.formOGL, "glControlMain");
        static OGL_View View => SC_ProgData.formOGL.OGL;

        /// <summary>
        /// Looks only on x's runtime type; GetField does not return private fields declared in a
        /// base class.
        /// </summary>
        static T Field<T>(object x, string name) =>
            (T)x.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(x);

        /// <summary>
        /// The overload is chosen by e's runtime type, so a MouseEventArgs picks
        /// OnMouseDown(MouseEventArgs) and a ToolStripItemClickedEventArgs picks OnItemClicked; the
        /// handler runs at once on the calling thread.
        /// </summary>
        static void Raise(object c, string on, EventArgs e) =>
            c.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        /// <summary>
        /// Coordinates are rounded to whole pixels with .NET's default half-to-even rounding (43.5
        /// gives 44, 42.5 gives 42). Clicks is always 1, and delta carries the wheel's turn, 120
        /// per notch.
        /// </summary>
        static void Mouse(string on, MouseButtons b, PointF p, int delta = 0) =>
            Raise(GL_, on, new MouseEventArgs(b, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), delta));

        /// <summary>Runs action; each form of type T that comes up meanwhile is handed to answer (once).</summary>
        static List<T> Answering<T>(Action<T> answer, Action action) where T : Form
        {
            // seen is both the result and the guard that answers each form once, even though the
            // form stays open over later ticks.
            var seen = new List<T>();
            // A Windows Forms timer ticks on the UI thread from whatever message loop is running,
            // including a modal loop that action entered, so answer can work a dialog while action
            // is still blocked in it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied first because answer may close one, which changes
                // Application.OpenForms; a form not yet visible is left for a later tick.
                foreach (T f in Application.OpenForms.OfType<T>().ToList())
                    if (!seen.Contains(f) && f.Visible) { seen.Add(f); answer(f); }
            };
            timer.Start();
            // The timer is stopped in finally, so a throwing action leaves no timer behind to
            // answer forms in later tests.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>A new project; the view's Generate button, the wizard's OK: the building it makes.</summary>
        static d_Building NewProjectWithGeneratedBuilding()
        {
            ProgramStart.MainWindow();
            // An empty project, so Generate asks nothing before the wizard (compare
            // GeneratingOverABuildingAsksFirst).
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            // While the Generate button's click runs, the timer presses the wizard's button1, its
            // OK.
            var wizards = Answering<Form_GenerateBuilding>(w => Field<Button>(w, "button1").PerformClick(),
                () => Field<ToolStripButton>(SC_ProgData.formOGL, "toolStripButton_Generate").PerformClick());
            // Exactly one wizard must have come up; none means the button opened nothing.
            Assert.Single(wizards);
            Application.DoEvents();
            return SC_ProgData.VariantAct.Building;
        }

        /// <summary>
        /// The view as it paints: its pixels read back after the GL control's Paint (from the back buffer, which Mesa
        /// keeps over the swap; the control may stand partly off the screen).
        /// </summary>
        static Color[,] Pixels()
        {
            var gl = GL_;
            // Refresh paints the control at once, so the back buffer holds the current frame;
            // MakeCurrent directs the GL calls that follow to this control's context.
            gl.Refresh();
            gl.MakeCurrent();
            var px = new byte[gl.Width * gl.Height * 3];
            // Rows are read without padding. With the default alignment of 4, a row of 101 pixels
            // (303 bytes) would take 304, and the index below would drift.
            GL.PixelStore(PixelStoreParameter.PackAlignment, 1);
            GL.ReadPixels(0, 0, gl.Width, gl.Height, PixelFormat.Rgb, PixelType.UnsignedByte, px);
            var c = new Color[gl.Width, gl.Height];
            for (int y = 0; y < gl.Height; y++)
                for (int x = 0; x < gl.Width; x++)
                {
                    // GL returns rows bottom first, so screen row y is GL row Height-1-y: with
                    // Height 400, y = 0 reads row 399.
                    int i = ((gl.Height - 1 - y) * gl.Width + x) * 3;
                    c[x, y] = Color.FromArgb(px[i], px[i + 1], px[i + 2]);
                }
            return c;
        }

        static int NotBackground(Color[,] px)
        {
            // Only R, G and B are compared; the count is the pixels whose colour differs from the
            // view's background.
            Color bk = View.ColorBackGround;
            return px.Cast<Color>().Count(c => c.R != bk.R || c.G != bk.G || c.B != bk.B);
        }

        /// <summary>Where a point of the model shows on the GL control (the view's orthographic projection).</summary>
        static PointF OnScreen(OGL_Vector p)
        {
            OGL_View v = View;
            // AbsMatrix takes model to view coordinates. x is scaled from [X1Clip, X2Clip] to [0,
            // Width], and y is flipped because screen rows grow downward. With clip x from -10 to
            // 10 and Width 400, w.x = 0 lands at 200, and w.y = Y2Clip lands on row 0.
            OGL_Vector w = v.AbsMatrix * p;
            return new PointF((float)((w.x - v.X1Clip) / (v.X2Clip - v.X1Clip) * GL_.Width),
                              (float)((v.Y2Clip - w.y) / (v.Y2Clip - v.Y1Clip) * GL_.Height));
        }

        /// <summary>
        /// A filled surface and a control point inside it where it is the front one (found by casting a ray through
        /// the triangles of all filled surfaces).
        /// </summary>
        static d_Polygon FrontSurface(out PointF at)
        {
            // Only polygons with drawKind above 2 and a parent component take part.
            var filled = View.Building.openGL.ListPolygon.Cast<d_Polygon>().Where(p => p.drawKind > 2 && p.ParentComponent != null).ToList();
            // Polygons with the most triangle entries are tried first. Each triangle's centroid is
            // projected and kept if Front finds this same polygon foremost there. If no centroid
            // qualifies, the throw below ends the test.
            foreach (d_Polygon p in filled.OrderByDescending(p => p.Triangles.Count))
                for (int i = 0; i < p.Triangles.Count; i += 3)
                {
                    // Triangles is a flat list of vertices, three consecutive entries per
                    // triangle, hence the step of 3.
                    var t = new[] { 0, 1, 2 }.Select(k => (OGL_Vector)p.Triangles[i + k]).ToArray();
                    at = OnScreen(new OGL_Vector((t[0].x + t[1].x + t[2].x) / 3, (t[0].y + t[1].y + t[2].y) / 3, (t[0].z + t[1].z + t[2].z) / 3));
                    if (Front(filled, at) == p) return p;
                }
            throw new InvalidOperationException("no surface in front");
        }

        static d_Polygon Front(List<d_Polygon> polygons, PointF at)
        {
            // front stays null, and null is returned, when at lies inside no triangle.
            d_Polygon front = null;
            double zMax = double.MinValue;
            foreach (d_Polygon p in polygons)
                for (int i = 0; i < p.Triangles.Count; i += 3)
                {
                    var s = new PointF[3];
                    var z = new double[3];
                    for (int k = 0; k < 3; k++)
                    {
                        s[k] = OnScreen((OGL_Vector)p.Triangles[i + k]);
                        z[k] = (View.AbsMatrix * (OGL_Vector)p.Triangles[i + k]).z;
                    }
                    // d is the denominator of the barycentric coordinates, twice the triangle's
                    // signed screen area; a triangle seen edge-on gives d near zero and is
                    // skipped.
                    double d = (s[1].Y - s[2].Y) * (s[0].X - s[2].X) + (s[2].X - s[1].X) * (s[0].Y - s[2].Y);
                    if (Math.Abs(d) < 1e-9) continue;
                    // a and b weight vertices 0 and 1 at the point, and c weights vertex 2; the
                    // three always sum to 1.
                    double a = ((s[1].Y - s[2].Y) * (at.X - s[2].X) + (s[2].X - s[1].X) * (at.Y - s[2].Y)) / d;
                    double b = ((s[2].Y - s[0].Y) * (at.X - s[2].X) + (s[0].X - s[2].X) * (at.Y - s[2].Y)) / d;
                    double c = 1 - a - b;
                    // Each weight must be at least 0.02, which keeps the point inside the triangle
                    // and clear of its edges, where a neighbouring surface could claim it as well:
                    // a = 0.01 is rejected.
                    if (a < 0.02 || b < 0.02 || c < 0.02) continue;
                    // Depth is interpolated with the same weights; the largest view z counts as
                    // nearest, so the highest zz at this point wins.
                    double zz = a * z[0] + b * z[1] + c * z[2];
                    if (zz > zMax) { zMax = zz; front = p; }
                }
            return front;
        }

        [Fact]
        public void BuildingTheWizardMakesIsDrawnInTheView()
        {
            ProgramStart.MainWindow();
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            // The pixels of the empty project, the axes alone, serve as the baseline.
            int axesOnly = NotBackground(Pixels());
            d_Building b = NewProjectWithGeneratedBuilding();
            Assert.NotEmpty(b.ListComponent);
            Assert.Same(b, View.Building);
            int drawn = NotBackground(Pixels());
            Assert.True(drawn > axesOnly + 5000, drawn + " pixels drawn, " + axesOnly + " with the axes alone");
        }

        [Fact]
        public void ClickOnASurfaceSelectsItsComponentAndClickOnNothingClearsIt()
        {
            NewProjectWithGeneratedBuilding();
            d_Polygon p = FrontSurface(out PointF at);
            d_Component c = p.ParentComponent;

            Mouse("OnMouseDown", MouseButtons.Left, at);
            Mouse("OnMouseUp", MouseButtons.Left, at);

            // Selecting is expected to set drawKind to 5 and to choose the whole component: as
            // many polygons as c has polygon numbers, all of them c's, with c's tree node
            // selected.
            Assert.Equal(5, p.drawKind);
            Assert.Equal(c.ListPolygonNr.Count, View.ListChoosenPolygons.Count);
            Assert.All(View.ListChoosenPolygons.Cast<d_Polygon>(), q => Assert.Same(c, q.ParentComponent));
            Assert.Same(c.TN, SC_ProgData.Linked_TreeView.SelectedNode);

            // Near the top left corner no model shows; a mouse down alone there is expected to
            // empty the selection and uncheck the surface.
            Mouse("OnMouseDown", MouseButtons.Left, new PointF(2, 2));
            Assert.Empty(View.ListChoosenPolygons);
            Assert.False(p.Checked);
        }

        [Fact]
        public void PropertiesOfThePickedSurfaceOpenItsComponent_CancelLeavesItAsItWas()
        {
            NewProjectWithGeneratedBuilding();
            d_Polygon p = FrontSurface(out PointF at);
            d_Component c = p.ParentComponent;
            Mouse("OnMouseDown", MouseButtons.Left, at);
            Mouse("OnMouseUp", MouseButtons.Left, at);

            Mouse("OnMouseDown", MouseButtons.Right, at);
            // The item is matched by its translated text, so it is found in whichever language is
            // loaded.
            ToolStripItem properties = GL_.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == SC_D.tr("Properties"));
            List<Form_ComponentKind> dialogs = null;
            // Boxes get Yes while the inner timer works the component dialog: linkedCheckBox2 is
            // checked, then Cancel is pressed, and the box asking to confirm the cancel is
            // answered Yes.
            var boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.Yes, () =>
                dialogs = Answering<Form_ComponentKind>(d =>
                {
                    Field<TallaNia.LinkedCheckBox>(d, "linkedCheckBox2").Checked = true;
                    Field<Button>(d, "button_Cancel").PerformClick();
                }, () => Raise(GL_.ContextMenuStrip, "OnItemClicked", new ToolStripItemClickedEventArgs(properties))));

            // The dialog must have opened on c itself, the cancel must have asked first, and c's
            // ConditionalNotVisible must still be false.
            Assert.Same(c, Field<d_Component>(Assert.Single(dialogs), "dcOrig"));
            Assert.Contains(boxes, b => b.Contains("Do you really want to Cancel"));
            Assert.False(c.ConditionalNotVisible.Val);
        }

        [Fact]
        public void FreeFormOpening_ChangedInTheOpeningsList_SeenFromOutside_KeepsItsShapeAndPlace()
        {
            NewProjectWithGeneratedBuilding();
            // The front surface is clicked so that the Windows/Openings button edits it.
            FrontSurface(out PointF at);
            Mouse("OnMouseDown", MouseButtons.Left, at);
            // A polygon's corners as sorted "x;z" pairs rounded to 4 places, so point order and
            // small float differences do not change the string.
            Func<d_Polygon, string> corners = p => string.Join(" ", p.getListPoint().Cast<d_Point>()
                .Select(q => Math.Round(q.X.Val, 4) + ";" + Math.Round(q.Z.Val, 4)).OrderBy(c => c));
            string before = null, after = null;
            int view = 0;
            ProgramStart.AnsweringMessageBoxes(DialogResult.Yes, () =>
                Answering<Form_Polygon_EditFlat>(f =>
                {
                    // Read while the editor is open, for the assertion below that it is 1.
                    view = SC_ProgData.Options.OptionsView.ViewInsideOutsideEditOpenings.Val;
                    // a triangle with its apex off its middle: a free form
                    var lp = new List_Point();
                    // Points are placed relative to the editor's minX and minZ; the apex at x 0.6
                    // is off the base's middle at 1.0.
                    foreach (var (x, z) in new[] { (0.5, 0.5), (1.5, 0.5), (0.6, 1.5) })
                        lp.Add(f.ListPointAct.AddPoint(f.minX + x, 0, f.minZ + z));
                    string er = "";
                    // before stays null when the insert fails, and the NotNull assertion below
                    // then fails.
                    if (f.TryInsertNewPolygon(null, lp, ref er, 0)) before = corners((d_Polygon)f.ListPolygonAct.last());
                    // the list: the triangle's x entered again, OK
                    Answering<Form_EditOpenings>(o =>
                    {
                        // Single takes the one entry with Shape -1, the free form, and throws if
                        // there are none or several; newX receives the same X, an edit that moves
                        // nothing.
                        dPoly d = Field<List_Poly>(f, "lpol").Cast<dPoly>().Single(p => p.Shape.Val == -1);
                        d.newX.s = d.X.s;
                        Field<Button>(o, "button_OK").PerformClick();
                    }, () => Field<ToolStripButton>(f, "toolStripButtonList").PerformClick());
                    // All three-corner polygons after OK, joined with "|": a match with before
                    // means exactly one triangle is left, with unchanged corners.
                    after = string.Join("|", f.ListPolygonAct.Cast<d_Polygon>().Where(p => p.ListPointNr.Count == 3).Select(corners));
                    f.Close();
                }, () => Raise(Field<ToolStripButton>(SC_ProgData.formOGL, "toolStripButton_WindowsOpenings"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0))));
            Assert.Equal(1, view);   // seen from outside
            Assert.NotNull(before);
            Assert.Equal(before, after);
        }

        [Fact]
        public void GeneratingOverABuildingAsksFirst_NoLeavesItAsItWas()
        {
            d_Building b = NewProjectWithGeneratedBuilding();
            var components = b.ListComponent.Cast<d_Component>().ToList();
            List<Form_GenerateBuilding> wizards = null;

            // The question box is answered No; any wizard that still came up would be closed and
            // counted.
            var boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.No, () =>
                wizards = Answering<Form_GenerateBuilding>(w => w.Close(),
                    () => Field<ToolStripButton>(SC_ProgData.formOGL, "toolStripButton_Generate").PerformClick()));

            Assert.Contains(boxes, t => t.Contains("You are going to generate new building"));
            Assert.Empty(wizards);
            // The same components, in the same order, as before the question.
            Assert.Equal(components, b.ListComponent.Cast<d_Component>());
        }

        [Fact]
        public void ClickOnAnAxisThenTheWheelTurnsTheViewAboutIt()
        {
            NewProjectWithGeneratedBuilding();
            OGL_View v = View;
            // A point a quarter of projectionSize up the model z axis; clicking it is expected to
            // select axis 3.
            PointF onZ = OnScreen(new OGL_Vector(0, 0, v.projectionSize / 4));
            Mouse("OnMouseDown", MouseButtons.Left, onZ);
            Mouse("OnMouseUp", MouseButtons.Left, onZ);
            Assert.Equal(3, v.NrAxisChecked);
            // One notch of 120 is expected to turn the view about z by RotStep × 120, applied
            // after the current AbsMatrix.
            OGL_Matrix expected = v.AbsMatrix * OGL_Matrix.ZRotationMatrix(v.RotStep * 120);
            // Pixel hash: it starts at 17, and each colour is folded in as h*31+c. Overflow wraps
            // in C#'s default unchecked context, so a changed pixel almost surely changes the
            // result.
            int before = Pixels().Cast<Color>().Select(c => c.ToArgb()).Aggregate(17, (h, c) => h * 31 + c);

            Mouse("OnMouseWheel", MouseButtons.None, onZ, 120);

            for (int i = 0; i < 16; i++) Assert.Equal(expected.m[i], v.AbsMatrix.m[i], 9);
            Assert.NotEqual(before, Pixels().Cast<Color>().Select(c => c.ToArgb()).Aggregate(17, (h, c) => h * 31 + c));
        }

        [Fact]
        public void ZoomButtonZoomsInWhileHeld_ThenTheWheelZooms()
        {
            NewProjectWithGeneratedBuilding();
            OGL_View v = View;
            ToolStripButton zoom = Field<ToolStripButton>(SC_ProgData.formOGL, "toolStripButton_Zoom");
            double size = v.projectionSize;

            // The button is pressed and held; the loop pumps messages for up to 100 × 10 ms until
            // projectionSize changes.
            Raise(zoom, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            for (int i = 0; i < 100 && v.projectionSize == size; i++) { System.Threading.Thread.Sleep(10); Application.DoEvents(); }
            Raise(zoom, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // A smaller projection means zoomed in, and NrAxisChecked -1 means no axis is
            // selected.
            Assert.True(v.projectionSize < size);
            Assert.Equal(-1, v.NrAxisChecked);
            size = v.projectionSize;
            // Another round of messages after the release must leave the size alone: zooming stops
            // when the button is up.
            Application.DoEvents();
            Assert.Equal(size, v.projectionSize);

            Mouse("OnMouseWheel", MouseButtons.None, new PointF(10, 10), -120);
            // Expected growth is 120·100·ZoomStep; with ZoomStep 1e-5, for instance, the
            // projection grows by 12 %.
            Assert.Equal(size * (1 + 120 * 100 * v.ZoomStep), v.projectionSize, 9);
        }

        [Fact]
        public void DragWithTheLeftButtonMovesTheViewWithTheMouse()
        {
            NewProjectWithGeneratedBuilding();
            OGL_View v = View;
            d_Point corner = (d_Point)v.Building.openGL.ListPoint[0];
            var model = new OGL_Vector(corner.X.Val, corner.Y.Val, corner.Z.Val);
            // Painting once first makes the view's matrix and clip box current before the corner
            // is projected.
            Pixels();
            PointF before = OnScreen(model);

            // The cursor and the event points both move by (40, 30); the model point must move on
            // screen by the same amount, to 2 decimals.
            Cursor.Position = new Point(300, 300);
            Application.DoEvents();
            Mouse("OnMouseDown", MouseButtons.Left, new PointF(3, 3));
            Cursor.Position = new Point(340, 330);
            Application.DoEvents();
            Mouse("OnMouseMove", MouseButtons.Left, new PointF(43, 33));
            Mouse("OnMouseUp", MouseButtons.Left, new PointF(43, 33));
            Pixels();

            PointF after = OnScreen(model);
            Assert.Equal(40, after.X - before.X, 2);
            Assert.Equal(30, after.Y - before.Y, 2);
        }

        /// <summary>The forms and controls whose designer code reads resources, made as the program makes them.</summary>
        [Theory]
        [InlineData("Form_MainWindow")]
        [InlineData("FormInt_OGL")]
        [InlineData("FormInt_OGL_3Dobject")]
        [InlineData("Form_DB_Universal")]
        [InlineData("Form_DB_EditCatalogues")]
        [InlineData("Form_FilmViewer_ChoosingBase")]
        [InlineData("Form_Extern")]
        [InlineData("Form_ClimateEditGeneralDB")]
        [InlineData("Form_ClimateGenerall_WUFIplus")]
        [InlineData("Form_GenerateBuilding")]
        [InlineData("Form_BuildingGeneral")]
        [InlineData("Form_Polygon_EditFlat")]
        [InlineData("EditTable")]
        [InlineData("GraphEdit_Points")]
        [InlineData("Output_Component")]
        public void FormOpensWithItsResources(string name)
        {
            Form_MainWindow main = ProgramStart.MainWindow();
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            // Host for controls that are not top-level forms.
            var host = new Form();
            Control c;
            switch (name)
            {
                case "Form_MainWindow": c = main; break;
                case "FormInt_OGL": c = SC_ProgData.formOGL; break;
                case "FormInt_OGL_3Dobject": c = new FormInt_OGL_3Dobject(host, null, 12); break;
                case "Form_DB_Universal": c = new Form_DB_Universal(0, null); break;
                case "Form_DB_EditCatalogues": c = new Form_DB_EditCatalogues(0, true, 0, 0, 1); break;
                case "Form_FilmViewer_ChoosingBase": c = new Form_FilmViewer_ChoosingBase(); break;
                case "Form_ClimateEditGeneralDB": c = new Form_ClimateEditGeneralDB(); break;
                case "Form_ClimateGenerall_WUFIplus": c = new Form_ClimateGenerall_WUFIplus(); break;
                case "Form_GenerateBuilding": c = new Form_GenerateBuilding(SC_ProgData.VariantAct); break;
                case "Form_BuildingGeneral": c = new Form_BuildingGeneral(); break;
                case "EditTable": c = new MelmeLio.EditTable(); break;
                case "GraphEdit_Points": c = new EvreNia.GraphEdit_Points(); break;
                case "Output_Component": c = new RS_Output.Output_Component(); break;
                case "Form_Polygon_EditFlat":
                    // a surface picked in the view, the view's Windows/Openings button
                    NewProjectWithGeneratedBuilding();
                    d_Polygon p = FrontSurface(out PointF at);
                    Mouse("OnMouseDown", MouseButtons.Left, at);
                    var edits = Answering<Form_Polygon_EditFlat>(f => f.Close(), () =>
                        Raise(Field<ToolStripButton>(SC_ProgData.formOGL, "toolStripButton_WindowsOpenings"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                    Assert.Same(p, Assert.Single(edits).polyOrig);
                    return;
                case "Form_Extern":
                    // the view's expand button moves the view into Form_Extern, closing it moves it back
                    Control panel = SC_ProgData.formOGL.Parent;
                    Control held = null;
                    // held records formOGL's parent while Form_Extern is open; it must be that
                    // Form_Extern, and after closing, the view must be back in panel.
                    var ext = Answering<Form_Extern>(f => { held = SC_ProgData.formOGL.Parent; f.Close(); },
                        () => Field<ToolStripButton>(SC_ProgData.formOGL, "toolStripButton_BigSmall").PerformClick());
                    Assert.Same(Assert.Single(ext), held);
                    Assert.Same(panel, SC_ProgData.formOGL.Parent);
                    held.Dispose(); // closed, the dialog still holds its timer
                    return;
                default: throw new ArgumentException(name);
            }
            // A control with no parent that is not a top-level form is put into host so that it
            // can show; the main window and formOGL already have their places.
            if (c.Parent == null && !(c is Form f && f.TopLevel)) host.Controls.Add(c);
            host.Show();
            c.Show();
            Application.DoEvents();
            Assert.True(c.Visible, name);
            // The main window and formOGL are shared across tests, so they are kept.
            if (c != main && c != SC_ProgData.formOGL) c.Dispose();
            host.Dispose();
        }
    }
}
