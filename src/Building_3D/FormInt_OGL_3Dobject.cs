/*
 * A borderless child form that hosts an OpenTK GL control under a toolbar and hands drawing and
 * view control to an OGL_View_3Dobject. The constructor docks the form into the given parent and
 * builds the view over glControlMain with the external draw delegate. setData then picks which
 * model, a d_3Dobject or a d_Construction, the toolbar reflects. Rotate, centre and zoom buttons
 * act on mouse down, and release calls stopTimer; scope and transparency choices are kept in
 * public fields and trigger a redraw. GL paint and resize are ignored until the control's Load
 * event sets loaded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TallaNia;
using BranoRia;

namespace Building_3D
{
	public class FormInt_OGL_3Dobject : Form
	{
		private d_3Dobject O3D;
        private d_Construction dC=null;
        private d_3DobjectBasic O3DBasic=null;
		public OGL_View_3Dobject OGL=null;

        public int X_PosFormExtern=-1, Y_PosFormExtern=-1, Width_PosFormExtern=-1, Height_PosFormExtern=1;
        /// <summary>
        /// Index of the scope combo: 0 all, 1 selected material, 2 selected layer, in the order the
        /// constructor adds them.
        /// </summary>
        public int iScope = 0;
        public int trackbarTransparencyValue = 0;

        public int HelpID;
        /// <summary>
        /// True after setData received a d_3Dobject; the boundary-condition toggle does nothing
        /// while it is false.
        /// </summary>
        public bool coO3D;
        public bool coQuasiModal = false;

        private Control parentOld;
        public bool loaded = false;

        private System.Windows.Forms.ToolStripButton toolStripButton_RotateX;
        private System.Windows.Forms.ToolStripButton toolStripButton_RotateY;
        private System.Windows.Forms.ToolStripButton toolStripButton_RotateZ;

        private System.Windows.Forms.ToolStripButton toolStripButton_Center;
        private System.Windows.Forms.ToolStripButton toolStripButton_Zoom;
        private ImageList imageList1;
        public ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox toolStripComboBoxScope;
        private ToolStripLabel toolStripButton_ShowBC;
        private IContainer components = null;
        private OpenTK.GLControl glControlMain;
        private ToolStrip_TrackBar toolStrip_TrackBarTransparency;

        public FormInt_OGL_3Dobject(Control CParent, Procedure_NoParams drawExtern, double startingProjectionSize)
		{
			// InitializeComponent must run first because every toolbar item used below is created
			// there.
			InitializeComponent();
            toolStrip_TrackBarTransparency.Height = 35;   
             
            SC_D.SetFonts(this);
            if (!DesignMode)
                SC_D.Translate_Form(this);
			
            HelpID=43;

            // The designer items are replaced with translated texts; iScope relies on this fixed
            // order of three entries.
            toolStripComboBoxScope.Items.Clear();
            toolStripComboBoxScope.Items.AddRange(new object[] {
			SC_D.tr("All"),//0
			SC_D.tr("Selected material"),//1
			SC_D.tr("Selected layer")//2
            });

            // TopLevel must be false before the form is added to a Controls collection, since
            // WinForms refuses to nest a top-level form.
            TopLevel = false;
            Dock = DockStyle.Fill;
            CParent.Controls.Add(this);
            parentOld = CParent;
            Parent = CParent;

            // Setting the index fires SelectedIndexChanged while OGL is still null, which is why
            // that handler checks OGL before invalidating.
            toolStripComboBoxScope.SelectedIndex = 0;
            OGL = new OGL_View_3Dobject(glControlMain, drawExtern);
            OGL.startingProjectionSize = startingProjectionSize;
            OGL.AxisZdivers = true;

            glControlMain.MouseWheel += glControlMain_MouseWheel; 
            Visible = true;
        }

       /// <summary>
       /// Any other object type changes nothing. A d_Construction hides the boundary-condition and
       /// zoom items and clears O3DBasic.
       /// </summary>
       public void setData(object o)
		{
            if (o is d_3Dobject) 
            {
                O3D = (d_3Dobject)o;
                O3DBasic = O3D.O3DBasic;
                dC = null;
                coO3D = true;
                set_toolStripButton_ShowBC();
            }
		    else if (o is d_Construction) 
            {
                dC = (d_Construction)o;
                O3DBasic = null;
                toolStripButton_ShowBC.Visible = false;
                coO3D = false;
                toolStripButton_Zoom.Visible = false;
            }
	    }

		private void Form_OGL_Load(object sender, System.EventArgs e)
		{
		}

        private void toolStripButton1_MouseDown(object sender, MouseEventArgs e)
		{
            // For each rotate axis the left button passes direction 1 and the right button -1;
            // other buttons start nothing.
            if (sender == toolStripButton_RotateX)
			{
                if (e.Button == MouseButtons.Left)
                    OGL.startRotate(OGL_Basic.Axis.X, 1);
                else if (e.Button == MouseButtons.Right) 
                    OGL.startRotate(OGL_Basic.Axis.X, -1);
            }
            else if (sender == toolStripButton_RotateY)
            {
                if (e.Button == MouseButtons.Left)
                    OGL.startRotate(OGL_Basic.Axis.Y, 1);
                else if (e.Button == MouseButtons.Right)
                    OGL.startRotate(OGL_Basic.Axis.Y, -1);
            }
            else if (sender == toolStripButton_RotateZ)
            {
                if (e.Button == MouseButtons.Left)
                    OGL.startRotate(OGL_Basic.Axis.Z, 1);
                else if (e.Button == MouseButtons.Right)
                    OGL.startRotate(OGL_Basic.Axis.Z, -1);
            }
            else if (sender == toolStripButton_Center)
            {
                // The right button passes true to Center_, the left button false.
                OGL.Center_(e.Button == MouseButtons.Right);
            }
            else if (sender == toolStripButton_Zoom)
			{
                if (e.Button == MouseButtons.Left) 
                    OGL.startZoom(1); 
                else if (e.Button == MouseButtons.Right) 
                    OGL.startZoom(-1); 
			}
		}

        private void toolStripButton1_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs on release of any of the five buttons, so the action begun on mouse down lasts
            // only while the button is held.
            OGL.stopTimer();
        }
		
		public void setScope(int iScope) 
		{
			toolStripComboBoxScope.SelectedIndex=iScope;
		}

		private void toolStripComboBoxScope_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			iScope=toolStripComboBoxScope.SelectedIndex;
			if (OGL!=null) OGL.Invalidate();
		}

        private void set_toolStripButton_ShowBC() 
		{
			if (coO3D)
			{
				// Image 1 is the checked box and image 0 the unchecked one, per the image list
				// keys.
				if (O3D.ShowBoundaryCond3D.Val) toolStripButton_ShowBC.Image=imageList1.Images[1]; else toolStripButton_ShowBC.Image=imageList1.Images[0]; 
				toolStripButton_ShowBC.Invalidate();
			}
		}

		private void toolStripButton_ShowBC_Click(object sender, System.EventArgs e)
		{
			if (coO3D)
			{
				// The flag flips only when the basic object reports coObject3D; otherwise the
				// click is ignored.
				if (O3DBasic.coObject3D)
				{
					O3D.ShowBoundaryCond3D.Val=!O3D.ShowBoundaryCond3D.Val;
					set_toolStripButton_ShowBC();
				if (OGL!=null) OGL.Invalidate();
				}
			}
		}

        //glControlMainOGL events --------------START------------
        private void glControl1_Load(object sender, EventArgs e)
        {
            // Marks the GL context as usable, then centres the view once with the left-button form
            // of Center_.
            loaded = true;
            OGL.Center_(false);
         }

        private void glControl1_Paint(object sender, PaintEventArgs e)
        {
            // The control can paint before its Load event, and drawing at that point would use a
            // view not yet set up.
            if (!loaded) // constructor called control paint // Play nice
                return;
            OGL.glDraw(true);
        }

        private void glControlMain_Resize(object sender, EventArgs e)
        {
            if (!loaded) // constructor called control paint // Play nice
                return;
            OGL.OnSizeChanged(e);
        }

        private void glControlMain_MouseUp(object sender, MouseEventArgs e)
        {
            // Raising the form's own event first keeps outside subscribers informed before the
            // view reacts; the other mouse handlers below follow the same order.
            base.OnMouseUp(e);
            OGL.OnMouseUp(e);
        }

        private void glControlMain_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
            OGL.OnMouseDown(e);
        }

        private void glControlMain_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
            OGL.OnMouseMove(e);
        }
        
        private void glControlMain_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            OGL.OnMouseWheel(e);
        }
        //glControlMainOGL events --------------END------------

        private void toolStrip_TrackBarTransparency_ValueChanged(object sender, System.EventArgs e)
        {
            // The value is stored for the drawing code to read, and Invalidate asks for a repaint
            // that uses it.
            trackbarTransparencyValue = toolStrip_TrackBarTransparency.ToolStripTrackBar.Value;
            OGL.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region · Windows Form Designer generated code ·

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInt_OGL_3Dobject));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_RotateX = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_RotateY = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_RotateZ = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Center = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Zoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxScope = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton_ShowBC = new System.Windows.Forms.ToolStripLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.glControlMain = new OpenTK.GLControl();
            this.toolStrip_TrackBarTransparency = new TallaNia.ToolStrip_TrackBar();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolStripButton_RotateX,
            this.toolStripButton_RotateY,
            this.toolStripButton_RotateZ,
            this.toolStripButton_Center,
            this.toolStripButton_Zoom,
            this.toolStripSeparator2,
            this.toolStripComboBoxScope,
            this.toolStripButton_ShowBC,
            this.toolStrip_TrackBarTransparency});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStrip1.Size = new System.Drawing.Size(606, 26);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripButton_RotateX
            // 
            this.toolStripButton_RotateX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_RotateX.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_RotateX.Image")));
            this.toolStripButton_RotateX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_RotateX.Name = "toolStripButton_RotateX";
            this.toolStripButton_RotateX.Size = new System.Drawing.Size(23, 23);
            this.toolStripButton_RotateX.Text = "Rotate X";
            this.toolStripButton_RotateX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
            this.toolStripButton_RotateX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseUp);
            // 
            // toolStripButton_RotateY
            // 
            this.toolStripButton_RotateY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_RotateY.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_RotateY.Image")));
            this.toolStripButton_RotateY.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_RotateY.Name = "toolStripButton_RotateY";
            this.toolStripButton_RotateY.Size = new System.Drawing.Size(23, 23);
            this.toolStripButton_RotateY.Text = "Rotate Y";
            this.toolStripButton_RotateY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
            this.toolStripButton_RotateY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseUp);
            // 
            // toolStripButton_RotateZ
            // 
            this.toolStripButton_RotateZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_RotateZ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_RotateZ.Image")));
            this.toolStripButton_RotateZ.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_RotateZ.Name = "toolStripButton_RotateZ";
            this.toolStripButton_RotateZ.Size = new System.Drawing.Size(23, 23);
            this.toolStripButton_RotateZ.Text = "Rotate Z";
            this.toolStripButton_RotateZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
            this.toolStripButton_RotateZ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseUp);
            // 
            // toolStripButton_Center
            // 
            this.toolStripButton_Center.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Center.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Center.Image")));
            this.toolStripButton_Center.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Center.Name = "toolStripButton_Center";
            this.toolStripButton_Center.Size = new System.Drawing.Size(23, 23);
            this.toolStripButton_Center.ToolTipText = "Center";
            this.toolStripButton_Center.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
            this.toolStripButton_Center.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseUp);
            // 
            // toolStripButton_Zoom
            // 
            this.toolStripButton_Zoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Zoom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Zoom.Image")));
            this.toolStripButton_Zoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Zoom.Name = "toolStripButton_Zoom";
            this.toolStripButton_Zoom.Size = new System.Drawing.Size(23, 23);
            this.toolStripButton_Zoom.Text = "Zoom";
            this.toolStripButton_Zoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
            this.toolStripButton_Zoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseUp);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // toolStripComboBoxScope
            // 
            this.toolStripComboBoxScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxScope.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboBoxScope.Name = "toolStripComboBoxScope";
            this.toolStripComboBoxScope.Size = new System.Drawing.Size(120, 26);
            this.toolStripComboBoxScope.ToolTipText = "Scope";
            this.toolStripComboBoxScope.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxScope_SelectedIndexChanged);
            // 
            // toolStripButton_ShowBC
            // 
            this.toolStripButton_ShowBC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton_ShowBC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripButton_ShowBC.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_ShowBC.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolStripButton_ShowBC.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.toolStripButton_ShowBC.Name = "toolStripButton_ShowBC";
            this.toolStripButton_ShowBC.Size = new System.Drawing.Size(149, 23);
            this.toolStripButton_ShowBC.Text = "Show boundary conditions";
            this.toolStripButton_ShowBC.Click += new System.EventHandler(this.toolStripButton_ShowBC_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.imageList1.Images.SetKeyName(0, "CheckBoxUnchecked.bmp");
            this.imageList1.Images.SetKeyName(1, "CheckBoxChecked.bmp");
            // 
            // glControlMain
            // 
            this.glControlMain.BackColor = System.Drawing.Color.Black;
            this.glControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glControlMain.Location = new System.Drawing.Point(0, 26);
            this.glControlMain.Name = "glControlMain";
            this.glControlMain.Size = new System.Drawing.Size(606, 364);
            this.glControlMain.TabIndex = 2;
            this.glControlMain.VSync = false;
            this.glControlMain.Load += new System.EventHandler(this.glControl1_Load);
            this.glControlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.glControl1_Paint);
            this.glControlMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.glControlMain_MouseDown);
            this.glControlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.glControlMain_MouseMove);
            this.glControlMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.glControlMain_MouseUp);
            this.glControlMain.Resize += new System.EventHandler(this.glControlMain_Resize);
            // 
            // toolStrip_TrackBarTransparency
            // 
            this.toolStrip_TrackBarTransparency.AutoSize = false;
            this.toolStrip_TrackBarTransparency.AutoToolTip = true;
            this.toolStrip_TrackBarTransparency.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip_TrackBarTransparency.Margin = new System.Windows.Forms.Padding(0);
            this.toolStrip_TrackBarTransparency.Name = "toolStrip_TrackBarTransparency";
            this.toolStrip_TrackBarTransparency.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStrip_TrackBarTransparency.Size = new System.Drawing.Size(104, 26);
            this.toolStrip_TrackBarTransparency.Text = "toolStrip_TrackBar1";
            this.toolStrip_TrackBarTransparency.ToolTipText = "Transparency";
            this.toolStrip_TrackBarTransparency.ValueChanged += new System.EventHandler(this.toolStrip_TrackBarTransparency_ValueChanged);
            // 
            // FormInt_OGL_3Dobject
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(606, 390);
            this.Controls.Add(this.glControlMain);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "FormInt_OGL_3Dobject";
            this.ShowInTaskbar = false;
            this.Text = "xx";
            this.Load += new System.EventHandler(this.Form_OGL_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

    }
}
