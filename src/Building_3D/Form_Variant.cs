using System.Drawing;

using System.Windows.Forms;
using BranoRia;

namespace Building_3D
{
    public class Form_Variant : RS_Forms.Form_BaseIntDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Static, so the last selected tab is kept across dialog instances, with a separate index
        /// for each edition.
        /// </summary>
        public static int_b tabIndex3 = new int_b(0);               // WUFI plus
        public static int_b tabIndex4 = new int_b(0);               // Passive House; Passivehaus PH

        public Form_Variant()
        {
            InitializeComponent();

            // Tab titles and forms are matched by position, so both arrays must keep the same
            // order.
            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                CreateTabs(3, new string[] { "General#1", "Report: Data & Results", "Film" }, new Form[] { new Form_Variant_WUFIplus_1(), new Form_Variant_WUFIplus_Reports(), new Form_FilmViewer_ChoosingBase() });
            }
            else if (SC_ProgData.Scope_PassiveHouse())
            {
                CreateTabs(3, new string[] { "General#1", "Report: Data & Results" }, new Form[] { new Form_Variant_Generall(), new Form_Output() });
            }
        }

        public override void setData(object o)
        {
            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                // During a calculation the stored tab is forced to the film page, index 2, and
                // only that page is given to setDataTabs.
                if (SC_ProgData.isWUFIplusCalculating)
                {
                    // because user is able to recalculate it after selecting any of exported variant
                    tabIndex3.Val = 2;                          // film page
                    setDataTabs(o, tabIndex3, 2);
                }
                else
                {
                    // Only pages 0 and 1 are passed here, so the film page is left out.
                    setDataTabs(o, tabIndex3, 0, 1);
                }
            }
            else if (SC_ProgData.Scope_PassiveHouse())
            {
                setDataTabs(o, tabIndex4, 0, 1);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_Variant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(426, 271);
            this.Name = "Form_Variant";
            this.ResumeLayout(false);
        }
    }
}
