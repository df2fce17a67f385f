/*
 * Shows, for one HVAC system, the share of each service that each zone receives, such as heating,
 * cooling and ventilation. setData calls AssignZones on the system, binds its zone-assignment list
 * to the share table and hides the second table. The cell callback puts the zone name in column 1
 * and share values in the later columns, blanking any column whose device number the system does
 * not use. In passive-house scope both the column count and the joined "Share" heading shrink.
 */
using System;
using System.Drawing;
using MelmeLio;
using RS_Calculator;
using BranoRia;
using RS_Forms;
using passive;

namespace Building_3D
{
    /// <summary>
    /// Summary description for Form_HVACsys_ZonesShare.
    /// </summary>
    public class Form_HVACsys_ZonesShare : Form_BaseIntDialog
    {
        private EditTable editTable_ShareZones;
        private EditTable editTable_DHW;
        private d_HVACsys dHVACsys = null;
        /// <summary>
        /// The single space is the value shown in blank cells.
        /// </summary>
        private string s = " ";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Form_HVACsys_ZonesShare()
        {
            InitializeComponent();
            Translate();
            HelpID = 80;
            if (SC_ProgData.Scope_PassiveHouse())
            {
                // Passive-house scope shows four columns, so the last two of the six designed
                // columns are dropped.
                editTable_ShareZones.Count_Columns = 4;
            }
		}



        public override void setData(Object o)
        {
			dHVACsys = (d_HVACsys)o;
			// AssignZones runs before binding so the list the table shows is updated first.
			dHVACsys.AssignZones(true);
			editTable_ShareZones.setData_cBasicArrayList(dHVACsys.ListHVAC_ZoneAssign, 0, 0);
            editTable_DHW.Visible = false;
		}

        private void editTable_Systems_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
			if (col==1) o = ((d_HVAC_ZoneAssign)oData).zd.ToString();
			else 
			{
				// Share columns map to arrays by col-2: column 3 uses iNr[1] and SharePercent[1],
				// and stays blank unless ListHVACdevice reports that number as used.
				if (dHVACsys.ListHVACdevice.iUsed(d_HVAC_ZoneAssign.iNr[col-2])) 
                    o = ((d_HVAC_ZoneAssign)oData).SharePercent[col-2];
				else o = s;
				if (SC_ProgData.Scope_DIN4108_2())
				{
					// In DIN 4108-2 scope only column 4 keeps its value, and all other share
					// columns are blanked.
					if (col!=4) o = s;
				}

			}
        }

