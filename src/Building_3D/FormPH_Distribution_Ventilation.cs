/*
 * Edits the ventilation ducts of an HVAC system. The main table lists the system's vent
 * distribution objects, and the selected row becomes the active duct. The active duct's size and
 * insulation fields fill the additional-data table, and each ventilation device is shown with a
 * flag for whether it is assigned to that duct. setData must run first: it sets dhs, ddh and
 * listVent, binds the main table and calls setActDistr, which refreshes captions, additional data
 * and assignments in that order. While no duct is selected, ActDistr is null and both lower tables
 * are read-only.
 */
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using TallaNia;
using RS_Calculator;
using RS_Forms;

namespace Building_3D
{
	public class FormPH_Distribution_Ventilation : Form_BaseIntDialog
	{
		private d_HVACsys dhs;
		private d_HVACsysDistribution_Ventilation ddh;
		private C_BasicArrayList listVent;
		private EditTable editTable_LRTBdata;
		private EditTable editTableMain;
		private EditTable editTable_AddData;
		private EditTable editTableAssignedVentUnits;
		
		private d_HVACsysDistribution_Vent ActDistr=null;
		/// <summary>
		/// Placeholder duct whose fields fill the additional-data table while ActDistr is null, so
		/// that table always has objects to show.
		/// </summary>
		private d_HVACsysDistribution_Vent NullDistr = new d_HVACsysDistribution_Vent();
		/// <summary>
		/// One-based number of the active duct used in captions; -1 until setActDistr first runs.
		/// </summary>
		private int nrDV=-1;
		/// <summary>
		/// The active duct's ThermalConductivity object; the button handlers compare cell objects
		/// against it by reference to find the conductivity cell.
		/// </summary>
		private object oLambda=null;


		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormPH_Distribution_Ventilation()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			HelpID=1405;

			editTableMain.setColumnTitle(true,4,"Duct length",UNITid.dm);
		}
		public override void setData(object o)
		{
			
			dhs = (d_HVACsys)o;
			ddh = dhs.PH_HVACsys.PH_DistributionVentilation;
			base.set_Data(o);

			// listVent must be set before setActDistr, because YourTabSelected loops over it.
			listVent=dhs.getListVentDevice(1);
		
			editTableMain.setData_cBasicArrayList(dhs.PH_HVACsys.ListDistributionVent);
			setActDistr();

		}
		private void editTable_LRTBdata_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			// Column 1 shows row text; other columns are shifted by 2 into the data arrays, and
			// row 5 reads the reflective flags, e.g. row 2, column 3 reads dataTable[1,1].
			if(checked(col==1))
				o=ddh.getRowText(row,true);

