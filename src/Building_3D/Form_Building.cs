/*
 * Builds a tabbed building-data dialog whose tabs and data routing depend on the active program
 * scope. For the WUFIplus, DIN4108_2 and passive house scopes the constructor creates a general
 * tab and an additional-data tab. setData then hands the data object to those tabs through
 * setDataTabs. Under any other scope no tabs exist and setData does nothing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
    public class Form_Building : Form_BaseIntDialog
    {
        /// <summary>
        /// Static, so every instance of this dialog shares it. setData passes it for the WUFIplus
        /// and DIN4108_2 scopes, and tabIndex4 serves the passive house scope instead.
        /// </summary>
        public static int_b tabIndex3 = new int_b(0);
        public static int_b tabIndex4 = new int_b(0);

        private System.ComponentModel.IContainer components = null;
        
        public Form_Building()
        {
            InitializeComponent();

            // WUFIplus, DIN4108_2 and the passive house scope get the same two tabs. Other scopes create no tabs here.
            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                CreateTabs(1 + 2, new string[] { "General", "Additional data" }, new Form[] { new Form_BuildingGeneral(), new Form_Building_AdditionalData_() });
            }
            else if (SC_ProgData.Scope_PassiveHouse())
            {
                CreateTabs(1 + 2, new string[] { "General", "Additional data" }, new Form[] { new Form_BuildingGeneral(), new Form_Building_AdditionalData_() });
            }
        }

        /// <summary>
        /// Uses the same scope tests as the constructor, because it can only feed tabs the
        /// constructor created. The trailing integers differ per scope and go to setDataTabs
        /// unchanged.
        /// </summary>
        public override void setData(object o)
        {
            if (SC_ProgData.Scope_WUFIplus())
            {
                setDataTabs(o, tabIndex3,0,1,0,0,0);
            }
            else if (SC_ProgData.Scope_DIN4108_2())
            {
                setDataTabs(o, tabIndex3, 0);
            }
            else if (SC_ProgData.Scope_PassiveHouse())
            {
                setDataTabs(o, tabIndex4,0,1,0);
            }
        }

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
        /// Erforderliche Methode fï¿½r die Designerunterstï¿½tzung. 
        /// Der Inhalt der Methode mit dem Code-Editor nicht geï¿½ndert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_Building
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(445, 325);
            this.Name = "Form_Building";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
