/*
 * Edits a delimited or fixed-width text data file, along with the settings that describe how its
 * columns are parsed. The constructor copies the caller's d_File into a working copy and links the
 * controls to it. It then reads the file into the text box and runs a first check. Each settings
 * change sets coStatusUknown. The check button parses the text box lines with CheckData, then
 * refreshes the status label, the column table, the diagram and the min/max table from the result.
 * On close the copy is written back or discarded, and the shared unit list, switched while the
 * form is open, is restored.
 */
using BranoRia;
using MelmeLio;
using TallaNia;
using RS_Output;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Building_3D
{
    /// <summary>
    /// User form for editing/preview climate files.
    /// </summary>
    public class Form_File_Edit : Form
    {
        readonly string sline = SC_D.tr("Row");
        readonly string scolumn = SC_D.tr("Column");
        readonly string sNote_TF = SC_D.tr("Note: Temperature is in");

        /// <summary>
        /// Selection start seen at the previous caret event; CaretPosition compares against it to
        /// tell a moved caret from a selection being extended.
        /// </summary>
        int Last_textBox1_SelectionStart = 0;
        /// <summary>
        /// Set by every TextChanged, including text assigned by code. Cleared after a load and
        /// after a successful save, and read on close to decide whether to save or to ask.
        /// </summary>
        bool FileContentChanged = false;
        d_File df;          // Data in this form (file)
        d_File df_Oryg;     // Original form (same object as "df_" in constructor)
        bool SaveExitPressed = false;    // Save & Exit pressed
        /// <summary>
        /// Error text from the last CheckData call; setLabelStatus shows it when that check failed.
        /// </summary>
        string ertext;
        int HelpID;
        bool lastCheckOK = false;       // Last checking of data was correct
        /// <summary>
        /// Starts true, so nothing counts as checked until the check button or a load runs
        /// CheckData.
        /// </summary>
        bool coStatusUknown = true;     // Status of the last checking data unknown
        bool coFileLoaded = false;      // File was loaded
        private TextBox textBox1;
        private Button button_SaveExit;
        private Button button_SaveAs;
        private Button button_Exit;
        private Label label1;
        private Label labelPosition;
        EditTable editTable_FileStructure;
        private Panel panel1;
        private Label label2;
        LinkedNumericUpDown linkedNumericUpDown1;
        private Button button_Load;
        private Button button_Save;
        private Label label_FileName;
        private Button button_CheckFileStructure;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        LinkedCheckBox linkedCheckBox_Fixed;
        EditTable editTable_Separators;
        private SplitContainer splitContainer1;
        LinkedCheckBox linkedCheckBox_Comma;
        private Label label_status;
        EditTable editTable_Info;
        private GroupBox groupBox1;
        LinkedNumericUpDown linkedNumericUpDownSec;
        LinkedNumericUpDown linkedNumericUpDownMin;
        LinkedNumericUpDown linkedNumericUpDownH;
        private Label label13;
        private Label label12;
        private Label label11;
        LinkedCheckBox linkedCheckBoxAcceptErrors;
        private Label label3;
        LinkedComboBox linkedComboBoxUnitSystem;
        Output_Component output_Component1;
        private IContainer components = null;

        /// <inheritdoc/>
        public Form_File_Edit(d_File df_)
        {
            // Must run first, because every statement below uses controls it creates.
            InitializeComponent();
            // Set form font
            SC_D.SetFonts(this);
            // Help ID
            HelpID = 102;

            // Translation form
            if (!DesignMode) SC_D.Translate_Form(this);

            // The dialog edits a copy (df); df_Oryg is written back only on Save & Exit, so Cancel
            // leaves the caller's object untouched.
            df_Oryg = df_;       // Original form is as argument in the constructor
            // A fresh object that receives the caller's values; the same Assign call is used on
            // Save & Exit to copy the other way.
            df = new d_File();
            df.Assign(df_Oryg);
            // The column layout is set before the column list is attached, so the first paint
            // already uses the layout that matches the cell callback.
            setTableAccordingFixedFormat();
            // These calls hand fields of the working copy, not of df_Oryg, to the tables and
            // linked controls.
            editTable_FileStructure.setData_cBasicArrayList(df.ListColumn);
            linkedNumericUpDown1.setData(df.CountRowsHeader);
            linkedCheckBox_Fixed.setData(df.FixedStructure);
            linkedCheckBox_Comma.setData(df.CommaDicimalSeparator);
            linkedCheckBoxAcceptErrors.setData(df.AcceptErrors);
            linkedComboBoxUnitSystem.setData(df.UnitSystem);
            output_Component1.ClickExpandShrinkW = Form_Extern.ClickExpandShrinkWindow;
            // The three up-downs are the hours, minutes and seconds boxes of the Time step group.
            df.TimeStep.setData(linkedNumericUpDownH, linkedNumericUpDownMin, linkedNumericUpDownSec);

            // Internally dependent tables
            editTable_Separators.setData_cBasicArrayList(df.ListSeparator);

            // Loading runs the structure check when the file is read, so the status, error counts
            // and diagram are ready when the form opens.
            loadFile();
            // Set after loadFile, because a successful search may have replaced the stored name
            // with the path where the file was found.
            label_FileName.Text = df.FileName.s;
            // Setting textBox1.Text while loading raises TextChanged; clearing the flag here keeps
            // the freshly loaded text from counting as an unsaved edit.
            FileContentChanged = false;

            // Applies the unit system of the copy to the shared unit list at once; FormClosed
            // restores the original units.
            this.linkedComboBoxUnitSystem_SelectedIndexChanged(null, null);

            // Runs after InitializeComponent has applied the designed size, which it can only
            // reduce.
            setSize();
        }

        /// <summary>
        /// Loads file to Form.
        /// </summary>
        public void loadFile()
        {
            // Cleared first so that setLabelStatus and Set_editTable_Info show nothing stale if
            // reading fails.
            coFileLoaded = false;

            // Stays true unless reading throws or the file cannot be found, and decides whether
            // the check runs at the end.
            bool OK = true;
            string errorText = SC_D.tr("File status") + ": " + SC_D.tr("Error") + "\n";
            if (df.FileName.s.Length == 0)
            {
                label_status.Text = errorText + SC_D.tr("File name not defined") + ".";
            }
            else
            {
                // Receives the path under which FileExists_Search found the file.
                string fn_new;
                // The search may find the file under another path; the found path replaces the
                // stored name so later saves go to the file actually read.
                if (SC_ProgData.FileExists_Search(df.FileName.s, out fn_new, 2) == true)
                {
                    df.FileName.s = fn_new;
                    try
                    {
                        // Reads the whole file in one call, and the assignment raises TextChanged.
                        textBox1.Text = File.ReadAllText(fn_new);
                    }
                    catch
                    {
                        // The untyped catch takes any exception from reading; the box is emptied
                        // so no text from an earlier file remains.
                        textBox1.Text = "";
                        label_status.Text = errorText + SC_D.tr("Error on reading file") + ".";
                        // Keeps coFileLoaded false, so setLabelStatus leaves this error text in
                        // place.
                        OK = false;
                    }
                }
                else if (df.FileName.s.Length > 0)
                {
                    // Reached when the search finds no file; the editor is emptied so no text from
                    // an earlier file remains.
                    label_status.Text = errorText + SC_D.tr("File not exists") + ".";
                    textBox1.Text = "";
                    OK = false;
                }
            }
            // Moving the caret to the start lets CaretPosition below show row 1, column 1: start 0
            // minus first line index 0, plus 1.
            textBox1.SelectionStart = 0;
            textBox1.SelectionLength = 0;
            // Reset after the text is replaced, because the assignment above has set it through
            // TextChanged.
            FileContentChanged = false;
            CaretPosition();

            // An empty file name leaves OK true, so the check still runs on an empty text.
            if (OK)
            {
                coFileLoaded = true;
                // The handler ignores its arguments, so nulls are passed; it checks the text now
                // in the box.
                button_CheckFileStructure_Click(null, null);
            }
        }

        // Fill labelPosition = actual position in text (row, column)
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown fires before the key moves the caret, so the new position appears on KeyUp.
            CaretPosition();
        }

        // Fill labelPosition = actual position in text (row, column)
        /// <inheritdoc/>
        public void CaretPosition()
        {
            // Column is 1-based: an offset of 0 from the first character of the line shows as
            // column 1.
            int col = textBox1.SelectionStart - textBox1.GetFirstCharIndexOfCurrentLine() + 1;
            // Example: text "ab", CR LF, "cd" with the caret at index 5. The current line starts
            // at index 4, so col is 2, and line index 1 gives row 2.
            int line = textBox1.GetLineFromCharIndex(textBox1.SelectionStart) + 1;
            // If the start did not move since the last event, the user is extending a selection,
            // so the position shown is its far end, not its start.
            if (Last_textBox1_SelectionStart == textBox1.SelectionStart)
            {
                // Example: start 4, length 2 gives column 1 + 2 = 3, and the row is taken from
                // index 6, the end of the selection.
                col += textBox1.SelectionLength;
                line = textBox1.GetLineFromCharIndex(textBox1.SelectionStart + textBox1.SelectionLength) + 1;
            }
            labelPosition.Text = sline + " " + line.ToString() + ", " + scolumn + " " + col.ToString();
            // Stored after display, so the next event compares against this event's start.
            Last_textBox1_SelectionStart = textBox1.SelectionStart;
        }

        // Fill labelPosition = actual position in text (row, column)
        private void textBox1_KeyDown(object sender, KeyPressEventArgs e)
        {
            // The designer wires the KeyPress event to this overload.
            CaretPosition();
        }

        // Fill labelPosition = actual position in text (row, column)
        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            CaretPosition();
        }

        // Fill labelPosition = actual position in text (row, column)
        private void textBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // The designer also wires MouseUp here, so a drag-selection shows its end when the
            // button is released.
            CaretPosition();
        }

        /// <summary>
        /// The column indices depend on the layout set in setTableAccordingFixedFormat: with fixed
        /// format an extra "Column width" column sits at 6 and Errors moves to 7. Both must be kept
        /// in step.
        /// </summary>
        private void editTable_FileStructure_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Casting null yields null, so the check below still guards the member reads.
            d_FileColumn c05 = (d_FileColumn)oData;

            if (oData != null)
            {
                if (df.FixedStructure.Val)
                {
                    // Columns below 2 are not set here, so o keeps what the table passed in for
                    // them.
                    if (col == 2) o = c05.Unit;
                    else if (col == 3) o = c05.Multiplication;
                    else if (col == 4) o = c05.AddValue;
                    else if (col == 5) o = c05.ColumnName;
                    else if (col == 6) o = c05.ColumnWidth;
                    else if (col == 7)
                    {
                        // "-" means not checked since the last change; a blank marks columns whose
                        // unit type is negative, which carry no counted values.
                        if (coStatusUknown) o = "-";
                        else if (c05.Unit.Val < 0) o = " ";
                        else o = c05.Count_Errors.ToString();
                    }
                }
                else
                {
                    if (col == 2) o = c05.Unit;
                    else if (col == 3) o = c05.Multiplication;
                    else if (col == 4) o = c05.AddValue;
                    else if (col == 5) o = c05.ColumnName;
                    else if (col == 6)
                    {
                        if (coStatusUknown) o = "-";
                        else if (c05.Unit.Val < 0) o = " ";
                        else o = c05.Count_Errors.ToString();
                    }
                }
            }
        }

        // Content of text has been changed
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Any change, typed or assigned, marks the text as unsaved until a save or load clears
            // it.
            FileContentChanged = true;
        }

        // Load file
        private void button_Load_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current file name; on Cancel nothing changes.
            openFileDialog1.FileName = df.FileName.s;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen name is stored and shown before loading, so the label shows it even
                // if reading then fails.
                df.FileName.s = openFileDialog1.FileName;
                label_FileName.Text = df.FileName.s;
                loadFile();
            }
        }

        // Save file as..
        private void button_SaveAs_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the name and the unsaved flag stay as they were.
            saveFileDialog1.FileName = df.FileName.s;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                df.FileName.s = saveFileDialog1.FileName;
                label_FileName.Text = df.FileName.s;
                // The new name is kept even if saving fails, so a later Save retries the same
                // path.
                TrySaveFile();
            }
        }

        // Save file
        private void button_Save_Click(object sender, EventArgs e)
        {
            // With no name yet, the user is asked for one. Cancelling that dialog leaves
            // FileContentChanged unchanged.
            if (df.FileName.s.Length > 0) TrySaveFile();
            else button_SaveAs_Click(null, null);
        }

        // Try to save actual file
        private void TrySaveFile()
        {
            try
            {
                // Creates the file or overwrites it completely with the editor's text.
                File.WriteAllText(df.FileName.s, textBox1.Text);
                FileContentChanged = false;
            }
            catch
            {
                MessageBox.Show(SC_D.tr("Error on saving file") + ".", SC_D.tr("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Left true on failure; the closing handler reads this flag to tell whether the
                // save worked.
                FileContentChanged = true;
            }
        }

        // Check structure of file/values
        private void button_CheckFileStructure_Click(object sender, EventArgs e)
        {
            // The check runs on the text as edited in the box, not on the file on disk, so unsaved
            // edits are checked too.
            df.lines = textBox1.Lines;
            // The result and ertext decide which status text is shown and whether the diagram and
            // min/max table are drawn.
            lastCheckOK = df.CheckData(false, true, out ertext, 2);
            // Set before setLabelStatus, which picks the text and refreshes the table and diagram
            // from these flags.
            coStatusUknown = false;
            // setLabelStatus returns at once when no file is loaded. The refresh steps that follow
            // therefore still run after a failed load; Set_editTable_Info then hides the min/max
            // table.
            setLabelStatus();
            editTable_FileStructure.Refresh();
            output_Component1.StartNew();
            Set_editTable_Info();
        }

        // According FixedStructure set editTable_FileStructure and its header
        private void setTableAccordingFixedFormat()
        {
            // Column widths and titles must match the col indices used in
            // editTable_FileStructure_OnGetInfoCell_Object.
            if (df.FixedStructure.Val)
            {
                // Both layouts total 474 in width (30+70+60+50+85+45+49+85 here,
                // 30+70+60+55+120+54+85 below). Added value, Name and Errors are narrowed here to
                // make room for the 45-wide width column.
                editTable_FileStructure.setColumns(new object[]{
                "#", 30,  "Col.", "~", "Nr.",
                "#", 70,  "Unit~type",
                "#", 60,  "Multipli-~cation",
                "#", 50,  "Added~value",
                "#", 85,  "Name",
                "#", 45,  "Column ~width",
                "#", 49,  "Errors",
                "#", 85, false, " "         });

            }
            else
            {
                editTable_FileStructure.setColumns(new object[]{
                "#", 30,  "Col.", "~", "Nr.",
                "#", 70,  "Unit~type",
                "#", 60,  "Multipli-~cation",
                "#", 55,  "Added~value",
                "#", 120,  "Name",
                "#", 54,  "Errors",
                "#", 85, false, " "         });
            }
            // Forces the table to repaint with the new column set.
            editTable_FileStructure.Refresh();
            // Separators apply only to files that are not fixed format.
            editTable_Separators.Visible = !df.FixedStructure.Val;
        }

        // Changing of fixed file
        private void linkedCheckBox_Fixed_CheckedChanged(object sender, EventArgs e)
        {
            // The layout must change first, because the cell callback chooses its indices from
            // FixedStructure.
            setTableAccordingFixedFormat();
            coStatusUknown = true;     // Status of the last checking data unknown
            setLabelStatus();
            setLabelStatus();
        }

        // Compare if data was changed
        private bool dataChanged()
        {
            // The file name is copied first so that a rename alone does not count as a data
            // change; the caller's file name is restored after the comparison.
            string fn05 = df_Oryg.FileName.s;
            // Both objects now carry the same name while IdenticalAs compares them.
            df_Oryg.FileName.s = df.FileName.s;
            bool changed05 = !df.IdenticalAs(df_Oryg);
            df_Oryg.FileName.s = fn05;
            return changed05;
        }

        // Form closing, need to save changes or Cancel
        private void Form_File_Edit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save & Exit saves the text if it changed, or if the named file no longer exists, and
            // keeps the form open when the save fails; the setting changes are then copied back to
            // the caller's object.
            if (SaveExitPressed)
            {
                // File content changed
                if (FileContentChanged)
                {
                    // A failed save, or a Save As dialog closed without a name, leaves
                    // FileContentChanged true, so the close is cancelled and the form stays open.
                    button_Save_Click(null, null);   // Save file
                    if (FileContentChanged) e.Cancel = true;   // File not saved -> Cancel exit
                }
                else
                {
                    if (df.FileName.s.Length > 0)
                    {
                        // A named file that is missing on disk is written from the current text,
                        // even if the text is empty, so the stored name points to an existing
                        // file.
                        if (!File.Exists(df.FileName.s))
                        {
                            button_Save_Click(null, null);   // Save file
                            if (FileContentChanged) e.Cancel = true;   // File not saved -> Cancel exit
                        }
                    }
                }

                // The name chosen or found in this form is passed back even when no other setting
                // changed, because dataChanged ignores the name.
                df_Oryg.FileName.s = df.FileName.s;
                if (dataChanged())
                {
                    // Copies every setting of the working copy into the caller's object only when
                    // a difference was found.
                    df_Oryg.Assign(df);     // Assign actual values
                }
            }
            else
            {
                // Cancel or the close box: asks for confirmation when settings or text changed,
                // and leaves the caller's object unchanged.
                if (dataChanged())
                {
                    // The close is cancelled unless the user answers Yes.
                    e.Cancel = MessageBox.Show(SC_D.tr("Data has been changed") + ".\n\n" + SC_D.tr("Do you really want to Cancel ?"),
                        SC_D.tr("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
                }
                else if (FileContentChanged)
                {
                    // Asked only when the settings are unchanged, so the user sees at most one
                    // question per close.
                    e.Cancel = MessageBox.Show(SC_D.tr("File content has been changed") + ".\n\n" + SC_D.tr("Do you really want to Cancel ?"),
                        SC_D.tr("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
                }
            }
            // Reset so that a cancelled Save & Exit is not taken as a Save & Exit on a later
            // close.
            SaveExitPressed = false;
        }

        // Save & Exit pressed
        private void button_SaveExit_Click(object sender, EventArgs e)
        {
            // Set before Close so the FormClosing handler takes the save branch; the Cancel button
            // closes without setting it.
            SaveExitPressed = true;
            Close();
        }

        // Determine if item can be deleted
        private void editTable_FileStructure_OnCanDeleteObject(int indexData, object oData, ref bool CanDelete)
        {
            // The decision is delegated, passing the object and the file's IdentNr value.
            CanDelete = SC_ProgData.CanDeleteObject(oData, df.IdentNr.Val);
        }

        // Get row string for row in file separators list
        private void editTable_Separators_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            d_Separator c05 = (d_Separator)oData;
            // The table has two columns, so any column other than 1 is the separator string.
            if (col == 1) o = c05.kind;
            else
            {
                // Kind 3 shows the separator string itself for editing; other kinds show their
                // text form.
                if (c05.kind.Val == 3) o = c05.separator;
                else o = c05.ToString();
            }
        }

        // Separator has been changed
        private void editTable_Separators_onDataChanged(int indexData, object oData, int col)
        {
            // Changing the kind in column 1 changes what column 2 displays, so the table is
            // redrawn.
            if (col == 1) editTable_Separators.Invalidate();
            // Any separator edit can change how lines split into columns, so the last check no
            // longer applies.
            coStatusUknown = true;     // Status of the last checking data unknown
            setLabelStatus();
        }

        // Generation of diagram
        private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            // Drawn only from a valid check; after any change to the settings the user must press
            // the check button again.
            if (coStatusUknown) return;

            // 0.7 cm of the visible height is kept free; no diagram is drawn when nothing is left.
            double dheight = output_Component1.getHeightVisibleCm() - 0.7;
            // Example: a visible height of 0.5 cm gives -0.2, and nothing is drawn.
            if (dheight <= 0) return;

            if (lastCheckOK)
            {
                // ActObject returns the row selected in the structure table; the table keeps a row
                // selected.
                d_FileColumn file_c05 = (d_FileColumn)editTable_FileStructure.ActObject();
                if (file_c05 != null)
                {
                    // A column with a negative unit type, or with no values parsed, gets the
                    // explanatory text instead of a curve.
                    if (file_c05.Unit.Val >= 0 && file_c05.Values != null)
                    {
                        // Initial x limits span 0 to the sample count in four steps; the call
                        // below replaces them.
                        double xmin = 0, xmax = file_c05.Values.Length, dx = xmax / 4;
                        // These limits add 10% of the range on each side, e.g. range 10..30 gives
                        // -8..32; a flat series widens the range by 2. The values are then
                        // replaced by Calc_Min_Max_dXY below.
                        double ymin = file_c05.wMin - ((file_c05.wMax - file_c05.wMin) * 0.1);
                        double ymax = file_c05.wMax + ((file_c05.wMax - file_c05.wMin) * 0.1);
                        double dy = 1.1 * (file_c05.wMax - file_c05.wMin) / 4;

                        // A zero step means wMax equals wMin, which would give an axis with no
                        // height.
                        if (dy == 0)
                        {
                            ymin -= 2;
                            ymax += 2;
                            dy = 1;
                        }
                        // Both axes are recomputed from the raw ranges with the same count of 4
                        // used for dx and dy above.
                        SC_Output.Calc_Min_Max_dXY(file_c05.wMin, file_c05.wMax, 4, UNITid.constant, false,
                            out ymin, out ymax, out dy);
                        SC_Output.Calc_Min_Max_dXY(0, file_c05.Values.Length, 4, UNITid.constant, false,
                            out xmin, out xmax, out dx);

                        // X is the sample index 0..CountValues-1, not time.
                        double[] x05 = new double[df.CountValues];
                        // Example: CountValues 3 gives x values 0, 1 and 2.
                        for (int i = 0; i < df.CountValues; i++) x05[i] = i;

                        // The diagram height is the free visible height computed above, so it
                        // follows the splitter and window size.
                        Output_Diagram diagram = OutputPredefined.NewDiagram(1.5, 0, 0.25, 16, dheight,
                            xmin, xmax, dx, ymin, ymax, dy, UNITid.constant, UNITid.constant, false);
                        // Plots the column's values against the sample indexes in red.
                        diagram.AddCurve(1, "", Color.Red, Color.Red, 0.001, 0, x05, file_c05.Values, true);
                    }
                    else OutputPredefined.NewText(0.5, 0, SC_D.tr("Not relevant column") + ".");
                }
            }
            else OutputPredefined.NewText(0.5, 0, SC_D.tr("Error - diagram can not be generated") + ".");
        }

        // View size was changed - rewiev diagram
        private void output_Component1_Resize(object sender, EventArgs e)
        {
            // Restarts output generation; the generating handler reads the visible height anew.
            output_Component1.StartNew();
        }

        /// <inheritdoc/>
        private void editTable_FileStructure_OnChangeObjectSelected(object oData)
        {
            // A different selected column changes both the curve and the min and max shown.
            output_Component1.StartNew();   // New Diagram
            Set_editTable_Info();
        }

        // Set Min and Max of the selected column
        private void Set_editTable_Info()
        {
            // Stays false if any condition below fails, and then the min/max table is hidden.
            bool SomethingForView = false;
            // The info table is shown only when a loaded file passed its last check and the
            // selected column has values.
            if (lastCheckOK && !coStatusUknown && coFileLoaded)
            {
                d_FileColumn file_c05 = (d_FileColumn)editTable_FileStructure.ActObject();
                if (file_c05 != null)
                {
                    if (file_c05.Unit.Val >= 0 && file_c05.Values != null)
                    {
                        // Shown as 1-based, matching the "Col. Nr." column.
                        editTable_Info.Caption = SC_D.tr("Column") + " " + (editTable_FileStructure.ActIndex() + 1).ToString();
                        // Three rows and three columns, matching Count_Rows and Count_Columns set
                        // in the designer. X holds the sample index of the extreme and Y its
                        // value.
                        editTable_Info.setData_ObjectArray(new object[,]
                        {
                            { SC_D.tr("Specification"), "X", "Y" },
                            { SC_D.tr("Minimal value"), file_c05.index_wMin, file_c05.wMin },
                            { SC_D.tr("Maximal value"), file_c05.index_wMax, file_c05.wMax }
                        });
                        SomethingForView = true;
                    }
                }
            }
            editTable_Info.Visible = SomethingForView;
        }

        // File structure table has been changed
        private void editTable_FileStructure_onDataChanged(int indexData, object oData, int col)
        {
            // Only multiplication, added value and, in fixed format, column width change the
            // checked values; unit and name edits keep the current status.
            if (col == 3 || col == 4 || (df.FixedStructure.Val && col == 6))
            {
                // Other column edits keep the status, so the diagram and error counts stay
                // visible.
                coStatusUknown = true;     // Status of the last checking data unknown
                setLabelStatus();
            }
        }

        // Set actual informations in label_status
        private void setLabelStatus()
        {
            // Nothing is shown before a file was loaded successfully, so the load error text
            // written by loadFile stays visible.
            if (coFileLoaded)
            {
                Label l05 = label_status;
                // Replacing the text first keeps appended parts from piling up across calls.
                label_status.Text = SC_D.tr("Status") + ": ";
                if (coStatusUknown)
                {
                    l05 = label_status; l05.Text += SC_D.tr("unknown") + "\n" + SC_D.tr("Press \"Check structure / Update diagram\"  to check status") +
                        ".";
                }
                else
                {
                    if (lastCheckOK)
                    {
                        // Success shows the row and numeric-column counts found by the last
                        // CheckData.
                        l05 = label_status; l05.Text += "OK\n" + SC_D.tr("Count rows") + ": " + df.CountValues.ToString()
                            + "\n" + SC_D.tr("Count numeric columns") + ": " + df.CountNumericColumns.ToString();
                    }
                    else
                    {
                        l05 = label_status; l05.Text += SC_D.tr("Error") + "\n" + ertext;
                    }
                }
                // Repaints the structure table, whose Errors column shows "-", a blank or a count
                // depending on coStatusUknown.
                editTable_FileStructure.Invalidate();
                output_Component1.StartNew();   // New Diagram
                Set_editTable_Info();
            }
        }

        // Usage of comma as decimal separator changed
        private void linkedCheckBox_Comma_CheckedChanged(object sender, EventArgs e)
        {
            // The designer also wires the Accept errors check box and the header-row count here,
            // since both change the parsed values.
            coStatusUknown = true;     // Status of the last checking data unknown
            setLabelStatus();
        }

        // Unit system changed
        private void linkedComboBoxUnitSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes the shared unit list for the whole program; FormClosed must always restore
            // it.
            SC_ProgData.ActualizeUnits(SC_ProgData.indexList_Units, (TUnitSystem)df.UnitSystem.Val);
            // Unit-type cells are repainted so they show the newly selected unit system.
            editTable_FileStructure.Invalidate();
        }

        // Form closed - restore original units
        private void Form_File_Edit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after every close, whether the data was saved or not.
            SC_ProgData.ActualizeUnits();   // Recovery of original units
        }

        /// <summary>
        /// Sets new sizes of Form according to Screen window size.
        /// </summary>
        void setSize()
        {
            // Shrinks the designed size to fit the primary screen's working area; the form never
            // grows here.
            int W05 = Width, H05 = Height;

            // Get actual Screen size
            Size size = Screen.PrimaryScreen.WorkingArea.Size;
            // Example: a 1024-pixel-wide working area reduces a wider form to 1024, while a
            // narrower form keeps its width.
            if (size.Width < W05) W05 = size.Width;
            if (size.Height < H05) H05 = size.Height;

            // Set new size
            Width = W05;
            Height = H05;
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            textBox1 = new TextBox();
            button_SaveExit = new Button();
            button_SaveAs = new Button();
            button_Exit = new Button();
            label1 = new Label();
            labelPosition = new Label();
            panel1 = new Panel();
            label3 = new Label();
            linkedComboBoxUnitSystem = new LinkedComboBox();
            linkedCheckBoxAcceptErrors = new LinkedCheckBox();
            groupBox1 = new GroupBox();
            linkedNumericUpDownSec = new LinkedNumericUpDown();
            linkedNumericUpDownMin = new LinkedNumericUpDown();
            linkedNumericUpDownH = new LinkedNumericUpDown();
            label13 = new Label();
            label12 = new Label();
            label11 = new Label();
            editTable_Info = new EditTable();
            label_status = new Label();
            linkedCheckBox_Comma = new LinkedCheckBox();
            editTable_Separators = new EditTable();
            linkedCheckBox_Fixed = new LinkedCheckBox();
            button_CheckFileStructure = new Button();
            button_Load = new Button();
            button_Save = new Button();
            label_FileName = new Label();
            label2 = new Label();
            linkedNumericUpDown1 = new LinkedNumericUpDown();
            editTable_FileStructure = new EditTable();
            openFileDialog1 = new OpenFileDialog();
            saveFileDialog1 = new SaveFileDialog();
            splitContainer1 = new SplitContainer();
            output_Component1 = new Output_Component();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)linkedNumericUpDownSec).BeginInit();
            ((ISupportInitialize)linkedNumericUpDownMin).BeginInit();
            ((ISupportInitialize)linkedNumericUpDownH).BeginInit();
            ((ISupportInitialize)linkedNumericUpDown1).BeginInit();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // textBox1
            // 
            textBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            textBox1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            textBox1.Location = new Point(0, 0);
            textBox1.MaxLength = 0;
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ScrollBars = ScrollBars.Both;
            textBox1.Size = new Size(664, 507);
            textBox1.TabIndex = 0;
            textBox1.WordWrap = false;
            textBox1.TextChanged += textBox1_TextChanged;
            textBox1.KeyDown += textBox1_KeyDown;
            textBox1.KeyPress += textBox1_KeyDown;
            textBox1.KeyUp += textBox1_KeyUp;
            textBox1.MouseDown += textBox1_MouseDown;
            textBox1.MouseUp += textBox1_MouseDown;
            // 
            // button_SaveExit
            // 
            button_SaveExit.AutoSize = true;
            button_SaveExit.Font = new Font("Microsoft Sans Serif", 9F);
            button_SaveExit.Location = new Point(82, 780);
            button_SaveExit.Name = "button_SaveExit";
            button_SaveExit.Size = new Size(212, 31);
            button_SaveExit.TabIndex = 1;
            button_SaveExit.Text = "Save & exit";
            button_SaveExit.UseMnemonic = false;
            button_SaveExit.UseVisualStyleBackColor = true;
            button_SaveExit.Click += button_SaveExit_Click;
            // 
            // button_SaveAs
            // 
            button_SaveAs.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button_SaveAs.AutoSize = true;
            button_SaveAs.Location = new Point(356, 9);
            button_SaveAs.Name = "button_SaveAs";
            button_SaveAs.Size = new Size(130, 31);
            button_SaveAs.TabIndex = 2;
            button_SaveAs.Text = "Save file as ...";
            button_SaveAs.UseMnemonic = false;
            button_SaveAs.UseVisualStyleBackColor = true;
            button_SaveAs.Click += button_SaveAs_Click;
            // 
            // button_Exit
            // 
            button_Exit.AutoSize = true;
            button_Exit.DialogResult = DialogResult.Cancel;
            button_Exit.Location = new Point(312, 780);
            button_Exit.Name = "button_Exit";
            button_Exit.Size = new Size(170, 31);
            button_Exit.TabIndex = 3;
            button_Exit.Text = "Cancel";
            button_Exit.UseMnemonic = false;
            button_Exit.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(9, 42);
            label1.Name = "label1";
            label1.Size = new Size(33, 15);
            label1.TabIndex = 5;
            label1.Text = "File: ";
            // 
            // labelPosition
            // 
            labelPosition.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelPosition.AutoSize = true;
            labelPosition.Location = new Point(12, 513);
            labelPosition.Name = "labelPosition";
            labelPosition.Size = new Size(25, 15);
            labelPosition.TabIndex = 6;
            labelPosition.Text = "xxx";
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel1.Controls.Add(button_SaveExit);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(button_Exit);
            panel1.Controls.Add(linkedComboBoxUnitSystem);
            panel1.Controls.Add(linkedCheckBoxAcceptErrors);
            panel1.Controls.Add(groupBox1);
            panel1.Controls.Add(editTable_Info);
            panel1.Controls.Add(label_status);
            panel1.Controls.Add(linkedCheckBox_Comma);
            panel1.Controls.Add(editTable_Separators);
            panel1.Controls.Add(linkedCheckBox_Fixed);
            panel1.Controls.Add(button_CheckFileStructure);
            panel1.Controls.Add(button_Load);
            panel1.Controls.Add(button_Save);
            panel1.Controls.Add(label_FileName);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(linkedNumericUpDown1);
            panel1.Controls.Add(editTable_FileStructure);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(button_SaveAs);
            panel1.Font = new Font("Microsoft Sans Serif", 9F);
            panel1.Location = new Point(666, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(494, 824);
            panel1.TabIndex = 8;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(94, 110);
            label3.Name = "label3";
            label3.Size = new Size(48, 15);
            label3.TabIndex = 49;
            label3.Text = "label3_";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // linkedComboBoxUnitSystem
            // 
            linkedComboBoxUnitSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            linkedComboBoxUnitSystem.FormattingEnabled = true;
            linkedComboBoxUnitSystem.Items_Dynamical = true;
            linkedComboBoxUnitSystem.LabelAssociated = label3;
            linkedComboBoxUnitSystem.Location = new Point(146, 105);
            linkedComboBoxUnitSystem.Name = "linkedComboBoxUnitSystem";
            linkedComboBoxUnitSystem.Notify_Changes = false;
            linkedComboBoxUnitSystem.Size = new Size(103, 23);
            linkedComboBoxUnitSystem.TabIndex = 48;
            linkedComboBoxUnitSystem.SelectedIndexChanged += linkedComboBoxUnitSystem_SelectedIndexChanged;
            // 
            // linkedCheckBoxAcceptErrors
            // 
            linkedCheckBoxAcceptErrors.AutoSize = true;
            linkedCheckBoxAcceptErrors.BackColor = SystemColors.Control;
            linkedCheckBoxAcceptErrors.Location = new Point(9, 184);
            linkedCheckBoxAcceptErrors.Name = "linkedCheckBoxAcceptErrors";
            linkedCheckBoxAcceptErrors.Notify_Changes = false;
            linkedCheckBoxAcceptErrors.Set_Text = false;
            linkedCheckBoxAcceptErrors.Size = new Size(340, 19);
            linkedCheckBoxAcceptErrors.TabIndex = 47;
            linkedCheckBoxAcceptErrors.Text = "Accept errors (not recognizable numbers are interpolated)";
            linkedCheckBoxAcceptErrors.UseVisualStyleBackColor = true;
            linkedCheckBoxAcceptErrors.CheckedChanged += linkedCheckBox_Comma_CheckedChanged;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(linkedNumericUpDownSec);
            groupBox1.Controls.Add(linkedNumericUpDownMin);
            groupBox1.Controls.Add(linkedNumericUpDownH);
            groupBox1.Controls.Add(label13);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(label11);
            groupBox1.ForeColor = SystemColors.HotTrack;
            groupBox1.Location = new Point(9, 258);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(219, 78);
            groupBox1.TabIndex = 45;
            groupBox1.TabStop = false;
            groupBox1.Text = "Time step";
            // 
            // linkedNumericUpDownSec
            // 
            linkedNumericUpDownSec.LabelAssociated = null;
            linkedNumericUpDownSec.Location = new Point(143, 40);
            linkedNumericUpDownSec.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            linkedNumericUpDownSec.Name = "linkedNumericUpDownSec";
            linkedNumericUpDownSec.Notify_Changes = false;
            linkedNumericUpDownSec.Size = new Size(64, 21);
            linkedNumericUpDownSec.TabIndex = 50;
            // 
            // linkedNumericUpDownMin
            // 
            linkedNumericUpDownMin.LabelAssociated = null;
            linkedNumericUpDownMin.Location = new Point(78, 40);
            linkedNumericUpDownMin.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            linkedNumericUpDownMin.Name = "linkedNumericUpDownMin";
            linkedNumericUpDownMin.Notify_Changes = false;
            linkedNumericUpDownMin.Size = new Size(61, 21);
            linkedNumericUpDownMin.TabIndex = 49;
            // 
            // linkedNumericUpDownH
            // 
            linkedNumericUpDownH.LabelAssociated = null;
            linkedNumericUpDownH.Location = new Point(12, 40);
            linkedNumericUpDownH.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            linkedNumericUpDownH.Name = "linkedNumericUpDownH";
            linkedNumericUpDownH.Notify_Changes = false;
            linkedNumericUpDownH.Size = new Size(61, 21);
            linkedNumericUpDownH.TabIndex = 48;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.ForeColor = SystemColors.WindowText;
            label13.Location = new Point(147, 18);
            label13.Name = "label13";
            label13.Size = new Size(35, 15);
            label13.TabIndex = 47;
            label13.Text = "[sec.]";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = SystemColors.WindowText;
            label12.Location = new Point(79, 18);
            label12.Name = "label12";
            label12.Size = new Size(37, 15);
            label12.TabIndex = 46;
            label12.Text = "[min.]";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.ForeColor = SystemColors.WindowText;
            label11.Location = new Point(12, 18);
            label11.Name = "label11";
            label11.Size = new Size(44, 15);
            label11.TabIndex = 45;
            label11.Text = "[hours]";
            // 
            // editTable_Info
            // 
            editTable_Info.AccessibleRole = AccessibleRole.Dialog;
            editTable_Info.AdjustHeightToCount = false;
            editTable_Info.Always_SelectedRow = false;
            editTable_Info.BackColor = SystemColors.Control;
            editTable_Info.Button_Copy = true;
            editTable_Info.Button_Delete = true;
            editTable_Info.Button_Insert = true;
            editTable_Info.Button_New = true;
            editTable_Info.Caption = "File structure";
            editTable_Info.Column_Titles = new string[0];
            editTable_Info.Column_Width = new int[] { 200, 137, 138 };
            editTable_Info.ComboBox_toolStrip = true;
            editTable_Info.Count_Columns = 3;
            editTable_Info.Count_Rows = 3;
            editTable_Info.FirstColumn_Numbers = false;
            editTable_Info.Fit_CountRows_ToHeight = false;
            editTable_Info.Font = new Font("Microsoft Sans Serif", 9F);
            editTable_Info.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_Info.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_Info.ForeColor = SystemColors.ControlText;
            editTable_Info.Height_Heading = 0;
            editTable_Info.Label_toolStrip = true;
            editTable_Info.Location = new Point(7, 655);
            editTable_Info.Margin = new Padding(2, 3, 2, 3);
            editTable_Info.MaxLength_EditString = 150;
            editTable_Info.MoveRow_UpDown = false;
            editTable_Info.Name = "editTable_Info";
            editTable_Info.Notify_Changes = false;
            editTable_Info.ScrollBar_Always = false;
            editTable_Info.Size = new Size(479, 99);
            editTable_Info.TabIndex = 22;
            editTable_Info.TextPosition_HeadingCells = new int[] { 1 };
            editTable_Info.Tool_Strip = false;
            editTable_Info.Translate_Caption = true;
            editTable_Info.Translate_ColumnTitles = true;
            editTable_Info.Width_Design = 479;
            // 
            // label_status
            // 
            label_status.BorderStyle = BorderStyle.Fixed3D;
            label_status.ForeColor = SystemColors.MenuHighlight;
            label_status.Location = new Point(7, 590);
            label_status.Name = "label_status";
            label_status.Size = new Size(478, 60);
            label_status.TabIndex = 21;
            label_status.Text = "File status: unknown";
            // 
            // linkedCheckBox_Comma
            // 
            linkedCheckBox_Comma.AutoSize = true;
            linkedCheckBox_Comma.BackColor = SystemColors.Control;
            linkedCheckBox_Comma.Location = new Point(9, 160);
            linkedCheckBox_Comma.Name = "linkedCheckBox_Comma";
            linkedCheckBox_Comma.Notify_Changes = false;
            linkedCheckBox_Comma.Set_Text = false;
            linkedCheckBox_Comma.Size = new Size(184, 19);
            linkedCheckBox_Comma.TabIndex = 20;
            linkedCheckBox_Comma.Text = "Comma is decimal separator";
            linkedCheckBox_Comma.UseVisualStyleBackColor = true;
            linkedCheckBox_Comma.CheckedChanged += linkedCheckBox_Comma_CheckedChanged;
            // 
            // editTable_Separators
            // 
            editTable_Separators.AccessibleRole = AccessibleRole.Dialog;
            editTable_Separators.AdjustHeightToCount = false;
            editTable_Separators.Always_SelectedRow = false;
            editTable_Separators.BackColor = SystemColors.Control;
            editTable_Separators.Button_Copy = false;
            editTable_Separators.Button_Delete = true;
            editTable_Separators.Button_Insert = false;
            editTable_Separators.Button_New = true;
            editTable_Separators.Caption = "Separators";
            editTable_Separators.Column_Titles = new string[] { "Type", "String", "" };
            editTable_Separators.Column_Width = new int[] { 85, 80, 85 };
            editTable_Separators.ComboBox_toolStrip = false;
            editTable_Separators.Count_Columns = 2;
            editTable_Separators.Count_Rows = 4;
            editTable_Separators.FirstColumn_Numbers = false;
            editTable_Separators.Fit_CountRows_ToHeight = false;
            editTable_Separators.Font = new Font("Microsoft Sans Serif", 9F);
            editTable_Separators.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_Separators.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_Separators.ForeColor = SystemColors.ControlText;
            editTable_Separators.Height_Heading = 0;
            editTable_Separators.Label_toolStrip = false;
            editTable_Separators.Location = new Point(234, 213);
            editTable_Separators.Margin = new Padding(2, 3, 2, 3);
            editTable_Separators.MaxLength_EditString = 100;
            editTable_Separators.MoveRow_UpDown = false;
            editTable_Separators.Name = "editTable_Separators";
            editTable_Separators.Notify_Changes = false;
            editTable_Separators.ScrollBar_Always = false;
            editTable_Separators.Size = new Size(255, 123);
            editTable_Separators.TabIndex = 19;
            editTable_Separators.TextPosition_HeadingCells = new int[] { 1 };
            editTable_Separators.Tool_Strip = true;
            editTable_Separators.Translate_Caption = true;
            editTable_Separators.Translate_ColumnTitles = true;
            editTable_Separators.Width_Design = 255;
            editTable_Separators.OnGetInfoCell_Object += editTable_Separators_OnGetInfoCell_Object;
            editTable_Separators.onDataChanged += editTable_Separators_onDataChanged;
            // 
            // linkedCheckBox_Fixed
            // 
            linkedCheckBox_Fixed.AutoSize = true;
            linkedCheckBox_Fixed.BackColor = SystemColors.Control;
            linkedCheckBox_Fixed.Location = new Point(9, 136);
            linkedCheckBox_Fixed.Name = "linkedCheckBox_Fixed";
            linkedCheckBox_Fixed.Notify_Changes = false;
            linkedCheckBox_Fixed.Set_Text = false;
            linkedCheckBox_Fixed.Size = new Size(288, 19);
            linkedCheckBox_Fixed.TabIndex = 15;
            linkedCheckBox_Fixed.Text = "Fixed format (all columns have the same length)";
            linkedCheckBox_Fixed.UseVisualStyleBackColor = true;
            linkedCheckBox_Fixed.CheckedChanged += linkedCheckBox_Fixed_CheckedChanged;
            // 
            // button_CheckFileStructure
            // 
            button_CheckFileStructure.AutoSize = true;
            button_CheckFileStructure.Location = new Point(9, 554);
            button_CheckFileStructure.Name = "button_CheckFileStructure";
            button_CheckFileStructure.Size = new Size(268, 31);
            button_CheckFileStructure.TabIndex = 14;
            button_CheckFileStructure.Text = "Check structure / Update diagram";
            button_CheckFileStructure.UseMnemonic = false;
            button_CheckFileStructure.UseVisualStyleBackColor = true;
            button_CheckFileStructure.Click += button_CheckFileStructure_Click;
            // 
            // button_Load
            // 
            button_Load.AutoSize = true;
            button_Load.Location = new Point(9, 9);
            button_Load.Name = "button_Load";
            button_Load.Size = new Size(130, 31);
            button_Load.TabIndex = 12;
            button_Load.Text = "Load file";
            button_Load.UseMnemonic = false;
            button_Load.UseVisualStyleBackColor = true;
            button_Load.Click += button_Load_Click;
            // 
            // button_Save
            // 
            button_Save.AutoSize = true;
            button_Save.Location = new Point(178, 9);
            button_Save.Name = "button_Save";
            button_Save.Size = new Size(112, 31);
            button_Save.TabIndex = 11;
            button_Save.Text = "Save file";
            button_Save.UseMnemonic = false;
            button_Save.UseVisualStyleBackColor = true;
            button_Save.Click += button_Save_Click;
            // 
            // label_FileName
            // 
            label_FileName.AutoEllipsis = true;
            label_FileName.BorderStyle = BorderStyle.Fixed3D;
            label_FileName.FlatStyle = FlatStyle.Flat;
            label_FileName.Location = new Point(9, 60);
            label_FileName.Name = "label_FileName";
            label_FileName.Size = new Size(477, 42);
            label_FileName.TabIndex = 10;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(10, 214);
            label2.Name = "label2";
            label2.Size = new Size(110, 15);
            label2.TabIndex = 9;
            label2.Text = "Count header rows";
            // 
            // linkedNumericUpDown1
            // 
            linkedNumericUpDown1.LabelAssociated = null;
            linkedNumericUpDown1.Location = new Point(12, 233);
            linkedNumericUpDown1.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            linkedNumericUpDown1.Name = "linkedNumericUpDown1";
            linkedNumericUpDown1.Notify_Changes = false;
            linkedNumericUpDown1.Size = new Size(104, 21);
            linkedNumericUpDown1.TabIndex = 8;
            linkedNumericUpDown1.ValueChanged += linkedCheckBox_Comma_CheckedChanged;
            // 
            // editTable_FileStructure
            // 
            editTable_FileStructure.AccessibleRole = AccessibleRole.Dialog;
            editTable_FileStructure.AdjustHeightToCount = false;
            editTable_FileStructure.Always_SelectedRow = true;
            editTable_FileStructure.BackColor = SystemColors.Control;
            editTable_FileStructure.Button_Copy = false;
            editTable_FileStructure.Button_Delete = true;
            editTable_FileStructure.Button_Insert = false;
            editTable_FileStructure.Button_New = true;
            editTable_FileStructure.Caption = "File structure";
            editTable_FileStructure.Column_Titles = new string[] { "Col.~nr.", "Unit~type", "Multipli-~cation", "Added~value", "Description", " Errors", " " };
            editTable_FileStructure.Column_Width = new int[] { 30, 70, 60, 55, 120, 54, 85 };
            editTable_FileStructure.ComboBox_toolStrip = false;
            editTable_FileStructure.Count_Columns = 6;
            editTable_FileStructure.Count_Rows = 6;
            editTable_FileStructure.FirstColumn_Numbers = true;
            editTable_FileStructure.Fit_CountRows_ToHeight = false;
            editTable_FileStructure.Font = new Font("Microsoft Sans Serif", 9F);
            editTable_FileStructure.Font_Caption = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_FileStructure.Font_RowTitle = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            editTable_FileStructure.ForeColor = SystemColors.ControlText;
            editTable_FileStructure.Height_Heading = 38;
            editTable_FileStructure.Label_toolStrip = false;
            editTable_FileStructure.Location = new Point(9, 340);
            editTable_FileStructure.Margin = new Padding(2, 3, 2, 3);
            editTable_FileStructure.MaxLength_EditString = 150;
            editTable_FileStructure.MoveRow_UpDown = false;
            editTable_FileStructure.Name = "editTable_FileStructure";
            editTable_FileStructure.Notify_Changes = false;
            editTable_FileStructure.ScrollBar_Always = false;
            editTable_FileStructure.Size = new Size(479, 209);
            editTable_FileStructure.TabIndex = 7;
            editTable_FileStructure.TextPosition_HeadingCells = new int[] { 1 };
            editTable_FileStructure.Tool_Strip = true;
            editTable_FileStructure.Translate_Caption = true;
            editTable_FileStructure.Translate_ColumnTitles = true;
            editTable_FileStructure.Width_Design = 479;
            editTable_FileStructure.OnGetInfoCell_Object += editTable_FileStructure_OnGetInfoCell_Object;
            editTable_FileStructure.onDataChanged += editTable_FileStructure_onDataChanged;
            editTable_FileStructure.OnChangeObjectSelected += editTable_FileStructure_OnChangeObjectSelected;
            editTable_FileStructure.OnCanDeleteObject += editTable_FileStructure_OnCanDeleteObject;
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            openFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.CreatePrompt = true;
            saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.MinimumSize = new Size(10, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(labelPosition);
            splitContainer1.Panel1.Controls.Add(textBox1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(output_Component1);
            splitContainer1.Size = new Size(666, 824);
            splitContainer1.SplitterDistance = 540;
            splitContainer1.SplitterWidth = 3;
            splitContainer1.TabIndex = 14;
            // 
            // output_Component1
            // 
            output_Component1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            output_Component1.BackColor = SystemColors.ButtonFace;
            output_Component1.BorderStyle = BorderStyle.Fixed3D;
            output_Component1.ButtonOptions = false;
            output_Component1.ButtonSelectOutput = false;
            output_Component1.Dock = DockStyle.Fill;
            output_Component1.ExcellExport = true;
            output_Component1.Fixed_Scale = false;
            output_Component1.GroupExport = false;
            output_Component1.GroupOptions = false;
            output_Component1.GroupPrint = false;
            output_Component1.GroupView = false;
            output_Component1.GroupZoom = false;
            output_Component1.HorScrollBar = false;
            output_Component1.Left_Margin_Cm = 0D;
            output_Component1.Location = new Point(0, 0);
            output_Component1.Name = "output_Component1";
            output_Component1.Pagination_Available = false;
            output_Component1.Paper_Width_Cm = 18D;
            output_Component1.Parent_Bkg_Color = false;
            output_Component1.Size = new Size(664, 279);
            output_Component1.TabIndex = 13;
            output_Component1.ToolStrip = true;
            output_Component1.Top_Margin_Cm = 0.25D;
            output_Component1.VertScrollBar = false;
            output_Component1.OnGeneratePredefinedOutput += output_Component1_OnGeneratePredefinedOutput;
            output_Component1.Resize += output_Component1_Resize;
            // 
            // Form_File_Edit
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(1163, 824);
            Controls.Add(splitContainer1);
            Controls.Add(panel1);
            DoubleBuffered = true;
            Font = new Font("Microsoft Sans Serif", 9F);
            KeyPreview = true;
            MinimizeBox = false;
            Name = "Form_File_Edit";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Edit file ..";
            FormClosing += Form_File_Edit_FormClosing;
            FormClosed += Form_File_Edit_FormClosed;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)linkedNumericUpDownSec).EndInit();
            ((ISupportInitialize)linkedNumericUpDownMin).EndInit();
            ((ISupportInitialize)linkedNumericUpDownH).EndInit();
            ((ISupportInitialize)linkedNumericUpDown1).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
