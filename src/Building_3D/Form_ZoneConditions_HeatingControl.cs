/*
 * Edits the heating control of one zone. setData binds three combo boxes and a parameter table to
 * the d_Zone held by the given d_ZoneConditions. setpanel_Info then shows, hides and stacks the
 * panels according to the control mode: mode 2 shows the info text, warning and humidistat table,
 * and mode 3 shows the thermostat-zone selector. Changes in either the mode combo or the parameter
 * combo rerun that layout.
 */
namespace Building_3D
{
    #region namespace
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using BranoRia;
    using RS_Forms;
    using MelmeLio;
    using TallaNia;
    

    #endregion

    public partial class Form_ZoneConditions_HeatingControl : RS_Forms.Form_BaseIntDialog
    {
        /// <summary>
        /// Set in setData and read by every handler, so setData must run before any event fires.
        /// </summary>
        d_Zone dZ;

        #region "General"

        /// <summary> Constructor </summary>
        public Form_ZoneConditions_HeatingControl()
        {
            InitializeComponent();
            Translate();
            HelpID = 49;
        }
        #endregion

        /// <summary> Setting initialized data object </summary>
        public override void setData(object o)
        {
            // The cast throws if the object is not a d_ZoneConditions.
            d_ZoneConditions dZc = (d_ZoneConditions)o;
            dZ = dZc.dZ;

            set_Data(o, dZ);

            // The thermostat-zone list is filled before linkedComboBox2 is bound to it.
            SC_ProgData.setList_HeatedZoneThermostat(dZ.pVar.Building, dZ.IdentNr.Val);

            // Mode 3 is offered only when the building has more than one heated zone. With one or
            // none, a stored 3 falls back to 1 so the combo never holds a value that is not in its
            // list.
            if (dZ.pVar.Building.getCountHeatedZones() > 1) dZ.HeatingControl.Change_ValidListNumbers(new int[] { 1, 3, 2 });
            else
            {
                dZ.HeatingControl.Change_ValidListNumbers(new int[] { 1, 2 });
                if (dZ.HeatingControl.Val == 3) dZ.HeatingControl.Val = 1;
            }
            linkedComboBox1.setData(dZ.HeatingControl);
            linkedComboBox2.setData(dZ.HeatingThermostatinZone);

            linkedComboBoxHeatingControlParameter.setData(dZ.HeatingControlParameter);
            editTable_Parameters.Caption = SC_D.tr("If relative humidity is lower than design minimal value");

            setpanel_Info();
        }


        void setpanel_Info()
        {
            panel_Info.Visible = dZ.HeatingControl.Val == 2;    // humidistat

            // In mode 3 the zone panel sits directly under the parameter panel and the warning
            // goes under the info panel. Otherwise the warning sits at the parameter combo's
            // height.
            bool coZones = dZ.HeatingControl.Val == 3;
            panelZones.Visible = coZones;
            if (coZones)
            {
                panelZones.Top = panelControlParameter.Top + panelControlParameter.Height;
                labelWarningTempControl.Top = panel_Info.Top + panel_Info.Height;
            }
            else labelWarningTempControl.Top = panelControlParameter.Top + linkedComboBoxHeatingControlParameter.Top;

            bool coDes = dZ.HeatingControl.Val == 2;
            labelWarningTempControl.Visible = coDes;
            if (coDes)
            {
                // Row order matters: index 1 is the allow-drop flag that onDataChanged watches.
                editTable_Parameters.setData_ArraycBasic_AddFirstColumn(new Object[]{
                    dZ.ReduceMechVentHumidistatHeating, dZ.AllowDropMinTemperatureHumidistatHeating, dZ.MinimalTemperatureHumidistatHeating});
                editTable_Parameters.Top = panelControlParameter.Top + panelControlParameter.Height;
            }
            editTable_Parameters.Visible = coDes;
        }
        #region events
        private void linkedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            setpanel_Info();
        }
        #endregion
        private void editTable_Parameters_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // The minimal temperature cell is editable only while dropping below the minimum is
            // allowed. Every other cell stays editable.
            if (oData == dZ.MinimalTemperatureHumidistatHeating) ReadOnly = !dZ.AllowDropMinTemperatureHumidistatHeating.Val;
            else ReadOnly = false;
        }

        private void editTable_Parameters_onDataChanged(int indexData, object oData, int col)
        {
            // A change to the allow-drop row repaints the table, so the read-only state of the
            // minimal temperature cell is checked again.
            if (indexData == 1) editTable_Parameters.Invalidate();  // enable or disable edit
        }
    }
}
