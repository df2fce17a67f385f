/*
 * Implements a painted, scrollable grid control that shows rows from one of three sources and
 * edits one cell at a time by laying one of five linked editor controls over it. The sources are a
 * single C_Basic repeated over a row count, a C_BasicArrayList with one object per row, or a
 * cloned object[,] array. A setData_ method clears the mode flags in BeforeSetData, stores the
 * source and ends in AfterSetData, which rebuilds the TableCell lists in setGeometry and updates
 * the scroll bar and toolstrip. Painting, hit tests and editing all resolve a cell through
 * getInfoToCell, which lets the host's handlers supply the cell object and read-only state, and
 * maps screen row r to data index r - 1 + vScrollBar1.Value. Mouse, keys and scrolling move
 * CellClicked through FindCell, trySetNotReadOnly and setIndex, SetEdit then places the editor,
 * and edits come back through EditorChangedData into DataChanged_.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using TallaNia;
using RS_Output;

#region EditTable

namespace MelmeLio
{
	#region Proxies

	public partial class EditTable : System.Windows.Forms.UserControl
	{
		#region Events

		/// <summary>
		/// The handler sets o to the object shown in the cell; if o stays null, getInfoToCell looks
		/// it up itself from the list object's getObjectsArray or from the array column. Column
		/// numbers are 1-based and include the number column when FirstColumn_Numbers is set.
		/// </summary>
		public delegate void GetInfoCell(int indexData, object oData, int row, int col, ref object o);
		public event GetInfoCell OnGetInfoCell_Object;

		/// <summary>
		/// ReadOnly arrives as true. Once a handler is attached, getInfoToCell no longer makes
		/// cells editable on its own, so the handler's value decides for date, bool and other
		/// editable values; null objects, doubles, strings, ints, images, colours and row titles
		/// are still forced read-only afterwards.
		/// </summary>
		public delegate void GetInfoCellReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly);
		public event GetInfoCellReadOnly OnGetInfoCell_ReadOnly;

		/// <summary>
		/// ButtonWidth 0 gives a square button as wide as the cell is high, a negative width spans
		/// the whole cell, and a ButtonCaption of "0" shows the image of imageList1 instead of
		/// text.
		/// </summary>
		public delegate void GetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption);
		public event GetInfoButton OnGetInfoButton;

		/// <summary>
		/// sFormat arrives empty and is passed to double.ToString; without a handler the format
		/// "#0.##" is used. Double cells are always read-only, whatever the handler answers.
		/// </summary>
		public delegate void GetFormatDouble(int indexData, object oData, int row, int col, object o, ref string sFormat);
		public event GetFormatDouble OnGetFormatDouble;

		/// <summary>
		/// Raised from button1_Click with the data of the selected cell, only when a cell is
		/// selected.
		/// </summary>
		public delegate void ButtonClicked(int indexData, object oData, int row, int col, object o);
		public event ButtonClicked OnButtonClicked;

		/// <summary>
		/// sformat arrives as the current culture's short date pattern, " / " and the short time
		/// pattern; the result formats the cell text and becomes the date picker's CustomFormat.
		/// </summary>
		public delegate void GetFormatDateTime(int indexData, object oData, int row, int col, object o, bool ReadOnly, ref string sformat);
		public event GetFormatDateTime OnGetFormatDateTime;

		/// <summary>
		/// Raised by DataChanged_ with ActIndex, ActObject and the selected column, or -1 as column
		/// when nothing is selected.
		/// </summary>
		public delegate void DataChanged(int indexData, object oData, int col);
		public event DataChanged onDataChanged;

		/// <summary>
		/// Raised by CheckIfObjectSelectedChanged whenever ColClicked differs from the column
		/// reported last time.
		/// </summary>
		public delegate void ColumnChanged(int col);
		public event ColumnChanged onColumnChanged;

		/// <summary>
		/// Raised by New_Insert after the new object has been inserted and selected.
		/// </summary>
		public delegate void AfterButtonNewClicked(int indexData, object oData);
		public event AfterButtonNewClicked OnAfterButtonNewClicked;

		/// <summary>
		/// CopiedObject is true for the copy buffer created when list data is set, then with index
		/// 0; it is false for an object made by the New button. Insert does not raise it.
		/// </summary>
		public delegate void AfterNewObjectCreated(bool CopiedObject, int indexData, object oData);
		public event AfterNewObjectCreated OnAfterNewObjectCreated;

		/// <summary>
		/// Raised after Insert put a copy of the buffer object into the list and selected it.
		/// </summary>
		public delegate void AfterButtonInsertClicked(int indexData, object oData);
		public event AfterButtonInsertClicked OnAfterButtonInsertClicked;

		/// <summary>
		/// Raised after Copy assigned the selected object into the buffer returned by
		/// get_ObjectCopy.
		/// </summary>
		public delegate void AfterButtonCopyClicked(int indexData, object oData);
		public event AfterButtonCopyClicked OnAfterButtonCopyClicked;

		/// <summary>
		/// Raised after the removal, so indexData and oData belong to the row selected afterwards,
		/// not to the removed object.
		/// </summary>
		public delegate void AfterButtonDeleteClicked(int indexData, object oData);
		public event AfterButtonDeleteClicked OnAfterButtonDeleteClicked;

		/// <summary>
		/// Raised when ActObject is a different reference from the last one reported; oData may be
		/// null.
		/// </summary>
		public delegate void ChangeObjectSelected(object oData);
		public event ChangeObjectSelected OnChangeObjectSelected;

		/// <summary>
		/// Raised by double clicks on the table and on the text, combo and numeric editors, only
		/// while a cell is selected.
		/// </summary>
		public delegate void DoubleMouseClick(int indexData, object oData, int col);
		public event DoubleMouseClick onDoubleMouseClick;

		/// <summary>
		/// CanDelete arrives as true; setting it false keeps the object and skips every later step
		/// of the delete.
		/// </summary>
		public delegate void CanDeleteObject(int indexData, object oData, ref bool CanDelete);
		public event CanDeleteObject OnCanDeleteObject;

		/// <summary>
		/// Called after cells and row-title bars are painted but before the selection frame, the
		/// table border lines and the focus frame.
		/// </summary>
		public delegate void AfterPaint(System.Drawing.Graphics g);
		public event AfterPaint OnAfterPaint;

		/// <summary>
		/// Called once per painted cell after its content, with the clip already reset to the whole
		/// control.
		/// </summary>
		public delegate void AfterPaintCell(int indexData, object oData, object o, string stext, bool ReadOnly, bool isNotRowTitle, TableCell tc, System.Drawing.Graphics g);
		public event AfterPaintCell OnAfterPaintCell;

		/// <summary>
		/// Gives the host the toolstrip items to adapt to the selected cell; SetToolBox_ raises it
		/// only while a cell is selected.
		/// </summary>
		public delegate void SetToolBox(int indexData, object oData, int row, int col, object o, ToolStripButton b_New, ToolStripButton b_Delete, ToolStripButton b_Copy, ToolStripButton b_Insert, ToolStripComboBox CBox_NewInsert, ToolStripLabel Label_NewInsert);
		public event SetToolBox OnSetToolBox;

		/// <summary>
		/// HintNr starts at -1. A positive number is the tooltip of the cell under the mouse;
		/// otherwise the cell object's own hint is shown.
		/// </summary>
		public delegate void GetInfoCell_HintNr(int indexData, int row, int col, ref int HintNr);
		/// <summary>
		/// Asked in EditTable_MouseHover for every data cell under the mouse.
		/// </summary>
		public event GetInfoCell_HintNr OnGetInfoCell_HintNr;

		/// <summary>
		/// brush starts as the cell's background: the edit colour, or null (none) for a read-only
		/// cell. A handler may give another.
		/// </summary>
		public delegate void GetInfoCellBrush(int indexData, object oData, int row, int col, object o, ref Brush brush);
		/// <summary>
		/// Asked in Paint for every data cell before its selection tint and content are drawn.
		/// </summary>
		public event GetInfoCellBrush OnGetInfoCell_Brush;

		/// <summary>
		/// Raised after the Up or Down button moved the selected row from indexDataPrev to
		/// indexDataAct.
		/// </summary>
		public delegate void RowMoved(int indexDataPrev, int indexDataAct);
		/// <summary>
		/// Raised by MoveRow after the swap and the new selection, before DataChanged_.
		/// </summary>
		public event RowMoved OnRowMoved;
		#endregion

		#region EditTable Konstanten, Member var etc.

		//Flags
		bool editBasic;
		/// <summary>
		/// Each setData_ method clears editBasic, editBasicArrayList and editArraySimples in
		/// BeforeSetData and sets one of them; the constructor starts in editBasic mode with no
		/// C_Basic.
		/// </summary>
		bool editBasicArrayList;
		bool editArraySimples;
		/// <summary>
		/// Set by the AddFirstColumn methods; each row's data object is then SimplesArray[index,
		/// indexDataFirstColumnAdded] instead of the whole array.
		/// </summary>
		bool ArraySimplesFirstColumnAdded;
		/// <summary>
		/// Cleared while this code moves the scroll bar itself, so vScrollBar1_ValueChanged does
		/// not rerun SetEdit and the selection check in the middle of a change.
		/// </summary>
		bool ReactOnScrollChanged;
		/// <summary>
		/// When false the focus frame around the whole table is not drawn.
		/// </summary>
		public bool drawFocused;

		//Data
		public C_BasicArrayList BasicArrayList;
		C_Basic cBasic;
		/// <summary>
		/// A clone of the host's array, so ActualizeObject writes only here and the caller's array
		/// keeps its own entries.
		/// </summary>
		object[,] SimplesArray;
		/// <summary>
		/// In list-and-number mode, the int_b whose Val CheckIfObjectSelectedChanged keeps equal to
		/// the ident number of the selected object, -1 for none; it is also the object passed to
		/// the change notifications.
		/// </summary>
		object pData;
		System.Drawing.Font FontRowTitle;
		/// <summary>
		/// Non unless set by the older setData overload; otherwise list cells without a
		/// handler-given object stay empty.
		/// </summary>
		Num_GetObjects NumGetObjects;
		/// <summary>
		/// Data indexes, 0-based, of rows drawn as title bars across all columns; they are
		/// read-only and cannot be selected.
		/// </summary>
		int[] IndexesRowTitle;
		/// <summary>
		/// Triples of data index, first and last column (0-based, as in ConnectColumns): those
		/// cells of that row are painted and edited as one.
		/// </summary>
		int[] IndexesCellMerge;


		/// <summary>
		/// "#0.##" keeps at most two decimals: 3.14159 shows as "3.14" and 2.0 as "2".
		/// </summary>
		string Format_DoubleToString;
		/// <summary>
		/// Multicast delegate built up by setNotifyChange and called by DataChanged_ with pData.
		/// </summary>
		Notify_Change NotifyChange;

		/// <summary>
		/// When set, the next paint, setScroll or locateControl rebuilds Cells through setGeometry;
		/// the layout property setters set it.
		/// </summary>
		bool coGeometryChanged;
		/// <summary>
		/// True while setGeometry or FitToWidth runs, so Paint returns at once and setScroll,
		/// called from inside setGeometry, does not start setGeometry again.
		/// </summary>
		bool coExitPaint;
		/// <summary>
		/// Set on Enter and cleared on Leave; SetEdit shows the editor only while it is set, and
		/// Copy and Delete need it unless the row stays selected.
		/// </summary>
		bool coFocused;
		/// <summary>
		/// Set by setData_cint_cBasicArrayList: the selection is shown without focus, picks a list
		/// object whose ident number goes to pData, and setIndex selects the cell without looking
		/// for an editable one.
		/// </summary>
		bool coEditListAndNr;
		/// <summary>
		/// Guards every cast of pData to int_b in CheckIfObjectSelectedChanged.
		/// </summary>
		bool pDataIs_int_b;
		/// <summary>
		/// True between MouseDown and MouseUp; MouseMove selects by dragging and timer1_Tick
		/// scrolls only while it is set.
		/// </summary>
		bool MouseIsDown;
		/// <summary>
		/// Computed by setScroll; while set, setGeometry narrows the last column to make room for
		/// the scroll bar.
		/// </summary>
		bool ScrollVisible;
		/// <summary>
		/// Set in MouseMove when a drag leaves the rows upwards or downwards; each tick of timer1
		/// then scrolls one row that way.
		/// </summary>
		bool timerUp;
		bool timerDown;

		/// <summary>
		/// Copies of the button state computed by setToolStrip; the click handlers test these
		/// before acting.
		/// </summary>
		bool bNew_Enabled;
		bool bCopy_Enabled;
		bool bDelete_Enabled;
		bool bInsert_Enabled;

		/// <summary>
		/// When false, setGeometry keeps the column widths unscaled even if Width differs from
		/// Width_Design.
		/// </summary>
		public bool allowScaleColumnWidth;

		public System.Collections.ArrayList Cells;  //Cells of Columns
		public System.Collections.ArrayList CellsHeading; //Columns' Titles
		public int TopHeading;    //Top position of Column Head
		public int BottomHeading; //Bottom position of Column Head
		public int TopRows;       //Top Positionm Data Rows, (Cells)
		public int BottomRows;    //Bottom Position of Data Rows, (Cells)
		/// <summary>
		/// The y of the caption's middle and of the table's top border line; 1 when there is no
		/// caption.
		/// </summary>
		public int PosTopTitleMiddle; 
		public int LeftRows;		//Left position of Data Rows, (Cells)
		public int HeightRows;    //Heigt of Data Rows, (Height of Cell)
		public int RightRows;     //Right Position of Data Rows, (Cells)
		public int RightTable;    //Right Position of Table
		public int BottomTable;   //Bottom Position of Table
		public int dYTextBox;     //Height off Edits
		public int dXTextBox;     //Distance from left side of table to left of edits
		/// <summary>
		/// Delete is enabled only while the list holds more than CountMinItemsList objects.
		/// </summary>
		public int CountMinItemsList;
		/// <summary>
		/// New and Insert are enabled only while the list holds fewer than CountMaxItemsList;
		/// int.MaxValue means no limit.
		/// </summary>
		public int CountMaxItemsList;
		/// <summary>
		/// Rows on screen that have data, counted from 1; set in Paint, and FindCell and MouseHover
		/// ignore cells below it. AfterSetData resets it to 0, so clicks hit nothing until the next
		/// paint.
		/// </summary>
		public int maxRowPaint;
		/// <summary>
		/// The designer width of the toolstrip, used when Column_Width has no extra entry after the
		/// data columns.
		/// </summary>
		public int toolStrip1Width;
		public int columnFirstSimpleEdits;
		public int columnLastSimpleEdits;
		/// <summary>
		/// Column of SimplesArray that holds each row's data object after an AddFirstColumn method;
		/// -1 before.
		/// </summary>
		public int indexDataFirstColumnAdded;
		/// <summary>
		/// Space kept free below the rows, for what the form draws there, when the row count is
		/// fitted to the height.
		/// </summary>
		public int offsetBottom;
		/// <summary>
		/// Set from the options: cells other than the selected row show their drop-down or button
		/// outline.
		/// </summary>
		public static bool ShowEditIconsInNotActiveCells;

		/// <summary>
		/// The selected entry of Cells; its row is a screen row from 1 to CountRows, so its data
		/// index is row - 1 + vScrollBar1.Value. Null means nothing is selected.
		/// </summary>
		TableCell CellClicked;
		/// <summary>
		/// The linked control currently placed over CellClicked, or null; SetEdit hides and
		/// replaces it.
		/// </summary>
		System.Windows.Forms.Control Editor;
		
		/// <summary>
		/// Number of data rows when the source is not a list: the item count of setData_cBasic, the
		/// first dimension of the array, or Count_Rows.
		/// </summary>
		int CountItemsNoList;
		/// <summary>
		/// Screen row of the selection, -1 for none; setGeometry uses it to find the selected cell
		/// again after a rebuild.
		/// </summary>
		public int RowClicked;
		public int ColClicked;
		public int LastColumn;
		public int IndexClicked;
		/// <summary>
		/// Buffer object from the list's createObject, made whenever list data is set; Copy assigns
		/// the selected object into it and Insert assigns it into a new list object.
		/// </summary>
		object ObjectCopy;
		/// <summary>
		/// Compared by reference in CheckIfObjectSelectedChanged, so replacing an object with an
		/// equal one still counts as a change.
		/// </summary>
		object LastObjectSelected;
		/// <summary>
		/// Starts at -999 so the first drag movement always counts as a new position.
		/// </summary>
		System.Drawing.Point MouseLocationOld;
		/// <summary>
		/// Clip rectangle as large as int allows, used to undo the per-cell clipping.
		/// </summary>
		System.Drawing.Rectangle Rect;

		/// <summary>
		/// When true DataChanged_ also reports the change through SC_D.DataChangedNotify.
		/// </summary>
		public bool NotifyChanges;
		#endregion
		#region designer parameter
		//Public Style
		string caption;
		/// <summary>
		/// Number of data columns; Column_Width may hold one more entry after them, which sizes the
		/// toolstrip.
		/// </summary>
		int CountColumns;
		/// <summary>
		/// Visible rows; Fit_CountRows_ToHeight and AdjustHeightToCount overwrite it.
		/// </summary>
		int CountRows;
		/// <summary>
		/// Column widths in pixels; a missing entry counts as 65 in setGeometry.
		/// </summary>
		int[] ColumnWidth;
		int HeightHeading;
		string[] ColumnTitles;
		/// <summary>
		/// Per heading cell 0 for left, 1 for centred and 2 for right; cells without an entry are
		/// centred.
		/// </summary>
		int[] TextPositionHeadingCells;

		/// <summary>
		/// Keeps the selection visible and Copy and Delete enabled while the table has no focus.
		/// </summary>
		bool AlwaysSelectedRow;
		/// <summary>
		/// Column 1 then shows indexData + 1, and every data column moves one place to the right.
		/// </summary>
		bool FirstColumnNumbers;
		bool ScrollBarAlways;

		bool toolStrip;
		bool ButtonNew;
		bool ButtonDelete;
		bool ButtonCopy;
		bool ButtonInsert;
		bool LabeltoolStrip;
		bool ComboBoxtoolStrip;
		bool MoveRowUpDown;
		
		bool AdjustHeightToCountEl;
		/// <summary>
		/// The width the columns are designed for; setGeometry scales them by Width / WidthDesign
		/// when the control is wider, never narrower. Design 400 and Width 500 give 1.25, so a 65
		/// column becomes 81.
		/// </summary>
		int WidthDesign;

		/// <summary>
		/// Makes setGeometry recompute CountRows from the height at run time.
		/// </summary>
		bool FitCountRowsToHeight;

		/// <summary>
		/// Passed to the text editor as MaxLength each time SetEdit binds it.
		/// </summary>
		int MaxLengthEditString;

		/// <summary>
		/// Both are read once in EditTable_Load, which translates the titles and caption in place.
		/// </summary>
		bool coTranslateColumnTitles;
		bool coTranslateCaption;
		#endregion

		/// <summary>
		/// Defaults are set before InitializeComponent creates the child controls, and the mode
		/// flags after it; the editors' callbacks to EditorChangedData are attached later, in
		/// EditTable_Load.
		/// </summary>
		public EditTable()
		{
			ReactOnScrollChanged = true;
			drawFocused = true;
			BasicArrayList = null;
			cBasic = null;
			// An empty array lets GetLength work before any data is set.
			SimplesArray = new object[0, 0];
			pData = null;
			NumGetObjects = Num_GetObjects.Non;
			IndexesRowTitle = new int[0];
			IndexesCellMerge = new int[0];
			// The default number format for double cells when no OnGetFormatDouble handler is
			// attached.
			Format_DoubleToString = "#0.##";			
			coExitPaint = false;
			coEditListAndNr = false;
			pDataIs_int_b = false;
			allowScaleColumnWidth = true;
			columnFirstSimpleEdits = 1;
			columnLastSimpleEdits = 2;
			// -1 until an AddFirstColumn method names the data column.
			indexDataFirstColumnAdded = -1;

			// Variables to initaliz designer variables
			CellClicked = null;
			Editor = null;
			CountItemsNoList = 1;
			RowClicked = -1;
			ColClicked = -1;
			LastColumn = -1;
			IndexClicked = -1;
			LastObjectSelected = null;
			MouseLocationOld = new System.Drawing.Point();
			// Used after each cell's clipping to give the whole control back to drawing.
			Rect = new System.Drawing.Rectangle(0, 0, int.MaxValue, int.MaxValue);

			// EditTable Ctor
			caption = "Table";
			CountColumns = 2;
			CountRows = 6;
			ColumnWidth = new int[] { 65, 65 };
			HeightHeading = 0;
			ColumnTitles = new string[] { "Column 1","Column 2"};
			// Only the first heading cell has an entry; the others default to centred in Paint.
			TextPositionHeadingCells = new int[] { 1 };			
			AlwaysSelectedRow = false;
			FirstColumnNumbers = false;
			ScrollBarAlways = false;

			toolStrip = false;
			ButtonNew = false;
			ButtonDelete = false;
			ButtonCopy = false;
			ButtonInsert = false;
			LabeltoolStrip = false;
			ComboBoxtoolStrip = false;
			MoveRowUpDown = false;
			AdjustHeightToCountEl = false;			
			MaxLengthEditString = 100;
			coTranslateColumnTitles = true;
			coTranslateCaption = true;
			
			NotifyChanges = true;

			// InitializeComponent then creates components and registers the timer and image list
			// with it.
			components = null;			
			InitializeComponent();

			// Set after InitializeComponent; with no C_Basic the cells show nothing until data is
			// set.
			editBasic = true;
			editBasicArrayList = false;
			editArraySimples = false;

			//Edits
			linkedTextBox1.NotifyChanges = false;
			linkedComboBox1.NotifyChanges = false;
			linkedNumericUpDown1.NotifyChanges = false;
			linkedDateTimePicker1.NotifyChanges = false;
			linkedCheckBox1.NotifyChanges = false;

			this.AutoSize = false;
			coGeometryChanged = true;            
			Cells = new System.Collections.ArrayList();
			CellsHeading = new System.Collections.ArrayList();
			MouseIsDown = false;
			coFocused = false;
			CountMinItemsList = 0;
			CountMaxItemsList = int.MaxValue;
			// A regular copy of the control's font for the row-title bars until Font_RowTitle
			// replaces it.
			FontRowTitle = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Regular);
			maxRowPaint = 0;
			ScrollVisible = false;


			// The order of the combo entries matters: New_Insert reads index 0 as after, 1 as
			// before and 2 as exchange.
			if (!this.DesignMode)
			{
				toolStripComboBox1.Items.AddRange(new object[]{SC_D.tr("after"),
                                                           SC_D.tr("before"),
                                                           SC_D.tr("exchange")});

				// Starts with "after", so New adds behind the selected row.
				toolStripComboBox1.SelectedIndex = 0;
				bNew.Text = SC_D.tr("New");
				bDelete.Text = SC_D.tr("Delete");
				bCopy.Text = SC_D.tr("Copy");
				bInsert.Text = SC_D.tr("Insert");
				toolStripLabel1.Text = SC_D.tr("New/Insert") + ":";
				bUp.Text = SC_D.tr("Up");
				bDown.Text = SC_D.tr("Down");
			}

			// Any real position differs, so the first MouseMove of a drag runs its cell search.
			MouseLocationOld.X = -999;
			MouseLocationOld.Y = -999;
			// Remembered before any layout, as setGeometry may change the toolstrip's width later.
			toolStrip1Width = toolStrip1.Width;
		}

		~EditTable()
		{
		}

		#region Getter und Setter

		/// <summary>
		/// Like the other layout properties, the setter marks the geometry for a rebuild and
		/// repaints; the cells are recomputed in the next paint.
		/// </summary>
		public string Caption
		{
			set
			{
					caption = value;
					coGeometryChanged = true;
					Invalidate();
			}
			get
            {
                return caption;
            }
		}
		public int Count_Columns
		{
			set
			{
					CountColumns = value;
					coGeometryChanged = true;
					Invalidate();
			}
			get
            {
                return CountColumns;
            }
        }
        /// <summary>
        /// Also sets CountItemsNoList, so without other data every visible row counts as an item.
        /// </summary>
        public int Count_Rows
        {
            set
            {
                CountRows = value;
                CountItemsNoList = CountRows;
                coGeometryChanged = true;
                Invalidate();
            }
            get
            {
                return CountRows;
            }
        }

        /// <summary>
        /// The array is stored by reference; changing its entries later needs a new geometry
        /// rebuild, which setColumnWidth or setting this property again triggers.
        /// </summary>
        public int[] Column_Width
        {
            set
            {
                ColumnWidth = value;
                coGeometryChanged = true;
                Invalidate();

            }
            get
            {
                return ColumnWidth;
            }
        }

        public int Height_Heading
        {
            set
            {
                HeightHeading = value;
                coGeometryChanged = true;
                Invalidate();
            }
            get
            {
                return HeightHeading;
            }
        }

        public string[] Column_Titles
        {
            set
            {
                ColumnTitles = value;
                coGeometryChanged = true;
                Invalidate();
            }
            get
            {
                return ColumnTitles;
            }
        }

        public int[] TextPosition_HeadingCells
        {
            set
            {
                TextPositionHeadingCells = value;
                coGeometryChanged = true;
                Invalidate();
            }
            get
            {
                return TextPositionHeadingCells;
            }
        }

        /// <summary>
        /// Only the painting changes, so the cells are not rebuilt.
        /// </summary>
        public bool Always_SelectedRow
        {
            set
            {
                AlwaysSelectedRow = value;
                Invalidate();
            }
            get
            {
                return AlwaysSelectedRow;
            }
        }

        public bool FirstColumn_Numbers
        {
            set
            {
                FirstColumnNumbers = value;
                coGeometryChanged = true;
                Invalidate();

            }
            get
            {
                return FirstColumnNumbers;
            }
        }

        /// <summary>
        /// setScroll runs before the geometry flag is set, so it rebuilds the layout itself only if
        /// the scroll bar's visibility changed.
        /// </summary>
        public bool ScrollBar_Always
        {
            set
            {
                ScrollBarAlways = value;
                setScroll();
                coGeometryChanged = true;
                Invalidate();

            }
            get
            {
                return ScrollBarAlways;
            }
        }

        public bool Tool_Strip
        {
            set
            {
                toolStrip = value;
                coGeometryChanged = true;
                Invalidate();
            }
            get
            {
                return toolStrip;
            }
        }

        /// <summary>
        /// Only shows or hides the button; whether it is enabled is decided by setToolStrip.
        /// </summary>
        public bool Button_New
        {
            set
            {
                ButtonNew = value;
                bNew.Visible = ButtonNew;
                Invalidate();

            }
            get
            {
                return ButtonNew;
            }
        }


        public bool Button_Delete
        {
            set
            {
                ButtonDelete = value;
                bDelete.Visible = value;
                Invalidate();
            }
            get
            {
                return ButtonDelete;
            }
        }

        public bool Button_Copy
        {
            set
            {
                ButtonCopy = value;
                bCopy.Visible = value;
                Invalidate();

            }
            get
            {
                return ButtonCopy;
            }
        }

        public bool Button_Insert
        {
            set
            {
                ButtonInsert = value;
                bInsert.Visible = value;
                Invalidate();
            }
            get
            {
                return ButtonInsert;
            }
        }

        public bool Label_toolStrip
        {
            set
            {
                LabeltoolStrip = value;
                toolStripLabel1.Visible = LabeltoolStrip;
                Invalidate();
            }
            get
            {
                return LabeltoolStrip;
            }
        }


        public bool ComboBox_toolStrip
        {
            set
            {
                ComboBoxtoolStrip = value;
                toolStripComboBox1.Visible = ComboBoxtoolStrip;
                Invalidate();
            }
            get
            {
                return ComboBoxtoolStrip;
            }
        }

        /// <summary>
        /// Shows the Up and Down buttons, which move the selected list row by one place.
        /// </summary>
        public bool MoveRow_UpDown
        {
            set
            {
                MoveRowUpDown = value;
                bUp.Visible = value;
                bDown.Visible = value;
                Invalidate();
            }
            get
            {
                return MoveRowUpDown;
            }
        }

        /// <summary>
        /// Read only by CheckIfObjectSelectedChanged's neighbour CheckAdjustHeightToCountEl, which
        /// the first AddFirstColumn method calls.
        /// </summary>
        public bool AdjustHeightToCount  // adjust height if too large to count elements
        {
            set
            {
                AdjustHeightToCountEl = value;
            }
            get
            {
                return AdjustHeightToCountEl;
            }
        }

        /// <summary>
        /// The caption label's font; the caption row's height still follows HeightRows.
        /// </summary>
        public System.Drawing.Font Font_Caption
        {
            set
            {
                label1.Font = value;
                coGeometryChanged = true;
                Invalidate();
            }
            get
            {
                return label1.Font;
            }
        }

        /// <summary>
        /// Used for the text of row-title bars, both in Paint and in ConnectColumns.
        /// </summary>
        public System.Drawing.Font Font_RowTitle
        {
            set
            {
                FontRowTitle = value;
                coGeometryChanged = true;
                Invalidate();
            }
            get
            {
                return FontRowTitle;
            }
        }

        /// <summary>
        /// In design mode EditTable_SizeChanged writes the current width here, so the designer
        /// stores the width the columns belong to.
        /// </summary>
        public int Width_Design   // used as auxiliary variable in designmode
        {
            set
            {
                WidthDesign = value;
            }
            get
            {
                return WidthDesign;
            }
        }

        /// <summary>
        /// Ignored in design mode; see setGeometry for how the row count follows the height.
        /// </summary>
        public bool Fit_CountRows_ToHeight
        {
            set
            {
                FitCountRowsToHeight = value;
                coGeometryChanged = true;
                Invalidate();
            }
            get
            {
                return FitCountRowsToHeight;
            }
        }

        public int MaxLength_EditString
        {
            set
            {
                MaxLengthEditString = value;
            }
            get
            {
                return MaxLengthEditString;
            }
        }

        /// <summary>
        /// Setting it after the control has loaded changes nothing, as the titles are translated
        /// only in EditTable_Load.
        /// </summary>
        public bool Translate_ColumnTitles
        {
            set
            {
                coTranslateColumnTitles = value;
            }
            get
            {
                return coTranslateColumnTitles;
            }
        }

        public bool Translate_Caption
        {
            set
            {
                coTranslateCaption = value;
            }
            get
            {
                return coTranslateCaption;
            }
        }

        /// <summary>
        /// The public field NotifyChanges holds the same value, so both ways of setting it are
        /// equivalent.
        /// </summary>
        public bool Notify_Changes
        {
            set
            {
                NotifyChanges = value;
            }
            get
            {
                return NotifyChanges;
            }
        }
        #endregion

        #region Public functions to set Data

        /// <summary>
        /// Clears the selection, hides the cell button and resets the mode flags and row titles;
        /// cell merges set by setIndexesCellMerge are kept.
        /// </summary>
        void BeforeSetData()
        {
            MouseIsDown = false;
            CellClicked = null;
            button1.Visible = false;
            editBasic = false;
            editArraySimples = false;
            editBasicArrayList = false;
            coEditListAndNr = false;
            ArraySimplesFirstColumnAdded = false;
            Array.Resize<int>(ref IndexesRowTitle, 0);
        }

        /// <summary>
        /// The layout is rebuilt before setScroll, because setGeometry may change CountRows when
        /// the rows follow the height, and setScroll computes the scroll range from it.
        /// </summary>
        void AfterSetData(bool checkIfObjectSelectedChanged)
        {
            coGeometryChanged = true;
            setGeometry();
            maxRowPaint = 0;  //maxRowPaint falsch, alte Werte ist kann wegen Size(geaenderten Schriftgroesse) nicht angezeigt werden
            setScroll();
            setToolStrip();
            Invalidate();
            // When checkIfObjectSelectedChanged is false, no selection event is raised here; the
            // toolbox handler is still asked.
            if (checkIfObjectSelectedChanged) CheckIfObjectSelectedChanged();
            SetToolBox_();
        }

        /// <summary>
        /// CountMaxItems of 0 or less means no maximum; a null list gives an empty table with no
        /// copy buffer.
        /// </summary>
        public void setData_cBasicArrayList(C_BasicArrayList BAL, int CountMinItems = 0, int CountMaxItems = 0)
        {
            BeforeSetData();
            editBasicArrayList = true;
            BasicArrayList = BAL;
            CountMinItemsList = CountMinItems;
            if (CountMaxItems > 0) CountMaxItemsList = CountMaxItems; else CountMaxItemsList = int.MaxValue;

            if (BAL != null)
            {
                // The buffer is made before any row is selected and reported with CopiedObject
                // true and index 0.
                ObjectCopy = BasicArrayList.createObject();
                if (OnAfterNewObjectCreated != null) OnAfterNewObjectCreated(true, 0, ObjectCopy);
                // setIndex with direction 1 selects the first row, searching downwards for an
                // editable cell.
                if (BasicArrayList.Count > 0)  //aktiven NamedData setzen wegen ObjectCopy
                    setIndex(0, 1);
            }

            AfterSetData(true);
        }

        /// <summary>
        /// Runs the full setup again with the stored limits, which also replaces ObjectCopy, so an
        /// object copied before is lost.
        /// </summary>
        public void setData_Again()
        {
            if (editBasicArrayList && (BasicArrayList != null)) setData_cBasicArrayList(BasicArrayList, CountMinItemsList, CountMaxItemsList);
        }

        /// <summary>
        /// Deprecated
        /// </summary>
        public void setData_cBasicArrayList(C_BasicArrayList BAL, int CountMinItems, int CountMaxItems, Num_GetObjects NumGetObjects)
        {
            BeforeSetData();
            editBasicArrayList = true;
            BasicArrayList = BAL;
            CountMinItemsList = CountMinItems;
            if (CountMaxItems > 0) CountMaxItemsList = CountMaxItems; else CountMaxItemsList = int.MaxValue;

            // The list must not be null in this overload, since createObject is called on it
            // without a check.
            ObjectCopy = BasicArrayList.createObject();
            if (OnAfterNewObjectCreated != null) OnAfterNewObjectCreated(true, 0, ObjectCopy);
            if (BasicArrayList.Count > 0)  //aktiven NamedData setzen wegen ObjectCopy
                setIndex(0, 1);

            // Stored after setIndex has already run, so the first selection was looked for without
            // it.
            this.NumGetObjects = NumGetObjects;

            AfterSetData(true);
        }

        /// <summary>
        /// Every one of the CountItems rows gets the same C_Basic as data object; handlers tell the
        /// rows apart by indexData.
        /// </summary>
        public void setData_cBasic(C_Basic CB, int CountItems)
        {
            BeforeSetData();
            editBasic = true;
            cBasic = CB;
            CountItemsNoList = CountItems;
            //Eintrag gewaehlt
            if (CountItemsNoList > 0) setIndex(0, 1);

            AfterSetData(true);
        }

        public void setData_cint_cBasicArrayList(int_b ci, C_BasicArrayList bl)
        {
            // Off while setIndex moves the scroll bar, so the scroll handler does not rerun
            // SetEdit in between.
            ReactOnScrollChanged = false;

            BeforeSetData();
            editBasicArrayList = true;
            coEditListAndNr = true;
            pData = ci;
            BasicArrayList = bl;
            pDataIs_int_b = true;
            // This mode shows the selection through coEditListAndNr, so the always-selected
            // setting is switched off.
            AlwaysSelectedRow = false;
            // A Val without a matching object leaves nothing selected; ActObject then returns null
            // and pData is set to -1 at the next selection check.
            int Index = BasicArrayList.getIndexOfObjectWithNr(ci.Val);
            if (Index >= 0)
                setIndex(Index, 0);
            else
            {
                CellClicked = null;
                LastObjectSelected = null;
                RowClicked = -1;
            }
            //Eintrag gewaehlt
            ObjectCopy = BasicArrayList.createObject();
            if (OnAfterNewObjectCreated != null) OnAfterNewObjectCreated(true, 0, ObjectCopy);

            // false skips the selection check here, as setIndex has already run it for a found
            // object.
            AfterSetData(false);

            ReactOnScrollChanged = true;
        }

        /// <summary>
        /// The limits are stored after the data call, so they take effect from the next
        /// setToolStrip, run on Enter, Leave, New and Delete.
        /// </summary>
        public void setData_cint_cBasicArrayList(int_b ci, C_BasicArrayList bl, int CountMinItems, int CountMaxItems)
        {
            setData_cint_cBasicArrayList(ci, bl);
            CountMinItemsList = CountMinItems;
            if (CountMaxItems > 0) CountMaxItemsList = CountMaxItems; else CountMaxItemsList = int.MaxValue;
        }

        /// <summary>
        /// The array is cloned and its first dimension gives the row count; IndexesRowTitle_ holds
        /// data indexes of title rows.
        /// </summary>
        public void setData_ObjectArray(object[,] SimplesArray, params int[] IndexesRowTitle_)
        {
            BeforeSetData();
            editArraySimples = true;
            this.SimplesArray = (object[,])SimplesArray.Clone();
            IndexesRowTitle = (int[])IndexesRowTitle_.Clone();
            CountItemsNoList = this.SimplesArray.GetLength(0);

            AfterSetData(true);
        }

        /// <summary>
        /// No repaint here; the new title rows show at the next paint, and the next setData_ call
        /// clears them.
        /// </summary>
        public void setIndexesRowTitle( params int[] IndexesRowTitle_)
        {
            IndexesRowTitle = (int[])IndexesRowTitle_.Clone();
        }

        /// <summary>
        /// Triples of data index, first and last column (0-based). Takes effect at the next
        /// repaint.
        /// </summary>
        public void setIndexesCellMerge(params int[] IndexesCellMerge_)
        {
            // Cloned, so later changes to the caller's array do not reach the table.
            IndexesCellMerge = (int[])IndexesCellMerge_.Clone();
        }

        /// <summary>
        /// Each element becomes one row of a single column.
        /// </summary>
        public void setData_ObjectArray(object[] SimplesArray, params int[] IndexesRowTitle_)
        {
            object[,] oo = new object[SimplesArray.Length, 1];
            for (int i = 0; i < SimplesArray.Length; i++) oo[i, 0] = SimplesArray[i];
            setData_ObjectArray(oo, IndexesRowTitle_);
        }

        /// <summary>
        /// Setting Data to object[,], inserting first column in to display and identification row index by first element as string otherwise it the following element (UNIT) for setting
        /// </summary>
        /// <param name="oo">Data of att[], att[] as {"name1", att_of_name1, "name2", att_of_name2,...}</param>
        /// <param name="indexDataFirstColumnAdded">Index of Data of first attribut</param>
        public void setData_ArraycBasic_AddFirstColumn(object[] oo, int indexDataFirstColumnAdded)
        {
            // Strings become title rows and other objects data rows with their name and unit
            // beside them. For { "Geometry", a, b } the rows are ["Geometry", null], [name of a,
            // a] and [name of b, b], with row 0 a title; with indexDataFirstColumnAdded 1 each
            // row's data object is a or b.
            CheckAdjustHeightToCountEl(oo);
            object[,] o2 = new object[oo.Length, 2];
            int[] is_ = new int[0];
            int i2 = 0;
            string s2;
            foreach (object o_ in oo)
            {
                if (o_ is string) //Title / name of row are first atts
                {
                    o2[i2, 0] = o_;
                    o2[i2, 1] = null;
                    Array.Resize<int>(ref is_, is_.Length + 1);
                    is_[is_.Length - 1] = i2;  //index for col titles
                }
                else
                {
                    s2 = SC_D.Name_Unit(o_);
                    o2[i2, 0] = s2;
                    o2[i2, 1] = o_;
                }
                i2++;
            }

            // setData_ObjectArray clears ArraySimplesFirstColumnAdded in BeforeSetData, so the
            // flag and column index are set only after it.
            setData_ObjectArray(o2, is_);
            this.indexDataFirstColumnAdded = indexDataFirstColumnAdded;
            ArraySimplesFirstColumnAdded = true;
        }

        /// <summary>
        /// The attributes given one by one; each row's object is its oData, as in setData_cBasic_getObjects.
        /// </summary>
        public void setData_ArraycBasic_AddFirstColumn(params object[] oo)
        {
            // Column 1 holds each row's object, so that object becomes the row's data object.
            setData_ArraycBasic_AddFirstColumn(oo, 1);
        }

        /// <summary>
        /// Uses TopRows and HeightRows from the last layout. With TopRows 22, HeightRows 22 and 5
        /// elements the height becomes 22 + 110 + 2 = 134; an empty array hides the control
        /// instead.
        /// </summary>
        void CheckAdjustHeightToCountEl(object[] oo)
        {
            if (AdjustHeightToCount)
            {
                int Count = oo.Length;
                if (Count > 0)
                {
                    CountRows = Count;
                    this.Height = TopRows + (Count * HeightRows) + 2;
                    this.Visible = true;
                }
                else this.Visible = false;
            }
        }

        /// <summary>
        /// Writes into the table's clone of the array and does not repaint; the change shows at the
        /// next paint.
        /// </summary>
        public void ActualizeObject(int indexRow, int indexColumn, object o)
        {
            SimplesArray[indexRow, indexColumn] = o;
        }

        /// <summary>
        /// Setting Data to object[,], inserting first 2 columns in to display and identification row index by first element as string otherwise it the following element (variant_data) for setting
        /// </summary>
        /// <param name="oo">Data of att[], att[] as {"name1", variant_data_for_att_of_name1, "name2", variant_data_for_att_of_name2,...}</param>
        /// <param name="indexDataFirstColumnAdded">Index of Data of first variant_data</param>
        public void setData_ArraycVariantData_AddFirstColumns(object[] oo, int indexDataFirstColumnAdded)
        {
            // Rows get three columns: the name with unit, the CI of a VariantData_NV or an empty
            // string, and the object itself, which column 2 of the array keeps for
            // indexDataFirstColumnAdded 2.
            object[,] o2 = new object[oo.Length, 3];
            int[] is_ = new int[0];
            int i2 = 0;
            string s2;
            foreach (object o_ in oo)
            {
                if (o_ is string) //Title / name of row are first atts
                {
                    o2[i2, 0] = o_;
                    o2[i2, 1] = null;
                    o2[i2, 2] = null;
                    Array.Resize<int>(ref is_, is_.Length + 1);
                    is_[is_.Length - 1] = i2;  //index for col titles
                }
                else
                {
                    s2 = SC_D.Name_Unit(o_);
                    o2[i2, 0] = s2;
                    // Only VariantData_NV objects have a value in the middle column.
                    if (o_ is VariantData_NV) o2[i2, 1] = (o_ as VariantData_NV).CI; else o2[i2, 1] = "";
                    o2[i2, 2] = o_;
                }
                i2++;
            }
            setData_ObjectArray(o2, is_);
            this.indexDataFirstColumnAdded = indexDataFirstColumnAdded;
            ArraySimplesFirstColumnAdded = true;
        }

        /// <summary>
        /// objects_ is emptied first so getObjects fills it with this call's objects only.
        /// </summary>
        public void setData_cBasic_getObjects(C_Basic o, Num_GetObjects ngo)
        {
            o.objects_.Clear();
            o.getObjects(ngo);
            setData_ArraycBasic_AddFirstColumn(o.objects_.ToArray(), 1);
        }


        /// <summary>
        /// An index beyond the titles array is ignored without notice; the text is stored
        /// untranslated.
        /// </summary>
        public void setColumnTitle(int indexColumn, string s, bool coRefresh = false)
        {
            if (indexColumn < ColumnTitles.Length) ColumnTitles[indexColumn] = s;
            if (coRefresh) this.Refresh();
        }

        /// <summary>
        /// A unit is appended after "~", which Paint treats as a line break, so "Length" with a
        /// unit becomes a two-line title.
        /// </summary>
        public void setColumnTitle(bool coTranslate, int indexColumn, string s, UNITid ui)
        {
            if (indexColumn < ColumnTitles.Length)
            {
                string st = s;
                if (coTranslate) st = SC_D.tr(s);
                if (ui != 0) st += "~" + SC_D.sUnit(ui, true);
                ColumnTitles[indexColumn] = st;
            }
        }

        /// <summary>
        /// Titles beyond the units array are stored untranslated, even when coTranslate is set.
        /// </summary>
        public void setColumnTitle(bool coTranslate, string[] ss, params UNITid[] ui)
        {
            int count = ui.Length;
            for (int i = 0; i < ss.Length; i++) 
            {
                if (i < count) setColumnTitle(coTranslate, i, ss[i], ui[i]);
                else setColumnTitle(i, ss[i], false);
            }
        }

        public void setColumnTitle(bool coTranslate, params string[] ss)
        {
            for (int i = 0; i < ss.Length; i++)
            {
                if (coTranslate) setColumnTitle(i, SC_D.tr(ss[i]), false);
                else setColumnTitle(i, ss[i], false);
            }
        }

        /// <summary>
        /// The editor is hidden and RowClicked cleared, since the selected cell's rectangle is
        /// about to change.
        /// </summary>
        public void setColumnWidth(int indexColumn, int Width_, bool coRefresh)
        {
            if (indexColumn < ColumnWidth.Length)
            {
                ColumnWidth[indexColumn] = Width_;
                coGeometryChanged = true;
                if (Editor != null)
                {
                    RowClicked = -1;
                    Editor.Visible = false;
                }
                if (coRefresh) Refresh();
            }
        }

        /// <summary>
        /// WidthNew = {Column_1, Column_2, ..., Column_Last}
        /// </summary>
        /// <param name="WidthNew">{Column_1, Column_2, ..., Column_Last}</param>
        public void setNewColumnWidth(bool coRefresh, params int[] WidthNew)
        {
            ColumnWidth = (int[])WidthNew.Clone();
            CountColumns = ColumnWidth.Length;
            Array.Resize<string>(ref ColumnTitles, CountColumns);
            CountColumns--;
            setGeometry();
            if (coRefresh) this.Refresh();
        }

        #endregion

        #region return infos to cell of table and functions to check of return infos


        /// <summary>
        /// The object comes first from OnGetInfoCell_Object, else from the list object or array;
        /// its type then sets the text and read-only state, and a handler's read-only answer stops
        /// the code from making cells editable itself.
        /// </summary>
        void getInfoToCell(int indexData, int row, int col, out object oData, out object o, out string stext, out bool ReadOnly, out bool isNotRowTitle)
        {
            ReadOnly = true;
            o = null;
            oData = null;
            stext = "";
            int inc = 0;
            bool findObject = true;
            isNotRowTitle = true;
            // Compares the data index, not the screen row, with the title rows.
            foreach (int ii in IndexesRowTitle)
            {
                if (indexData == ii) isNotRowTitle = false;
            }

            // The number column only shows indexData + 1: no handler is asked and the cell stays
            // read-only.
            if ((FirstColumnNumbers) && (col == 1))
            {
                stext = (indexData + 1).ToString();
            }
            else
            {
                // With the number column present, data column col maps to object index col - 2
                // instead of col - 1.
                if (FirstColumnNumbers) { inc = 1; }

                if (editBasic)
                {
                    oData = cBasic;
                }
                else
                {
                    if (editBasicArrayList)
                    {
                        if (BasicArrayList != null)
                        {
                            if ((indexData < BasicArrayList.Count) && (indexData >= 0))
                            {
                                oData = BasicArrayList[indexData];
                            }
                        }
                    }
                    else
                    {
                        if (editArraySimples)
                        {
                            oData = SimplesArray;
                            if (ArraySimplesFirstColumnAdded)
                            {
                                // Guards against an index beyond the array after the array was
                                // replaced by a shorter one.
                                if (SimplesArray.GetLength(0) > indexData)  //Error if SimplesArray changes new
                                {
                                    oData = SimplesArray[indexData, indexDataFirstColumnAdded];
                                }
                            }
                        }
                    }
                }

                if (OnGetInfoCell_Object != null)
                {
                    OnGetInfoCell_Object(indexData, oData, row, col, ref o);
                }

                if (OnGetInfoCell_ReadOnly != null)
                {
                    OnGetInfoCell_ReadOnly(indexData, oData, row, col, o, ref ReadOnly);
                    // From here on only the handler's read-only answer counts for editable values.
                    findObject = false;
                }

                if (o == null)  // if info of object for cell was not set -> get it self
                {
                    if (editBasicArrayList)
                    {
                        if (oData != null)
                        {
                            if ((oData is C_Basic) && (NumGetObjects != Num_GetObjects.Non))
                            {
                                C_Basic cb = ((C_Basic)oData);
                                object[] cells = cb.getObjectsArray(NumGetObjects);
                                // For col 3 with the number column, inc is 1 and the object is
                                // cells[1]; cells beyond the array stay empty.
                                if (cells.Length > col - 1 - inc)
                                {
                                    o = cells[col - 1 - inc];
                                }
                            }
                        }
                    }
                    else
                    {
                        if (editArraySimples)
                        {
                            if (SimplesArray.GetLength(0) > indexData)  //Error if SimplesArray changes new
                            {
                                // Object index col - inc - 1 exists only while col - inc is at
                                // most the column count.
                                if (SimplesArray.GetLength(1) >= col - inc)
                                {
                                    o = SimplesArray[indexData, col - inc - 1];
                                }
                            }
                        }
                    }
                }

				// A cell without object shows nothing and cannot be edited.
				if (o == null) { ReadOnly = true; }
				else
				{
                    // Double cells are shown formatted and always read-only.
                    if (o is double)
                    {
                        if (OnGetFormatDouble != null)
                        {
                            string sFormat = "";
                            OnGetFormatDouble(indexData, oData, row, col, o, ref sFormat);
                            stext = ((double)o).ToString(sFormat);
                        }
                        else stext = ((double)o).ToString(Format_DoubleToString);
                        ReadOnly = true;
                    }
                    else
                    {
                        // Plain strings, ints and results are shown as text and are read-only.
                        if (o is string || o is int || o is C_Erg)
                        {
                            stext = o.ToString();
                            ReadOnly = true;
                        }
                        else
                        {
                            if (o is Image)
                            {
                                stext = "";
                                ReadOnly = true;
                            }
                            else
                            {
                                // The variant EditedObject gives decides how the cell is shown
                                // and, in SetEdit, which editor it gets; a null variant means the
                                // object is shown by ToString and read-only.
                                object oDisposableVariant = null;
                                if (o is C_BaseData) (o as C_BaseData).EditedObject(true, ref oDisposableVariant);
                                else
                                {
                                    if (o is C_BaseData_N) (o as C_BaseData_N).EditedObject(true, ref oDisposableVariant);
                                }

                                if (oDisposableVariant == null)
                                {
                                    stext = o.ToString();
                                    ReadOnly = true;
                                }
                                else
                                {
                                    // Colours are painted as a swatch in Paint and have no editor,
                                    // so no text is set.
                                    if (oDisposableVariant is Color)
                                    {
                                        ReadOnly = true;
                                    }
                                    else
                                    {
                                        if (oDisposableVariant is DateTime)
                                        {
                                            DateTime dt = (DateTime)oDisposableVariant;
                                            string sformat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " / " +
                                                             System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;

                                            if (OnGetFormatDateTime != null) OnGetFormatDateTime(indexData, oData, row, col, o, false, ref sformat);
                                            stext = dt.ToString(sformat);

                                            // Editable only when no read-only handler is attached;
                                            // with one its answer stands.
                                            if (findObject) { ReadOnly = false; }
                                        }
                                        else
                                        {

                                            if (oDisposableVariant is bool)
                                            {
                                                // Bool cells show no text, as Paint draws a checkbox
                                                // for them.
                                                stext = "";
                                                if (findObject) { ReadOnly = false; }
                                            }
                                            else
                                            {
                                                stext = o.ToString();
                                                if (findObject) { ReadOnly = false; }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // A title row stays read-only whatever was decided above.
                    if (!isNotRowTitle)
                    {
                        ReadOnly = true;
                    }
                }
            }
        }
        /// <summary>
        /// Runs the whole cell lookup, including the host's handlers, just to read the read-only
        /// state.
        /// </summary>
        public bool IsReadOnly(int row, int col, int indexData)
        {
            object oData, o;
            string o2;
            bool Isreadonly_, isNotRowTitle_;
            getInfoToCell(indexData, row, col, out oData, out o, out o2, out Isreadonly_, out isNotRowTitle_);
            return Isreadonly_;
        }

        /// <summary>
        /// The button width and caption are ignored; only whether the handler asks for a button is
        /// returned.
        /// </summary>
        public bool IsButtonAction(int row, int col, int indexData)
        {
            object oData, o;
            string o2;
            bool Isreadonly_, isNotRowTitle_;
            int ButtonWidth = 22;
            string ButtonCaption = "...";
            bool ButtonAction = false;

            getInfoToCell(indexData, row, col, out oData, out o, out o2, out Isreadonly_, out isNotRowTitle_);
            if (OnGetInfoButton != null)
            {
                OnGetInfoButton(indexData, oData, row, col, o, ref ButtonAction, ref ButtonWidth, ref ButtonCaption);
            }

            return ButtonAction;
        }
        /// <summary>
        /// Takes a screen row and adds the scroll offset: row 3 at scroll value 10 checks data
        /// index 12.
        /// </summary>
        public bool IsNotRowTitle(int row)
        {
            bool IsNotRowTitle = true;
            int nrrow = row - 1 + vScrollBar1.Value;
            foreach (int i in IndexesRowTitle)
            {
                if (nrrow == i) IsNotRowTitle = false;
            }
            return IsNotRowTitle;
        }
        #endregion

        #region Getter Funktions for working with ToolBox- ToolStrip

        /// <summary>
        /// 0 means after, 1 before and 2 exchange, as New_Insert reads it.
        /// </summary>
        public int GetIndex_AfterBeforeExchange()
        {
            return toolStripComboBox1.SelectedIndex;
        }

        /// <summary>
        /// Sums the data columns, adds the toolstrip's entry when asked and present, and 2 while
        /// the scroll bar shows. Widths { 65, 65, 70 } with two columns and a toolstrip give 200.
        /// </summary>
        public int GetTableWidth(bool withToolStrip)
        {
            int width = 0;
            for (int i = 0; i < Count_Columns; i++)
            {
                width += ColumnWidth[i];
            }
            if (withToolStrip && toolStrip && (ColumnWidth.Length > Count_Columns)) width += ColumnWidth[Count_Columns];
            if (vScrollBar1.Visible) width += 2;

            return width;
        }
        #endregion


        #region EditTable Funktionen

        /// <summary>
        /// Rebuilds Cells and CellsHeading from the widths and row count and places the scroll bar,
        /// toolstrip and caption; r and nrr2 remember the selected cell so the loop can find its
        /// new copy.
        /// </summary>
        public void setGeometry()
        {
            coExitPaint = true;
            double ws = 1.0;
            int r, nrr2;
            int x, y, yn;
            TableCell tc;
            int i, j;

            // Only widening scales: a control narrower than its design width keeps the given
            // widths.
            if ((WidthDesign > 0) && (WidthDesign != this.Width) && allowScaleColumnWidth)
            {
                ws = (double)this.Width / (double)WidthDesign;
                if (ws < 1) ws = 1;
            }

            r = 1;
            nrr2 = 1;

            // The row height follows the combo box's height, which follows the font.
            HeightRows = linkedComboBox1.Height + 1;
            vScrollBar1.Visible = false;

            LeftRows = 1;

            // A caption takes one row height above the heading, and the top border line runs
            // through its middle.
            if (Caption == "")
            {
                TopHeading = 1;
                PosTopTitleMiddle = 1;
            }
            else
            {
                TopHeading = HeightRows + 1;
                PosTopTitleMiddle = TopHeading - HeightRows / 2;
            }

            BottomHeading = TopHeading + HeightHeading;

            // The selection is dropped here and found again in the loop by RowClicked and the
            // remembered column.
            if (CellClicked != null)
            {
                r = CellClicked.row;
                nrr2 = CellClicked.col;

                CellClicked = null;
            }


            if (FitCountRowsToHeight)
            {
                if (!this.DesignMode)
                {
                    // With height 250, heading bottom 23, offsetBottom 0 and rows of 22 pixels,
                    // floor(226 / 22) gives 10 rows; at least one row is kept.
                    int i2 = (int)Math.Max(1, Math.Floor((double)(this.Height - BottomHeading - 1 - offsetBottom) / HeightRows));
                    if (i2 != CountRows)
                    {
                        CountRows = i2;
                        // Without a list the rows are capped at the number of items.
                        if (!editBasicArrayList)
                        {
                            if (CountRows > CountItemsNoList) CountRows = CountItemsNoList;
                        }
                        if (r > CountRows) r = CountRows;
                        setScroll();
                    }
                }
            }

            TopRows = BottomHeading;
            BottomRows = TopRows + Count_Rows * HeightRows;
            dYTextBox = (HeightRows - linkedTextBox1.Height) / 2;
            dXTextBox = 2;
            x = 65;
            y = 0;
            yn = TopRows;

            Cells.Clear();
            CellsHeading.Clear();

            for (i = 1; i <= CountRows; i++)
            {
                y = LeftRows;
                for (j = 1; j <= CountColumns; j++)
                {
                    if (ColumnWidth.Length >= j) x = ColumnWidth[(j - 1)]; else x = 65;
                    if (j == CountColumns)  //Letzte Spalte bei Scrollbar anpassen
                    {
                        // With a scroll bar 17 wide, a last column of 65 becomes 50, or 49 with
                        // the toolstrip; the narrowing comes before the design scaling.
                        if (ScrollVisible && !ScrollBarAlways)
                        {
                            x -= (vScrollBar1.Width - 2);
                            if (toolStrip) x--;
                        }
                    }

                    x = (int)(x * ws); //Correction of Column's width if designmode
                    tc = new TableCell(i, j, y, yn, x, HeightRows);
                    Cells.Add(tc);

                    // Finds the new cell matching the old selection by screen row and column.
                    if ((tc.row == RowClicked) && (tc.col == nrr2)) CellClicked = tc;

                    // Heading cells are made in the first row's pass, one per column.
                    if ((i == 1) && (HeightHeading > 0))  // Add Title to Column (add cell to Row by index 0)
                    {
                        tc = new TableCell(0, j, y, TopHeading, x, HeightHeading);
                        CellsHeading.Add(tc);
                    }
                    y += x;

                }
                yn += HeightRows;
            }

            RightRows = y;
            BottomTable = BottomRows;
            RightTable = RightRows;


            // The scroll bar sits right of the rows, as high as the row area.
            vScrollBar1.Left = (RightRows + 1);
            vScrollBar1.Top = TopRows + 1;
            vScrollBar1.Height = BottomRows - TopRows - 1;
            vScrollBar1.Visible = ScrollVisible;

            if (ScrollVisible)
            {
                RightTable = RightRows + vScrollBar1.Width + 1;
            }

            toolStrip1.Visible = toolStrip;
            toolStrip1.Left = (RightTable + 1);
            toolStrip1.Top = TopRows + 1;
            toolStrip1.Height = BottomRows - TopRows - 1;

            if (toolStrip)
            {
                // The entry after the data columns, scaled like them, sizes the toolstrip.
                if (ColumnWidth.Length > Count_Columns)
                {
                    x = (int)(ColumnWidth[Count_Columns] * ws);
                    toolStrip1.Width = x;
                }
                else x = toolStrip1Width;

                RightTable = toolStrip1.Left + x;
            }

            if (caption == "") label1.Visible = false;
            else
            {
                label1.Left = LeftRows + 3;
                label1.Top = PosTopTitleMiddle - label1.Height / 2;
                label1.Text = caption;
                label1.Visible = true;
            }

            // An extra heading cell covers the scroll bar and toolstrip; Paint labels it with the
            // title after the data columns.
            if ((toolStrip || ScrollVisible) && (Height_Heading > 0))
            {
                tc = new TableCell(0, CountColumns + 1, RightRows, TopHeading, RightTable - RightRows, HeightHeading);
                CellsHeading.Add(tc);
            }

            // Cleared last, so setScroll calls made inside this method do not rebuild the layout
            // again.
            coGeometryChanged = false;
            coExitPaint = false;
        }

        /// <summary>
        /// Translates titles and caption once, shows the configured toolstrip items, hooks every
        /// editor's change callback to EditorChangedData and takes the parent's colours before the
        /// drawing resources are set up.
        /// </summary>
        private void EditTable_Load(object sender, System.EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (coTranslateColumnTitles)
                {
                    for (int i = 0; i < ColumnTitles.Length; i++) ColumnTitles[i] = SC_D.tr(ColumnTitles[i]);
                }

                if (coTranslateCaption)
                {
                    caption = SC_D.tr(caption);
                }
            }

            bNew.Visible = ButtonNew;
            bDelete.Visible = ButtonDelete;
            bCopy.Visible = ButtonCopy;
            bInsert.Visible = ButtonInsert;
            toolStripLabel1.Visible = LabeltoolStrip;
            toolStripComboBox1.Visible = ComboBoxtoolStrip;
            bUp.Visible = MoveRowUpDown;
            bDown.Visible = MoveRowUpDown;

            linkedTextBox1.setNotifyChange_(new Notify_Change(EditorChangedData));
            linkedComboBox1.setNotifyChange(new Notify_Change(EditorChangedData));
            linkedNumericUpDown1.setNotifyChange(new Notify_Change(EditorChangedData));
            linkedDateTimePicker1.setNotifyChange(new Notify_Change(EditorChangedData));
            linkedCheckBox1.setNotifyChange(new Notify_Change(EditorChangedData));
            if (this.Parent != null)
            {
                this.ForeColor = this.Parent.ForeColor;
                this.BackColor = this.Parent.BackColor;
            }
            toolStrip1.BackColor = this.BackColor;
            // Paint draws with SC_EditTable's fonts, pens and brushes, initialised here from this
            // control's font and colours.
            SC_EditTable.InitiateGraphic(this.Font, Color.FromName("Window"), this.ForeColor, this.BackColor);
            coGeometryChanged = true;
        }

        /// <summary>
        /// Draws in a fixed order: heading cells, data cells, row-title bars, the host's
        /// OnAfterPaint, the selection frame, the border lines and the focus frame.
        /// </summary>
        private void EditTable_Paint_1(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (coExitPaint) return;
            if (coGeometryChanged) setGeometry();
            string stext = "";
            int posx = 0;
            int textsize = (int)SC_EditTable.FontNormal.GetHeight();

            for (int indexHeading = 0; indexHeading < CellsHeading.Count; indexHeading++)
            {
                TableCell tc = (TableCell)CellsHeading[indexHeading];
                e.Graphics.FillRectangle(SC_EditTable.brushBackGroundReadOnly, tc.rect);
                e.Graphics.DrawRectangle(SC_EditTable.penShadowColor, tc.rect);

                // Heading cells are in column order, with the extra toolstrip cell last, so the
                // title index equals the heading cell index.
                if (ColumnTitles.Length > indexHeading) stext = ColumnTitles[indexHeading];
                else stext = "Col " + (indexHeading + 1).ToString();
                int hpos = 1;
                if (TextPositionHeadingCells.Length > indexHeading) hpos = TextPositionHeadingCells[indexHeading];
                if (hpos == 0) posx = tc.rect.Left + dXTextBox;
                else
                {
                    if (hpos == 1) posx = tc.rect.Left + tc.rect.Width / 2;
                    else
                    {
                        if (hpos == 2) posx = tc.rect.Right - dXTextBox;
                    }
                }
                if (stext != "")
                {
                    // Each "~" adds a line; h1 is the gap between lines. A heading 40 high with
                    // text 13 high and two lines gives h1 = (40 - 26) / 3 = 4.
                    int NrLines = stext.Split(new Char[] { '~' }).Length;
                    if (NrLines == 0) NrLines = 1;
                    int h1 = (tc.rect.Bottom - tc.rect.Top - textsize * NrLines) / (NrLines + 1);
                    C_Draw.DrawTextSpecial(posx, tc.rect.Top + h1, stext, hpos, h1 + (int)(textsize * 0.94), SC_EditTable.FontNormal, SC_EditTable.FontSmall,SC_EditTable.FontGreek,SC_EditTable.FontGreekSmall, e.Graphics);
                }
            }

            TableCell tcSelected = null;
            // Rows below the data are not painted, so a short list leaves empty space.
            maxRowPaint = CountRows;
            if (editBasicArrayList)
            {
                if (BasicArrayList == null) maxRowPaint = 0;
                else
                {
                    if (BasicArrayList.Count < CountRows) maxRowPaint = BasicArrayList.Count; else maxRowPaint = CountRows;
                }
            }
            else
            {
                if (CountItemsNoList < CountRows) maxRowPaint = CountItemsNoList;
            }

            bool isNotRowTitle;
            int indexData;
            object oData, o;
            string sInfo;
            bool ReadOnly;

            foreach (TableCell tcScreen in Cells)
            {
                // Cells covered by a merge are skipped, and the first merged cell is painted
                // widened.
                TableCell tc = MergedCell(tcScreen);
                if (tc != null && tc.row <= maxRowPaint)
                {
                    indexData = tc.row - 1 + vScrollBar1.Value;
                    getInfoToCell(indexData, tc.row, tc.col, out oData, out o, out sInfo, out ReadOnly, out isNotRowTitle);
                    // coissetSelected marks the selected row while its highlight is shown;
                    // cowasReadOnly marks editable cells of a row that stays selected while the
                    // table has no focus.
                    bool coisSelected = (tc.row == RowClicked) && isNotRowTitle;
                    bool coissetSelected = (coisSelected && (coFocused || AlwaysSelectedRow || coEditListAndNr)) && isNotRowTitle;
                    bool cowasReadOnly = (coisSelected && (AlwaysSelectedRow || coEditListAndNr) && !coFocused) && isNotRowTitle;

                    if (coisSelected) tcSelected = tc;

                    // Editable cells start on the edit background, read-only cells on none, before
                    // the host's brush handler may change it.
                    Brush brushCell = ReadOnly ? null : SC_EditTable.brushBackGroundEditAble;
                    if (OnGetInfoCell_Brush != null) OnGetInfoCell_Brush(indexData, oData, tc.row, tc.col, o, ref brushCell);
                    if (brushCell != null) e.Graphics.FillRectangle(brushCell, tc.rect);
                    if (ReadOnly)
                    {
                        if (coissetSelected)
                        {
                            // Read-only selected cells get an opaque selection colour in
                            // list-and-number mode and a transparent one otherwise.
                            if (coEditListAndNr) e.Graphics.FillRectangle(SC_EditTable.brushBackGroundSelected, tc.rect);
                            else e.Graphics.FillRectangle(SC_EditTable.brushTranspBackGroundSelected, tc.rect);
                        }
                    }
                    else
                    {
                        if (cowasReadOnly) e.Graphics.FillRectangle(SC_EditTable.brushTranspBackGroundSelected, tc.rect);
                    }

                    if (o != null)
                    {
                        object oDisposableVariant = null;
                        if (o is C_BaseData) (o as C_BaseData).EditedObject(true, ref oDisposableVariant);
                        else
                        {
                            if (o is C_BaseData_N) (o as C_BaseData_N).EditedObject(true, ref oDisposableVariant);
                        }

                        if (oDisposableVariant != null)
                        {
                            // The checkbox is drawn by hand as a square 60 percent of the row
                            // height, centred: rows of 22 pixels give a 13-pixel box 4 pixels from
                            // the top.
                            if (oDisposableVariant is bool)
                            {
                                linkedCheckBox1.Width = (int)(0.6 * HeightRows);
                                linkedCheckBox1.Height = linkedCheckBox1.Width;
                                int dy1 = (HeightRows - linkedCheckBox1.Height) / 2;
                                int dx1 = (tc.rect.Width - linkedCheckBox1.Width) / 2;
                                if (dx1 < 0) dx1 = 0;
                                int diam = linkedCheckBox1.Width - 1;
                                int xx = tc.rect.X + dx1;
                                int yy = tc.rect.Y + dy1;
                                e.Graphics.DrawRectangle(SC_EditTable.penForeColor, xx, yy, diam, diam);
                                bool bool_ = (bool)oDisposableVariant;
                                if (bool_)
                                {
                                    // A checked box gets a tick of two lines drawn three times,
                                    // each time one pixel higher, for a thicker stroke.
                                    int xb = (int)(xx + (diam / 2.3));
                                    int yb = (int)(xx) + (int)(0.8 * diam);
                                    xx = xx + (int)(0.25 * diam);
                                    int yy_ = (int)(yy) + (int)(0.8 * diam);
                                    yy = yy_ - xb + xx;
                                    int yyExist = yy_ - yb + xb;
                                    for (int i = 1; i < 4; i++)
                                    {
                                        e.Graphics.DrawLine(SC_EditTable.penForeColor, xx, yy, xb, yy_);
                                        e.Graphics.DrawLine(SC_EditTable.penForeColor, xb, yy_, yb, yyExist);
                                        yy = yy - 1;
                                        yyExist = yyExist - 1;
                                        yy_ = yy_ - 1;
                                    }
                                }
                            }
                            else
                            {
                                if (oDisposableVariant is Color)
                                {
                                    // A colour value fills the cell as a swatch; the brush is made
                                    // and disposed for each cell.
                                    SolidBrush brush = new SolidBrush((Color)oDisposableVariant);
                                    e.Graphics.FillRectangle(brush, tc.rect.Left + 1, tc.rect.Top + 1, tc.rect.Right - tc.rect.Left, tc.rect.Bottom - tc.rect.Top);
                                    brush.Dispose();
                                }
                            }
                        }
                    }

                    // A title row gets only its top line, so the bar reads as one piece across the
                    // columns.
                    if (isNotRowTitle) e.Graphics.DrawRectangle(SC_EditTable.penShadowColor, tc.rect);
                    else e.Graphics.DrawLine(SC_EditTable.penShadowColor, tc.rect.Left, tc.rect.Top, tc.rect.Right, tc.rect.Top);

                    // Clipping to the cell keeps long text and images inside it.
                    e.Graphics.SetClip(tc.rect);
                    if (o is Image)
                    {
                        Image img = ((Image)o);
                        e.Graphics.DrawImage(img, tc.rect.Left + tc.rect.Width / 2 - img.Width / 2, tc.rect.Top + tc.rect.Height / 2 - img.Height / 2);
                    }

                    // Row titles get no text here; the title bars below draw it in their own font.
                    if (isNotRowTitle) e.Graphics.DrawString(sInfo, SC_EditTable.FontNormal, SC_EditTable.brushForeColor, tc.rect.X + dXTextBox - 1, tc.rect.Y + dYTextBox);
                    if (ShowEditIconsInNotActiveCells && isNotRowTitle && !coisSelected) DrawEditIcon(e.Graphics, tc, indexData, oData, o, ReadOnly);

                    e.Graphics.SetClip(Rect);
                    if (OnAfterPaintCell != null) OnAfterPaintCell(indexData, oData, o, sInfo, ReadOnly, isNotRowTitle, tc, e.Graphics);

                }
            }

            foreach (int i8 in IndexesRowTitle)
            {
                // A title row scrolled off screen has no cells, so its bar is skipped.
                TableCell c1 = getTableCell(i8 + 1 - vScrollBar1.Value, 1);
                TableCell c2 = getTableCell(i8 + 1 - vScrollBar1.Value, Count_Columns);
                if (c1 != null && c2 != null)
                {
                    e.Graphics.FillRectangle(SC_EditTable.brushBackGroundReadOnly, c1.rect.X, c1.rect.Y + 1, c2.rect.Right - 2, c2.rect.Height - 1);
                    // The bar's text comes from column 1 of the title row.
                    getInfoToCell(i8, i8 + 1, 1, out oData, out o, out sInfo, out ReadOnly, out isNotRowTitle);
                    e.Graphics.DrawString(sInfo, FontRowTitle, SC_EditTable.brushBlueText, c1.rect.X + dXTextBox - 1, c1.rect.Y + dYTextBox);
                }
            }

            if (OnAfterPaint != null) OnAfterPaint(e.Graphics);

            // The selection frame spans the whole row, not just the selected cell.
            if ((coFocused || AlwaysSelectedRow || coEditListAndNr) && (tcSelected != null))
            {
                e.Graphics.DrawLine(SC_EditTable.penForeColor, LeftRows + 1, tcSelected.rect.Top + 1, RightRows, tcSelected.rect.Top + 1);
                e.Graphics.DrawLine(SC_EditTable.penForeColor, LeftRows + 1, tcSelected.rect.Top + 1, LeftRows + 1, tcSelected.rect.Bottom - 1);
                e.Graphics.DrawLine(SC_EditTable.penForeColor, LeftRows + 1, tcSelected.rect.Bottom - 1, RightRows, tcSelected.rect.Bottom - 1);
                e.Graphics.DrawLine(SC_EditTable.penForeColor, RightRows - 1, tcSelected.rect.Top + 1, RightRows - 1, tcSelected.rect.Bottom - 1);
            }

            // The border lines run round rows, heading and toolstrip, starting at the caption's
            // middle line.
            e.Graphics.DrawLine(SC_EditTable.penShadowColor, LeftRows, TopRows, RightTable, TopRows);
            e.Graphics.DrawLine(SC_EditTable.penShadowColor, RightRows, TopRows, RightRows, BottomRows);
            e.Graphics.DrawLine(SC_EditTable.penShadowColor, LeftRows, PosTopTitleMiddle, LeftRows, BottomRows);
            e.Graphics.DrawLine(SC_EditTable.penShadowColor, LeftRows, PosTopTitleMiddle, RightTable, PosTopTitleMiddle);
            e.Graphics.DrawLine(SC_EditTable.penShadowColor, RightTable, PosTopTitleMiddle, RightTable, BottomTable);
            e.Graphics.DrawLine(SC_EditTable.penShadowColor, RightTable, BottomTable, LeftRows, BottomTable);

            if (coFocused && drawFocused)
            {
                e.Graphics.DrawRectangle(SC_EditTable.penSelected, 0, 0, RightTable + 1, BottomTable + 1);
            }
        }
        /// <summary>
        /// The scroll range is the number of rows that do not fit: 25 items with 10 rows give
        /// Maximum 15, so the top row can show item 15 and the last screen row item 24.
        /// </summary>
        void setScroll()
        {
            bool ScrollVisible_bef = ScrollVisible;
            // With list mode but no list only ScrollBar_Always decides, and the range is left as
            // it was.
            if (editBasicArrayList && (BasicArrayList == null))
            {
                ScrollVisible = ScrollBarAlways;
                return;

            }

            if (editBasicArrayList) ScrollVisible = (BasicArrayList.Count > CountRows) || ScrollBarAlways;
            else ScrollVisible = (CountItemsNoList > CountRows) || ScrollBarAlways;

            int v_Max = 0;
            if (ScrollVisible)
            {
                if (editBasicArrayList) v_Max = BasicArrayList.Count - CountRows;
                else v_Max = CountItemsNoList - CountRows;
                if (v_Max < 0) v_Max = 0;
            }
            vScrollBar1.Minimum = 0;
            vScrollBar1.Maximum = v_Max;
            // LargeChange 1 lets the user reach Maximum itself, as a scroll bar stops at Maximum -
            // LargeChange + 1.
            vScrollBar1.SmallChange = 1;
            vScrollBar1.LargeChange = 1;
            vScrollBar1.Visible = ScrollVisible;
            if (v_Max <= 0) vScrollBar1.Enabled = false; else vScrollBar1.Enabled = true;

            // From here ScrollVisible_bef means the scroll bar's visibility has changed.
            ScrollVisible_bef = (ScrollVisible_bef != ScrollVisible);
            // Rebuilds the layout when needed, except while setGeometry is already running.
            coGeometryChanged = (coGeometryChanged || ScrollVisible_bef) && !coExitPaint;
            if (coGeometryChanged)
            {
                setGeometry();
                if (ScrollVisible_bef)
                {
                    if (CellClicked != null)
                    {
                        // An editor in the last column takes the cell's new width, narrowed or
                        // widened by the scroll bar.
                        if (CellClicked.col == Count_Columns)
                        {
                            if (Editor != null)
                                Editor.Width = CellClicked.rect.Width;
                        }
                    }
                }
            }
            // A change of visibility also hides the editor and marks the layout for a repaint
            // through the size handler.
            if (ScrollVisible_bef) EditTable_SizeChanged(null, null);

        }
        /// <summary>
        /// Works only with a visible toolstrip. An empty list allows only New and Insert and hides
        /// the position choice; otherwise the item limits and the focus decide.
        /// </summary>
        public void setToolStrip()
        {
            if (toolStrip)
            {
                if (BasicArrayList != null)
                {
                    if (BasicArrayList.Count == 0)
                    {
                        bNew_Enabled = true;
                        bCopy_Enabled = false;
                        bInsert_Enabled = true;
                        bDelete_Enabled = false;
                        toolStripComboBox1.Visible = false;
                        toolStripLabel1.Visible = false;
                    }
                    else
                    {
                        // New and Insert share the maximum; Copy and Delete also need focus or an
                        // always-selected row.
                        bNew_Enabled = (BasicArrayList.Count < CountMaxItemsList);
                        bCopy_Enabled = (BasicArrayList.Count > 0) && (coFocused || Always_SelectedRow);
                        bInsert_Enabled = bNew_Enabled;
                        bDelete_Enabled = (BasicArrayList.Count > CountMinItemsList) && (coFocused || Always_SelectedRow);
                        toolStripComboBox1.Visible = true;
                        toolStripLabel1.Visible = true;
                    }
                }
                else
                {
                    bNew_Enabled = false;
                    bCopy_Enabled = false;
                    bInsert_Enabled = false;
                    bDelete_Enabled = false;
                }

                bNew.Enabled = bNew_Enabled;
                bCopy.Enabled = bCopy_Enabled;
                bDelete.Enabled = bDelete_Enabled;
                bInsert.Enabled = bInsert_Enabled;
                // Up and Down need a selected row and a second one to change places with.
                bUp.Enabled = bCopy_Enabled && (BasicArrayList.Count > 1);
                bDown.Enabled = bUp.Enabled;
            }
        }
        /// <summary>
        /// A click closes an open drop-down form, selects the cell under the pointer and, if it is
        /// read-only, moves to the nearest editable cell of that row before SetEdit shows the
        /// editor.
        /// </summary>
        private void EditTable_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DeleteForm();
            bool NewCell = false;
            FindCell(e.Location.X, e.Location.Y, ref NewCell);
            if (NewCell)
            {
                if (IsReadOnly(RowClicked, ColClicked, RowClicked - 1 + vScrollBar1.Value))
                    NewCell = trySetNotReadOnly(RowClicked, ColClicked, false, true, 0, vScrollBar1.Value); //Sucht nach der naechsten editierbaren Zeile
                SetEdit();
            }

            MouseIsDown = true;
            CheckIfObjectSelectedChanged();
        }

        /// <summary>
        /// Returns the cell at a screen row and column, or null when that row or column is not laid
        /// out.
        /// </summary>
        TableCell getTableCell(int row_, int col_)
        {
            TableCell tc = null;
            foreach (TableCell tc2 in Cells)
            {
                if ((tc2.row == row_) && (tc2.col == col_)) tc = tc2;
            }
            return tc;
        }

        /// <summary>
        /// Strict comparisons leave border pixels outside every cell; clicks on empty rows, title
        /// rows or the already selected cell report no new cell.
        /// </summary>
        void FindCell(int X, int Y, ref bool NewCell)
        {
            NewCell = false;

            TableCell tc = null;
            int i = 0;

            while ((tc == null) && (i < Cells.Count))
            {
                TableCell tc_ = ((TableCell)Cells[i]);
                if (tc_.row <= maxRowPaint) //only paint row <= maxRowPaint (not empty cells)
                {
                    if (((X > tc_.rect.Left) && (X < tc_.rect.Right)) && ((Y > tc_.rect.Top) && (Y < tc_.rect.Bottom)))
                    {
                        tc = tc_;
                    }
                }
                i++;
            }

            if ((CellClicked != tc) && (tc != null))
            {
                if (IsNotRowTitle(tc.row))
                {
                    CellClicked = tc;
                    RowClicked = CellClicked.row;
                    ColClicked = CellClicked.col;
                    NewCell = true;
                }
            }


        }
        /// <summary>
        /// Moves from (row_, col_) one column at a time in the first direction, testing each cell
        /// after the step, so the start column itself is never tested. Editable cells and button
        /// cells count as found; at the row's end it turns round once when bothDirections is set,
        /// then moves to the next row for rowDownNoUp 1, the previous for -1, or stops for 0.
        /// </summary>
        bool trySetNotReadOnly(int row_, int col_, bool FirstToLeft, bool bothDirections, int rowDownNoUp, int vScrollBar1_Value)
        {
            bool downCell = false;
            bool ReadOnly = true;
            bool Direction = FirstToLeft;
            int WaitCounter = 0;
            int i, j, k, aux_CountRows;

            i = col_;
            j = row_;
            k = 0;
            // The data index may not pass this bound; for lists it is the last index.
            aux_CountRows = CountItemsNoList;
            if (editBasicArrayList && (BasicArrayList != null)) aux_CountRows = BasicArrayList.Count - 1;

            // WaitCounter counts turns in the current row; 100 ends the search unless a row change
            // resets it.
            while (ReadOnly && (WaitCounter < 2) && (j - 1 + vScrollBar1_Value + k <= aux_CountRows))
            {
                if (Direction) i--; else i++;
                if ((i > 0) && (i <= Count_Columns) && (j > 0) && (j <= Count_Rows))
                {
                    ReadOnly = IsReadOnly(j, i, j - 1 + vScrollBar1_Value + k);
                    if (ReadOnly) ReadOnly = !IsButtonAction(j, i, j - 1 + vScrollBar1_Value + k);
                    if (!ReadOnly)
                    {
                        downCell = true;
                        // A hit on the last screen row first sets the scroll bar back to the
                        // passed value; k is added at the end.
                        if (j == Count_Rows) vScrollBar1.Value = vScrollBar1_Value;
                    }
                }
                else
                {
                    if (bothDirections && (WaitCounter == 0))
                    {
                        Direction = !Direction;
                        WaitCounter = WaitCounter + 1;
                        i = col_;
                    }
                    else
                    {
                        // With no turn left, the search ends unless it moves on to another row
                        // below.
                        WaitCounter = 100;
                        Direction = FirstToLeft;
                        if (rowDownNoUp == 1)
                        {
                            j = j + 1;
                            // Past the last screen row, further rows are reached by scrolling: k
                            // grows by one while the scroll range allows it.
                            if (j > Count_Rows)
                            {
                                j = Count_Rows;
                                if (ScrollVisible)
                                {
                                    k = k + 1;
                                    if (k <= vScrollBar1.Maximum - vScrollBar1_Value)
                                    {
                                        WaitCounter = 0;
                                        if (bothDirections) i = col_;
                                        else i = 0;
                                    }
                                }
                            }
                            else
                            {
                                WaitCounter = 0;
                                if (bothDirections) i = col_;
                                else i = 0;
                            }
                        }
                        else
                        {
                            if (rowDownNoUp == -1)
                            {
                                j = j - 1;
                                if (j < 1)
                                {
                                    j = 1;
                                    if (ScrollVisible)
                                    {
                                        k = k - 1;
                                        // Above the first screen row, k goes negative while rows
                                        // above the current scroll value remain.
                                        if (-k <= vScrollBar1_Value)
                                        {
                                            WaitCounter = 0;
                                            if (bothDirections) i = col_;
                                            else i = Count_Columns + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    WaitCounter = 0;
                                    if (bothDirections) i = col_;
                                    else i = Count_Columns + 1;
                                }
                            }
                        }
                    }
                }

            }

            // The scroll offset found is applied only on success, and the new cell is read from
            // the current layout.
            if (downCell)
            {
                if (k != 0) vScrollBar1.Value = vScrollBar1.Value + k;
                CellClicked = getTableCell(j, i);
                RowClicked = j;
                ColClicked = i;
            }
            return downCell;
        }
        /// <summary>
        /// Falls back to moving the selection one data row when no editable cell was found. Row 10
        /// at scroll value 5 moving down selects data index 15, if the data has it.
        /// </summary>
        bool trySetIndexUpDown(int row_, int rowDownUp)
        {
            int aux_CountRows = CountItemsNoList - 1;
            if (editBasicArrayList) aux_CountRows = BasicArrayList.Count - 1;

            int index = row_ - 1 + vScrollBar1.Value + rowDownUp;
            if ((index >= 0) && (index <= aux_CountRows))
            {
                setIndex(index, 0);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Hides any previous editor, then, for the selected cell, shows the host's button and the
        /// editor matching the cell value. focused_block lets the new editor show only while the
        /// table is focused or the previous editor was visible.
        /// </summary>
        void SetEdit()
        {
            button1.Visible = false;
            bool focused_block = coFocused;

            if (Editor != null)
            {
                RowClicked = -1;
                focused_block = focused_block || Editor.Visible;
                Editor.Visible = false;
                Editor = null;
            }

            Invalidate();

            if (CellClicked != null)
            {
                object oData, o;
                int index = CellClicked.row - 1 + vScrollBar1.Value;
                RowClicked = CellClicked.row;
                bool ButtonAction = false;
                int ButtonWidth = 0;
                string ButtonCaption = "...";
                string sInfo;
                bool ReadOnly, isNotRowTitle;

                getInfoToCell(index, CellClicked.row, CellClicked.col, out oData, out o, out sInfo, out ReadOnly, out isNotRowTitle);

                if (OnGetInfoButton != null)
                    OnGetInfoButton(index, oData, CellClicked.row, CellClicked.col, o, ref ButtonAction, ref ButtonWidth, ref ButtonCaption);

                if (ButtonAction)
                {
                    // Width 0 makes a square button as high as the cell, a negative width a button
                    // across the whole cell.
                    if (ButtonWidth == 0) ButtonWidth = CellClicked.rect.Bottom - CellClicked.rect.Top;
                    else if (ButtonWidth < 0) ButtonWidth = CellClicked.rect.Right - CellClicked.rect.Left; else ButtonWidth = ButtonWidth;

                    button1.Height = CellClicked.rect.Bottom - CellClicked.rect.Top - 2;
                    button1.Width = ButtonWidth;
                    button1.Top = CellClicked.rect.Top + 1;
                    // The button is right-aligned inside the cell.
                    button1.Left = CellClicked.rect.Right - ButtonWidth;
                    setButtonTextImage(ButtonCaption);
                    button1.Visible = true;
                }

                if (!ReadOnly) //Edit-Line anzeigen
                {
                    int dyg = 0, dxg = 0;
                    if (o != null)
                    {
                        object oDisposableVariant = null;
                        bool coEdit_IndexList = true;
                        bool coEdit_StandardIndexList = true;
                        if (o is C_BaseData)
                        {
                            (o as C_BaseData).EditedObject(true, ref oDisposableVariant);
                        }
                        else
                        {
                            if (o is C_BaseData_N)
                            {
                                (o as C_BaseData_N).EditedObject(true, ref oDisposableVariant);
                                NamedData nd = (o as C_BaseData_N).getNamedData();
                                if (nd != null)
                                {
                                    // A string with valid numbers, or an int with an index list,
                                    // is edited in the combo box instead of the text box or
                                    // numeric field.
                                    coEdit_IndexList = (nd.ValidNumbers == null);
                                    coEdit_StandardIndexList = (nd.IndexList < 0);
                                }
                            }
                        }

                        if (oDisposableVariant != null)
                        {
                            if (oDisposableVariant is string)
                            {
                                if (coEdit_IndexList)
                                {
                                    Editor = linkedTextBox1;
                                    dyg = dYTextBox;
                                    if (dyg < 0) dyg = 0;
                                    dxg = dXTextBox;
                                    linkedTextBox1.MaxLength = MaxLengthEditString;
                                    // Binding with setData after MaxLength is set, so the limit
                                    // applies to the value loaded.
                                    linkedTextBox1.setData(o);
                                }
                                else
                                {
                                    Editor = linkedComboBox1;
                                    dyg = 1;
                                    linkedComboBox1.Items_Dynamical = true;
                                    linkedComboBox1.setData(o);
                                }
                            }
                            else
                            {
                                if (oDisposableVariant is int)
                                {
                                    if (coEdit_StandardIndexList)
                                    {
                                        Editor = linkedNumericUpDown1;
                                        dxg = 2;
                                        dyg = (HeightRows - linkedNumericUpDown1.Height) / 2;
                                        if (dyg < 0) dyg = 0;
                                        linkedNumericUpDown1.setData(o);
                                    }
                                    else
                                    {
                                        Editor = linkedComboBox1;
                                        dyg = 1;
                                        linkedComboBox1.Items_Dynamical = true;
                                        linkedComboBox1.setData(o);
                                    }
                                }
                                else
                                {
                                    if (oDisposableVariant is bool)
                                    {
                                        Editor = linkedCheckBox1;
                                        dyg = (HeightRows - linkedCheckBox1.Height) / 2;
                                        dxg = (CellClicked.rect.Width - linkedCheckBox1.Width) / 2;
                                        if (dxg < 0) dxg = 0;
                                        linkedCheckBox1.setData(o);
                                    }
                                    else
                                    {
                                        if (oDisposableVariant is DateTime)
                                        {
                                            Editor = linkedDateTimePicker1;
                                            dyg = 1;
                                            linkedDateTimePicker1.setData(o);
                                            string sformat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " / " +
                                                            System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;

                                            // The picker's format comes from the same handler as
                                            // the cell text, with ActObject as data object.
                                            if (OnGetFormatDateTime != null) OnGetFormatDateTime(index, ActObject(), CellClicked.row, CellClicked.col, o, false, ref sformat);
                                            linkedDateTimePicker1.CustomFormat = sformat;
                                        }
                                    }
                                }
                            }
                        }

                        if (Editor != null)
                        {
                            Editor.Left = CellClicked.rect.Left + dxg;
                            Editor.Top = CellClicked.rect.Top + dyg;
                            // A merged cell gives the editor its full width: a cell 100 wide with
                            // a 2-pixel margin gives 97.
                            Editor.Width = (MergedCell(CellClicked) ?? CellClicked).rect.Width - 2 * dxg + 1;

                            if (focused_block)
                            {
                                Editor.Visible = true;
                                if (Editor.CanFocus)
                                {
                                    Editor.Focus();


                                    // The value is selected so typing replaces it.
                                    if (Editor == linkedTextBox1) linkedTextBox1.SelectAll();
                                    else
                                    {
                                        if (Editor == linkedNumericUpDown1)

                                            linkedNumericUpDown1.Select(0, linkedNumericUpDown1.Value.ToString().Length);
                                        else
                                        {
                                            if (Editor == linkedCheckBox1)

                                                linkedCheckBox1.Select();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends drag selection and the scrolling timer.
        /// </summary>
        private void EditTable_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseIsDown = false;
            timer1.Enabled = false;
        }

        /// <summary>
        /// While the button is held, moving onto another cell selects it; button cells are taken as
        /// they are, read-only ones lead to the nearest editable cell of the row.
        /// </summary>
        private void EditTable_MouseMove_1(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (MouseIsDown)
            {
                bool NewCell = false;
                if (MouseLocationOld.X != e.Location.X || MouseLocationOld.Y != e.Location.Y)
                {
                    MouseLocationOld.X = e.Location.X;
                    MouseLocationOld.Y = e.Location.Y;
                    FindCell(e.Location.X, e.Location.Y, ref NewCell);
                    if (NewCell)
                    {
                        if (!IsButtonAction(RowClicked, ColClicked, RowClicked - 1 + vScrollBar1.Value))
                        {
                            if (IsReadOnly(RowClicked, ColClicked, RowClicked - 1 + vScrollBar1.Value))
                                NewCell = trySetNotReadOnly(RowClicked, ColClicked, false, true, 0, vScrollBar1.Value); //Sucht nach der naechsten editierbaren Zeile
                        }
                        SetEdit();
                    }
                    // Leaving the rows above or below while inside the table's width starts the
                    // timer that scrolls one row per tick.
                    timerUp = (e.Location.Y < TopRows);
                    timerDown = (e.Location.Y > BottomTable);
                    if (((e.Location.X > LeftRows) &&
                       (e.Location.X < RightTable)) &&
                       (timerDown || timerUp))
                        timer1.Enabled = true;
                }

                CheckIfObjectSelectedChanged();
            }

        }
        private void EditTable_BackColorChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// On first focus coFocused is set before SetEdit, since SetEdit shows the editor only
        /// while focused.
        /// </summary>
        private void EditTable_Enter(object sender, System.EventArgs e)
        {
            if (!coFocused)
            {
                if (CellClicked == null)
                {
                    if (!coEditListAndNr)
                    {
                        bool NewCell = false;
                        FindCell(0, 0, ref NewCell);
                    }
                }
                coFocused = true;
                Invalidate();
                SetEdit();
            }

            // Runs on every Enter, as Copy and Delete depend on focus.
            setToolStrip();
        }

        /// <summary>
        /// Closes a drop-down form, hides editor and button and disables Copy and Delete unless the
        /// row stays selected.
        /// </summary>
        private void EditTable_Leave(object sender, System.EventArgs e)
        {
            DeleteForm();
            coFocused = false;
            if (Editor != null) Editor.Visible = false;
            setToolStrip();
            button1.Visible = false;
            Invalidate();
        }

        /// <summary>
        /// Clicking the caption focuses the table, which runs EditTable_Enter.
        /// </summary>
        private void label1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!coFocused) this.Focus();
        }

        /// <summary>
        /// Adds a new list object at the place chosen in the combo box. With a, b, c and b
        /// selected: after gives a, b, new, c; before gives a, new, b, c; exchange gives a, new, c.
        /// Insert fills the new object from the copy buffer first.
        /// </summary>
        public void New_Insert(bool coInsert)
        {
            if (BasicArrayList == null) return;
            int selected_Index = 0;
            object o2 = BasicArrayList.createObject();
            if (coInsert) (o2 as C_Basic).Assign(ObjectCopy as C_Basic);

            if (BasicArrayList.Count == 0) selected_Index = 0;
            else
            {
                if (toolStripComboBox1.SelectedIndex > 0) selected_Index = ActIndex();    //before
                else
                {
                    if (toolStripComboBox1.SelectedIndex == 0) selected_Index = ActIndex() + 1;    //after
                }
            }

            // Without a selection ActIndex is -1, so "before" and "exchange" would give -1; the
            // clamp puts the object at the front.
            if (selected_Index < 0) selected_Index = 0;
            BasicArrayList.Insert(selected_Index, o2);
            if (toolStripComboBox1.SelectedIndex == 2)    //exchange
            {
                // Exchange removes the object that was selected, now one place behind the new one.
                if (selected_Index + 1 < BasicArrayList.Count)
                    BasicArrayList.RemoveAt(selected_Index + 1);
            }
            if (!coInsert)
            {
                if (OnAfterNewObjectCreated != null) OnAfterNewObjectCreated(false, selected_Index, o2);
            }
            setScroll();
            setToolStrip();
            // Cleared so setIndex starts from the first column instead of the old one.
            CellClicked = null;
            setIndex(selected_Index, 0);
            if (coInsert)
            {
                if (OnAfterButtonInsertClicked != null) OnAfterButtonInsertClicked(selected_Index, o2);
            }
            else
            {
                if (OnAfterButtonNewClicked != null) OnAfterButtonNewClicked(selected_Index, o2);
            }
            DataChanged_();
            CheckIfObjectSelectedChanged();
        }

        private void bNew_Click(object sender, System.EventArgs e)
        {
            DeleteForm();
            if (bNew_Enabled)
                New_Insert(false);
        }

        /// <summary>
        /// Selects data row index, scrolling it into view, and looks in that row for an editable
        /// cell from the current column; rowDownNoUp lets the search go on to other rows. With 10
        /// rows at scroll value 0, index 14 becomes screen row 10 with scroll value 5.
        /// </summary>
        public void setIndex(int index, int rowDownNoUp)
        {
            ReactOnScrollChanged = false;
            int ColClicked_Init, CurrRow;
            int vold = vScrollBar1.Value;
            bool NewCell;
            if (FirstColumnNumbers)
            {
                ColClicked_Init = 2;
            }
            else
            {
                ColClicked_Init = 1;
            }

            // The column of the current selection is kept when moving to another row.
            if (CellClicked != null) ColClicked_Init = CellClicked.col;
            ColClicked = ColClicked_Init;

            if ((index >= vScrollBar1.Value) && (index < vScrollBar1.Value + CountRows))
            {
                CurrRow = index - vScrollBar1.Value + 1;
            }
            else
            {
                // An index on the first page scrolls back to the top.
                if (index < CountRows)
                {
                    CurrRow = index + 1;
                    vScrollBar1.Value = 0;
                    vold = 0;
                }
                else
                {
                    CurrRow = CountRows;
                    vold = index - CountRows + 1;
                    // The range is raised so the scroll value needed can be set.
                    if (vScrollBar1.Maximum < vold) vScrollBar1.Maximum = vold;
                }
            }
            // A title row cannot be selected, so the selection stays as it was.
            if (IsNotRowTitle(CurrRow))
            {
                CellClicked = null;
                if (coEditListAndNr)
                {
                    CellClicked = getTableCell(CurrRow, ColClicked);
                    vScrollBar1.Value = vold; //getTableCell(CurrRow, ColClicked) can make vScrollBar1.Value inkorrect
                }
                else
                {
                    // Starting one column to the left makes the first cell tested the current
                    // column itself.
                    NewCell = trySetNotReadOnly(CurrRow, ColClicked_Init - 1, false, true, rowDownNoUp, vold);
                    if (!NewCell)
                    {
                        CellClicked = getTableCell(CurrRow, ColClicked);
                        vScrollBar1.Value = vold; //getTableCell(CurrRow, ColClicked) can make vScrollBar1.Value inkorrect
                    }
                }
                SetEdit();
                CheckIfObjectSelectedChanged();
            }
            ReactOnScrollChanged = true;
        }

        /// <summary>
        /// After scrolling the same screen cell shows another data row, so the editor is bound
        /// again and a selection change reported.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            if (ReactOnScrollChanged)
            {
                SetEdit();
                CheckIfObjectSelectedChanged();
            }
        }

        /// <summary>
        /// Data index of the selection, -1 when nothing is selected.
        /// </summary>
        public int ActIndex() // Cell[CountColumns] is not reset if vScrollBar1.Value changed !	
        {
            if (CellClicked != null) return (CellClicked.row - 1 + vScrollBar1.Value);
            else return -1;

        }

        /// <summary>
        /// In list mode without a selection, unless in list-and-number mode, this selects the first
        /// data cell and scrolls to the top, so even a read changes the selection.
        /// </summary>
        public object ActObject()
        {
            object oret = null;
            int inc, index;
            if (editBasic) oret = cBasic;
            else
            {
                if (editBasicArrayList)
                {
                    if ((CellClicked == null) && (BasicArrayList != null))
                    {
                        if (BasicArrayList.Count > 0)
                        {
                            if (FirstColumnNumbers) inc = 2; else inc = 1;
                            if (!coEditListAndNr) CellClicked = getTableCell(1, inc);
                            if (!coEditListAndNr) vScrollBar1.Value = 0;
                        }

                    }
                    if (CellClicked != null)
                    {
                        index = CellClicked.row - 1 + vScrollBar1.Value;
                        if (BasicArrayList != null)
                        {
                            if ((BasicArrayList.Count > 0) && (BasicArrayList.Count > index))
                                oret = BasicArrayList[index];
                        }
                    }
                }
                else
                {
                    if (editArraySimples)
                    {
                        // Without added first column the whole array is the object; with it, the
                        // selected row's data object.
                        oret = SimplesArray;
                        if (ArraySimplesFirstColumnAdded)
                            if (CellClicked != null)
                            {
                                index = CellClicked.row - 1 + vScrollBar1.Value;
                                if (SimplesArray.GetLength(0) > index)
                                    oret = SimplesArray[index, indexDataFirstColumnAdded];
                            }
                    }
                }
            }
            return oret;
        }

        private void bInsert_Click(object sender, System.EventArgs e)
        {
            DeleteForm();
            if (bInsert_Enabled) New_Insert(true);
        }

        /// <summary>
        /// Assigns the selected object into the copy buffer, which Insert later copies into new
        /// objects.
        /// </summary>
        private void bCopy_Click(object sender, System.EventArgs e)
        {
            DeleteForm();
            object o;
            if (bCopy_Enabled)
            {
                o = ActObject();
                (ObjectCopy as C_Basic).Assign(o);
                if (OnAfterButtonCopyClicked != null) OnAfterButtonCopyClicked(ActIndex(), o);
                CheckIfObjectSelectedChanged();
            }
        }

        /// <summary>
        /// Asks the host, removes the selected object and selects a neighbour. If the last of three
        /// objects is deleted, index 1 is selected; otherwise the same screen row now shows the
        /// next object and SetEdit binds it.
        /// </summary>
        private void bDelete_Click(object sender, System.EventArgs e)
        {
            DeleteForm();
            int ind;
            if ((BasicArrayList != null) && bDelete_Enabled)
            {
                ind = ActIndex();
                bool canDelete = true;
                if (OnCanDeleteObject != null) OnCanDeleteObject(ind, ActObject(), ref canDelete);
                if (canDelete)
                {
                    if (Editor != null) Editor.Visible = false;
                    bool LastIndex = (ind == BasicArrayList.Count - 1);
                    if (ind >= 0) BasicArrayList.RemoveAt(ind);
                    // Off while setScroll and setIndex move the scroll bar, so the scroll handler
                    // does not rebind in between.
                    ReactOnScrollChanged = false;
                    setScroll();
                    if (LastIndex && (BasicArrayList.Count > 0))
                        setIndex(ind - 1, 0);
                    else
                    {
                        if (BasicArrayList.Count > 0)
                        {
                            SetEdit();
                        }
                        else CellClicked = null;
                        Invalidate();
                    }
                    setToolStrip();
                    if (OnAfterButtonDeleteClicked != null) OnAfterButtonDeleteClicked(ActIndex(), ActObject());
                    DataChanged_();
                    CheckIfObjectSelectedChanged();
                    ReactOnScrollChanged = true;
                }
                // With an empty list no cell button may remain.
                if (BasicArrayList.Count == 0) button1.Visible = false;
            }
        }

        /// <summary>
        /// Disabled during the tick and enabled again only while the button is held; each step
        /// raises the scroll handler, which rebinds the editor.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;

            if (MouseIsDown)
            {
                if (timerUp && (vScrollBar1.Value > 0))
                    vScrollBar1.Value -= 1;
                else
                {
                    if (timerDown && (vScrollBar1.Value < vScrollBar1.Maximum))
                        vScrollBar1.Value += 1;
                }

                timer1.Enabled = true;
            }
        }

        private void toolStrip1_Click(object sender, System.EventArgs e)
        {
            Focus();
        }

        /// <summary>
        /// In design mode the width becomes the design width; at run time the editor is hidden
        /// until the layout is rebuilt in the next paint.
        /// </summary>
        private void EditTable_SizeChanged(object sender, System.EventArgs e)
        {
            DeleteForm();
            if (this.DesignMode) WidthDesign = this.Width;
            coGeometryChanged = true;
            if (Editor != null) Editor.Visible = false;
            Invalidate();
        }
        /// <summary>
        /// Connection between the linked editors and the change notification of EditTable. Is assigned to the change notification of each editor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="o"></param>
        public void EditorChangedData(object sender, object o)
        {
            DataChanged_();
        }

        private void EditTable_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Asks the cell's data again and passes it to the host's button handler.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if ((CellClicked != null) && (OnButtonClicked != null))
            {
                bool ReadOnly, isNotRowTitle;

                int index = CellClicked.row - 1 + vScrollBar1.Value;
                object oData, o;
                string s;
                getInfoToCell(index, CellClicked.row, CellClicked.col, out oData, out o, out s, out ReadOnly, out isNotRowTitle);
                OnButtonClicked(index, oData, CellClicked.row, CellClicked.col, o);
            }
        }

        /// <summary>
        /// A visible text or combo editor writes its value back before the repaint; the other
        /// editors are not asked here.
        /// </summary>
        public void UpdateData()
        {
            if (Editor != null)
            {
                if (Editor.Visible)
                {
                    if (Editor is LinkedTextBox) ((LinkedTextBox)Editor).UpdateData();
                    else
                    {
                        if (Editor is LinkedComboBox) ((LinkedComboBox)Editor).Update_Data();
                    }
                }
            }

            Refresh();
        }

        /// <summary>
        /// Reports in this order: the onDataChanged event, the NotifyChange delegates, the SC_D
        /// notification if enabled, the toolbox update and finally SC_D.Data_Changed.
        /// </summary>
        public void DataChanged_()
        {
            int col;
            if (CellClicked == null) col = -1; else col = CellClicked.col;
            if (onDataChanged != null) onDataChanged(ActIndex(), ActObject(), col);
            if (NotifyChange != null) NotifyChange(this, pData);
            if (NotifyChanges)
                SC_D.DataChangedNotify(this, pData);
            SetToolBox_();
            SC_D.Data_Changed();
        }

        /// <summary>
        /// Compares ActObject with the last reported object by reference. In list-and-number mode
        /// the ident number of the new selection is written to pData.Val, -1 for none, and a
        /// changed value is reported: Val 7 with the selection now on ident 9 becomes 9 and raises
        /// DataChanged_.
        /// </summary>
        void CheckIfObjectSelectedChanged()
        {
            object o2 = ActObject();
            int nr;
            if (o2 != LastObjectSelected)
            {
                if (coEditListAndNr)
                {
                    nr = -1;
                    if (pDataIs_int_b) nr = ((int_b)pData).Val;
                    if (o2 != null)
                    {
                        if (pDataIs_int_b) ((int_b)pData).Val = BasicArrayList.getIdentNrOfObject(o2);
                    }
                    else
                    {
                        if (pDataIs_int_b) ((int_b)pData).Val = -1;
                    }
                    if (pDataIs_int_b)
                    {
                        if (nr != ((int_b)pData).Val) DataChanged_();
                    }
                }
                LastObjectSelected = o2;
                if (OnChangeObjectSelected != null) OnChangeObjectSelected(o2);
                SetToolBox_();
            }
            // A column change is reported separately, even when the object stays the same.
            if (LastColumn != ColClicked)
            {
                LastColumn = ColClicked;
                if (onColumnChanged != null) onColumnChanged(ColClicked);
            }
        }

        private void linkedTextBox1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// Shared key handler for the table and every editor. Ctrl+arrows always move. In the text
        /// box, plain Left moves only with the caret at position 0, and plain Right only at the end.
        /// </summary>
        private void linkedTextBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            bool downCell = false;
            bool Motion = false;
            if (CellClicked != null)
            {
                Motion = true;
                if (!e.Control)
                {
                    if (sender is LinkedTextBox)
                    {
                        // In the text box plain arrows first move the caret; only at its ends do
                        // they move to another cell.
                        if (e.KeyCode == Keys.Right) Motion = linkedTextBox1.SelectionStart >= linkedTextBox1.Text.Length;
                        else
                        {
                            if (e.KeyCode == Keys.Left) Motion = linkedTextBox1.SelectionStart == 0;
                        }
                    }
                }

                if (Motion)
                {
                    // Right searches to the right and then the next rows; Left to the left and
                    // then the previous rows. Down and Up start one column before or after the
                    // selected one, in the row below or above, so the first cell tested is in the
                    // same column.
                    if (e.KeyCode == Keys.Right) downCell = trySetNotReadOnly(CellClicked.row, CellClicked.col, false, false, 1, vScrollBar1.Value);
                    else if (e.KeyCode == Keys.Left) downCell = trySetNotReadOnly(CellClicked.row, CellClicked.col, true, false, -1, vScrollBar1.Value);
                    else if (e.KeyCode == Keys.Down) downCell = trySetNotReadOnly(CellClicked.row + 1, CellClicked.col - 1, false, true, 1, vScrollBar1.Value);
                    else if (e.KeyCode == Keys.Up) downCell = trySetNotReadOnly(CellClicked.row - 1, CellClicked.col + 1, true, true, -1, vScrollBar1.Value);
                }
            }
            if (downCell)
            {
                e.Handled = true;
                SetEdit();
                CheckIfObjectSelectedChanged();
            }
            else
            {
                if (Motion)
                {
                    // With no editable cell found, Down and Up still move the selection one data
                    // row.
                    if (e.KeyCode == Keys.Down) trySetIndexUpDown(CellClicked.row, 1);
                    else if (e.KeyCode == Keys.Up) trySetIndexUpDown(CellClicked.row, -1);
                }
            }
        }

        /// <summary>
        /// Keys on the table itself close a drop-down form and then move like keys in the text box.
        /// </summary>
        private void EditTable_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            DeleteForm();
            linkedTextBox1_KeyDown(this, e);
        }

        /// <summary>
        /// The other editors pass only Ctrl combinations, so plain arrows keep their own meaning
        /// there.
        /// </summary>
        private void linkedDateTimePicker1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                linkedTextBox1_KeyDown(linkedDateTimePicker1, e);
                e.Handled = true;
            }
        }

        private void linkedNumericUpDown1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                linkedTextBox1_KeyDown(linkedNumericUpDown1, e);
                e.Handled = true;
            }
        }

        private void linkedComboBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                linkedTextBox1_KeyDown(linkedComboBox1, e);
                e.Handled = true;
            }
        }

        private void linkedCheckBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                linkedTextBox1_KeyDown(linkedCheckBox1, e);
                e.Handled = true;
            }
        }

        private void EditTable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (CellClicked != null)
            {
                object o = ActObject();
                if (onDoubleMouseClick != null) onDoubleMouseClick(ActIndex(), o, CellClicked.col);
            }
        }

        /// <summary>
        /// Adds to the delegates already set, so adding the same handler twice calls it twice.
        /// </summary>
        public void setNotifyChange(Notify_Change NotifyChange)
        {
            this.NotifyChange += NotifyChange;
        }

        /// <summary>
        /// The buffer object created at setData and filled by Copy.
        /// </summary>
        public object get_ObjectCopy()
        {
            return ObjectCopy;
        }

        public void FocuseEditor()
        {
            if (Editor != null)
            {
                if (Editor.CanFocus)
                    Editor.Focus();
            }
        }

        /// <summary>
        /// Asks the host to adapt the toolstrip for the selected cell, and sets RowClicked to its
        /// row on the way.
        /// </summary>
        public void SetToolBox_()
        {
            object oData, o;
            int indexData;
            string sInfo;
            if (OnSetToolBox != null)
            {
                if (CellClicked != null)
                {
                    bool ReadOnly, isNotRowTitle;

                    o = null;
                    indexData = CellClicked.row - 1 + vScrollBar1.Value;
                    RowClicked = CellClicked.row;
                    getInfoToCell(indexData, CellClicked.row, CellClicked.col, out oData, out o, out sInfo, out ReadOnly, out isNotRowTitle);

                    OnSetToolBox(indexData, oData, CellClicked.row, CellClicked.col, o, bNew, bDelete, bCopy, bInsert, toolStripComboBox1, toolStripLabel1);
                }
            }
        }

        private void toolStripComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetToolBox_();
        }

        /// <summary>
        /// Fills a heading area over two heading cells, 0-based, covering the lines between them;
        /// it paints over what Paint drew, so it belongs after the heading is painted, such as in
        /// OnAfterPaint.
        /// </summary>
        public void ConnectColumns(System.Drawing.Graphics g, int IndexColumn1, int IndexColumn2, out System.Drawing.Rectangle rect)
        {
            TableCell tc1 = (TableCell)CellsHeading[IndexColumn1];
            TableCell tc2 = (TableCell)CellsHeading[IndexColumn2];
            rect = new System.Drawing.Rectangle(tc1.rect.Left + 1, tc1.rect.Top + 1, tc2.rect.Right - tc1.rect.Left - 1, tc1.rect.Bottom - tc1.rect.Top);
            g.FillRectangle(SC_EditTable.brushBackGroundReadOnly, rect);
        }
        public void ConnectColumns(System.Drawing.Graphics g, int indexRow, int IndexColumn1, int IndexColumn2, out System.Drawing.Rectangle rect)
        {
            // Cells are stored row by row, so with 3 columns row 1 column 2 is entry 5.
            int i = indexRow * CountColumns;
            TableCell tc1 = (TableCell)Cells[IndexColumn1 + i];
            TableCell tc2 = (TableCell)Cells[IndexColumn2 + i];
            rect = new System.Drawing.Rectangle(tc1.rect.Left + 1, tc1.rect.Top + 1, tc2.rect.Right - tc1.rect.Left - 1, tc1.rect.Bottom - tc1.rect.Top - 1);
            g.FillRectangle(SC_EditTable.brushBackGroundReadOnly, rect);
        }
        /// <summary>
        /// The text uses the row-title font when the screen row indexRow + 1 is a title row.
        /// </summary>
        public void ConnectColumns(System.Drawing.Graphics g, int indexRow, int IndexColumn1, int IndexColumn2, string stext)
        {
            System.Drawing.Rectangle rect;
            ConnectColumns(g, indexRow, IndexColumn1, IndexColumn2, out rect);
            g.SetClip(rect);
            if (IsNotRowTitle(indexRow + 1)) g.DrawString(stext, SC_EditTable.FontNormal, SC_EditTable.brushForeColor, rect.X + dXTextBox - 1, rect.Y + dYTextBox);
            else g.DrawString(stext, FontRowTitle, SC_EditTable.brushBlueText, rect.X + dXTextBox - 1, rect.Y + dYTextBox);
            g.SetClip(Rect);
        }

        /// <param name="Hposition">0=Left, 1=Center, 2=Right</param>
        public void DrawText(System.Drawing.Graphics g, string stext, int Hposition, int X, int Y, int Width, int Height)
        {
            bool isSpecial;
            int posx, nr, textsize, h1, posy;
            System.Drawing.SizeF TextSize;

            if (stext != "")
            {
                isSpecial = C_Draw.isSpecialText(stext);
                posx = 0;
                if (Hposition == 1) posx = Width / 2; else
                    if (Hposition == 2) posx = Width;
                X += posx;
                if (isSpecial)
                {
                    nr = stext.Split(new Char[] { '~' }).Length;
                    if (nr == 0) nr = 1;
                    textsize = (int)SC_EditTable.FontNormal.GetHeight();
                    h1 = (Height - textsize * nr) / (nr + 1);
                    C_Draw.DrawTextSpecial(X, Y + h1, stext, Hposition, h1 + (int)(textsize * 0.94), SC_EditTable.FontNormal, SC_EditTable.FontSmall, SC_EditTable.FontGreek, SC_EditTable.FontGreekSmall, g);
                }
                else
                {
                    posx = 0;
                    TextSize = g.MeasureString(stext, SC_EditTable.FontNormal);
                    if (Hposition == 0) posx = X + dXTextBox; else
                        if (Hposition == 1) posx = X - (int)(TextSize.Width / 2);
                    else posx = X - dXTextBox - (int)TextSize.Width;
                    posy = Y + (Height - (int)TextSize.Height)/ 2;
                    g.DrawString(stext, SC_EditTable.FontNormal, SC_EditTable.brushForeColor, posx, posy);
                }
            }
        }

        /// <param name="Hposition">0=Left, 1=Center, 2=Right</param>
        /// <param name="PartWidthColumnLeft">0..1</param>
        /// <param name="PartHeightRowTop">0..1</param>
        public void ConnectColumns(System.Drawing.Graphics g, int IndexColumn1, int IndexColumn2, double PartWidthColumnLeft, double PartHeightRowTop, string sTop, string sBelowLeft, string sBelowRight, int Hposition)
        {
            System.Drawing.Rectangle rect;
            ConnectColumns(g, IndexColumn1, IndexColumn2, out rect);
            int w = rect.Right - rect.Left;
            int h = rect.Bottom - rect.Top;
            int h1 = (int)(h * PartHeightRowTop);
            int w1 = (int)(w * PartWidthColumnLeft);
            int w2 = rect.X + w1;
            int h2 = rect.Top + h1;
            g.DrawLine(SC_EditTable.penShadowColor, rect.Left, h2, rect.Right, h2);
            g.DrawLine(SC_EditTable.penShadowColor, w2, h2, w2, rect.Bottom - 1);

            DrawText(g, sTop, Hposition, rect.X, rect.Top, w, h1);
            DrawText(g, sBelowLeft, Hposition, rect.X, h2, w1, h - h1);
            DrawText(g, sBelowRight, Hposition, w2, h2, w - w1, h - h1);
        }

        /// <param name="Hposition">0=Left, 1=Center, 2=Right</param>
        /// <param name="PartHeightRowTop">0..1</param>
        public void ConnectColumnsTitle(System.Drawing.Graphics g, int IndexColumn1, int IndexColumn2, double PartHeightRowTop, string sTitle, int Hposition = 1)
        {
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle();
            ConnectColumns(g, IndexColumn1, IndexColumn2, out rect);

            int h2 = (int)(HeightHeading * PartHeightRowTop);
            int h1 = HeightHeading - h2;
            int XStart;
            int XEnd = 0;

            TableCell tc = (TableCell)CellsHeading[IndexColumn1];
            XStart = tc.rect.X;
            for (int i = IndexColumn1; i <= IndexColumn2; i++)
            {
                tc = (TableCell)CellsHeading[i];
                if (i > IndexColumn1) g.DrawLine(SC_EditTable.penShadowColor, tc.rect.X, tc.rect.Y + h2, tc.rect.X, tc.rect.Y + h2 + h1);
                DrawText(g, ColumnTitles[i], TextPositionHeadingCells[i], tc.rect.X, tc.rect.Y + h2, tc.rect.Width, h1);
                XEnd = tc.rect.X + tc.rect.Width;
            }
            g.DrawLine(SC_EditTable.penShadowColor, XStart, tc.rect.Y + h2, XEnd, tc.rect.Y + h2);
            DrawText(g, sTitle, Hposition, XStart, tc.rect.Y, XEnd - XStart, h2);
        }

        /// <summary>
        /// FitToWidth ignoriert Column_Width falls es ueber den mindestwert hinaus vergroessert
        /// </summary>
        public void FitToWidth(int minWidth, params int[] indexColumn)
        {
            int w1 = GetTableWidth(true);
            int w2 = (int)Math.Floor((double)(this.Width - 3 - w1) / (double)indexColumn.Length) - 1;  // actual width of scrollbar
            if (w2 != 0)
            {
                coExitPaint = true;
                coGeometryChanged = true;
                for (int i = 0; i < indexColumn.Length; i++)
                {
                    ColumnWidth[indexColumn[i]] += w2;
                    if (ColumnWidth[indexColumn[i]] < minWidth) ColumnWidth[indexColumn[i]] = minWidth;
                }
                coExitPaint = false;
                Invalidate();
            }
        }
        /// <summary>
        /// Summ of Columns widths börn inclusively to the parameter: 
        /// Differincies between column widths and the sum are 2 on first and last column
        /// </summary>
        /// <param name="NrColumn">First the 0th until the last Column</param>
        public int getWidthToColumn(int NrColumn)
        {
            int sumWidth = 0;
            int MaxNr = NrColumn;
            if (MaxNr > CountColumns) MaxNr = CountColumns;
            for (int i = 0; i < MaxNr; i++)
            {
                sumWidth += Column_Width[i];
            }
            return sumWidth;
        }

        /// <summary>
        /// Row count of the data, not of the screen.
        /// </summary>
        public int CountRowsData()
        {
            int count = 0;
            if (editBasicArrayList) count = this.BasicArrayList.Count;
            else count = CountItemsNoList;
            return count;
        }

        /// <summary>
        /// The caption "0" shows the first image of imageList1 and no text.
        /// </summary>
        private void setButtonTextImage(string ButtonCaption)
        {
            if (ButtonCaption == "0")
            {
                button1.ImageIndex = 0;
                button1.Text = "";
            }
            else
            {
                button1.ImageIndex = -1;
                button1.Text = ButtonCaption;
            }
        }
        /// <summary>
        /// Shows a form as a drop-down below the cell button, shifted left so it stays inside the
        /// parent; only one such form is open at a time, and DeleteForm closes it.
        /// </summary>
        public void ExecuteForm(Form form_)
        {
            DeleteForm();
            // p is the screen point of this control's origin plus its own Left and Top, which the
            // placement below subtracts again.
            System.Drawing.Point p = this.PointToScreen(new System.Drawing.Point(this.Left, this.Top));
            SC_EditTable.form = form_;
            SC_EditTable.form.Text = "";
            SC_EditTable.form.FormBorderStyle = FormBorderStyle.FixedSingle;
            int buttonRight = this.Left + button1.Left + SC_EditTable.form.Width;
            int buttonLeft;
            // A form that would pass the parent's right edge, less 2 pixels, is moved left to end
            // there.
            if (buttonRight > this.Parent.Width - 2) buttonLeft = this.Parent.Width - SC_EditTable.form.Width - 2 - this.Left;
            else buttonLeft = button1.Left;

            SC_EditTable.form.Left = buttonLeft + p.X - this.Left;
            SC_EditTable.form.Top = button1.Top + button1.Height + p.Y - this.Top;
            SC_EditTable.form.TopLevel = true;
            SC_EditTable.form.Show();
            SC_EditTable.form.BringToFront();
        }

        /// <summary>
        /// Closing and disposing the open drop-down form counts as a data change and is reported.
        /// </summary>
        void DeleteForm()
        {
            if (SC_EditTable.form != null)
            {
                SC_EditTable.form.Close();
                SC_EditTable.form.Dispose();
                SC_EditTable.form = null;
                DataChanged_();
            }
        }

        /// <summary>
        /// Clicks on toolstrip items, as well as visibility, capture and size changes below, close
        /// an open drop-down form.
        /// </summary>
        private void toolStripLabel1_MouseDown(object sender, MouseEventArgs e)
        {
            DeleteForm();
        }

        private void bNew_MouseDown(object sender, MouseEventArgs e)
        {
            DeleteForm();
        }

        private void EditTable_VisibleChanged(object sender, EventArgs e)
        {
            DeleteForm();
        }

        private void EditTable_MouseCaptureChanged(object sender, EventArgs e)
        {
            DeleteForm();
        }

        private void EditTable_Resize(object sender, EventArgs e)
        {
            DeleteForm();
        }

        /// <summary>
        /// The cell as painted and edited: widened over the columns setIndexesCellMerge joins to
        /// it, or null for a cell that another one covers.
        /// </summary>
        TableCell MergedCell(TableCell tc)
        {
            int indexData = tc.row - 1 + vScrollBar1.Value;
            for (int i = 0; i + 2 < IndexesCellMerge.Length; i += 3)
            {
                // Cells count columns from 1, the merge from 0.
                if ((IndexesCellMerge[i] == indexData) && (tc.col > IndexesCellMerge[i + 1]) && (tc.col <= IndexesCellMerge[i + 2] + 1))
                {
                    if (tc.col > IndexesCellMerge[i + 1] + 1) return null;
                    TableCell tcLast = getTableCell(tc.row, IndexesCellMerge[i + 2] + 1);
                    if (tcLast != null) return new TableCell(tc.row, tc.col, tc.rect.X, tc.rect.Y, tcLast.rect.Right - tc.rect.X, tc.rect.Height);
                }
            }
            return tc;
        }

        /// <summary>
        /// Outline of the editor of a cell not being edited: the button of a button cell, else
        /// the drop-down arrow of a cell the combo box edits.
        /// </summary>
        void DrawEditIcon(Graphics g, TableCell tc, int indexData, object oData, object o, bool ReadOnly)
        {
            // Uses the same button handler and width rules as SetEdit, so inactive cells show
            // where their button will be.
            bool ButtonAction = false;
            int ButtonWidth = 0;
            string ButtonCaption = "...";
            int h = tc.rect.Height - 2;
            if (OnGetInfoButton != null) OnGetInfoButton(indexData, oData, tc.row, tc.col, o, ref ButtonAction, ref ButtonWidth, ref ButtonCaption);
            if (ButtonAction)
            {
                // The widths SetEdit gives button1.
                if (ButtonWidth == 0) ButtonWidth = tc.rect.Height;
                else if (ButtonWidth < 0) ButtonWidth = tc.rect.Width;
                Rectangle r = new Rectangle(tc.rect.Right - ButtonWidth, tc.rect.Top + 1, ButtonWidth - 1, h);
                ControlPaint.DrawButton(g, r, ButtonState.Flat);
                if (ButtonCaption != "0") TextRenderer.DrawText(g, ButtonCaption, Font, r, ForeColor);
            }
            else if (!ReadOnly && (o is C_BaseData_N))
            {
                object oDisposableVariant = null;
                (o as C_BaseData_N).EditedObject(true, ref oDisposableVariant);
                NamedData nd = (o as C_BaseData_N).getNamedData();
                // The cases SetEdit gives the combo box.
                if ((nd != null) && (((oDisposableVariant is string) && (nd.ValidNumbers != null)) || ((oDisposableVariant is int) && (nd.IndexList >= 0))))
                    ControlPaint.DrawComboButton(g, new Rectangle(tc.rect.Right - h - 1, tc.rect.Top + 1, h, h), ButtonState.Flat);
            }
        }

        /// <summary>
        /// Tooltip of the cell under the mouse: the hint OnGetInfoCell_HintNr gives, else the
        /// cell object's own.
        /// </summary>
        private void EditTable_MouseHover(object sender, EventArgs e)
        {
            // Looks up the data cell under the pointer and passes its hint to the tooltip at the
            // cell's bottom-left corner.
            Point p = PointToClient(Cursor.Position);
            foreach (TableCell tc in Cells)
            {
                if ((tc.row <= maxRowPaint) && tc.rect.Contains(p))
                {
                    object oData, o;
                    string sInfo;
                    bool ReadOnly, isNotRowTitle;
                    int indexData = tc.row - 1 + vScrollBar1.Value;
                    int HintNr = -1;
                    getInfoToCell(indexData, tc.row, tc.col, out oData, out o, out sInfo, out ReadOnly, out isNotRowTitle);
                    if (OnGetInfoCell_HintNr != null) OnGetInfoCell_HintNr(indexData, tc.row, tc.col, ref HintNr);
                    // Without an object SC_ToolTip shows HintNr.
                    SC_ToolTip.Assign(this, (HintNr > 0) ? null : o, tc.rect.Left, tc.rect.Bottom + 1, HintNr);
                }
            }
            // Hover is reported again when the mouse rests on another cell.
            ResetMouseEventArgs();
        }

        /// <summary>
        /// Changes places of the selected list row and its neighbour above (-1) or below (1); the
        /// selection goes with the row.
        /// </summary>
        void MoveRow(int UpDown)
        {
            // With a, b, c and b selected, Up gives b, a, c and selects index 0; a move past
            // either end does nothing.
            int indexPrev = ActIndex();
            int indexAct = indexPrev + UpDown;
            if ((BasicArrayList == null) || (indexPrev < 0) || (indexAct < 0) || (indexAct >= BasicArrayList.Count)) return;
            // Swapped through the indexer, so the objects keep their ident numbers.
            object o = BasicArrayList[indexPrev];
            BasicArrayList[indexPrev] = BasicArrayList[indexAct];
            BasicArrayList[indexAct] = o;
            // The selection follows the row before the host is told of the move.
            setIndex(indexAct, 0);
            if (OnRowMoved != null) OnRowMoved(indexPrev, indexAct);
            DataChanged_();
        }

        private void bUp_Click(object sender, EventArgs e)
        {
            DeleteForm();
            MoveRow(-1);
        }

        private void bDown_Click(object sender, EventArgs e)
        {
            DeleteForm();
            MoveRow(1);
        }

        /// <summary>
        /// Columns as "#", width, then the title as SC_D.sGener takes it (texts, "~" for a new
        /// line, a UNITid for its unit, false for no translation). With a toolstrip the last
        /// entry sizes and titles the toolstrip.
        /// </summary>
        public void setColumns(params object[] oo)
        {
            List<int> widths = new List<int>();
            List<string> titles = new List<string>();
            List<object> title = null;
            for (int i = 0; i < oo.Length; i++)
            {
                if (SC_D.isNewTag(oo[i]))
                {
                    if (title != null) titles.Add(SC_D.sGener(title.ToArray()));
                    title = new List<object>();
                    i++;
                    widths.Add((int)oo[i]);
                }
                else title.Add(oo[i]);
            }
            if (title != null) titles.Add(SC_D.sGener(title.ToArray()));
            Column_Width = widths.ToArray();
            Column_Titles = titles.ToArray();
            Count_Columns = widths.Count - (toolStrip ? 1 : 0);
        }

        /// <summary>
        /// Lays out a table in one call and sizes the control to it: heading height (0 for
        /// none), numbers in the first column, row count, caption and one width per column.
        /// </summary>
        public void makeTable(int HeightHeading, bool FirstColumnNumbers, int CountRows, string Caption, params int[] ColumnWidth)
        {
            this.HeightHeading = HeightHeading;
            this.FirstColumnNumbers = FirstColumnNumbers;
            Count_Rows = CountRows;
            caption = Caption;
            this.ColumnWidth = (int[])ColumnWidth.Clone();
            CountColumns = ColumnWidth.Length;
            // Laid out unscaled; the size found is then the one the columns are designed for.
            WidthDesign = 0;
            setGeometry();
            Width = RightTable + 2;
            Height = BottomTable + 2;
            WidthDesign = Width;
        }

        /// <summary>
        /// Places a control of the form on a cell, column and row 0-based as in ConnectColumns,
        /// row -1 for the heading: at the cell's bottom, as wide as the cell less dist each side.
        /// </summary>
        public void locateControl(Control c, int IndexColumn, int indexRow, int dist)
        {
            // The layout is rebuilt first so the cell rectangles are current.
            if (coGeometryChanged) setGeometry();
            TableCell tc;
            if (indexRow < 0) tc = (TableCell)CellsHeading[IndexColumn];
            else tc = (TableCell)Cells[indexRow * CountColumns + IndexColumn];
            // The control sits dist pixels in from the cell's left and bottom edges.
            Point p = new Point(tc.rect.Left + dist, tc.rect.Bottom - c.Height - dist);
            // Control coordinates are changed to the coordinates of the control's parent: added to
            // this control's position for a shared parent, converted through the screen otherwise.
            if (c.Parent == Parent) p.Offset(Left, Top);
            else if (c.Parent != null) p = c.Parent.PointToClient(PointToScreen(p));
            c.Location = p;
            c.Width = tc.rect.Width - 2 * dist;
            c.BringToFront();
        }
        #endregion
    }
    #endregion
}
#endregion
