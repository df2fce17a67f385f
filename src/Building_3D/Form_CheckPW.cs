/*
 * Shows a dialog where the program configuration's licence and file/directory settings are edited
 * and checked. The constructor takes a copy of SC_ProgData.CFG, binds both edit tables to that
 * copy and runs both change handlers once so the status text exists before any edit. Each handler
 * re-runs one check on the copy, stores its result and text in the fields, and calls setStatus,
 * which joins both texts and enables OK only when both checks pass. Nothing reaches the global
 * configuration until CopyBackChangedData assigns the copy back.
 */
using BranoRia;
using System.ComponentModel;
namespace Building_3D
{
    public class Form_CheckPW : RS_Forms.Form_BaseExtDialog
    {
        d_progCFG CFGcopy;
        #region variables
        #endregion variables

        #region construction
        public Form_CheckPW()
        {
          
            InitializeComponent();
            HelpID = 25;

            Translate();

            // Editing a separate copy leaves SC_ProgData.CFG unchanged if the dialog is cancelled;
            // dataChanged compares the two, and CopyBackChangedData writes the copy back.
            CFGcopy = new d_progCFG();
            CFGcopy.Assign(SC_ProgData.CFG);

            editTable1.setData_cBasic_getObjects(CFGcopy, Num_GetObjects.CHECKPW_Licence);
            editTable2.setData_cBasic_getObjects(CFGcopy, Num_GetObjects.CHECKPW_Settings);

            // The handlers never read their arguments, so dummy values are passed here just to
            // fill the status label and set the OK button for the starting data.
            editTable1_onDataChanged(0, null, 1);
            editTable2_onDataChanged(0, null, 1);

        }


        /// <summary>
        /// Always allows closing with an empty error text; a failed check is already blocked
        /// because setStatus disables the OK button.
        /// </summary>
        public override bool CanCloseAfterOKpressed(ref string ertext)
        {
            ertext = "";
            bool res = true;
            return res;
        }

        public override bool dataChanged(bool OKpressed)
        {
            // Reports a change exactly when the edited copy differs from the global configuration.
            if (!SC_ProgData.CFG.IdenticalAs(CFGcopy)) return true;
            else return false;

        }

        public override void CopyBackChangedData()
        {
            SC_ProgData.CFG.Assign(CFGcopy);
        }

        public override void setDataChangeAtClose(out bool coSet)
        {
            // Always reports false through coSet.
            coSet = false;
        }



        #endregion construction
        #region properties
        #endregion properties
        #region methodes

        public void setStatus()
        {
            string s = infoLic + "\n\n" + infoFiles;
            labelStatus.Text = s;
            // Both checks must pass; one failure keeps OK disabled.
            button_OK.Enabled = OKlic && OKfile;
        }

        private void editTable1_onDataChanged(int indexData, object oData, int col)
        {
            OKlic = CFGcopy.ChekLic(false);
            string s = SC_D.tr("Licence");

            if(OKlic)
            {
                infoLic = s + ": " + SC_D.tr("correct");
                // A remaining-days value under 1e-8, such as 0, counts as unlimited; 12.34 would
                // show as "12.3 days left" under the "#0.#" format.
                if (CFGcopy.remainingDays.Val < 1e-8) infoLic += ", " + SC_D.tr("time unlimited");
                else infoLic += ", " + CFGcopy.remainingDays.Val.ToString("#0.#") + " " + SC_D.tr("days left");
            }
            else
            {
                infoLic = s + ": " + SC_D.tr("not correct");
            }

            setStatus();
        }

        private void editTable2_onDataChanged(int indexData, object oData, int col)
        {
            OKfile = CFGcopy.CheckFiles();
            string s = SC_D.tr("Files/Directories");

            if (OKfile)
            {
                infoFiles = s + ": " + SC_D.tr("correct");
            }
            else
            {
                // On failure the copy's erText is appended to the status line.
                infoFiles = s + ": " + SC_D.tr("not correct") +  CFGcopy.erText;
            }

            setStatus();
        }

        #endregion methodes

        #region variables
        /// <summary>
        /// These hold the last check results and texts; they stay empty and false until the
        /// constructor runs both handlers.
        /// </summary>
        string infoLic = "";
        string infoFiles = "";

        bool OKlic = false;
        bool OKfile = false;

        #endregion variables

