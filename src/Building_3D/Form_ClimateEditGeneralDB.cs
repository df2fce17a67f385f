/*
 * Edits the general and location data of one climate record and shows its position on a climate
 * map. The caller must call setData_ before the dialog is shown, because every handler reads the
 * dCli and dPHCli fields that it sets. The caller must also assign textBoxName before the
 * passive-house file button is used. Both the file-load handler and the latitude/longitude edits
 * in the parameter table end in setMapData, which redraws the map around the current coordinates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
    public partial class Form_ClimateEditGeneralDB : Form_BaseIntDialog
    {
        d_Climate dCli;
        dPH_Climate dPHCli;
        public TallaNia.LinkedTextBox textBoxName;

        public Form_ClimateEditGeneralDB()
        {
            InitializeComponent();
            HelpID = 28;

            graphEdit_Points.Image = SC_ProgData.MapClimate;
            labelClimateDirectory.Text = SC_ProgData.CFG.DirClimates.s;

            // Starts the hourly-weather file picker in the climate directory, matching the rule
            // shown in label2 that the file must live there.
            openFileDialogWUFI.InitialDirectory = SC_ProgData.CFG.DirClimates.s;
        }


        
        public void setData_(d_Climate dClimate)
        {
            dCli = dClimate;
            dPHCli = dCli.PH_Climate;

            linkedTextBoxFileName.setData(dCli.WUFI_DB.FileName);
            linkedTextBoxClimateType.setData(dCli.WUFI_DB.KindDB);

            // Latitude and longitude are passed by reference, so the change handler can recognise
            // them by identity.
            editTable_Localization.setData_ArraycBasic_AddFirstColumn(new object[] { dCli.WUFI_DB.Latitude, dCli.WUFI_DB.Longitude, dCli.WUFI_DB.HeightNN, dCli.WUFI_DB.dUTC, dPHCli.DailyTemperatureSwingSummer, dPHCli.WindVelocity10mHeight}, 1);

            editTableSpaceCondtargetData.setData_cBasic_getObjects(dCli, Num_GetObjects.NumGetObjects_Data);
            setMapData();

        }

        private void button_Browse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                string Error;
                // On success, only latitude, longitude and height are copied into the database
                // record; other parameters stay as they were.
                if (dPHCli.loadExternFile(openFileDialog1.FileName, out Error))
                {
                    dCli.WUFI_DB.Latitude.Assign(dPHCli.Latitude);
                    dCli.WUFI_DB.Longitude.Assign(dPHCli.Longitude);
                    dCli.WUFI_DB.HeightNN.Assign(dPHCli.HeightNN);

                    linkedTextBoxFileName.Invalidate();
                    editTable_Localization.Invalidate();

                    setMapData();

                    // Takes the name from the loaded file only when the record has none, so a name
                    // the user already typed is kept.
                    if (dCli.WUFI_DB.Name.s == "")
                    {
                        dCli.WUFI_DB.Name.s = dPHCli.Name.s;
                        textBoxName.UpdateData();
                    }
                }
                else
                    MessageBox.Show(Error, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }                
        }


        /// <summary>
        /// Clears the point list and selection on every call, then adds the single record point
        /// only when both coordinates are valid.
        /// </summary>
        void setMapData()
        {
            String_NV a = dCli.WUFI_DB.Latitude;
            String_NV b = dCli.WUFI_DB.Longitude;

            // Set the list of predefines points
            SC_ProgData.setMapAndPoints(null, graphEdit_Points);
            if (graphEdit_Points.Image == null) 
                graphEdit_Points.Image = SC_ProgData.MapClimate;

            graphEdit_Points.Clear_List();
            graphEdit_Points.setSelectedDataIndex(-99);

            if (a.isOK() && b.isOK())
            {

                // Yellow marks records with a positive database ID and light green those with a
                // negative one; an ID of 0 leaves the point transparent.
                Color colExtern = Color.Transparent;
                if (dCli.IDNr_DB.Val > 0)
                    colExtern = Color.Yellow;
                else if (dCli.IDNr_DB.Val < 0)
                    colExtern = Color.LightGreen;

                // set the fragment
                double x, y, size = 0.08;
                // Longitude goes first and latitude second. The visible window is then 0.16 wide
                // around the point, clamped at 0: x = 0.5, y = 0.3 gives (0.42, 0.22, 0.16, 0.16),
                // and x = 0.03 starts the window at 0.
                SC_ProgData.MapRelPosition(b.Val, a.Val, out x, out y);
                SC_ProgData.setFragmentMap(Math.Max(0, x - size), Math.Max(0, y - size), 2 * size, 2 * size, graphEdit_Points, false);

                graphEdit_Points.NewGraphEditData(dCli.ToString_(), x, y, colExtern, 4, null);
                graphEdit_Points.setSelectedDataIndex(0);
            }
            else
            {
                // Without valid coordinates the whole map (0, 0, 1, 1) is shown.
                SC_ProgData.setFragmentMap(0, 0, 1, 1, graphEdit_Points, false);
            }
        }

        private void editTable_Localization_onDataChanged(int indexData, object oData, int col)
        {
            // Only latitude or longitude edits move the point; the other table rows do not redraw
            // the map.
            if (oData == dCli.WUFI_DB.Latitude || oData == dCli.WUFI_DB.Longitude)
                setMapData();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialogWUFI.ShowDialog() == DialogResult.OK)
            {
                // Stores only the file name without its folder, so the file is expected to be in
                // the climate directory.
                dCli.WUFI_DB.FileName.s = System.IO.Path.GetFileName(openFileDialogWUFI.FileName);
                linkedTextBoxFileName.UpdateData();
            }

        }
    }
}
