/*
 * A WinForms control that draws a compass rose with a red pointer and a black crossbar, both
 * rotated to Azimuth_Deg. Mouse input either picks one of eight orientation codes or a
 * whole-degree azimuth, depending on Kind_Edit. Two external data objects, one for orientation and
 * one for azimuth, are read through SC_D in setData and written back together on every accepted
 * click. Paint computes the centre and radii that the mouse hit-test reuses, so clicks only map
 * correctly after the control has painted once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;

namespace EvreNia
{
    /// <summary>
    /// Chooses the mouse behaviour and the sector layout: 16 sectors for Orientation, 8 for
    /// Azimuth.
    /// </summary>
    public enum enumOrientationAzimuth { Orientation, Azimuth };

    public class GraphEdit_OrientationAzimuth : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The second argument is the data object that changed: pDataOrientation or pDataAzimuth.
        /// </summary>
        public delegate void Notify_Change(Object sender, Object o);

        /// <summary>
        /// These are recomputed on each paint. XY0 is both the X and the Y of the centre, because
        /// the rose sits in the top-left square of the control.
        /// </summary>
        private int XY0, Radius1, Radius2, RadiusMax;
        /// <summary>
        /// An orientation code from 1 to 8. A click on the code already held does nothing.
        /// </summary>
        private int OrientationOld = 1;
        /// <summary>
        /// Tooltips come from an SC_D list only when this is above zero. Zero or -1 falls back to
        /// the built-in direction names.
        /// </summary>
        private int IndexList_Orientation = -1;
        private double AzimuthOld = 180;
        /// <summary>
        /// Set on MouseDown and cleared on MouseUp. It lets MouseMove repeat the click while the
        /// user drags in Azimuth mode.
        /// </summary>
        private bool MouseIsDown = false;
        Object pDataOrientation = null;
        Object pDataAzimuth = null;
        public enumOrientationAzimuth kindedit = enumOrientationAzimuth.Orientation;
        Notify_Change NotifyChange;
        /// <summary>
        /// Gates only SC_D.DataChangedNotify. The NotifyChange delegate and SC_D.Data_Changed still
        /// run when this is false.
        /// </summary>
        public bool NotifyChanges = true;

        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Degrees clockwise from north, in the range 0 to 359 when set by the mouse.
        /// </summary>
        private double azimuth_deg = 180;
        public enumOrientationAzimuth Kind_Edit
        { get { return kindedit; } set { kindedit = value; } }
        /// <summary>
        /// The current azimuth to be displayed as read-only output by the component.
        /// </summary>
        public double Azimuth_Deg
        {
            get { return azimuth_deg; }
            set
            {
                azimuth_deg = value;
                Refresh();
            }
        }
        public bool Notify_Changes
        { get { return NotifyChanges; } set { NotifyChanges = value; } }

        private bool DescriptOrient = true;
        /// <summary>
        /// Determines whether the compass rose direction should be displayed inside the
        /// component. True by default.
        /// </summary>
        public bool Description_Orientation
        {
            get { return DescriptOrient; }
            set
            {
                DescriptOrient = value;
                Refresh();
            }
        }
        /// <summary>
        /// Owns toolTip1, so Dispose releases the tooltip with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public GraphEdit_OrientationAzimuth()
        {
            InitializeComponent();
        }
        public void setNotifyChange(Notify_Change NotifyChange)
        {
            // Uses +=, so each call adds another handler, and a handler added twice fires twice.
            this.NotifyChange += NotifyChange;
        }
        public void setIndexListOrientation(int IndexList_Orientation)
        {
            this.IndexList_Orientation = IndexList_Orientation;
        }
        /// <summary>
        /// Assigns the mask (orientation) data that the component should synchronise with.
        /// </summary>
        /// <param name="pDataOrientation">The orientation data object to which the component
        /// should look up for the initial value.</param>
        public void setData(Object pDataOrientation)
        {
            // Only an int value in Orientation mode is read. A null or non-int value leaves the
            // display and pDataAzimuth as they were. For example, code 4 gives azs[3] = 90, so the
            // pointer turns east.
            this.pDataOrientation = pDataOrientation;
            if (kindedit == enumOrientationAzimuth.Orientation)
            {
                Object o = SC_D.getValue(pDataOrientation);
                if (o != null)
                {
                    if (o is int)
                    {
                        int iv = (int)o;
                        Azimuth_Deg = getAzimuth_Orient(iv);
                        AzimuthOld = Azimuth_Deg;
                        SC_D.Assign(pDataAzimuth, Azimuth_Deg);
                        OrientationOld = iv;
                        Invalidate();
                    }
                }
            }
        }
        /// <summary>
        /// Specifies the strategy of the picture's reaction to mouse input. Assigns the
        /// both angle data that the component should synchronise with.
        /// </summary>
        /// <param name="kind_edit">The respective angle kind of the reaction: edit orientacion or azimuth angle.</param>
        /// <param name="pDataOrientation">The orientation data object to which the component
        /// should look up for the initial value.</param>
        /// <param name="pDataAzimuth">The azimuth data object to which the component
        /// should look up for the initial value.</param>
        public void setData(enumOrientationAzimuth kind_edit, Object pDataOrientation, Object pDataAzimuth)
        {
            // kindedit and pDataAzimuth must be set before the call below, because setData checks
            // the mode and writes the derived azimuth into pDataAzimuth.
            kindedit = kind_edit;
            this.pDataAzimuth = pDataAzimuth;
            setData(pDataOrientation);
            if (kind_edit == enumOrientationAzimuth.Azimuth)
            {
                if (pDataAzimuth != null)
                {
                    // Unboxing requires the stored value to be a double. A negative value is
                    // ignored and the display is left unchanged.
                    double azim = (double)SC_D.getValue(pDataAzimuth);
                    if (azim >= 0)
                    {
                        Azimuth_Deg = azim;
                        AzimuthOld = Azimuth_Deg;
                        OrientationOld = getOrientation(azim);
                        SC_D.Assign(pDataOrientation, OrientationOld);
                        Invalidate();
                    }
                }
            }
        }
        /// <summary>
        /// Rotates counter-clockwise in y-up coordinates and truncates the result to int.
        /// </summary>
        private void XYRotated(double x, double y, double angle, out int xResult, out int yResult)
        {
            double SinA, CosA;
            SinA = Math.Sin(angle * Math.PI / 180.0);
            CosA = Math.Cos(angle * Math.PI / 180.0);
            xResult = (int)(x * CosA - y * SinA);
            yResult = (int)(x * SinA + y * CosA);
        }
        private void drawLineRotated(Pen pen, double x1, double y1, double x2, double y2, double angle, PaintEventArgs e)
        {
            int x, y, X, Y;
            XYRotated(x1, y1, angle, out x, out y);
            XYRotated(x2, y2, angle, out X, out Y);

            // Screen Y grows downward, so y is subtracted from the centre. The spoke angles are
            // symmetric about the x-axis, so the rotation direction does not change which lines
            // appear.
            e.Graphics.DrawLine(pen, XY0 + x, XY0 - y, XY0 + X, XY0 - Y);
        }
        /// <summary>
        /// The signs here are the reverse of XYRotated, so the shape turns clockwise on screen, as
        /// an azimuth does. For example, the tip (0,h) at 90 lands at (XY0+h, XY0), which is east.
        /// </summary>
        private void drawPolygon(double[] x, double[] y, double angle, Brush br, PaintEventArgs e)
        {
            Point[] p = new Point[x.Length];
            double SinA, CosA;
            SinA = Math.Sin(angle * Math.PI / 180.0);
            CosA = Math.Cos(angle * Math.PI / 180.0);
            for (int i = 0; i < p.Length; i++)
            {
                p[i].X = XY0 + (int)(x[i] * CosA + y[i] * SinA);
                p[i].Y = XY0 - (int)(-x[i] * SinA + y[i] * CosA);
            }
            e.Graphics.FillPolygon(br, p);
        }
        private void GraphEdit_OrientationAzimuth_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            int a = 0;
            // Reserves a margin of one letter plus 2 pixels on each side for the N/E/S/W labels.
            if (DescriptOrient) a = (int)Math.Max(e.Graphics.MeasureString("W", Font).Width, e.Graphics.MeasureString("W", Font).Height) + 2;
            // Half the shorter side minus the margin. With a 156x153 control and no labels,
            // RadiusMax and XY0 are both 76.
            RadiusMax = Math.Min(this.Width, this.Height) / 2 - a;
            XY0 = a + RadiusMax;
            // The rings and sectors are skipped on small controls. The pointer below is still
            // drawn, using the Radius1 left by the last paint that passed this test.
            if (RadiusMax > 10)
            {
                Radius2 = (int)(0.9 * RadiusMax);
                Radius1 = (int)(0.83 * RadiusMax);
                bool c = true;
                Brush br;
                int nf = 1;
                // Azimuth mode draws 8 sectors of 45° starting at 22.5°. Orientation mode draws 16
                // sectors of 22.5° starting at 11.25°, so each sector is centred on a compass
                // point.
                if (kindedit == enumOrientationAzimuth.Azimuth) nf = 2;
                for (float angle = (float)(nf * 11.25); angle < 360; angle += (float)(nf * 22.5))
                {
                    if (c) br = Brushes.Silver;
                    else br = Brushes.LightGray;
                    e.Graphics.FillPie(br, XY0 - Radius2, XY0 - Radius2, 2 * Radius2, 2 * Radius2, angle, (float)(nf * 22.5));
                    // c flips between the outer and the inner fill and once per sector, so
                    // neighbouring sectors alternate colours and each inner sector is the opposite
                    // colour of the outer one.
                    c = !c;
                    if (c) br = Brushes.Silver;
                    else br = Brushes.LightGray;
                    e.Graphics.FillPie(br, XY0 - Radius1, XY0 - Radius1, 2 * Radius1, 2 * Radius1, angle, (float)(nf * 22.5));
                }

                // The bound of 350 still includes the last spoke: 348.75 in Orientation mode and
                // 337.5 in Azimuth mode.
                for (float angle = (float)(nf * 11.25); angle < 350; angle += (float)(nf * 22.5))
                {
                    drawLineRotated(Pens.Gray, 0, 0, RadiusMax, 0, angle, e);
                }
                e.Graphics.DrawEllipse(Pens.Gray, XY0 - RadiusMax, XY0 - RadiusMax, 2 * RadiusMax, 2 * RadiusMax);
                e.Graphics.DrawEllipse(Pens.Gray, XY0 - Radius1, XY0 - Radius1, 2 * Radius1, 2 * Radius1);
                e.Graphics.DrawEllipse(Pens.Gray, XY0 - Radius2, XY0 - Radius2, 2 * Radius2, 2 * Radius2);
            }
            // Arrow half-width w is 10% of Radius1. The tip is at h and the tail at 65% of h below
            // the centre, with a notch of depth w.
            int w = (int)(0.1 * Radius1),
                h = (Radius1 - 1),
                h1 = (int)(0.65 * h);
            drawPolygon(new double[] { 0, w, w, 0, -w, -w },
                        new double[] { h, h - w, -h1, -h1 + w, -h1, h - w }, Azimuth_Deg,
                        Brushes.Red, e);
            // A flat rectangle, 77% of Radius1 long on each side and 11% high on each side, turned
            // with the pointer so it lies across it.
            int bb = (int)(0.77 * Radius1);
            int bh = (int)(0.11 * Radius1);
            drawPolygon(new double[] { -bb, bb, bb, -bb }, new double[] { bh, bh, -bh, -bh },
                               Azimuth_Deg, Brushes.Black, e);
            if (DescriptOrient)
            {
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;
                // W is drawn at x = 0, inside the margin reserved above. N, E and S are anchored
                // just outside the outer circle.
                e.Graphics.DrawString("W", Font, Brushes.Black, 0, XY0, strFormat);
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Far;
                e.Graphics.DrawString("N", Font, Brushes.Black, XY0, XY0 - RadiusMax, strFormat);
                strFormat.Alignment = StringAlignment.Near;
                strFormat.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString("E", Font, Brushes.Black, XY0 + RadiusMax, XY0, strFormat);
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Near;
                e.Graphics.DrawString("S", Font, Brushes.Black, XY0, XY0 + RadiusMax, strFormat);
            }
        }

        /// <summary>
        /// Converts a mouse pixel to a whole-degree azimuth. Hits closer than 6 pixels to the
        /// centre or beyond RadiusMax fail and hide the tooltip. Atan2 gives -180..180
        /// counter-clockwise from east, which is remapped: up 90 gives 0, right 0 gives 90, down
        /// -90 gives 180, left 180 gives 270, and up-left 135 gives 315.
        /// </summary>
        private bool getAzimuthXY(int X, int Y, out double azimuth_Y)
        {
            bool res = false;
            azimuth_Y = 0;
            X -= XY0;
            Y = XY0 - Y;
            double angle;
            int Centr;
            // The distance is truncated to an int before the range test.
            Centr = (int)Math.Sqrt(X * X + Y * Y);
            if (Centr > 5 && Centr <= RadiusMax)
            {
                angle = Math.Atan2(Y, X) * 180 / Math.PI;
                angle = Math.Round(angle);
                if (angle < 0) angle = 90 - angle;
                else if (angle <= 90) angle = 90 - angle;
                else angle = 450 - angle;
                res = true;
                azimuth_Y = angle;
            }
            else toolTip1.Active = false;
            return res;
        }
        private int getOrientation(double angle)
        {
            // The flag tells SC_D which editing mode is active.
            return SC_D.getOrientation(angle, kindedit == enumOrientationAzimuth.Azimuth);
        }
        private int getOrientationXY(int X, int Y)
        {
            // -1 signals a point outside the active ring.
            int res = -1;
            double angle;
            if (getAzimuthXY(X, Y, out angle))
                res = getOrientation(angle);
            return res;
        }
        private void setToolTipOrientation(int io)
        {
            if (IndexList_Orientation > 0)
            {
                toolTip1.SetToolTip(this, SC_D.getListDatafromNr_Name(IndexList_Orientation, io));
                return;
            }
            // The order matches the azs table in getAzimuth_Orient: code 1 is South/180 and code 8
            // is North/0. io must be between 1 and 8 to index this array.
            string[] ts = new string[] { "South", "South-East", "South-West", "East", "West", "North-East", "North-West", "North" };
            toolTip1.SetToolTip(this, SC_D.tr(ts[io - 1]));
        }
        private void GraphEdit_OrientationAzimuth_MouseMove(object sender, MouseEventArgs e)
        {
            // Orientation mode shows the direction name under the cursor. Azimuth mode shows
            // degrees, and while the button is held it also applies the value, so dragging turns
            // the pointer.
            if (kindedit == enumOrientationAzimuth.Orientation)
            {
                int io = getOrientationXY(e.X, e.Y);
                if (io > 0)
                {
                    setToolTipOrientation(io);
                    toolTip1.Active = true;
                }
                else toolTip1.Active = false;
            }
            else if (kindedit == enumOrientationAzimuth.Azimuth)
            {
                double azimuth;
                if (getAzimuthXY(e.X, e.Y, out azimuth))
                {
                    // The value is already rounded to a whole degree, so this prints an integer
                    // such as 45.
                    toolTip1.SetToolTip(this, azimuth.ToString("##0"));
                    toolTip1.Active = true;
                    if (MouseIsDown) GraphEdit_OrientationAzimuth_MouseDown(sender, e);
                }
            }
            else toolTip1.Active = false;
        }
        private double getAzimuth_Orient(int io)
        {
            double[] azs = { 180, 135, 225, 90, 270, 45, 315, 0 };
            // Codes outside 1..8 map to 0, the same as North.
            if (io >= 1 && io <= azs.Length)
                return azs[io - 1];
            else
                return 0;
        }
        private void GraphEdit_OrientationAzimuth_MouseDown(object sender, MouseEventArgs e)
        {
            // Set before the hit test, so dragging into the ring after pressing outside it still
            // applies values.
            MouseIsDown = true;
            if (kindedit == enumOrientationAzimuth.Orientation)
            {
                int io = getOrientationXY(e.X, e.Y);
                if (io > 0)
                {
                    // Re-clicking the current code writes and notifies nothing.
                    if (io != OrientationOld)
                    {
                        bool con_ok = true;
                        if (pDataOrientation != null)
                        {
                            NamedData n_d = SC_D.getNamedData(pDataOrientation);
                            if (n_d != null)
                                if (n_d.ValidNumbers != null)
                                {
                                    // When ValidNumbers is present, only the codes it lists are
                                    // accepted. An empty list rejects every code, and a rejected
                                    // click is silently ignored.
                                    con_ok = false;
                                    foreach (int y in n_d.ValidNumbers)
                                        if (y == io) con_ok = true;
                                }
                        }
                        if (con_ok)
                        {
                            // The order is: write the data, move the pointer (the setter
                            // repaints), then notify through the delegate, through
                            // DataChangedNotify if NotifyChanges is true, and finally through
                            // Data_Changed.
                            SC_D.Assign(pDataOrientation, io);
                            Azimuth_Deg = getAzimuth_Orient(io);

                            OrientationOld = io;
                            SC_D.Assign(pDataAzimuth, Azimuth_Deg);

                            if (NotifyChange != null) NotifyChange(this, pDataOrientation);
                            if (NotifyChanges) SC_D.DataChangedNotify(this, pDataOrientation);
                            SC_D.Data_Changed();
                        }
                    }
                }
            }
            else if (kindedit == enumOrientationAzimuth.Azimuth)
            {
                double azimuth;
                if (getAzimuthXY(e.X, e.Y, out azimuth))
                {
                    // An exact comparison is reliable because both values are rounded whole
                    // degrees.
                    if (azimuth != AzimuthOld)
                    {
                        Azimuth_Deg = azimuth;
                        AzimuthOld = azimuth;
                        SC_D.Assign(pDataAzimuth, Azimuth_Deg);
                        OrientationOld = getOrientation(azimuth);
                        SC_D.Assign(pDataOrientation, OrientationOld);

                        if (NotifyChange != null) NotifyChange(this, pDataAzimuth);
                        if (NotifyChanges) SC_D.DataChangedNotify(this, pDataAzimuth);
                        SC_D.Data_Changed();
                    }
                }
            }
        }
        /// <summary>
        /// Ends the drag started in MouseDown.
        /// </summary>
        private void GraphEdit_OrientationAzimuth_MouseUp(object sender, MouseEventArgs e)
        {
            MouseIsDown = false;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the paint and mouse handlers, enables double buffering to avoid flicker while
        /// dragging, and shows tooltips after 50 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 50;
            // 
            // GraphEdit_OrientationAzimuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "GraphEdit_OrientationAzimuth";
            this.Size = new System.Drawing.Size(156, 153);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphEdit_OrientationAzimuth_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphEdit_OrientationAzimuth_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphEdit_OrientationAzimuth_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphEdit_OrientationAzimuth_MouseUp);
            this.ResumeLayout(false);

        }
    }
}