        #region Windows-generated
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable1 = new MelmeLio.EditTable();
            this.editTable2 = new MelmeLio.EditTable();
            this.labelStatus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 434);
            this.panel1.Size = new System.Drawing.Size(662, 54);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(299, 0);
            // 
            // editTable1
            // 
            this.editTable1.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable1.AdjustHeightToCount = false;
            this.editTable1.Always_SelectedRow = false;
            this.editTable1.BackColor = System.Drawing.SystemColors.Control;
            this.editTable1.Button_Copy = false;
            this.editTable1.Button_Delete = false;
            this.editTable1.Button_Insert = false;
            this.editTable1.Button_New = false;
            this.editTable1.Caption = "Licence";
            this.editTable1.Column_Titles = new string[] {
        "Column1",
        "Column2"};
            this.editTable1.Column_Width = new int[] {
        150,
        500};
            this.editTable1.ComboBox_toolStrip = false;
            this.editTable1.Count_Columns = 2;
            this.editTable1.Count_Rows = 3;
            this.editTable1.FirstColumn_Numbers = false;
            this.editTable1.Fit_CountRows_ToHeight = false;
            this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable1.Height_Heading = 0;
            this.editTable1.Label_toolStrip = false;
            this.editTable1.Location = new System.Drawing.Point(2, 1);
            this.editTable1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable1.MaxLength_EditString = 100;
            this.editTable1.MoveRow_UpDown = false;
            this.editTable1.Name = "editTable1";
            this.editTable1.Notify_Changes = true;
            this.editTable1.ScrollBar_Always = false;
            this.editTable1.Size = new System.Drawing.Size(654, 99);
            this.editTable1.TabIndex = 3;
            this.editTable1.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable1.Tool_Strip = false;
            this.editTable1.Translate_Caption = true;
            this.editTable1.Translate_ColumnTitles = true;
            this.editTable1.Width_Design = 654;
            this.editTable1.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable1_onDataChanged);
            // 
            // editTable2
            // 
            this.editTable2.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable2.AdjustHeightToCount = false;
            this.editTable2.Always_SelectedRow = false;
            this.editTable2.BackColor = System.Drawing.SystemColors.Control;
            this.editTable2.Button_Copy = false;
            this.editTable2.Button_Delete = false;
            this.editTable2.Button_Insert = false;
            this.editTable2.Button_New = false;
            this.editTable2.Caption = "Settings";
            this.editTable2.Column_Titles = new string[] {
        "Column1",
        "Column2"};
            this.editTable2.Column_Width = new int[] {
        150,
        500};
            this.editTable2.ComboBox_toolStrip = false;
            this.editTable2.Count_Columns = 2;
            this.editTable2.Count_Rows = 5;
            this.editTable2.FirstColumn_Numbers = false;
            this.editTable2.Fit_CountRows_ToHeight = false;
            this.editTable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable2.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable2.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable2.Height_Heading = 0;
            this.editTable2.Label_toolStrip = false;
            this.editTable2.Location = new System.Drawing.Point(2, 107);
            this.editTable2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable2.MaxLength_EditString = 100;
            this.editTable2.MoveRow_UpDown = false;
            this.editTable2.Name = "editTable2";
            this.editTable2.Notify_Changes = true;
            this.editTable2.ScrollBar_Always = false;
            this.editTable2.Size = new System.Drawing.Size(654, 147);
            this.editTable2.TabIndex = 4;
            this.editTable2.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable2.Tool_Strip = false;
            this.editTable2.Translate_Caption = true;
            this.editTable2.Translate_ColumnTitles = true;
            this.editTable2.Width_Design = 654;
            this.editTable2.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable2_onDataChanged);
            // 
            // labelStatus
            // 
            this.labelStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelStatus.Location = new System.Drawing.Point(6, 281);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(644, 137);
            this.labelStatus.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 261);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Status";
            // 
            // Form_CheckPW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(662, 488);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.editTable2);
            this.Controls.Add(this.editTable1);
            this.Name = "Form_CheckPW";
            this.Text = "User information / serial number";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.editTable1, 0);
            this.Controls.SetChildIndex(this.editTable2, 0);
            this.Controls.SetChildIndex(this.labelStatus, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MelmeLio.EditTable editTable1;
        private MelmeLio.EditTable editTable2;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label label2;

        #endregion Windows-generated
    }
}
