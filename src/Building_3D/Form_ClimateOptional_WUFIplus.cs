/*
 * Edits the optional outdoor climates of one d_Climate in a table, and shows below it either a
 * sub-form for the selected entry, chosen by its Kind value, or a text notice. setData binds the
 * table to Climate.ListClimateOptional. Selecting a row, changing a kind and the TechnologyInPH
 * default all lead to setDialog, which either hands the entry to a cached sub-form through
 * Prepare_formAct or writes a notice into label_Info. formAct is the shared state that names the
 * sub-form now in panel1, and DoDefault calls are passed on to it. A one-shot timer returns focus
 * to the table after a file-checked sub-form appears, and the cached sub-forms are disposed when
 * the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
    /// <summary>
    /// Lists the optional outdoor climates. The panel below the table shows one sub-form that
    /// matches the kind of the selected entry, or a text notice instead.
    /// </summary>
    public class Form_ClimateOptional_WUFIplus : RS_Forms.Form_BaseIntDialog
    {
        /// <summary>
        /// Set by setData and read by setDialog and DoDefault, so setData must run before either of
        /// them.
        /// </summary>
        private d_Climate Climate;

        private EditTable editTable_Climates;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_Info;

        /// <summary>
        /// Each sub-form is created on first use and then reused for every entry of its kind.
        /// formAct is the one currently shown in panel1, or null.
        /// </summary>
        private Form_BaseIntDialog formAct = null;
        private Form_ClimateOptional_FileBased fc_fb = null;
        private Form_ClimateOptional_SineCurve fc_sc = null;
        private Form_ClimateOptional_EN13788 fc_en13788 = null;
        private Form_OptionalClimate_EN15026 fc_en15026 = null;
        private Form_ClimateOptional_ASHRAE160P fc_ASHRAE = null;
        private Form_Climateoptional_OptionalParams fc_OptionalParams = null;

        private System.ComponentModel.IContainer components = null;

        public Form_ClimateOptional_WUFIplus()
        {
            InitializeComponent();
            // The designer text of the label is never shown, because the label stays hidden until
            // setDialog reports an undefined or missing weather file.
            label_Info.Visible = false;

            HelpID = 1387;
        }

        public override void setData(object o)
        {
            // The cast throws InvalidCastException if o is not a d_Climate, before any binding
            // happens.
            Climate = (d_Climate)o;

            // The indexed file list is loaded into the dynamic list before the table is bound.
            set_Data(o, null);
            SC_ProgData.d.FilesData.ListFiles.setIndexeToFileColumn();
            SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic1, (C_BasicArrayList)SC_ProgData.d.FilesData.ListFiles, false);
            editTable_Climates.setData_cBasicArrayList(Climate.ListClimateOptional);
            // When the list is empty, no sub-form is prepared here.
            if (Climate.ListClimateOptional.Count > 0) editTable_Climates_OnChangeObjectSelected(Climate.ListClimateOptional[0]);
       }

        /// <summary>
        /// The table calls this for each cell it draws; any other column, such as the button column
        /// 4, leaves o as the table passed it in.
        /// </summary>
        private void editTable_Climates_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            d_Climate_Optional doc = (d_Climate_Optional)oData;

            // Column 1 holds the row numbers (FirstColumn_Numbers), so the data columns start at
            // 2.
            if (col == 2) o = (object)doc.Kind;
            else if (col == 3) o = (object)doc.Name;
        }

        /// <summary>
        /// Every selection change rebuilds the panel, so for kinds 3 to 6 the weather file is
        /// checked again on each row change.
        /// </summary>
        private void editTable_Climates_OnChangeObjectSelected(object oData)
        {
            d_Climate_Optional doc = (d_Climate_Optional)oData;
            setDialog(doc);
        }

        private void Form_ClimateWUFIplus_Optional_Shown(object sender, EventArgs e)
        {}

        /// <summary>
        /// Column numbers follow the same scheme as in OnGetInfoCell_Object: 2 is the kind and 3 is
        /// the name.
        /// </summary>
        private void editTable_Climates_onDataChanged(int indexData, object oData, int col)
        {
            d_Climate_Optional doc = (d_Climate_Optional)oData;

            // A new kind may need a different sub-form, so the panel is rebuilt before the change
            // is reported.
            if(col == 2)
            { 
                setDialog(doc);
                // Here only a change of kind is reported through SC_ProgData.Data_Changed; a
                // rename only refreshes the active sub-form.
                SC_ProgData.Data_Changed(this, doc);
            }

            // After a rename, the active sub-form reloads its data through the Passiv default.
            if (col == 3)
            {
                if (formAct != null) formAct.DoDefault(Num_BaseDialogDefault.Passiv);
            }
        }

        /// <summary>
        /// Only column 4 acts as a button; ButtonWidth and ButtonCaption keep the values the table
        /// passed in.
        /// </summary>
        private void editTable_Climates_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            ButtonAction = (col == 4); 
        }

        private void editTable_Climates_OnCanDeleteObject(int indexData, object oData, ref bool CanDelete)
        {
            // The decision for each row is left to SC_ProgData.CanDeleteObject, called with the
            // row's object.
            CanDelete = SC_ProgData.CanDeleteObject(oData, -9999); 
        }

        /// <summary>
        /// Hides the previous sub-form unless the same instance is reused. It sizes the new one to
        /// the panel, loads the entry, then docks it into panel1.
        /// </summary>
        private void Prepare_formAct(Form_BaseIntDialog fid, d_Climate_Optional dco)
        {
            if (formAct != null)
            {
                if (formAct != fid) formAct.Visible = false;
            }

            formAct = fid;

            formAct.SuspendLayout();
            formAct.Left = 0;
            formAct.Top = 0;
            // The explicit size matches the panel while setData runs; after that, Dock Fill keeps
            // the sub-form matched whenever panel1, which is anchored on all four sides, resizes.
            formAct.Width = panel1.Width;
            formAct.Height = panel1.Height;
            formAct.ResumeLayout();
            formAct.setData(dco);

            formAct.Dock = DockStyle.Fill;
            formAct.Parent = panel1;

            formAct.Parent = panel1;
            formAct.Visible = true;
        }

        /// <summary>
        /// An empty string hides the notice instead of showing a blank label.
        /// </summary>
        public void setLabelInfo(string s)
        {
            // Only the exact empty string hides the label; whitespace or any other text is shown
            // as given.
            if (s == "") label_Info.Visible = false;
            else
            {
                label_Info.Text = s;
                label_Info.Visible = true;
            }
        }

        /// <summary>
        /// Kinds 1 and 2 are shown without checking the weather file. Kinds 3 to 6 first need the
        /// main weather file; if it is missing, only the notice appears. Any other kind leaves the
        /// panel empty.
        /// </summary>
        private void setDialog(d_Climate_Optional dco)
        {
            // The notice and a sub-form are never left visible together, because each call starts
            // with both cleared.
            setLabelInfo("");

            // The old sub-form is dropped first, so a failed file check leaves only the notice
            // visible.
            if (formAct != null) { formAct.Visible = false; formAct = null; }

            // A null entry leaves the panel empty and the notice hidden.
            if (dco != null)
            {
                if (dco.Kind.Val == 1)
                {
                    if (fc_fb == null) fc_fb = new Form_ClimateOptional_FileBased();
                    Prepare_formAct(fc_fb, dco); 
                }

                else if (dco.Kind.Val == 2)
                {
                    if (fc_sc == null) fc_sc = new Form_ClimateOptional_SineCurve();
                    Prepare_formAct(fc_sc, dco);
                }

                else
                {
                    bool isEmpty, fileNotExists;
                    // Both flags describe the climate's main weather file, not the entry dco, so
                    // every file-checked entry gets the same result.
                    Climate.CheckFile_WUFIplus(out isEmpty, out fileNotExists);

                    // isEmpty is tested first, so if both flags are set only "File not defined."
                    // appears; otherwise a missing file gives e.g. "File: <filename>", a line
                    // break, then "not found.", with the words translated.
                    if      (isEmpty)        setLabelInfo(SC_D.tr("File not defined") + ".");
                    else if (fileNotExists)  setLabelInfo(SC_D.tr("File") + ": " + Climate.filename + "\n" + SC_D.tr("not found") + ".");
                    else
                    {
                        // A kind of 7 or more with a valid file matches no branch, so formAct
                        // stays null and the timer is not started.
                        if (dco.Kind.Val == 3)
                        {
                            if (fc_en13788 == null) fc_en13788 = new Form_ClimateOptional_EN13788();
                            Prepare_formAct(fc_en13788, dco);
                        }
                      
                        else if (dco.Kind.Val == 4)
                        {
                            if (fc_en15026 == null) fc_en15026 = new Form_OptionalClimate_EN15026();
                            Prepare_formAct(fc_en15026, dco);
                        }

                        else if (dco.Kind.Val == 5)
                        {
                            if (fc_ASHRAE == null) fc_ASHRAE = new Form_ClimateOptional_ASHRAE160P();
                            Prepare_formAct(fc_ASHRAE, dco);
                        }
                        else if (dco.Kind.Val == 6)
                        {
                            if (fc_OptionalParams == null) fc_OptionalParams = new Form_Climateoptional_OptionalParams();
                            Prepare_formAct(fc_OptionalParams, dco);
                        }
                    }

                    // Only the file-checked kinds start the timer. Focus goes back to the table on
                    // a later tick, after the current event has finished.
                    if(formAct!= null)  timer1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// InitializeComponent wires the New, Insert and Delete buttons all to this handler, so
        /// each of these list edits is reported through Data_Changed.
        /// </summary>
        private void editTable_Climates_OnAfterButtonDeleteClicked(int indexData, object oData)
        {
            SC_ProgData.Data_Changed(this, oData);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is one-shot and switches itself off before doing anything else.
            timer1.Enabled = false; 

            // Focus moves in three steps, from the form to the table and then into its editor, so
            // the user can keep typing in the table while the sub-form shows.
            Select();
            editTable_Climates.Select();
            editTable_Climates.FocuseEditor();
        }

        /// <summary>
        /// The cached sub-forms are not in components, so they are disposed here.
        /// </summary>
        private void Form_ClimateOptional_WUFIplus_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (fc_fb != null) fc_fb.Dispose();
            if (fc_sc != null) fc_sc.Dispose();
            if (fc_en13788 != null) fc_en13788.Dispose();
            if (fc_en15026 != null) fc_en15026.Dispose();
            if (fc_ASHRAE != null) fc_ASHRAE.Dispose();
            if (fc_OptionalParams != null) fc_OptionalParams.Dispose();
        }

        /// <summary>
        /// TechnologyInPH picks the sub-form again for the current row. Every default is then
        /// passed on to the active sub-form.
        /// </summary>
        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            if (BaseDialogDefault == Num_BaseDialogDefault.TechnologyInPH)
            {
                if (Climate.ListClimateOptional.Count > 0)
                {
                    // The count check keeps an empty list from reaching setDialog;
                    // Always_SelectedRow is set in the designer, so ActObject returns the selected
                    // row's entry.
                    d_Climate_Optional doc = (d_Climate_Optional)editTable_Climates.ActObject();
                    setDialog(doc);
                }
            }

            // This runs for every default, including TechnologyInPH, in which case the sub-form
            // has just been reloaded by setDialog.
            if (formAct != null) formAct.DoDefault(BaseDialogDefault);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds only timer1; the sub-forms are not in it and are disposed in the
            // FormClosed handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// timer1 gets no Interval here, so it keeps the Windows Forms default of 100 ms between
        /// setDialog enabling it and the focus tick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.editTable_Climates = new MelmeLio.EditTable();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_Info = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editTable_Climates
            // 
            this.editTable_Climates.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Climates.AdjustHeightToCount = false;
            this.editTable_Climates.Always_SelectedRow = true;
            this.editTable_Climates.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Climates.Button_Copy = true;
            this.editTable_Climates.Button_Delete = true;
            this.editTable_Climates.Button_Insert = true;
            this.editTable_Climates.Button_New = true;
            this.editTable_Climates.Caption = "Optional climates";
            this.editTable_Climates.Column_Titles = new string[] { "Nr", "Type", "Name", "  ", "", " " };
            this.editTable_Climates.Column_Width = new int[] { 25, 200, 257, 100 };
            this.editTable_Climates.ComboBox_toolStrip = true;
            this.editTable_Climates.Count_Columns = 3;
            this.editTable_Climates.Count_Rows = 6;
            this.editTable_Climates.FirstColumn_Numbers = true;
            this.editTable_Climates.Fit_CountRows_ToHeight = false;
            this.editTable_Climates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Climates.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Climates.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Climates.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Climates.Height_Heading = 36;
            this.editTable_Climates.Label_toolStrip = true;
            this.editTable_Climates.Location = new System.Drawing.Point(6, 6);
            this.editTable_Climates.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Climates.MaxLength_EditString = 100;
            this.editTable_Climates.MoveRow_UpDown = false;
            this.editTable_Climates.Name = "editTable_Climates";
            this.editTable_Climates.Notify_Changes = false;
            this.editTable_Climates.ScrollBar_Always = false;
            this.editTable_Climates.Size = new System.Drawing.Size(587, 207);
            this.editTable_Climates.TabIndex = 1;
            this.editTable_Climates.TextPosition_HeadingCells = new int[] { 1 };
            this.editTable_Climates.Tool_Strip = true;
            this.editTable_Climates.Translate_Caption = true;
            this.editTable_Climates.Translate_ColumnTitles = true;
            this.editTable_Climates.Width_Design = 587;
            this.editTable_Climates.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Climates_OnGetInfoCell_Object);
            this.editTable_Climates.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_Climates_OnGetInfoButton);
            this.editTable_Climates.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Climates_onDataChanged);
            this.editTable_Climates.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_Climates_OnAfterButtonDeleteClicked);
            this.editTable_Climates.OnAfterButtonInsertClicked += new MelmeLio.EditTable.AfterButtonInsertClicked(this.editTable_Climates_OnAfterButtonDeleteClicked);
            this.editTable_Climates.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.editTable_Climates_OnAfterButtonDeleteClicked);
            this.editTable_Climates.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable_Climates_OnChangeObjectSelected);
            this.editTable_Climates.OnCanDeleteObject += new MelmeLio.EditTable.CanDeleteObject(this.editTable_Climates_OnCanDeleteObject);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label_Info);
            this.panel1.Location = new System.Drawing.Point(3, 220);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(700, 331);
            this.panel1.TabIndex = 2;
            // 
            // label_Info
            // 
            this.label_Info.Location = new System.Drawing.Point(8, 10);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(680, 135);
            this.label_Info.TabIndex = 0;
            this.label_Info.Text = "xx_x";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_ClimateOptional_WUFIplus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(706, 555);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.editTable_Climates);
            this.Name = "Form_ClimateOptional_WUFIplus";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_ClimateOptional_WUFIplus_FormClosed);
            this.Shown += new System.EventHandler(this.Form_ClimateWUFIplus_Optional_Shown);
            this.Controls.SetChildIndex(this.editTable_Climates, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
