/*
 * Edits the pane layers of one window type through three linked tables and a drawn cross-section.
 * setData_ binds the window type. Table edits, row moves and mouse drags all end in
 * editTablePanes_onDataChanged, which recomputes each pane's pixel position and calls PaintBM.
 * PaintBM draws into the MouseRect bitmap and refreshes dWPact, the selected pane, which the
 * absorption table, the pane-data table and the copy button read. The Paint handler only copies
 * that bitmap onto the box. The mouse handlers use FindLayer_XY to hit-test panes, so a pane can
 * be dragged to a new position.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;

namespace Building_3D;

public class Form_EditWindowTypeNEW_Layer : Form_BaseIntDialog
{
	/// <summary>
	/// Window type being edited, set by setData_. PaintBM, FindLayer_XY and the pane handlers
	/// dereference it, so they must not run before setData_.
	/// </summary>
	private d_WindowType dWT;

	private bool coDataBase;

	/// <summary>
	/// Pane selected in editTablePanes, or null when none is selected. It is assigned only in
	/// PaintBM.
	/// </summary>
	private d_WindowLayer dWPact;

	/// <summary>
	/// Holds the off-screen bitmap that PaintBM draws into and Paint copies. It also receives the
	/// cursor text from the mouse handlers.
	/// </summary>
	private MouseRect mouserect;

	/// <summary>
	/// Y offset in pixels of the pane-number strip. It is also the padding added to the font height
	/// to get Graph_TopLayers.
	/// </summary>
	private int GraphTopNrLayers;

	private int Graph_TopLayers;

	private int Graph_BottomLayers;

	private int Graph_HeightLayers;

	private int Graph_MiddleLayers;

	private int Graph_HeightFrameRed;

	/// <summary>
	/// True from a mouse-down on a pane until mouse-up, or until the pointer leaves the pane band
	/// or the box.
	/// </summary>
	private bool MousDownMoving = false;

	/// <summary>
	/// Index of the pane pressed at mouse-down. MouseUp moves this pane.
	/// </summary>
	private int IndexLayerFoundMouseDown;

	/// <summary>
	/// Press position. The drag label appears only after the pointer moves off this exact point.
	/// </summary>
	private int XMouseDown;

	private int YMouseDown;

	private string sdummy = "";

	/// <summary>
	/// Pane count seen at the last angle adjustment, compared in checkPanesAnglesAdjust.
	/// </summary>
	private int CountPanesLast = 0;

	/// <summary>
	/// Cursor label during a drag. For the pane at index 1 it reads "&lt;=|2|=&gt;".
	/// </summary>
	private string TextMousDownMoving = "";

	private IContainer components = null;

	private EditTable editTablePanes;

	private PictureBox pictureBox1;

	private Label label_Thickness;

	private EditTable editTableSHGCdetailed;

	private EditTable editTableDataPaneFill;

	private Button button1;

	public Form_EditWindowTypeNEW_Layer(bool coDataBase)
	{
		InitializeComponent();
		Translate();
		HelpID = 1470;
		editTablePanes.Column_Titles = SC_D.ssGener("#", "Nr.", "#", "Type", "#", "Thickness", "~", SC_D.sUnit(UNITid.mm, true), "#", " ");
		this.coDataBase = coDataBase;
		mouserect = new MouseRect(pictureBox1, false);
		GraphTopNrLayers = 4;
		// Vertical layout of the drawing. The pane numbers sit in the top strip and the
		// thicknesses in the bottom strip. For example, with a font height of 15 and a box height
		// of 171: top is 19, layer height 133, bottom 152, middle 85, and the red frame height
		// 167.
		Graph_TopLayers = base.Font.Height + GraphTopNrLayers;
		Graph_HeightLayers = pictureBox1.Height - 2 * Graph_TopLayers;
		Graph_BottomLayers = Graph_TopLayers + Graph_HeightLayers;
		Graph_MiddleLayers = (Graph_TopLayers + Graph_BottomLayers) / 2;
		Graph_HeightFrameRed = Graph_BottomLayers + base.Font.Height;
		label_Thickness.Text = SC_D.tr("Thickness") + " " + SC_D.sUnit(UNITid.mm, true);
		// Centres the label horizontally under the picture box. Its width is known here because it
		// was just set above.
		label_Thickness.Left = pictureBox1.Left + pictureBox1.Width / 2 - label_Thickness.Width / 2;
		editTableSHGCdetailed.Column_Titles = SC_D.ssGener("#", "Incident~angle", "~", UNITid.deg, "#", "No", "~", "shade", "~", UNITid.dimensionless, "#", "With", "~", "shade", "~", UNITid.dimensionless);
	}

	public void setData_(d_WindowType dWT)
	{
		this.dWT = dWT;
		// Runs before the tables are bound, so the angle lists and gas properties already match
		// the pane count when the panes are first shown.
		checkPanesAnglesAdjust();
		dWT.HasShading();
		// Binds the pane list to the table. The table then edits dWT.listWindowLayers directly.
		editTablePanes.setData_cBasicArrayList((C_BasicArrayList)(object)dWT.listWindowLayers, 0, 20, Num_GetObjects.dD_CWindowLayerDataOnDocList);
		// Computes the pane positions and paints the drawing. PaintBM also sets dWPact here, so
		// the absorption table bound next already has a selected pane to read.
		editTablePanes_onDataChanged(0, null, 0);
		editTableSHGCdetailed.setData_cBasicArrayList((C_BasicArrayList)(object)dWT.List_SHGC, 0, 0, Num_GetObjects.dD_CWindowLayerDataOnDocList);
	}

	private void editTablePanes_OnRowMoved(int indexDataPrev, int indexDataAct)
	{
		// The table has already reordered the list, so only positions and drawing need refreshing.
		editTablePanes_onDataChanged(0, null, 0);
	}

	private void checkPanesAnglesAdjust()
	{
		// Work is done only when the pane count differs from the last adjusted count.
		// CountPanesLast starts at 0, so the first call with any panes always adjusts, and an
		// empty list never does.
		if (((ArrayList)dWT.listWindowLayers).Count != CountPanesLast)
		{
			dWT.AjustAngleDataToPanes_();
			foreach (d_WindowLayer item in (ArrayList)dWT.listWindowLayers)
			{
				item.setFillGasProperties();
			}
			CountPanesLast = ((ArrayList)dWT.listWindowLayers).Count;
		}
	}

	/// <summary>
	/// An edit in column 2 refreshes the shading state and the pane-data table. Every change
	/// recomputes each pane's GraphicLeft and GraphicRight across Width - 1 pixels (617 for the
	/// 618-pixel box), stores the total thickness in dWT.SumThickness, and repaints.
	/// </summary>
	private void editTablePanes_onDataChanged(int indexData, object oData, int col)
	{
		if (col == 2)
		{
			dWT.HasShading();
			setDataTo_editTableDataPaneFill();
		}
		SC_ProgData.CalcLayerThicknessGraphics(dWT.listWindowLayers, pictureBox1.Size.Width - 1, false, out dWT.SumThickness);
		PaintBM();
	}

	private void pictureBox1_Paint(object sender, PaintEventArgs e)
	{
		// In overlay mode, MouseRect draws its own layer after the bitmap is copied. Otherwise
		// only the bitmap is shown.
		if (mouserect.coDrawAfter)
		{
			mouserect.setColors(Color.Empty, Color.Empty, Color.Empty);
			if (mouserect.bmp != null)
			{
				e.Graphics.DrawImage(mouserect.bmp, 0, 0);
			}
			mouserect.DrawAfter(e.Graphics);
		}
		else if (mouserect.bmp != null)
		{
			e.Graphics.DrawImage(mouserect.bmp, 0, 0);
		}
	}

	private void PaintBM()
	{
		int width;
		int count = 0;
		StringFormat format = new StringFormat(StringFormatFlags.NoClip);
		format.Alignment = StringAlignment.Center;
		Graphics graphics = mouserect.getGraphics();
		graphics.Clear(BackColor);
		// Table buttons can add or delete panes without passing through setData_. This call keeps
		// the angle lists in step with the pane count before anything reads them.
		checkPanesAnglesAdjust();
		foreach (d_WindowLayer item in (ArrayList)dWT.listWindowLayers)
		{
			// Width is at least 1 so that a pane of zero or negative graphic width still shows as
			// a line.
			width = Math.Max(1, checked(item.GraphicRight - item.GraphicLeft));
			SolidBrush brush = new SolidBrush(item.color.Val);
			graphics.FillRectangle(brush, item.GraphicLeft, Graph_TopLayers, width, Graph_HeightLayers);
			graphics.DrawRectangle(Pens.Black, item.GraphicLeft, Graph_TopLayers, width, Graph_HeightLayers);
			count++;
			string text = count.ToString();
			RectangleF rect = new RectangleF(item.GraphicLeft, GraphTopNrLayers, width, base.Font.Height);
			SizeF size = graphics.MeasureString(text, base.Font);
			// A number or thickness is drawn only when it fits inside the pane, so narrow panes
			// stay unlabelled.
			if (size.Width < (float)width)
			{
				graphics.DrawString(text, base.Font, Brushes.Black, rect, format);
			}
			size = graphics.MeasureString(item.Thickness.s, base.Font);
			rect = new RectangleF(item.GraphicLeft, Graph_BottomLayers, width, base.Font.Height);
			if (size.Width < (float)width)
			{
				graphics.DrawString(item.Thickness.s, base.Font, Brushes.Black, rect, format);
			}
			// Left tick of each pane, running from 3 pixels below the pane band to the bottom of
			// the thickness strip.
			graphics.DrawLine(Pens.Black, item.GraphicLeft, Graph_BottomLayers + 3, item.GraphicLeft, checked(Graph_BottomLayers + base.Font.Height - 1));
			// Only the last pane draws its right tick. Every other right edge is the next pane's
			// left tick.
			if (((ArrayList)dWT.listWindowLayers).Count == count)
			{
				graphics.DrawLine(Pens.Black, item.GraphicRight, Graph_BottomLayers + 3, item.GraphicRight, checked(Graph_BottomLayers + base.Font.Height - 1));
			}
			brush.Dispose();
		}
		// dWPact is refreshed here from the table selection. The cell handlers, the copy button
		// and setDataTo_editTableDataPaneFill all read it, so PaintBM must run before them after
		// the selection changes.
		dWPact = (d_WindowLayer)editTablePanes.ActObject();
		if (dWPact != null)
		{
			Pen pen = new Pen(Brushes.Red, 3f);
			// The red frame is inset 1 pixel and is 2 pixels narrower than the pane, drawn with a
			// 3-pixel pen. With the sample numbers it runs from y 1 to 168, inside the 171-pixel
			// box, and encloses both the number strip and the thickness strip.
			width = Math.Max(1, checked(dWPact.GraphicRight - dWPact.GraphicLeft - 2));
			graphics.DrawRectangle(pen, checked(dWPact.GraphicLeft + 1), 1, width, Graph_HeightFrameRed);
			pen.Dispose();
		}
		graphics.Dispose();
		((Control)pictureBox1).Invalidate();
		((Control)(object)editTableSHGCdetailed).Invalidate();
	}

	private void editTablePanes_OnChangeObjectSelected(object oData)
	{
		// Must run before setDataTo_editTableDataPaneFill, because PaintBM updates dWPact.
		PaintBM();
		setDataTo_editTableDataPaneFill();
	}

	/// <summary>
	/// Linear hit test over all panes. It returns the index through the ref argument, or -1.
	/// </summary>
	private void FindLayer_XY(int X, int Y, ref int IndexLayerFound)
	{
		IndexLayerFound = -1;
		checked
		{
			for (int i = 0; i < ((ArrayList)dWT.listWindowLayers).Count; i++)
			{
				d_WindowLayer d_WindowLayer = (d_WindowLayer)((ArrayList)dWT.listWindowLayers)[i];
				// Neighbouring panes share their boundary pixel. The loop does not stop at a
				// match, so the later pane wins. The result stays -1 outside the pane band between
				// Graph_TopLayers and Graph_BottomLayers.
				if (X >= d_WindowLayer.GraphicLeft && X <= d_WindowLayer.GraphicRight && Y >= Graph_TopLayers && Y <= Graph_BottomLayers)
				{
					IndexLayerFound = i;
				}
			}
		}
	}

	private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
	{
		MousDownMoving = false;
		int IndexLayerFound = -1;
		FindLayer_XY(e.X, e.Y, ref IndexLayerFound);
		// Presses outside every pane do nothing, and MousDownMoving stays false.
		if (IndexLayerFound >= 0)
		{
			((Control)editTablePanes).Focus();
			XMouseDown = e.X;
			YMouseDown = e.Y;
			IndexLayerFoundMouseDown = IndexLayerFound;
			// Selecting the row in the table keeps the table and the drawing pointing at the same
			// pane.
			editTablePanes.setIndex(IndexLayerFound, 0);
			MousDownMoving = true;
			TextMousDownMoving = "<=|" + checked(IndexLayerFound + 1).ToString() + "|=>";
			((Control)editTablePanes).Refresh();
			setDataTo_editTableDataPaneFill();
		}
	}

	private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
	{
		if (MousDownMoving)
		{
			int IndexLayerFound = -1;
			FindLayer_XY(e.X, e.Y, ref IndexLayerFound);
			// Dropping on the same pane or outside the band leaves the order unchanged.
			if (IndexLayerFound >= 0 && IndexLayerFoundMouseDown != IndexLayerFound)
			{
				((Control)editTablePanes).Focus();
				// The pane is removed and then inserted at the target index. Dropping on a later
				// pane therefore places it after that pane, and dropping on an earlier pane places
				// it before it.
				d_WindowLayer value = (d_WindowLayer)((ArrayList)dWT.listWindowLayers)[IndexLayerFoundMouseDown];
				((ArrayList)dWT.listWindowLayers).Remove(value);
				((ArrayList)dWT.listWindowLayers).Insert(IndexLayerFound, value);
				// The table is rebound and reselected so its rows and its selection follow the new
				// order.
				editTablePanes.setData_cBasicArrayList((C_BasicArrayList)(object)dWT.listWindowLayers, 0, 20, Num_GetObjects.dD_CWindowLayerDataOnDocList);
				editTablePanes.setIndex(IndexLayerFound, 0);
				editTablePanes_onDataChanged(0, null, 0);
				setDataTo_editTableDataPaneFill();
			}
		}
		MousDownMoving = false;
		// MouseRect receives every mouse-up, whether or not a pane was moved.
		mouserect.MouseUp(e);
	}

	private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
	{
		string textCursor = "";
		int IndexLayerFound = -1;
		FindLayer_XY(e.X, e.Y, ref IndexLayerFound);
		if (IndexLayerFound >= 0)
		{
			// Shows the drag label once the pointer has moved from the press point. Otherwise the
			// hovered pane's own text is shown.
			if (MousDownMoving && (e.X != XMouseDown || e.Y != YMouseDown))
			{
				textCursor = TextMousDownMoving;
			}
			else
			{
				d_WindowLayer d_WindowLayer2 = (d_WindowLayer)((ArrayList)dWT.listWindowLayers)[IndexLayerFound];
				textCursor = ((object)d_WindowLayer2).ToString();
			}
		}
		else
		{
			// Leaving the pane band cancels the drag, so a later MouseUp does not move anything.
			MousDownMoving = false;
		}
		// Outside the pane band the cursor text is empty.
		mouserect.MouseMove(e, textCursor);
	}

	private void pictureBox1_MouseLeave(object sender, EventArgs e)
	{
		// Also clears the drag, so a mouse-up after re-entering moves nothing.
		MousDownMoving = false;
		// A null event with empty text clears the cursor label before the box is repainted.
		mouserect.MouseMove(null, "");
		((Control)pictureBox1).Invalidate();
	}

	private void editTableSHGCdetailed_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
	{
		// Column 1 shows the angle for every pane. Column 2 shows the value without shade, and
		// later columns show the value with shade only when the window type has shading.
		if (col != 1)
		{
			if (dWPact == null)
			{
				o = "";
			}
			else if (dWPact.typeLayer.Val != 2)
			{
				if (col == 2)
				{
					// indexData indexes the selected pane's own absorption list. That list is kept
					// at the length of List_SHGC by checkPanesAnglesAdjust.
					o = ((dWPact.typeLayer.Val == 3) ? "" : ((object)((d_SHGC_XY)((ArrayList)dWPact.ListAbsorptionAngleDependent)[indexData]).SHGC));
				}
				else if (d_WindowType.hasShading)
				{
					o = ((d_SHGC_XY)((ArrayList)dWPact.ListAbsorptionAngleDependent)[indexData]).SHGCWithShading;
				}
				else
				{
					o = "";
				}
			}
			else
			{
				o = "";
			}
		}
		else
		{
			// oData is the row of dWT.List_SHGC, so the angle comes from the window type, not from
			// the pane.
			o = ((d_SHGC_XY)oData).Angle.s;
		}
	}

	private void setDataTo_editTableDataPaneFill()
	{
		if (dWPact == null)
		{
			// With no pane selected, the table is emptied instead of showing stale data.
			editTableDataPaneFill.setData_ArraycBasic_AddFirstColumn(Array.Empty<object>());
		}
		else
		{
			editTableDataPaneFill.setData_cBasic_getObjects(dWPact, Num_GetObjects.dDWindowLayerPane);
		}
	}

	private void editTableDataPaneFill_onDataChanged(int indexData, object oData, int col)
	{
		// A change in the first row's value column recalculates the fill-gas properties, and the
		// table is repainted to show them.
		if (dWPact != null && dWPact.typeLayer.Val == 2 && indexData == 0 && col == 2)
		{
			dWPact.setFillGasProperties();
			((Control)editTableDataPaneFill).Invalidate();
		}
	}

	private void editTableDataPaneFill_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
	{
		// Every cell is editable unless the layer-type rule below applies.
		ReadOnly = false;
		if (dWPact != null && dWPact.typeLayer.Val == 2)
		{
			// For this layer type, only the first row stays editable unless FillGas is 99.
			ReadOnly = indexData > 0 && dWPact.FillGas.Val != 99;
		}
	}

	/// <summary>
	/// Copies the fields listed by dDWindowLayerPane from the selected pane onto the others.
	/// Nothing happens when no pane is selected.
	/// </summary>
	private void button1_Click(object sender, EventArgs e)
	{
		if (dWPact == null)
		{
			return;
		}
		foreach (d_WindowLayer item in (ArrayList)dWT.listWindowLayers)
		{
			// The source pane is skipped, and only panes whose typeLayer matches it receive the
			// data.
			if (item != dWPact && item.typeLayer.Val == dWPact.typeLayer.Val)
			{
				item.Assign(dWPact, Num_GetObjects.dDWindowLayerPane);
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		// Releases the designer's component container before the base dialog cleans up.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls and wires the table, picture-box and button events to the handlers
	/// above. The event wiring is what ties the tables and the drawing together.
	/// </summary>
	private void InitializeComponent()
	{
		this.editTablePanes = new MelmeLio.EditTable();
		this.label_Thickness = new System.Windows.Forms.Label();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.editTableSHGCdetailed = new MelmeLio.EditTable();
		this.editTableDataPaneFill = new MelmeLio.EditTable();
		this.button1 = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		base.SuspendLayout();
		this.editTablePanes.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
		this.editTablePanes.AdjustHeightToCount = false;
		this.editTablePanes.Always_SelectedRow = true;
		this.editTablePanes.BackColor = System.Drawing.SystemColors.Control;
		this.editTablePanes.Button_Copy = true;
		this.editTablePanes.Button_Delete = true;
		this.editTablePanes.Button_Insert = true;
		this.editTablePanes.Button_New = true;
		this.editTablePanes.Caption = "Pane(s) (from outside to inside)";
		this.editTablePanes.Column_Titles = new string[2] { "Nr", "Column2" };
		this.editTablePanes.Column_Width = new int[6] { 45, 150, 100, 120, 80, 80 };
		this.editTablePanes.ComboBox_toolStrip = false;
		this.editTablePanes.Count_Columns = 3;
		this.editTablePanes.Count_Rows = 6;
		this.editTablePanes.FirstColumn_Numbers = true;
		this.editTablePanes.Fit_CountRows_ToHeight = false;
		this.editTablePanes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.editTablePanes.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.editTablePanes.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.editTablePanes.ForeColor = System.Drawing.SystemColors.ControlText;
		this.editTablePanes.Height_Heading = 40;
		this.editTablePanes.Label_toolStrip = false;
		this.editTablePanes.Location = new System.Drawing.Point(10, 1);
		this.editTablePanes.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		this.editTablePanes.MaxLength_EditString = 100;
		this.editTablePanes.MoveRow_UpDown = true;
		this.editTablePanes.Name = "editTablePanes";
		this.editTablePanes.Notify_Changes = false;
		this.editTablePanes.ScrollBar_Always = false;
		this.editTablePanes.Size = new System.Drawing.Size(420, 211);
		this.editTablePanes.TabIndex = 9;
		this.editTablePanes.TextPosition_HeadingCells = new int[1] { 1 };
		this.editTablePanes.Tool_Strip = true;
		this.editTablePanes.Translate_Caption = true;
		this.editTablePanes.Translate_ColumnTitles = false;
		this.editTablePanes.Width_Design = 420;
		this.editTablePanes.onDataChanged += new MelmeLio.EditTable.DataChanged(editTablePanes_onDataChanged);
		this.editTablePanes.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(editTablePanes_OnChangeObjectSelected);
		this.editTablePanes.OnRowMoved += new MelmeLio.EditTable.RowMoved(editTablePanes_OnRowMoved);
		this.label_Thickness.AutoSize = true;
		this.label_Thickness.Location = new System.Drawing.Point(266, 389);
		this.label_Thickness.Name = "label_Thickness";
		this.label_Thickness.Size = new System.Drawing.Size(62, 15);
		this.label_Thickness.TabIndex = 11;
		this.label_Thickness.Text = "Thickness";
		this.pictureBox1.Location = new System.Drawing.Point(10, 217);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(618, 171);
		this.pictureBox1.TabIndex = 10;
		this.pictureBox1.TabStop = false;
		this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(pictureBox1_Paint);
		this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(pictureBox1_MouseDown);
		this.pictureBox1.MouseLeave += new System.EventHandler(pictureBox1_MouseLeave);
		this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(pictureBox1_MouseMove);
		this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(pictureBox1_MouseUp);
		this.editTableSHGCdetailed.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
		this.editTableSHGCdetailed.AdjustHeightToCount = false;
		this.editTableSHGCdetailed.Always_SelectedRow = false;
		this.editTableSHGCdetailed.BackColor = System.Drawing.SystemColors.Control;
		this.editTableSHGCdetailed.Button_Copy = false;
		this.editTableSHGCdetailed.Button_Delete = false;
		this.editTableSHGCdetailed.Button_Insert = false;
		this.editTableSHGCdetailed.Button_New = false;
		this.editTableSHGCdetailed.Caption = "Solar absorption ";
		this.editTableSHGCdetailed.Column_Titles = new string[3] { "xx", "xx", " " };
		this.editTableSHGCdetailed.Column_Width = new int[3] { 60, 60, 60 };
		this.editTableSHGCdetailed.ComboBox_toolStrip = false;
		this.editTableSHGCdetailed.Count_Columns = 3;
		this.editTableSHGCdetailed.Count_Rows = 7;
		this.editTableSHGCdetailed.FirstColumn_Numbers = false;
		this.editTableSHGCdetailed.Fit_CountRows_ToHeight = false;
		this.editTableSHGCdetailed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.editTableSHGCdetailed.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.editTableSHGCdetailed.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.editTableSHGCdetailed.ForeColor = System.Drawing.SystemColors.ControlText;
		this.editTableSHGCdetailed.Height_Heading = 48;
		this.editTableSHGCdetailed.Label_toolStrip = true;
		this.editTableSHGCdetailed.Location = new System.Drawing.Point(445, 405);
		this.editTableSHGCdetailed.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		this.editTableSHGCdetailed.MaxLength_EditString = 100;
		this.editTableSHGCdetailed.MoveRow_UpDown = false;
		this.editTableSHGCdetailed.Name = "editTableSHGCdetailed";
		this.editTableSHGCdetailed.Notify_Changes = false;
		this.editTableSHGCdetailed.ScrollBar_Always = false;
		this.editTableSHGCdetailed.Size = new System.Drawing.Size(184, 243);
		this.editTableSHGCdetailed.TabIndex = 16;
		this.editTableSHGCdetailed.TextPosition_HeadingCells = new int[1] { 1 };
		this.editTableSHGCdetailed.Tool_Strip = false;
		this.editTableSHGCdetailed.Translate_Caption = false;
		this.editTableSHGCdetailed.Translate_ColumnTitles = false;
		this.editTableSHGCdetailed.Width_Design = 184;
		this.editTableSHGCdetailed.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(editTableSHGCdetailed_OnGetInfoCell_Object);
		this.editTableDataPaneFill.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
		this.editTableDataPaneFill.AdjustHeightToCount = false;
		this.editTableDataPaneFill.Always_SelectedRow = false;
		this.editTableDataPaneFill.BackColor = System.Drawing.SystemColors.Control;
		this.editTableDataPaneFill.Button_Copy = false;
		this.editTableDataPaneFill.Button_Delete = false;
		this.editTableDataPaneFill.Button_Insert = false;
		this.editTableDataPaneFill.Button_New = false;
		this.editTableDataPaneFill.Caption = "Data to layer";
		this.editTableDataPaneFill.Column_Titles = new string[2] { "Column1", "Column2" };
		this.editTableDataPaneFill.Column_Width = new int[2] { 300, 130 };
		this.editTableDataPaneFill.ComboBox_toolStrip = false;
		this.editTableDataPaneFill.Count_Columns = 2;
		this.editTableDataPaneFill.Count_Rows = 9;
		this.editTableDataPaneFill.FirstColumn_Numbers = false;
		this.editTableDataPaneFill.Fit_CountRows_ToHeight = false;
		this.editTableDataPaneFill.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.editTableDataPaneFill.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.editTableDataPaneFill.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.editTableDataPaneFill.ForeColor = System.Drawing.SystemColors.ControlText;
		this.editTableDataPaneFill.Height_Heading = 0;
		this.editTableDataPaneFill.Label_toolStrip = false;
		this.editTableDataPaneFill.Location = new System.Drawing.Point(8, 405);
		this.editTableDataPaneFill.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		this.editTableDataPaneFill.MaxLength_EditString = 100;
		this.editTableDataPaneFill.MoveRow_UpDown = false;
		this.editTableDataPaneFill.Name = "editTableDataPaneFill";
		this.editTableDataPaneFill.Notify_Changes = true;
		this.editTableDataPaneFill.ScrollBar_Always = false;
		this.editTableDataPaneFill.Size = new System.Drawing.Size(434, 243);
		this.editTableDataPaneFill.TabIndex = 17;
		this.editTableDataPaneFill.TextPosition_HeadingCells = new int[1] { 1 };
		this.editTableDataPaneFill.Tool_Strip = false;
		this.editTableDataPaneFill.Translate_Caption = true;
		this.editTableDataPaneFill.Translate_ColumnTitles = true;
		this.editTableDataPaneFill.Width_Design = 434;
		this.editTableDataPaneFill.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(editTableDataPaneFill_OnGetInfoCell_ReadOnly);
		this.editTableDataPaneFill.onDataChanged += new MelmeLio.EditTable.DataChanged(editTableDataPaneFill_onDataChanged);
		this.button1.Location = new System.Drawing.Point(59, 654);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(297, 27);
		this.button1.TabIndex = 18;
		this.button1.Text = "Set this data to all layers of the same type";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new System.EventHandler(button1_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		base.ClientSize = new System.Drawing.Size(642, 686);
		base.Controls.Add(this.button1);
		base.Controls.Add(this.editTableDataPaneFill);
		base.Controls.Add(this.editTableSHGCdetailed);
		base.Controls.Add(this.label_Thickness);
		base.Controls.Add(this.pictureBox1);
		base.Controls.Add(this.editTablePanes);
		base.Name = "Form_EditWindowTypeNEW_Layer";
		base.Controls.SetChildIndex(this.editTablePanes, 0);
		base.Controls.SetChildIndex(this.pictureBox1, 0);
		base.Controls.SetChildIndex(this.label_Thickness, 0);
		base.Controls.SetChildIndex(this.editTableSHGCdetailed, 0);
		base.Controls.SetChildIndex(this.editTableDataPaneFill, 0);
		base.Controls.SetChildIndex(this.button1, 0);
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
