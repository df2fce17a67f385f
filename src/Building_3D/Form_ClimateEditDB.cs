/*
 * Shows a dialog that edits one climate record on two tabs, one hosting a general-data subform and
 * one a monthly-values subform. setData_ hands the same d_Climate object to the tab setup and to
 * both subforms, so both tabs edit the same record.
 */
using BranoRia;
using TallaNia;
using System.ComponentModel;
using System.Windows.Forms;


namespace Building_3D
{
    public class Form_ClimateEditDB : RS_Forms.Form_BaseIntDialog
    {

        Form_ClimateEditGeneralDB fcg;
        FormPH_ClimateMonthVals fcm;
        #region construction
        public Form_ClimateEditDB(LinkedTextBox textBoxName)
        {

            InitializeComponent();
            HelpID = 27;
          
            fcg = new Form_ClimateEditGeneralDB();
            // The caller's linked text box is passed straight on to the general-data subform.
            fcg.textBoxName = textBoxName;

            fcm = new FormPH_ClimateMonthVals(true);


            CreateTabs(3, new string[] { "Data" ,"Passive house monthly values" }, new Form[] {fcg, fcm });

        }

        #endregion construction
        #region methodes
        public void setData_(d_Climate dC)
        {
            // Indices 0 and 1 match the two tabs created in the constructor.
            setDataTabs(dC, tabIndexX , new int[] { 0, 1 });
            fcg.setData_(dC);
            fcm.setData(dC);
        }
        #endregion methodes

        #region events
        #endregion events

        /// <summary>
        /// Being static, this one value is shared by every instance of the dialog and passed to
        /// setDataTabs on each call.
        /// </summary>
        public static Int_N tabIndexX = new Int_N(0);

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
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(84, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Don't change the Size !!!!!!!!!!!!";
            this.label1.Visible = false;
            // 
            // Form_ClimateEditDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(882, 587);
            this.Controls.Add(this.label1);
            this.Name = "Form_ClimateEditDB";
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;

        #endregion Windows-generated

    }
}
