/*
 * Builds a tabbed dialog for a component's solar protection settings, with pages chosen by the
 * active program scope, and then shows only some of them for each component. For the WUFI plus or
 * DIN 4108-2 scope, the constructor creates two assembly tabs. For the Passive House scope, it
 * creates four, led by a general page. setData chooses which tab indices are visible from the
 * scope and, for Passive House, from two flags, passing the matching static index.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Output;
using RS_Forms;

namespace Building_3D
{
    public class Form_Component_SolarProtection : Form_BaseIntDialog
    {

        /// <summary>
        /// These are static, so every instance of this dialog shares them, with a separate one for
        /// each scope branch in setData.
        /// </summary>
        public static Int_N tabIndexW = new Int_N(0);
        public static Int_N tabIndexPH = new Int_N(0);

        /// <summary>
        /// This stays null outside the Passive House scope, so OGLselected checks it before
        /// forwarding.
        /// </summary>
        FormPH_SolarProtection fph_sp = null;

        public Form_Component_SolarProtection()
        {
            InitializeComponent();

            IndexRowTabs = 1;

            HelpID = 1382;

            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                base.CreateTabs(3, new string[] { "Shading device", "Window overhang" },
                                   new Form[] { new Form_ComponentAssembly(3),
                                                new Form_ComponentAssembly(4)
                              });

            }
            else
            if (SC_ProgData.Scope_PassiveHouse())
            {
                fph_sp = new FormPH_SolarProtection();
                base.CreateTabs(3, new string[] { "General", "Shading device", "Window overhang", "WUFI mean month shading factors"  },
                                   new Form[] { fph_sp,
                                                new Form_ComponentAssembly(3),
                                                new Form_ComponentAssembly(4),
                                                new FormPH_ResultsShadingWUFI()
                              });

            }


        }



        public override void setData(object o)
        {

            // If no scope matches, nothing is set, just as the constructor then creates no tabs.
            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
                base.setDataTabs(o, tabIndexW, new int[] { 0, 1 });
            else
            if (SC_ProgData.Scope_PassiveHouse())
            {
                // In this scope o must be a d_Component, or the cast throws InvalidCastException.
                d_Variant vv = ((d_Component)o).pVar;
                bool useWUFI = vv.PH_Variant.UseWUFIShadingMeanMonth.Val;
                bool visual = ((d_Component)o).Visual.Val;

                // With useWUFI true, visual false shows only General and Shading device. With
                // useWUFI false, the WUFI results tab (index 3) is hidden.
                if (useWUFI && visual) base.setDataTabs(o, tabIndexPH, new int[] { 0, 1, 2, 3 });
                else if (useWUFI && !visual) base.setDataTabs(o, tabIndexPH, new int[] { 0, 1 });
                else base.setDataTabs(o, tabIndexPH, new int[] {0, 1, 2 });


             }

        }




        public void OGLselected()
        {
            if (fph_sp != null) fph_sp.OGLselected();
        }




        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_Component_SolarProtection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(406, 256);
            this.Name = "Form_Component_SolarProtection";
            this.ResumeLayout(false);

        }

        #endregion



        #endregion
    }
}
