/*
 * Wraps three climate sub-forms (General, Data, Analyze) as tabs in one dialog. setData hands the
 * object to all three tab indexes through setDataTabs, together with the shared tab index.
 */
using System.ComponentModel;
using System.Windows.Forms;

using BranoRia;
using RS_Forms;

namespace Building_3D
{
    public class Form_ClimateGenerallData_WUFIplus: Form_BaseIntDialog
    {
        /// <summary>
        /// Static, so every instance of this dialog passes the same tab index to setDataTabs.
        /// </summary>
        public static Int_N tabIndex = new Int_N(0);

        private System.ComponentModel.IContainer components = null;

        public Form_ClimateGenerallData_WUFIplus()
        {
            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();

            IndexRowTabs = 1;   // für F1

            HelpID = 30;        // für F1

            CreateTabs(3, new string[] { "General", "Data", "Analyze"},
                          new Form[] { new Form_ClimateGenerall_WUFIplus(),
                                       new Form_FilmViewer_Climate_TRH(),
                                       new Form_FilmViewer_Climate_Analyze() });
        }

        public override void setData(object o)
        {
            setDataTabs(o, tabIndex, new int[] { 0, 1, 2 });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