			else if(checked(row==5))
				o=ddh.isReflective[checked(col-2)];
			else
				o=ddh.dataTable[checked(row-1),checked(col-2)];
		}
		//--------------------------------------------------

		private void editTableMain_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			d_HVACsysDistribution_Vent h = (d_HVACsysDistribution_Vent)oData;
			
			if(col==1)
				o=h.Name;
			
			else if(col==2)
				o=h.DuctType;
			
			else if(col==3)
				o=h.DuctShape;
			
			else if(col==4)
				o=h.Quantity;

			else if(col==5)
				o=h.DuctLength;
		}

		private void setActDistr()
		{
			ActDistr = (d_HVACsysDistribution_Vent)editTableMain.ActObject();
			nrDV=checked(editTableMain.ActIndex()+1);

			setCaptionAddTables();
			setDataAdd();
			YourTabSelected();
		}
		/// <summary>
		/// setzt Captions der Additional und AssignedUnit-Tabelle
		/// </summary>
		private void setCaptionAddTables()
		{
			string s="";
			if(ActDistr!=null)
			{
				// For duct 2 named "Main" this gives ", Duct 2: Main", with "Duct" passed through
				// SC_D.tr.
				s=", "+SC_D.tr("Duct")+" "+nrDV.ToString();
				if(ActDistr.Name.s!="")
					s=s+": "+ActDistr.Name.s;
			}
			editTable_AddData.Caption=SC_D.tr("Additional data")+s;
			editTableAssignedVentUnits.Caption=SC_D.tr("Assigned ventilation units")+s;
		}
		/// <summary>
		/// A name edit (column 1) only changes captions; a shape edit (column 3) rebuilds the
		/// additional table because its rows depend on the shape.
		/// </summary>
		private void editTableMain_onDataChanged(int indexData, object oData, int col)
		{
			if(col==1)
				setCaptionAddTables();

			else if(col==3)
				setDataAdd();
		}
		private void editTableMain_OnChangeObjectSelected(object oData)
		{
			setActDistr();
		}
		//---------------------
		
		
		private void editTable_AddData_OnGetInfoCell_ReadOnly(int indexData, object oData,int row, int col, object o, ref bool ReadOnly)
		{
			ReadOnly = ActDistr==null;			
		}
	
 

		private void setDataAdd()
		{
			d_HVACsysDistribution_Vent h = ActDistr==null ? NullDistr : ActDistr;

			// Shape value 1 shows four rows led by the diameter; any other shape shows five rows
			// with width and height instead.
			if(h.DuctShape.Val==1)
				editTable_AddData.setData_ArraycBasic_AddFirstColumn(new object[]{h.DuctDiameter,h.InsulationThickness,h.ThermalConductivity,h.IsReflective});
			else
				editTable_AddData.setData_ArraycBasic_AddFirstColumn(new object[]{h.DuctShapeWidth, h.DuctShapeHeight,h.InsulationThickness,h.ThermalConductivity,h.IsReflective});

			

			oLambda = h.ThermalConductivity;
		}

		//--------------------------AssignedUnits--------------------------
		private void editTableAssignedVentUnits_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			ConnectedObject h = (ConnectedObject)oData;

			if(col==1)
				o=h.name;

			else
			{
				o=h.BoolAux;
			}

			
		}
		public override void YourTabSelected()
		{
		
			int n = listVent.Count;
			ConnectedObject mo;

			// First pass sets each device's flag from the active duct's assignment list, or clears
			// every flag when no duct is active.
			for(int i=0;i<n;i++)
			{
				mo = (ConnectedObject)listVent[i];

				if(ActDistr==null)
					mo.BoolAux.Val=false;

				else
					mo.BoolAux.Val=ActDistr.listAssignedVentUnits.isIncluded(mo.dhd.IdentNr.Val);
			}
			//---------

			if(checked(ActDistr!=null))
			{
				// Second pass rebuilds the list from those flags, so identifiers of devices not in
				// listVent are dropped.
				ActDistr.listAssignedVentUnits.List.Clear();

				for(int i=0;i<n;i++)
				{
					mo = (ConnectedObject)listVent[i];
					if(mo.BoolAux.Val)
						ActDistr.listAssignedVentUnits.Add(mo.dhd.IdentNr.Val);
				}
			}
			//--------
			if(checked(n>8))
				n=8;
			
			// Visible rows are capped at 8; height is one row per unit plus a heading row and half
			// a row, e.g. row height 20 and n=3 give 90.
			editTableAssignedVentUnits.Count_Rows=n;
			editTableAssignedVentUnits.Height=checked(editTableAssignedVentUnits.HeightRows*(n+1)+editTableAssignedVentUnits.HeightRows/2);
			editTableAssignedVentUnits.setData_cBasicArrayList(listVent,0,0);
		}

		private void editTableAssignedVentUnits_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
		{
			ReadOnly = ActDistr==null;			
		}

		private void editTableAssignedVentUnits_onDataChanged(int indexData, object oData, int col)
		{
			ConnectedObject h = (ConnectedObject)oData;
			// Remove, then add back only when checked, so the list follows the flag; ActDistr is
			// not null here because the table is read-only without it.
			ActDistr.listAssignedVentUnits.List.Remove(h.dhd.IdentNr.Val);
			
			if(h.BoolAux.Val)
				ActDistr.listAssignedVentUnits.Add(h.dhd.IdentNr.Val);
		}
		private void editTableAssignedVentUnits_OnGetInfoCell_HintNr(int indexData, int row, int col, ref int HintNr)
		{
			if(col==2)
				HintNr=244;
		}

		private void editTable_AddData_OnGetInfoButton(int indexData, object oData, int row, int col,
			object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
		{
			ButtonAction = false;

			// The R/in button appears only in IP units and only on the conductivity cell.
			if(SC_D.IPunits())
			{
				if(o==oLambda)
				{
					ButtonAction=true;
					ButtonCaption="R/in";
					ButtonWidth=38;
				}
			}
		}

		private void editTable_AddData_OnButtonClicked(int indexData, object oData, int row, int col, object o)
		{
			// The calculator receives the conductivity value object and the table, so the result
			// can be shown in the table.
			Form_CalculatorUniversal.LambdaRperInch_Calculator((String_NV)oLambda,editTable_AddData);
		}

		#region Vom Designer generierter Code
		/// <summary>
		/// Bereinigung aller verwendeten Ressourcen.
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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.editTable_LRTBdata = new MelmeLio.EditTable();
			this.editTableMain = new MelmeLio.EditTable();
			this.editTable_AddData = new MelmeLio.EditTable();
			this.editTableAssignedVentUnits = new MelmeLio.EditTable();
			this.SuspendLayout();
			// 
			// editTable_LRTBdata
			// 
			this.editTable_LRTBdata.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_LRTBdata.AdjustHeightToCount = false;
			this.editTable_LRTBdata.Always_SelectedRow = false;
			this.editTable_LRTBdata.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_LRTBdata.Button_Copy = false;
			this.editTable_LRTBdata.Button_Delete = false;
			this.editTable_LRTBdata.Button_Insert = false;
			this.editTable_LRTBdata.Button_New = false;
			this.editTable_LRTBdata.Caption = "Ventilation distribution";
			this.editTable_LRTBdata.Column_Titles = new string[] {
        "Specification",
        "Supply",
        "Exhaust"};
			this.editTable_LRTBdata.Column_Width = new int[] {
        240,
        100,
        100,
        100,
        70};
			this.editTable_LRTBdata.ComboBox_toolStrip = false;
			this.editTable_LRTBdata.Count_Columns = 3;
			this.editTable_LRTBdata.Count_Rows = 5;
			this.editTable_LRTBdata.FirstColumn_Numbers = false;
			this.editTable_LRTBdata.Fit_CountRows_ToHeight = false;
			this.editTable_LRTBdata.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_LRTBdata.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_LRTBdata.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_LRTBdata.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_LRTBdata.Height_Heading = 28;
			this.editTable_LRTBdata.Label_toolStrip = false;
			this.editTable_LRTBdata.Location = new System.Drawing.Point(737, 52);
			this.editTable_LRTBdata.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable_LRTBdata.MaxLength_EditString = 100;
			this.editTable_LRTBdata.Name = "editTable_LRTBdata";
			this.editTable_LRTBdata.Notify_Changes = true;
			this.editTable_LRTBdata.ScrollBar_Always = false;
			this.editTable_LRTBdata.Size = new System.Drawing.Size(443, 198);
			this.editTable_LRTBdata.TabIndex = 7;
			this.editTable_LRTBdata.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable_LRTBdata.Tool_Strip = false;
			this.editTable_LRTBdata.Translate_Caption = true;
			this.editTable_LRTBdata.Translate_ColumnTitles = false;
			this.editTable_LRTBdata.Visible = false;
			this.editTable_LRTBdata.Width_Design = 443;
			this.editTable_LRTBdata.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_LRTBdata_OnGetInfoCell_Object);
			// 
			// editTableMain
			// 
			this.editTableMain.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTableMain.AdjustHeightToCount = false;
			this.editTableMain.Always_SelectedRow = true;
			this.editTableMain.BackColor = System.Drawing.SystemColors.Control;
			this.editTableMain.Button_Copy = true;
			this.editTableMain.Button_Delete = true;
			this.editTableMain.Button_Insert = true;
			this.editTableMain.Button_New = true;
			this.editTableMain.Caption = "Ducts";
			this.editTableMain.Column_Titles = new string[] {
        "Name",
        "Duct type",
        "Duct shape",
        "Quantity",
        "Duct length",
        " "};
			this.editTableMain.Column_Width = new int[] {
        120,
        160,
        100,
        70,
        80,
        90};
			this.editTableMain.ComboBox_toolStrip = true;
			this.editTableMain.Count_Columns = 5;
			this.editTableMain.Count_Rows = 7;
			this.editTableMain.FirstColumn_Numbers = false;
			this.editTableMain.Fit_CountRows_ToHeight = false;
			this.editTableMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTableMain.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTableMain.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTableMain.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTableMain.Height_Heading = 35;
			this.editTableMain.Label_toolStrip = true;
			this.editTableMain.Location = new System.Drawing.Point(6, 6);
			this.editTableMain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTableMain.MaxLength_EditString = 100;
			this.editTableMain.Name = "editTableMain";
			this.editTableMain.Notify_Changes = true;
			this.editTableMain.ScrollBar_Always = false;
			this.editTableMain.Size = new System.Drawing.Size(624, 230);
			this.editTableMain.TabIndex = 8;
			this.editTableMain.TextPosition_HeadingCells = new int[] {
        1};
			this.editTableMain.Tool_Strip = true;
			this.editTableMain.Translate_Caption = true;
			this.editTableMain.Translate_ColumnTitles = true;
			this.editTableMain.Width_Design = 624;
			this.editTableMain.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTableMain_OnChangeObjectSelected);
			this.editTableMain.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableMain_OnGetInfoCell_Object);
			this.editTableMain.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableMain_onDataChanged);
			// 
			// editTable_AddData
			// 
			this.editTable_AddData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_AddData.AdjustHeightToCount = true;
			this.editTable_AddData.Always_SelectedRow = false;
			this.editTable_AddData.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_AddData.Button_Copy = false;
			this.editTable_AddData.Button_Delete = false;
			this.editTable_AddData.Button_Insert = false;
			this.editTable_AddData.Button_New = false;
			this.editTable_AddData.Caption = "Additional data";
			this.editTable_AddData.Column_Titles = new string[] {
        "Specification",
        "Supply",
        "Exhaust"};
			this.editTable_AddData.Column_Width = new int[] {
        200,
        80};
			this.editTable_AddData.ComboBox_toolStrip = false;
			this.editTable_AddData.Count_Columns = 2;
			this.editTable_AddData.Count_Rows = 5;
			this.editTable_AddData.FirstColumn_Numbers = false;
			this.editTable_AddData.Fit_CountRows_ToHeight = false;
			this.editTable_AddData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_AddData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_AddData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_AddData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_AddData.Height_Heading = 0;
			this.editTable_AddData.Label_toolStrip = false;
			this.editTable_AddData.Location = new System.Drawing.Point(8, 241);
			this.editTable_AddData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable_AddData.MaxLength_EditString = 100;
			this.editTable_AddData.Name = "editTable_AddData";
			this.editTable_AddData.Notify_Changes = true;
			this.editTable_AddData.ScrollBar_Always = false;
			this.editTable_AddData.Size = new System.Drawing.Size(283, 147);
			this.editTable_AddData.TabIndex = 10;
			this.editTable_AddData.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable_AddData.Tool_Strip = false;
			this.editTable_AddData.Translate_Caption = false;
			this.editTable_AddData.Translate_ColumnTitles = false;
			this.editTable_AddData.Width_Design = 283;
			this.editTable_AddData.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_AddData_OnGetInfoCell_ReadOnly);
			this.editTable_AddData.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_AddData_OnButtonClicked);
			this.editTable_AddData.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_AddData_OnGetInfoButton);
			// 
			// editTableAssignedVentUnits
			// 
			this.editTableAssignedVentUnits.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTableAssignedVentUnits.AdjustHeightToCount = true;
			this.editTableAssignedVentUnits.Always_SelectedRow = false;
			this.editTableAssignedVentUnits.BackColor = System.Drawing.SystemColors.Control;
			this.editTableAssignedVentUnits.Button_Copy = false;
			this.editTableAssignedVentUnits.Button_Delete = false;
			this.editTableAssignedVentUnits.Button_Insert = false;
			this.editTableAssignedVentUnits.Button_New = false;
			this.editTableAssignedVentUnits.Caption = "Additional data";
			this.editTableAssignedVentUnits.Column_Titles = new string[] {
        "Specification",
        "Supply",
        "Exhaust"};
			this.editTableAssignedVentUnits.Column_Width = new int[] {
        235,
        90};
			this.editTableAssignedVentUnits.ComboBox_toolStrip = false;
			this.editTableAssignedVentUnits.Count_Columns = 2;
			this.editTableAssignedVentUnits.Count_Rows = 8;
			this.editTableAssignedVentUnits.FirstColumn_Numbers = false;
			this.editTableAssignedVentUnits.Fit_CountRows_ToHeight = false;
			this.editTableAssignedVentUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTableAssignedVentUnits.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTableAssignedVentUnits.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTableAssignedVentUnits.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTableAssignedVentUnits.Height_Heading = 0;
			this.editTableAssignedVentUnits.Label_toolStrip = false;
			this.editTableAssignedVentUnits.Location = new System.Drawing.Point(300, 240);
			this.editTableAssignedVentUnits.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTableAssignedVentUnits.MaxLength_EditString = 100;
			this.editTableAssignedVentUnits.Name = "editTableAssignedVentUnits";
			this.editTableAssignedVentUnits.Notify_Changes = true;
			this.editTableAssignedVentUnits.ScrollBar_Always = false;
			this.editTableAssignedVentUnits.Size = new System.Drawing.Size(328, 219);
			this.editTableAssignedVentUnits.TabIndex = 11;
			this.editTableAssignedVentUnits.TextPosition_HeadingCells = new int[] {
        1};
			this.editTableAssignedVentUnits.Tool_Strip = false;
			this.editTableAssignedVentUnits.Translate_Caption = false;
			this.editTableAssignedVentUnits.Translate_ColumnTitles = false;
			this.editTableAssignedVentUnits.Width_Design = 328;
			this.editTableAssignedVentUnits.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableAssignedVentUnits_OnGetInfoCell_Object);
			this.editTableAssignedVentUnits.OnGetInfoCell_HintNr += new MelmeLio.EditTable.GetInfoCell_HintNr(this.editTableAssignedVentUnits_OnGetInfoCell_HintNr);
			this.editTableAssignedVentUnits.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableAssignedVentUnits_OnGetInfoCell_ReadOnly);
			this.editTableAssignedVentUnits.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableAssignedVentUnits_onDataChanged);
			// 
			// FormPH_Distribution_Ventilation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(1210, 498);
			this.Controls.Add(this.editTableAssignedVentUnits);
			this.Controls.Add(this.editTable_AddData);
			this.Controls.Add(this.editTableMain);
			this.Controls.Add(this.editTable_LRTBdata);
			this.Name = "FormPH_Distribution_Ventilation";
			this.Controls.SetChildIndex(this.editTable_LRTBdata, 0);
			this.Controls.SetChildIndex(this.editTableMain, 0);
			this.Controls.SetChildIndex(this.editTable_AddData, 0);
			this.Controls.SetChildIndex(this.editTableAssignedVentUnits, 0);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
