/*
 * Edits cooling distribution data in two stacked tables. The second table is filled from the same
 * object and moved below the first after every change. Two COP cells in column 2 of the second
 * table get a button. It opens an input dialog for the source values, and when that dialog is
 * done, the COP is recalculated, stored and reported as changed.
 */
using BranoRia;
using RS_Forms;
using System.Windows.Forms;
using MelmeLio;
using RS_Output;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Building_3D
{
    public partial class FormPH_Distribution_Cooling : Form_BaseIntDialog
    {
        d_HVACsys dhs;
        d_HVACsysDistribution_Cooling ddc;
        /// <summary>
        /// Set just before a dialog opens, so that AfterEditedExtern knows which COP to calculate.
        /// </summary>
        int iCalculator = 1; // for EditTable2, Dehumdification, Recirculation

        public FormPH_Distribution_Cooling()
        {
            InitializeComponent();

            HelpID = 1409;
        }

        public override void setData(object o)
        {   // setData of FormPH_Distribution_Cooling
            dhs= (d_HVACsys)o;
            ddc= dhs.PH_HVACsys.PH_DistributionCooling;
            base.set_Data(o);

            editTable_Distr.setData_ArraycBasic_AddFirstColumn(ddc.getObjectsArray(Num_GetObjects.outside), 1);
            setTable2();
        }

        private void setTable2()
        {
            // The first table sizes its height to its row count, so the second is moved 2 px below
            // it each time.
            editTable_AddData.Top = editTable_Distr.Top + editTable_Distr.Height + 2;
            editTable_AddData.Left = editTable_Distr.Left;
            editTable_AddData.setData_ArraycBasic_AddFirstColumn(ddc.getObjectsArray(Num_GetObjects.outside2), 1);
        }

        private void editTable_Distr_onDataChanged(int indexData, object oData, int col)
        {
            // An edit in the first table can change what the second shows, so it is refilled.
            setTable2();
        }

        private void editTable_AddData_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            // Only the two COP cells in column 2 get a button; all other cells stay plain.
            if (col==2)
                if (oData == ddc.DehumdificationCOP || oData == ddc.RecirculationCoolingCOP)
                    ButtonAction = true;
       }

        private void editTable_AddData_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            if (col!=2) return;
            if (oData == ddc.DehumdificationCOP)
            {
                iCalculator = 2;
                Form_Edit_NameAndData f = new Form_Edit_NameAndData(2, AfterEditedExtern, ddc.DehumidificationElEnergy);
                f.ShowDialog();
            }
            else if (oData == ddc.RecirculationCoolingCOP)
            {
                iCalculator = 3;
                Form_Edit_NameAndData f = new Form_Edit_NameAndData(3, AfterEditedExtern, ddc.sEER, ddc.EER);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Callback from the input dialog. It calculates the COP from the edited values, stores it
        /// with two decimals, redraws the table and reports the change.
        /// </summary>
        private void AfterEditedExtern()
        {
            if (iCalculator == 2)
            {
                double dVal= d_HVACsysDistribution_Cooling.CalcDehumdificationCOP(ddc.DehumidificationElEnergy);
                ddc.DehumdificationCOP.setValue_SI (dVal, "#0.##");
            }
            else if (iCalculator == 3)
            {
                double dVal = d_HVACsysDistribution_Cooling.CalcRecirculationCoolingCOP(ddc.sEER, ddc.EER);
                ddc.RecirculationCoolingCOP.setValue_SI(dVal, "#0.##");
            }

            editTable_AddData.UpdateData();
            SC_ProgData.Data_Changed(this, ddc.DehumdificationCOP);
        }





        //------------------------------------------------
    }
}
