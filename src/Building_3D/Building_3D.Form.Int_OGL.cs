/*
 * Hosts an OpenTK GL control and a left-docked tool strip inside a borderless form that fills the
 * parent control it is given, with OGL_View drawing the 3D building. Rotate and zoom buttons start
 * a motion on mouse down, and mouse up stops OGL's timer. Toggle buttons flip a flag on OGL and
 * swap the button icon to a fixed index of imageList1. GL control events are ignored until the
 * control's Load event sets loaded. List_Objects_DropDown tracks the Zones drop-down items by
 * index; it is rebuilt on each opening and cleared whenever the building data changes or a
 * calculation starts or ends.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using BranoRia;
using OpenTK.Graphics.OpenGL;
using TallaNia;
using System.Timers;

namespace Building_3D {
	public class FormInt_OGL : System.Windows.Forms.Form {
		/// <summary>
		/// Wraps glControlMain and is created in the constructor, so every handler here expects it
		/// to be non-null.
		/// </summary>
		public OGL_View OGL;
		private int HelpID;
		private ToolStripButton toolStripButton_RotateX;
		private ToolStripButton toolStripButton_RotateY;
		private ToolStripButton toolStripButton_RotateZ;
		private ToolStripButton toolStripButton_Center;
		private ToolStripButton toolStripButton_Zoom;
		private ImageList imageList1;
		private ToolStripButton toolStripButton_PointsVisible;
		public ToolStrip toolStrip1;
		private ToolStripButton toolStripButton_Transparent;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator_Points;
		private ToolStripButton toolStripButton_BigSmall;
		private ToolStripSeparator toolStripSeparator4;
		private System.ComponentModel.IContainer components = null;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripButton toolStripButton_OrientationVisible;
		private ToolStripButton toolStripButton_Generate;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripDropDownButton toolStripDropDownButton_Zones;
		private ToolStripButton toolStripButton_ShowNormalVector;
		private ToolStripButton toolStripButton_ConditionalNotVisible;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripButton toolStripButton_Options;
		/// <summary>
		/// Set only by glControlMain's Load event; Paint and Resize return early until then, so OGL
		/// is not drawn or resized before the GL control is ready.
		/// </summary>
		public bool loaded = false;
		/// <summary>
		/// Called by the Expand/Shrink button with this form as its argument; the constructor
		/// points it at Form_Extern.ClickExpandShrinkWindow.
		/// </summary>
		public ClickExpandShrinkWindow ClickExpandShrinkW = null;
		private OpenTK.GLControl glControlMain;
		private ToolStripButton toolStripButton_WindowsOpenings;
		private ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// Entry i is the object behind Zones DropDownItems[i]: the building, zone objects, or a
		/// translated string for the remaining elements, filled in DropDownOpening.
		/// </summary>
		private ArrayList List_Objects_DropDown = new ArrayList();
		private ToolStripButton toolStripButtonAVI;
		/// <summary>
		/// Paint passes each drawn frame to this object through getBMP_AVI.
		/// </summary>
		private d_ExportAVICalc ExportAVICalc = new d_ExportAVICalc();

		public delegate void ClickExpandShrinkWindow(System.Windows.Forms.Control o);

		/// <summary>
		/// Order matters: InitializeComponent must create glControlMain before OGL_View wraps it,
		/// and TopLevel must be false before the form can be added to CParent.Controls.
		/// </summary>
		public FormInt_OGL(System.Windows.Forms.Control CParent) {
			InitializeComponent();
			HelpID = 44;
			if (!this.DesignMode) SC_D.Translate_Form(this);
			this.OGL = new OGL_View(this.glControlMain);
			this.TopLevel = false;
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			CParent.Controls.Add(this);
			this.Parent = CParent;
			// Vertices start hidden, so the points button gets image 0, the same icon the points
			// toggle uses for the hidden state.
			OGL.setPointsVisible(false);
			toolStripButton_PointsVisible.Image = imageList1.Images[0];
			toolStripButton_BigSmall.Image = imageList1.Images[5];
			toolStripButton_OrientationVisible.Image = imageList1.Images[7];
			toolStripButton_ShowNormalVector.Image = imageList1.Images[9];
			// The wheel event is not wired in InitializeComponent, so it is attached here.
			glControlMain.MouseWheel += new MouseEventHandler(glControlMain_MouseWheel);
			Visible = true;
			this.ClickExpandShrinkW = new ClickExpandShrinkWindow(Form_Extern.ClickExpandShrinkWindow);
			toolStripButtonAVI.Visible = false;
		}

		private void Form_OGL_Load(object sender, System.EventArgs e) {
		
		}

		/// <summary>
		/// Shared by the rotate, center, zoom and windows-openings buttons. The left button passes
		/// direction 1 and the right button -1; for example, a right press on Rotate Y calls
		/// startRotate(Axis.Y, -1). Center passes whether the right button was used.
		/// </summary>
		private void toolStripButton1_MouseDown(object sender, MouseEventArgs e) {
			if (sender == toolStripButton_RotateX) {
				if (e.Button == MouseButtons.Left)
					OGL.startRotate(OGL_Basic.Axis.X, 1);
				else if (e.Button == MouseButtons.Right)
					OGL.startRotate(OGL_Basic.Axis.X, -1);
			} else if (sender == toolStripButton_RotateY) {
				if (e.Button == MouseButtons.Left)
					OGL.startRotate(OGL_Basic.Axis.Y, 1);
				else if (e.Button == MouseButtons.Right)
					OGL.startRotate(OGL_Basic.Axis.Y, -1);
			} else if (sender == toolStripButton_RotateZ) {
				if (e.Button == MouseButtons.Left) OGL.startRotate(OGL_Basic.Axis.Z, 1);
				else if (e.Button == MouseButtons.Right) OGL.startRotate(OGL_Basic.Axis.Z, -1);
			} else if (sender == toolStripButton_Center) {
				OGL.Center_(e.Button == MouseButtons.Right);
			} else if (sender == toolStripButton_Zoom) {
				if (e.Button == MouseButtons.Left) OGL.startZoom(1);
				else if (e.Button == MouseButtons.Right) OGL.startZoom(-1);
			} else if (sender == toolStripButton_WindowsOpenings)
				OGL.EditWindowsOpenings();
		}
		/// <summary>
		/// Wired to the rotate, center and zoom buttons only; stops the motion begun on mouse down.
		/// </summary>
		private void toolStripButton1_MouseUp(object sender, MouseEventArgs e) {
			OGL.stopTimer();
		}
		/// <summary>
		/// Toggles vertex display by clearing every point's check state and then flipping
		/// PointsVisible (image 1 when visible, 0 when hidden). Sender and arguments are not read,
		/// so WUFIplusCalculationStartedEnded calls it with nulls.
		/// </summary>
		private void toolStripButton6_MouseDown(object sender, MouseEventArgs e) {
			OGL.Building.openGL.ListPoint.setAllUnChecked();
			bool value = !OGL.PointsVisible;
			if (value)
				toolStripButton_PointsVisible.Image = imageList1.Images[1];
			else
				toolStripButton_PointsVisible.Image = imageList1.Images[0];

			OGL.setPointsVisible(value);
		}
		/// <summary>
		/// Transparency toggle with the same pattern: image 3 when turning it on, image 2 when
		/// turning it off.
		/// </summary>
		private void toolStripButton7_MouseDown(object sender, MouseEventArgs e) {
			bool value = !OGL.Transparency;

			if (value)
				toolStripButton_Transparent.Image = imageList1.Images[3];
			else
				toolStripButton_Transparent.Image = imageList1.Images[2];

			OGL.setTransparency(value);
		}
		public void toolStripButton9_Click(object sender, System.EventArgs e) {
			if (this.ClickExpandShrinkW != null)
				this.ClickExpandShrinkW(this);
		}

		/// <summary>
		/// A right click with no calculation running forces orientations on and opens the
		/// orientation editor for GenerateBuilding, with AfterOrientationChanged as its callback.
		/// Any other click flips DrawOrientations. Image 8 marks shown, image 7 hidden.
		/// </summary>
		private void toolStripButton_OrientationVisible_MouseDown(object sender, MouseEventArgs e) {
			bool value = false;

			if ((e.Button == MouseButtons.Right) && !SC_ProgData.isWUFIplusCalculating) {
				value = true;
				OGL.setOrientation(value);
				Form_Edit_NameAndData AForm = new Form_Edit_NameAndData(OGL.Building.GenerateBuilding, new Procedure_NoParams(AfterOrientationChanged));
				AForm.ShowDialog();
			} else
				value = !OGL.DrawOrientations;

			if (value)
				toolStripButton_OrientationVisible.Image = imageList1.Images[8];
			else
				toolStripButton_OrientationVisible.Image = imageList1.Images[7];

			OGL.setOrientation(value);
		}
		/// <summary>
		/// Runs after the orientation editor: each component clears ListPartOrientationAct and sets
		/// coCreateNewListPartOrientation, then the change is reported through
		/// SC_ProgData.Data_Changed and the drop-down cache is discarded.
		/// </summary>
		private void AfterOrientationChanged() {
			foreach (d_Component aComponent in OGL.Building.ListComponent) {
				aComponent.Results.ListPartOrientationAct.Clear();
				aComponent.coCreateNewListPartOrientation = true;
			}
			this.Invalidate();
			SC_ProgData.Data_Changed(this, this.OGL.Building);

			this.List_Objects_DropDown.Clear();
		}

		/// <summary>
		/// Opens the building generator only if SC_ProgData.CanGenerateNewBuilding allows it, and
		/// clears the drop-down cache before the dialog opens.
		/// </summary>
		private void toolStripButton6_Click(object sender, System.EventArgs e) {
			if(SC_ProgData.CanGenerateNewBuilding(OGL.Building.pVar)) {
				this.List_Objects_DropDown.Clear();
				Form_GenerateBuilding AForm = new Form_GenerateBuilding(OGL.Building.pVar);
				AForm.ShowDialog();
			}
		}
		/// <summary>
		/// A click on the Zones button itself, not on an item, closes the drop-down and opens the
		/// all-zones dialog unless a calculation is running; Refresh redraws the form afterwards.
		/// </summary>
		private void toolStripDropDownButton1_Click(object sender, System.EventArgs e) {
			if(!SC_ProgData.isWUFIplusCalculating) {
				toolStripDropDownButton_Zones.HideDropDown();
				Form_AllZones AForm = new Form_AllZones(OGL.Building.pVar);
				AForm.ShowDialog();
				Refresh();
			}
		}
		/// <summary>
		/// Maps the clicked item back to its object by index. The building selects everything, a
		/// zone selects itself, and the trailing string selects the remaining objects without the
		/// conditionally hidden ones.
		/// </summary>
		private void toolStripDropDownButton_Zones_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			int Index = this.toolStripDropDownButton_Zones.DropDownItems.IndexOf(e.ClickedItem);
			object AObject = List_Objects_DropDown[Index];

			if (AObject is d_Building)
				OGL.Building.doDefault(Num_doDefault.OGL_SelectWhole);
			else if (AObject is d_Zone)
				((d_Zone)AObject).doDefault(Num_doDefault.OGL_SelectWhole);
			else if (AObject is string)
				OGL.Building.doDefault(Num_doDefault.OGL_SelectWhole_RestOfObjects_without_IfCondNoVisible);
		}

		/// <summary>
		/// Normal-vector toggle: image 9 when turning it on, image 10 when turning it off.
		/// </summary>
		private void toolStripButton7_MouseDown_1(object sender, MouseEventArgs e) {
			bool value = !OGL.ShowNormalVector;

			if(value) 
				toolStripButton_ShowNormalVector.Image = imageList1.Images[9];
			else
				toolStripButton_ShowNormalVector.Image = imageList1.Images[10];

			OGL.setNormalVector(value);
		}
		/// <summary>
		/// Conditional-visibility toggle: image 11 when turning it on, image 12 when turning it
		/// off.
		/// </summary>
		private void toolStripButton_ConditionalVisible_MouseDown(object sender, MouseEventArgs e) {
			bool value = !OGL.ConditionalNotVisible;
	
			if(value) 
				toolStripButton_ConditionalNotVisible.Image = imageList1.Images[11];
			else
				toolStripButton_ConditionalNotVisible.Image = imageList1.Images[12];

			OGL.setConditionalNotVisible(value);
		}
		/// <summary>
		/// Edits SC_ProgData.Options with OGL passed to the dialog, then invalidates the view so
		/// the result is drawn.
		/// </summary>
		private void toolStripButton_Options_Click(object sender, System.EventArgs e) {
			Form_Edit_NameAndData AForm = new Form_Edit_NameAndData(1, SC_ProgData.Options, OGL, null, 0);
			AForm.ShowDialog();
			OGL.Invalidate();
		}
		/// <summary>
		/// Passes a selection made elsewhere to the view and drops the drop-down cache.
		/// </summary>
		public void ObjectSelectedExtern(d_Building pBuilding, object o) {
			OGL.ObjectSelectedExtern(pBuilding, o);
			this.List_Objects_DropDown.Clear();
		}
		/// <summary>
		/// Fills both lists in the same order so their indexes match. The building comes first,
		/// then heated zones; unheated zones and the remaining-elements entry are added only when
		/// no calculation is running. Example: two heated zones and one unheated zone give five
		/// items outside a calculation and three during one.
		/// </summary>
		private void toolStripDropDownButton_Zones_DropDownOpening(object sender, EventArgs e) {
			this.toolStripDropDownButton_Zones.DropDownItems.Clear();
			this.List_Objects_DropDown.Clear();
			List_Objects_DropDown.Add(OGL.Building);
			foreach (d_Zone aZone in OGL.Building.ListZones) {
				if (aZone.isHeatedZone())
					List_Objects_DropDown.Add(aZone);
			}
			foreach (d_Zone aZone in OGL.Building.ListZones) {
				if (!aZone.isHeatedZone()) {
					if (!SC_ProgData.isWUFIplusCalculating) { 
						List_Objects_DropDown.Add(aZone);
					}
				}
			}
			if (!SC_ProgData.isWUFIplusCalculating) {
				List_Objects_DropDown.Add(SC_D.tr("Remaining elements"));
			}
			foreach (Object AObject in List_Objects_DropDown)
				toolStripDropDownButton_Zones.DropDownItems.Add(AObject.ToString());
		}
		/// <summary>
		/// Called when a calculation starts or ends. While calculating it disables the generate,
		/// points, options and windows-openings buttons, and vertices that are showing are toggled
		/// off first.
		/// </summary>
		public void WUFIplusCalculationStartedEnded() {
			this.List_Objects_DropDown.Clear();
			bool mEnabled = !SC_ProgData.isWUFIplusCalculating;
			this.toolStripButton_Generate.Enabled = mEnabled;
			if (OGL.PointsVisible && SC_ProgData.isWUFIplusCalculating) this.toolStripButton6_MouseDown(null, null);
			this.toolStripButton_PointsVisible.Enabled = mEnabled;
			this.toolStripButton_Options.Enabled = mEnabled;
			this.toolStripButton_WindowsOpenings.Enabled = mEnabled;
		}

		/// <summary>
		/// Marks the GL control ready and fits the view with Center_(false), the same call a left
		/// click on Center makes.
		/// </summary>
		private void glControlMain_Load(object sender, EventArgs e) {
			loaded = true;
			this.OGL.Center_(false);
		}
		/// <summary>
		/// Draws the scene first, then hands the frame to the AVI exporter.
		/// </summary>
		private void glControlMain_Paint(object sender, PaintEventArgs e) {
			if (!loaded) return;
			this.OGL.glDraw(true);
			ExportAVICalc.getBMP_AVI();
		}
		/// <summary>
		/// Lets OGL adapt to the new size, then refreshes the form held in SC_ProgData.formOGL and
		/// schedules a redraw.
		/// </summary>
		private void glControlMain_Resize(object sender, EventArgs e) {
			if (!loaded) return;
			this.OGL.OnSizeChanged(e);
			SC_ProgData.formOGL.Refresh();
			this.OGL.Invalidate();
		}
		/// <summary>
		/// Each GL mouse handler raises the form's own mouse event first, then passes the event to
		/// OGL.
		/// </summary>
		private void glControlMain_MouseUp(object sender, MouseEventArgs e) {
			base.OnMouseUp(e);
			this.OGL.OnMouseUp(e);
		}
		private void glControlMain_MouseDown(object sender, MouseEventArgs e) {
			base.OnMouseDown(e);
			this.OGL.OnMouseDown(e);
		}
		/// <summary>
		/// Hides any shown tooltip before handling the motion.
		/// </summary>
		private void glControlMain_MouseMove(object sender, MouseEventArgs e) {
			SC_ToolTip.hideTip();
			base.OnMouseMove(e);
			this.OGL.OnMouseMove(e);
		}
		private void glControlMain_MouseWheel(object sender, MouseEventArgs e) {
			base.OnMouseWheel(e);
			this.OGL.OnMouseWheel(e);
		}
		/// <summary>
		/// Lets outside code enable or disable the windows-openings button.
		/// </summary>
		public void set_toolStripButton_WindowsOpenings(bool coEnabled) {
			this.toolStripButton_WindowsOpenings.Enabled = coEnabled;
		}
		public void startExportAVI() {
		}
		public void afterTimeStepCalculated() {
		}
		private void toolStripButtonAVI_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Disposes the designer container, which owns imageList1.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the tool strip and the GL control and wires their events. The imageList1 key
		/// order 0 to 13 is what the toggle handlers index by number.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInt_OGL));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_BigSmall = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_Generate = new System.Windows.Forms.ToolStripButton();
			this.toolStripDropDownButton_Zones = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_RotateX = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_RotateY = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_RotateZ = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_Center = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_Zoom = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_Transparent = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_OrientationVisible = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_ShowNormalVector = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton_ConditionalNotVisible = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_WindowsOpenings = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator_Points = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_PointsVisible = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_Options = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAVI = new System.Windows.Forms.ToolStripButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.glControlMain = new OpenTK.GLControl();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// toolStrip1
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSeparator1,
				this.toolStripButton_BigSmall,
				this.toolStripSeparator4,
				this.toolStripButton_Generate,
				this.toolStripDropDownButton_Zones,
				this.toolStripSeparator5,
				this.toolStripButton_RotateX,
				this.toolStripButton_RotateY,
				this.toolStripButton_RotateZ,
				this.toolStripButton_Center,
				this.toolStripButton_Zoom,
				this.toolStripSeparator2,
				this.toolStripButton_Transparent,
				this.toolStripButton_OrientationVisible,
				this.toolStripButton_ShowNormalVector,
				this.toolStripButton_ConditionalNotVisible,
				this.toolStripSeparator3,
				this.toolStripButton_WindowsOpenings,
				this.toolStripSeparator_Points,
				this.toolStripButton_PointsVisible,
				this.toolStripSeparator6,
				this.toolStripSeparator7,
				this.toolStripButton_Options,
				this.toolStripButtonAVI});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.toolStrip1.Size = new System.Drawing.Size(32, 439);
			this.toolStrip1.TabIndex = 1;
			// toolStripSeparator1
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(29, 6);
			// toolStripButton_BigSmall
			this.toolStripButton_BigSmall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_BigSmall.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_BigSmall.Image")));
			this.toolStripButton_BigSmall.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_BigSmall.Name = "toolStripButton_BigSmall";
			this.toolStripButton_BigSmall.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_BigSmall.Text = "Expand / Shrink window";
			this.toolStripButton_BigSmall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripButton_BigSmall.ToolTipText = "Expand / Shrink window";
			this.toolStripButton_BigSmall.Click += new System.EventHandler(this.toolStripButton9_Click);
			// toolStripSeparator4
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(29, 6);
			// toolStripButton_Generate
			this.toolStripButton_Generate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Generate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Generate.Image")));
			this.toolStripButton_Generate.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStripButton_Generate.Name = "toolStripButton_Generate";
			this.toolStripButton_Generate.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_Generate.Text = "Building Wizard";
			this.toolStripButton_Generate.ToolTipText = "Building Wizard";
			this.toolStripButton_Generate.Click += new System.EventHandler(this.toolStripButton6_Click);
			// toolStripDropDownButton_Zones
			this.toolStripDropDownButton_Zones.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDropDownButton_Zones.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton_Zones.Image")));
			this.toolStripDropDownButton_Zones.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolStripDropDownButton_Zones.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStripDropDownButton_Zones.Name = "toolStripDropDownButton_Zones";
			this.toolStripDropDownButton_Zones.Size = new System.Drawing.Size(29, 20);
			this.toolStripDropDownButton_Zones.Text = "Zones";
			this.toolStripDropDownButton_Zones.ToolTipText = "Zones";
			this.toolStripDropDownButton_Zones.DropDownOpening += new System.EventHandler(this.toolStripDropDownButton_Zones_DropDownOpening);
			this.toolStripDropDownButton_Zones.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripDropDownButton_Zones_DropDownItemClicked);
			this.toolStripDropDownButton_Zones.Click += new System.EventHandler(this.toolStripDropDownButton1_Click);
			// toolStripSeparator5
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(29, 6);
			// toolStripButton_RotateX
			this.toolStripButton_RotateX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_RotateX.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_RotateX.Image")));
			this.toolStripButton_RotateX.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_RotateX.Name = "toolStripButton_RotateX";
			this.toolStripButton_RotateX.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_RotateX.Text = "Rotate X";
			this.toolStripButton_RotateX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
			this.toolStripButton_RotateX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseUp);
			// toolStripButton_RotateY
			this.toolStripButton_RotateY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_RotateY.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_RotateY.Image")));
			this.toolStripButton_RotateY.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_RotateY.Name = "toolStripButton_RotateY";
			this.toolStripButton_RotateY.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_RotateY.Text = "Rotate Y";
			this.toolStripButton_RotateY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
			this.toolStripButton_RotateY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseUp);
			// toolStripButton_RotateZ
			this.toolStripButton_RotateZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_RotateZ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_RotateZ.Image")));
			this.toolStripButton_RotateZ.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_RotateZ.Name = "toolStripButton_RotateZ";
			this.toolStripButton_RotateZ.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_RotateZ.Text = "Rotate Z";
			this.toolStripButton_RotateZ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
			this.toolStripButton_RotateZ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseUp);
			// toolStripButton_Center
			this.toolStripButton_Center.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Center.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Center.Image")));
			this.toolStripButton_Center.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Center.Name = "toolStripButton_Center";
			this.toolStripButton_Center.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_Center.Text = "Center";
			this.toolStripButton_Center.ToolTipText = "Center";
			this.toolStripButton_Center.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
			this.toolStripButton_Center.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseUp);
			// toolStripButton_Zoom
			this.toolStripButton_Zoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Zoom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Zoom.Image")));
			this.toolStripButton_Zoom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Zoom.Name = "toolStripButton_Zoom";
			this.toolStripButton_Zoom.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_Zoom.Text = "Zoom";
			this.toolStripButton_Zoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
			this.toolStripButton_Zoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseUp);
			// toolStripSeparator2
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(29, 6);
			// toolStripButton_Transparent
			this.toolStripButton_Transparent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Transparent.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Transparent.Image")));
			this.toolStripButton_Transparent.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_Transparent.Name = "toolStripButton_Transparent";
			this.toolStripButton_Transparent.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_Transparent.Text = "Transparency";
			this.toolStripButton_Transparent.ToolTipText = "Transparent/Opaque";
			this.toolStripButton_Transparent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton7_MouseDown);
			// toolStripButton_OrientationVisible
			this.toolStripButton_OrientationVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_OrientationVisible.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_OrientationVisible.Image")));
			this.toolStripButton_OrientationVisible.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStripButton_OrientationVisible.Name = "toolStripButton_OrientationVisible";
			this.toolStripButton_OrientationVisible.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_OrientationVisible.Text = "Orientation";
			this.toolStripButton_OrientationVisible.ToolTipText = "Orientation";
			this.toolStripButton_OrientationVisible.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton_OrientationVisible_MouseDown);
			// toolStripButton_ShowNormalVector
			this.toolStripButton_ShowNormalVector.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_ShowNormalVector.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ShowNormalVector.Image")));
			this.toolStripButton_ShowNormalVector.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStripButton_ShowNormalVector.Name = "toolStripButton_ShowNormalVector";
			this.toolStripButton_ShowNormalVector.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_ShowNormalVector.Text = "Normal vector visible/not visible";
			this.toolStripButton_ShowNormalVector.ToolTipText = "Normal vector visible/not visible";
			this.toolStripButton_ShowNormalVector.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton7_MouseDown_1);
			// toolStripButton_ConditionalNotVisible
			this.toolStripButton_ConditionalNotVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_ConditionalNotVisible.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ConditionalNotVisible.Image")));
			this.toolStripButton_ConditionalNotVisible.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStripButton_ConditionalNotVisible.Name = "toolStripButton_ConditionalNotVisible";
			this.toolStripButton_ConditionalNotVisible.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_ConditionalNotVisible.Text = "Conditional not visible/selectable (on/off)";
			this.toolStripButton_ConditionalNotVisible.ToolTipText = "Conditional not visible/selectable (on/off)";
			this.toolStripButton_ConditionalNotVisible.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton_ConditionalVisible_MouseDown);
			// toolStripSeparator3
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(29, 6);
			// toolStripButton_WindowsOpenings
			this.toolStripButton_WindowsOpenings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_WindowsOpenings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_WindowsOpenings.Image")));
			this.toolStripButton_WindowsOpenings.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStripButton_WindowsOpenings.Name = "toolStripButton_WindowsOpenings";
			this.toolStripButton_WindowsOpenings.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_WindowsOpenings.Text = "Windows openings";
			this.toolStripButton_WindowsOpenings.ToolTipText = "Windows/Openings";
			this.toolStripButton_WindowsOpenings.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton1_MouseDown);
			// toolStripSeparator_Points
			this.toolStripSeparator_Points.Name = "toolStripSeparator_Points";
			this.toolStripSeparator_Points.Size = new System.Drawing.Size(29, 6);
			// toolStripButton_PointsVisible
			this.toolStripButton_PointsVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_PointsVisible.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_PointsVisible.Image")));
			this.toolStripButton_PointsVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton_PointsVisible.Name = "toolStripButton_PointsVisible";
			this.toolStripButton_PointsVisible.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_PointsVisible.Text = "Vertices visible/invisible";
			this.toolStripButton_PointsVisible.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton6_MouseDown);
			// toolStripSeparator6
			this.toolStripSeparator6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(29, 6);
			// toolStripSeparator7
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(29, 6);
			// toolStripButton_Options
			this.toolStripButton_Options.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton_Options.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Options.Image")));
			this.toolStripButton_Options.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStripButton_Options.Name = "toolStripButton_Options";
			this.toolStripButton_Options.Size = new System.Drawing.Size(29, 20);
			this.toolStripButton_Options.Text = "Options";
			this.toolStripButton_Options.Click += new System.EventHandler(this.toolStripButton_Options_Click);
			// toolStripButtonAVI
			this.toolStripButtonAVI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAVI.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAVI.Image")));
			this.toolStripButtonAVI.ImageTransparentColor = System.Drawing.Color.White;
			this.toolStripButtonAVI.Name = "toolStripButtonAVI";
			this.toolStripButtonAVI.Size = new System.Drawing.Size(29, 20);
			this.toolStripButtonAVI.Text = " ";
			this.toolStripButtonAVI.ToolTipText = "Export AVI-Film";
			this.toolStripButtonAVI.Click += new System.EventHandler(this.toolStripButtonAVI_Click);
			// imageList1
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.FromArgb(255, 192, 255);
			this.imageList1.Images.SetKeyName(0, "Points_Visible.bmp");
			this.imageList1.Images.SetKeyName(1, "Points_InVisible.bmp");
			this.imageList1.Images.SetKeyName(2, "Transparency.bmp");
			this.imageList1.Images.SetKeyName(3, "NotTransparency.bmp");
			this.imageList1.Images.SetKeyName(4, "Big_Small.bmp");
			this.imageList1.Images.SetKeyName(5, "Output_BigSmall.bmp");
			this.imageList1.Images.SetKeyName(6, "New_Gener.bmp");
			this.imageList1.Images.SetKeyName(7, "Himmelsrichtung.bmp");
			this.imageList1.Images.SetKeyName(8, "No_Himmelsrichtung.bmp");
			this.imageList1.Images.SetKeyName(9, "ShowNormalVector.bmp");
			this.imageList1.Images.SetKeyName(10, "DontShowNormalVector.bmp");
			this.imageList1.Images.SetKeyName(11, "ConditionalNotVisible.bmp");
			this.imageList1.Images.SetKeyName(12, "ConditionalVisible.bmp");
			this.imageList1.Images.SetKeyName(13, "Big_Small_1.bmp");
			// glControlMain
			this.glControlMain.BackColor = System.Drawing.Color.Black;
			this.glControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.glControlMain.Location = new System.Drawing.Point(32, 0);
			this.glControlMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.glControlMain.Name = "glControlMain";
			this.glControlMain.Size = new System.Drawing.Size(480, 439);
			this.glControlMain.TabIndex = 2;
			this.glControlMain.VSync = false;
			this.glControlMain.Load += new System.EventHandler(this.glControlMain_Load);
			this.glControlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.glControlMain_Paint);
			this.glControlMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.glControlMain_MouseDown);
			this.glControlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.glControlMain_MouseMove);
			this.glControlMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.glControlMain_MouseUp);
			this.glControlMain.Resize += new System.EventHandler(this.glControlMain_Resize);
			// FormInt_OGL
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ClientSize = new System.Drawing.Size(512, 439);
			this.Controls.Add(this.glControlMain);
			this.Controls.Add(this.toolStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "FormInt_OGL";
			this.ShowInTaskbar = false;
			this.Text = "xx";
			this.Load += new System.EventHandler(this.Form_OGL_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
