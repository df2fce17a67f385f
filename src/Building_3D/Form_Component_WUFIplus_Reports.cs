/*
 * Shows one building component's stored results in a tabbed dialog with four tab forms, for report
 * output, graphs, film and export. setData keeps the component and passes setDataTabs the tab
 * numbers that suit it. The choice depends on whether curves and temporary result files exist, on
 * the component kind, and on a save or detail flag.
 */
using System;
using System.Windows.Forms;
using BranoRia;
using TallaNia;
using RS_Forms;
using RS_Output;
using RS_Film;

namespace Building_3D
{
    public class Form_Component_WUFIplus_Reports : Form_BaseIntDialog
    {
        public d_Component dC;
        /// <summary>
        /// Static, so every instance of this dialog passes the same Int_N to setDataTabs.
        /// </summary>
        public static Int_N tabIndex = new Int_N(0);
        public Form_FilmViewer_ChoosingBase fcb=null;
        public Form_Output fo = null;
        private System.ComponentModel.IContainer components = null;

        public Form_Component_WUFIplus_Reports()
        {

            InitializeComponent();
            HelpID = 1378;
            fo = new Form_Output();
            fcb = new Form_FilmViewer_ChoosingBase();
            base.CreateTabs(3, new String[] { "Report: data & results", "Graphs", "Film", "Export" }, new Form[] { fo, new Form_GraphResults(), fcb, new  Form_ExportResults() });
            fo.IndexRowTabs = 1;
        }

        public override void setData(Object o)
        {
            dC = (d_Component)o;
            // If there are no curves or no temporary result files, only tab 0 is offered, whatever
            // the component kind.
            if (dC.Results.Graph.ListCurves.Count > 0 &&dC.pVar.NrFileTmpResults>0 )
            {
                if (dC.is_Opening())
                {
                    if (dC.Results.SaveResults.Val) setDataTabs(o, tabIndex, 0, 1, 3);
                    else setDataTabs(o, tabIndex, 0);
                }
                else if(dC.is_Opaque())
                {
                    // For example, an opaque component with results and SaveResults off gets 0, 1
                    // and 3, so tab 2 is left out.
                    if (dC.Results.SaveResults.Val) setDataTabs(o, tabIndex, 0, 1, 2, 3);
                    else setDataTabs(o, tabIndex, 0, 1, 3);
                }
                else //glazing frame
                {
                    // Components that are neither openings nor opaque land here, and tab 2 is
                    // added only when the glazing frame is detailed.
                    if (dC.WindowType.GlazingFrameDetailed.Val) setDataTabs(o, tabIndex, 0, 1, 2, 3);
                    else setDataTabs(o, tabIndex, 0, 1, 3);
                }
            }
            else setDataTabs(o, tabIndex, 0);
        }

        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            base.DoDefault(BaseDialogDefault);
            // Only this default kind rebuilds the tabs, reusing the component kept by the last
            // setData call.
            if (BaseDialogDefault == Num_BaseDialogDefault.TestOptimizationHygrothermal)
            {
                setData(dC);
            }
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