        private void editTable_sys_OnAfterPaint(System.Drawing.Graphics g)
        {
            // Joins the share column titles under one "Share [-]" heading. The span ends at 3
            // instead of 5 in passive-house scope, matching the shorter column count.
            if (SC_ProgData.Scope_PassiveHouse())
                editTable_ShareZones.ConnectColumnsTitle(g,1,3,0.3, SC_D.tr("Share") + " [-]",1);
            else
                editTable_ShareZones.ConnectColumnsTitle(g, 1, 5, 0.3, SC_D.tr("Share") + " [-]", 1);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.editTable_ShareZones = new MelmeLio.EditTable();
            this.editTable_DHW = new MelmeLio.EditTable();
            this.SuspendLayout();
            // 
            // editTable_ShareZones
            // 
            this.editTable_ShareZones.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_ShareZones.AdjustHeightToCount = false;
            this.editTable_ShareZones.Always_SelectedRow = false;
            this.editTable_ShareZones.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_ShareZones.Button_Copy = true;
            this.editTable_ShareZones.Button_Delete = true;
            this.editTable_ShareZones.Button_Insert = true;
            this.editTable_ShareZones.Button_New = true;
            this.editTable_ShareZones.Caption = "Coverage";
            this.editTable_ShareZones.Column_Titles = new string[] {
        "Zone",
        "Space~heating",
        "Space~cooling",
        "Space~ventilation",
        "Air~humidi-~fication",
        "Air~dehumidi-~fication",
        "",
        "",
        " ",
        "",
        " "};
            this.editTable_ShareZones.Column_Width = new int[] {
        270,
        70,
        70,
        70,
        70,
        70,
        70,
        90};
            this.editTable_ShareZones.ComboBox_toolStrip = true;
            this.editTable_ShareZones.Count_Columns = 6;
            this.editTable_ShareZones.Count_Rows = 6;
            this.editTable_ShareZones.FirstColumn_Numbers = false;
            this.editTable_ShareZones.Fit_CountRows_ToHeight = true;
            this.editTable_ShareZones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_ShareZones.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ShareZones.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ShareZones.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_ShareZones.Height_Heading = 65;
            this.editTable_ShareZones.Label_toolStrip = true;
            this.editTable_ShareZones.Location = new System.Drawing.Point(6, 9);
            this.editTable_ShareZones.Margin = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.editTable_ShareZones.MaxLength_EditString = 100;
            this.editTable_ShareZones.MoveRow_UpDown = false;
            this.editTable_ShareZones.Name = "editTable_ShareZones";
            this.editTable_ShareZones.Notify_Changes = true;
            this.editTable_ShareZones.ScrollBar_Always = false;
            this.editTable_ShareZones.Size = new System.Drawing.Size(624, 236);
            this.editTable_ShareZones.TabIndex = 3;
            this.editTable_ShareZones.TextPosition_HeadingCells = new int[] {
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1};
            this.editTable_ShareZones.Tool_Strip = false;
            this.editTable_ShareZones.Translate_Caption = true;
            this.editTable_ShareZones.Translate_ColumnTitles = true;
            this.editTable_ShareZones.Width_Design = 624;
            this.editTable_ShareZones.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_Systems_OnGetInfoCell_Object);
            this.editTable_ShareZones.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTable_sys_OnAfterPaint);
            // 
            // editTable_DHW
            // 
            this.editTable_DHW.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_DHW.AdjustHeightToCount = false;
            this.editTable_DHW.Always_SelectedRow = false;
            this.editTable_DHW.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_DHW.Button_Copy = false;
            this.editTable_DHW.Button_Delete = false;
            this.editTable_DHW.Button_Insert = false;
            this.editTable_DHW.Button_New = false;
            this.editTable_DHW.Caption = "";
            this.editTable_DHW.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_DHW.Column_Width = new int[] {
        240,
        70};
            this.editTable_DHW.ComboBox_toolStrip = false;
            this.editTable_DHW.Count_Columns = 2;
            this.editTable_DHW.Count_Rows = 1;
            this.editTable_DHW.FirstColumn_Numbers = false;
            this.editTable_DHW.Fit_CountRows_ToHeight = false;
            this.editTable_DHW.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_DHW.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_DHW.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_DHW.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_DHW.Height_Heading = 0;
            this.editTable_DHW.Label_toolStrip = false;
            this.editTable_DHW.Location = new System.Drawing.Point(6, 270);
            this.editTable_DHW.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_DHW.MaxLength_EditString = 100;
            this.editTable_DHW.MoveRow_UpDown = false;
            this.editTable_DHW.Name = "editTable_DHW";
            this.editTable_DHW.Notify_Changes = true;
            this.editTable_DHW.ScrollBar_Always = false;
            this.editTable_DHW.Size = new System.Drawing.Size(314, 27);
            this.editTable_DHW.TabIndex = 24;
            this.editTable_DHW.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_DHW.Tool_Strip = false;
            this.editTable_DHW.Translate_Caption = true;
            this.editTable_DHW.Translate_ColumnTitles = false;
            this.editTable_DHW.Width_Design = 314;
            // 
            // Form_HVACsys_ZonesShare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(645, 344);
            this.Controls.Add(this.editTable_DHW);
            this.Controls.Add(this.editTable_ShareZones);
            this.Name = "Form_HVACsys_ZonesShare";
            this.Controls.SetChildIndex(this.editTable_ShareZones, 0);
            this.Controls.SetChildIndex(this.editTable_DHW, 0);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
