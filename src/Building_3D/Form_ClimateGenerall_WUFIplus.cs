/*
 * Edits one climate record (d_Climate) by choosing where its location and weather data come from:
 * a DIN 4108-2 climate region, a WUFI database entry, or a user file. setData fills the controls
 * and lays out the panels. Editor notifications and the button and combo handlers then route each
 * change the same way: reload the data with LoadFromFile, refresh the tables, comment and map
 * through set_AccordingSelection, report the change with Data_Changed, and start an analysis. The
 * flags coStarting and coNotStarting1 keep setData from reloading data or starting an analysis
 * while it fills controls. ParamsChanged records manual location edits and decides whether the
 * update button is shown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using BranoRia;
using RS_Forms;
using TallaNia;
using MelmeLio;

namespace Building_3D
{
	public class Form_ClimateGenerall_WUFIplus : Form_BaseIntDialog
	{
		/// <summary>
		/// Assigned only in setData. Every handler dereferences it without a null check, so they
		/// all rely on setData having run first.
		/// </summary>
		private d_Climate dC ;
					
		private Button button1;
		private Label label_Localization;
		private EvreNia.GraphEdit_Points graphEdit_Points ;
		private MelmeLio.EditTable editTable_Localization;
		private GroupBox groupBox1;
		private TallaNia.LinkedTextBox linkedTextBox1;
		private TallaNia.LinkedGroupRadioButton linkedGroupRadioButton1;
		private EditTable editTable_AdditionalData;
		private OpenFileDialog openFileDialog1;
		private Button button_UpdateAnalyze;
		/// <summary>
		/// Starts true, so location cells are read-only until setParamsReadOnly computes the flag.
		/// The read-only handler returns it for every cell.
		/// </summary>
		private bool coParamsReadOnly = true ;
		/// <summary>
		/// Set true only by a location edit in EditorChangedData. Any reload by radio change, file
		/// or database selection, or the update button clears it again.
		/// </summary>
		private bool ParamsChanged = false ;
		private bool coStarting = false ;
		/// <summary>
		/// Stays false until the first DIN 4108-2 setData has finished. It also stays false outside
		/// that scope. While it is false, DIN4108ChoiceChanged lays out and reloads but starts no
		/// analysis.
		/// </summary>
		private bool coNotStarting1 = false ;
		private Panel panelDIN4108;
		private Label label1;
		private LinkedComboBox linkedComboBox_ClimateDIN4108;
		private LinkedComboBox linkedComboBox_Albedo;
		private Label label2;
		private LinkedComboBox linkedComboBoxChoice;
		private Panel panelChoice;
		private Label labelChoice;
		private Panel panelData;
		private Panel panelChoiceWUFI;

		private System.ComponentModel.IContainer components = null;
		
		public Form_ClimateGenerall_WUFIplus()
		{
			InitializeComponent();
			Translate();
			HelpID = 29;
		}
				
		/// <summary>
		/// The cast throws InvalidCastException if o is not a d_Climate. Two layouts follow: with
		/// the region choice in DIN 4108-2 scope, and without it otherwise.
		/// </summary>
		public override void setData(object o)
		{
			dC = (d_Climate)o ;
			set_Data(o,null);
			bool Display_HQ = false ;
			// The data was loaded under another calculation scope, so it is read again.
			if( dC.CalcScopeWhenScopeLoaded != SC_ProgData.Options.CalculationScope.Val )
				dC.LoadFromFile();
			linkedComboBox_Albedo.setData(dC.KindAbsorptionEmissionGround);
			linkedGroupRadioButton1.setData(dC.SelectionWUFI) ;
			if( SC_ProgData.Scope_DIN4108_2() )
			{
				// coStarting blocks DIN4108ChoiceChanged and the region combo handler while the
				// controls are being filled. Without it, each setData call would reload the file
				// and start an analysis.
				coStarting = true ;
				coNotStarting1 = false ;
				panelChoice.Visible = true ;
				
				SC_LinkedEdits.setDataOptional( Display_HQ, linkedComboBoxChoice, dC.Climate_DIN4108_2.ChoiceClimateRegion_DIN4108_2, 1 ) ;
				linkedComboBox_ClimateDIN4108.setData(dC.Climate_DIN4108_2.ClimateRegion_DIN4108_2) ;
				// In DIN 4108-2 scope only the three ground entries are listed. There are no cloud
				// index or CO2 rows, so the index-4 branch in EditorChangedData has no row to act
				// on.
				editTable_AdditionalData.setData_ArraycBasic_AddFirstColumn( new object[] { dC.GroundReflShort, dC.GroundReflLong, dC.GroundEmission }, 1 ) ;
				
				coStarting = false ;
				// Runs with coNotStarting1 still false. It lays out the panels and loads the data
				// but starts no analysis. Later user changes do start one.
				DIN4108ChoiceChanged() ;
				coNotStarting1 = true ;
			}
			else
			{
				panelChoice.Visible = false ;
				panelChoiceWUFI.Visible = true ;
				// Without the region choice, panels stack from the top: WUFI choice first, data
				// below it.
				panelChoiceWUFI.Top = panelChoice.Top ;
				panelData.Top = panelChoiceWUFI.Top + panelChoiceWUFI.Height ;
				
				set_AccordingSelection();
				((C_BaseData_N)dC.CO2concentration).Change_UNITid((UNITid) dC.Unit_CO2concentration.Val);
				editTable_AdditionalData.setData_ArraycBasic_AddFirstColumn( new object[] { dC.GroundReflShort, dC.GroundReflLong, dC.GroundEmission, dC.CloudIndex, dC.Unit_CO2concentration, dC.CO2concentration }, 1 ) ;
				// A fresh load has no manual edits, so the update button starts hidden.
				ParamsChanged = false ;
			}
			CheckVisibility_ButtonUpdate() ;
		}
		
		/// <summary>
		/// Dispatches on the control that reported the change. Each branch that reloads calls
		/// LoadFromFile before set_AccordingSelection, so the tables show the reloaded values.
		/// </summary>
		public override void EditorChangedData(object sender, object o)
		{
			if( sender == linkedComboBoxChoice )
				DIN4108ChoiceChanged() ;
			else if( sender is LinkedGroupRadioButton )
			{
				// Switching between database and user file changes the data source, so the record
				// is reloaded before the tables are refreshed and the analysis is started.
				dC.LoadFromFile() ;
				set_AccordingSelection();
				SC_ProgData.Data_Changed( this, dC ) ;
				SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.AnalyzeAndProzess ) ;
				ParamsChanged = false ;
				CheckVisibility_ButtonUpdate() ;
			}
			else if( sender == editTable_AdditionalData )
			{
				// Index 4 is the CO2 unit entry of the six-item list set up outside DIN 4108-2
				// scope. Changing it re-units the concentration and refreshes the unit name shown
				// in row 5.
				if( editTable_AdditionalData.ActIndex() == 4 )
				{
					((C_BaseData_N)dC.CO2concentration).Change_UNITid((UNITid) dC.Unit_CO2concentration.Val);
					editTable_AdditionalData.ActualizeObject(5,0,SC_D.Name_Unit(dC.CO2concentration));
					editTable_AdditionalData.Invalidate();
				}
				SC_ProgData.Data_Changed( this, dC ) ;
			}
			else if( sender == editTable_Localization )
			{
				// With SelectionWUFI 1 the location comes from WUFI_DB and its cells are
				// read-only, so edits are ignored.
				if( dC.SelectionWUFI.Val != 1 )
				{
					// Entries 0 and 1 are latitude and longitude, the only values that move the
					// map marker.
					if( editTable_Localization.ActIndex() < 2 )
						setMapData() ;
					// Invalid parameters drop the loaded climate data, and the analysis is rerun
					// on the cleared state.
					if( ! dC.ParamsOK(null) )
					{
						dC.ClearData();
						SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.AnalyzeAndProzess ) ;
					}
					ParamsChanged = true ;
					CheckVisibility_ButtonUpdate() ;
					SC_ProgData.Data_Changed( this, dC ) ;
				}
			}
		}
		
		/// <summary>
		/// Worked layout for a choice other than 1: panelChoice.Top 3 + Height 38 puts
		/// panelChoiceWUFI at 41, and 41 + 82 puts panelData at 123. With choice 1, panelData takes
		/// the WUFI panel's current Top instead.
		/// </summary>
		private void DIN4108ChoiceChanged()
		{
			if( coStarting )
				return ;
			if( dC.Climate_DIN4108_2.ChoiceClimateRegion_DIN4108_2.Val == 1 )
			{
				panelDIN4108.Visible = true ;
				panelChoiceWUFI.Visible = false ; 
				panelData.Top = panelChoiceWUFI.Top ;
			}
			else
			{
				panelDIN4108.Visible = false ;
				panelChoiceWUFI.Visible = true ;
				panelChoiceWUFI.Top = panelChoice.Top + panelChoice.Height ;
				panelData.Top = panelChoiceWUFI.Top + panelChoiceWUFI.Height ;
			}
			dC.LoadFromFile() ;
			set_AccordingSelection();
			if( coNotStarting1 )
				SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.AnalyzeAndProzess ) ;
		}
		
		/// <summary>
		/// Picks the location source with the same priority as setMapData: DIN region (only in DIN
		/// 4108-2 scope with choice 1), then WUFI_DB (SelectionWUFI 1), then the record's own
		/// values. setParamsReadOnly runs first, so the repaint at the end uses the new read-only
		/// flag.
		/// </summary>
		private void set_AccordingSelection()
		{
			setParamsReadOnly() ;
			if( SC_ProgData.Scope_DIN4108_2() && dC.Climate_DIN4108_2.ChoiceClimateRegion_DIN4108_2.Val == 1 )
			{
				editTable_Localization.setData_ArraycBasic_AddFirstColumn( new object[] { dC.Climate_DIN4108_2.Latitude, dC.Climate_DIN4108_2.Longitude, dC.Climate_DIN4108_2.HeightNN, dC.Climate_DIN4108_2.dUTC }, 1 ) ;
				groupBox1.Visible = false ;
			}
			else if( dC.SelectionWUFI.Val == 1 )
			{
				editTable_Localization.setData_ArraycBasic_AddFirstColumn( new object[] { dC.WUFI_DB.Latitude, dC.WUFI_DB.Longitude, dC.WUFI_DB.HeightNN, dC.WUFI_DB.dUTC }, 1 ) ;
				groupBox1.Visible = true ;
				linkedTextBox1.setData(dC.WUFI_DB.Comment) ;
				linkedTextBox1.ReadOnly = true ;
			}
			else
			{
				editTable_Localization.setData_ArraycBasic_AddFirstColumn( new object[] { dC.Latitude, dC.Longitude, dC.HeightNN, dC.dUTC }, 1 ) ;
				groupBox1.Visible = true ;
				linkedTextBox1.setData(dC.Comment) ;
				linkedTextBox1.ReadOnly = false ;
			}
			// The summary label and the tree node text are rebuilt from the record after each
			// source change.
			label_Localization.Text = dC.ToString_() ;
			dC.setTreeNodeText();
			editTable_Localization.Invalidate();
			setMapData() ;
		}
		
		/// <summary>
		/// Cell position and data are ignored. All location cells share one read-only flag.
		/// </summary>
		private void editTable_Localization_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
		{
			ReadOnly = coParamsReadOnly ;
		}
		
		/// <summary>
		/// With SelectionWUFI 1 this opens database browser 3 at the current catalogue number, and
		/// ClimateSelectedDB receives the result. Otherwise it opens a file dialog, unless
		/// WarnVersionExit returns true.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if( dC.SelectionWUFI.Val == 1 )
			{
				SC_ProgData.start_DB_Universal(3,false,new Procedure_1int1double(ClimateSelectedDB),new int[] { dC.WUFI_DB.CatalogueNr_DB.Val });
			}
			else
			{
				if( SC_ProgData.WarnVersionExit() )
					return ;
				
				// Opens the dialog on the current user file.
				openFileDialog1.FileName = dC.FileName_UserWUFI.s ;
				// On Cancel nothing changes. The file name is stored only on OK.
				if( openFileDialog1.ShowDialog() == DialogResult.OK )
				{
					dC.FileName_UserWUFI.s = openFileDialog1.FileName ;
					dC.LoadFromFile() ;
					set_AccordingSelection();
					SC_ProgData.Data_Changed( this, dC ) ;
					SC_ProgData.ActForm_DoDefault (Num_BaseDialogDefault.AnalyzeAndProzess);
					ParamsChanged = false ;
					CheckVisibility_ButtonUpdate() ;
					// The missing-file warning comes only after the reload and the analysis have
					// been started.
					ShowMessageIfFileNotAvailable() ;
				}
			}
		}
		
		private void ClimateSelectedDB( int IDNr, double Thickness )
		{
			// IDNr 0 means no database entry was chosen, and nothing changes.
			if( IDNr != 0 )
			{
				// Index 3 is the same database started in button1_Click.
				SC_ProgData.listFormDBU[3].getWUFI_Data( dC, false ) ;
				set_AccordingSelection();
				dC.LoadFromFile() ;
				SC_ProgData.Data_Changed( this, dC ) ;
				SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.AnalyzeAndProzess ) ;
				ParamsChanged = false ;
				CheckVisibility_ButtonUpdate() ;
				ShowMessageIfFileNotAvailable() ;
			}
		}
		
		/// <summary>
		/// Checks dC.filename, not FileName_UserWUFI. It only warns and changes no state.
		/// </summary>
		private void ShowMessageIfFileNotAvailable()
		{
			if( ! File.Exists( dC.filename ) )
			{
				MessageBox.Show(SC_D.tr("Requested file") + ":\n" + dC.filename + "\n" + SC_D.tr("is not available") + "." , SC_D.tr("Warning"), MessageBoxButtons.OK );
			}
		}
		
		private void setParamsReadOnly()
		{
			// Location cells are editable only for a user file without its own parameters, outside
			// DIN 4108-2 scope.
			coParamsReadOnly = ( dC.ParamsInFile() || dC.SelectionWUFI.Val == 1 ) || SC_ProgData.Scope_DIN4108_2() ;
		}
		
		/// <summary>
		/// The button stays hidden in DIN 4108-2 scope and when the file carries its own
		/// parameters. Example: ParamsChanged is true and the file reports a CO2 concentration but
		/// no cloud index, so the button stays hidden. The checks short-circuit: CheckFile_WUFIplus
		/// runs only after an edit, and ParamsOK runs only if both earlier checks pass.
		/// </summary>
		private void CheckVisibility_ButtonUpdate()
		{
			bool vsBut = false ;
			if( ! SC_ProgData.Scope_DIN4108_2() )
			{
				if( ! dC.ParamsInFile() )
				{
					// The update button needs all of these: a manual edit, a file that reports
					// neither CO2 concentration nor cloud index, and valid parameters.
					vsBut = ParamsChanged ;
					if( vsBut )
					{
						bool CO2Concentration ;
						bool CloudIndex ;
						dC.CheckFile_WUFIplus( out CO2Concentration, out CloudIndex ) ;
						vsBut = ! ( CO2Concentration || CloudIndex ) ;
					}
					if( vsBut )
						vsBut = dC.ParamsOK(null) ;
				}
			}
			button_UpdateAnalyze.Visible = vsBut ;
		}
		
		private void button_UpdateAnalyze_Click(object sender, System.EventArgs e)
		{
			// Reloads using the edited parameters, then clears the flag so the button hides before
			// the analysis starts.
			dC.LoadFromFile() ;
			ParamsChanged = false ;
			CheckVisibility_ButtonUpdate() ;
			SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.AnalyzeAndProzess ) ;
		}
		
		private void linkedComboBox_ClimateDIN4108_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( coStarting )
				return ;
			// Unlike the region-choice path, this handler starts an analysis without checking
			// coNotStarting1. Only coStarting holds it back.
			dC.LoadFromFile() ;
			set_AccordingSelection();
			SC_ProgData.ActForm_DoDefault(Num_BaseDialogDefault.AnalyzeAndProzess ) ;
		}

		private void setMapData()
		{
			String_NV Latitude = dC.Latitude ;
			String_NV Longitude = dC.Longitude ;
			if( SC_ProgData.Scope_DIN4108_2() && dC.Climate_DIN4108_2.ChoiceClimateRegion_DIN4108_2.Val == 1 )
			{
				Latitude = dC.Climate_DIN4108_2.Latitude ;
				Longitude = dC.Climate_DIN4108_2.Longitude ;
			}
			else if( dC.SelectionWUFI.Val == 1 )
			{
				Latitude = dC.WUFI_DB.Latitude ;
				Longitude = dC.WUFI_DB.Longitude ;
			}
			SC_ProgData.setMapAndPoints( null, graphEdit_Points );
			// Falls back to the climate map when setMapAndPoints left no image.
			if( graphEdit_Points.Image == null )
				graphEdit_Points.Image = SC_ProgData.MapClimate ;
			
			// Removes the previous marker, so at most one point is drawn.
			graphEdit_Points.Clear_List() ;

			// Deselects before the list is rebuilt; the marker is selected again only if the
			// coordinates are valid.
			graphEdit_Points.setSelectedDataIndex(-99) ;
			if( ((C_BaseData_N)Latitude).isOK() && ((C_BaseData_N)Longitude).isOK() )
			{
				Color coLE = Color.Transparent ;
				// Marker colour follows IDNr_DB: positive yellow, negative light green, zero
				// transparent.
				if( dC.IDNr_DB.Val > 0 )
					coLE =Color.Yellow ;
				else if( dC.IDNr_DB.Val < 0 )
					coLE = Color.LightGreen ;
				// d is half the width of the map window in relative map units. The window is 2d =
				// 0.08 wide around the marker. For x = 0.5, y = 0.3 it spans 0.46..0.54 and
				// 0.26..0.34. Near the edge (x = 0.02) the start is clamped to 0, so the marker
				// sits off centre.
				double x, y, d = 0.04 ;
				// Converts longitude and latitude into relative map coordinates x and y through
				// the out parameters.
				SC_ProgData.MapRelPosition( Longitude.Val, Latitude.Val, out x, out y );
				// The last argument is true only when a DIN 4108-2 region supplies the
				// coordinates.
				SC_ProgData.setFragmentMap(Math.Max(0,x-d),Math.Max(0,y-d),2.0*d,2.0*d,graphEdit_Points,SC_ProgData.Scope_DIN4108_2() && dC.Climate_DIN4108_2.ChoiceClimateRegion_DIN4108_2.Val == 1) ;
				
				graphEdit_Points.NewGraphEditData( dC.ToString_(), x, y, coLE, 4, null ) ;
				// The marker just added is the only list entry, so it has index 0.
				graphEdit_Points.setSelectedDataIndex(0) ;
			}
			else
			{
				// With invalid coordinates the whole map (0,0 to 1,1) is shown and no marker is
				// drawn.
				SC_ProgData.setFragmentMap(0,0,1,1,graphEdit_Points,false) ;
			}
		}

		private void editTable_AdditionalData_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			// Only column 2 of rows 0 to 3 is overridden, and every other cell keeps the o it was
			// given. Row 0 is changed only in the -1 case, where it also shows "--".
			if( row < 4 && col == 2 )
			{
				// -2 shows the stored ground values and -1 shows "--". Any other choice takes the
				// short-wave value from item 2 of the selected list entry, while rows 2 and 3 stay
				// stored values.
				if( dC.KindAbsorptionEmissionGround.Val == -2 )
				{
					if( row == 1 )
						o = dC.GroundReflShort ;
					else if( row == 2 )
						o = dC.GroundReflLong ;
					else if( row == 3 )
						o = dC.GroundEmission ;
				}
				else if( dC.KindAbsorptionEmissionGround.Val == -1 )
					o = "--" ;
				else
				{
					if( row == 1 )
					{
						// The double cast requires the list item to be a boxed float, otherwise it
						// throws.
						float f = (float) (object) dC.KindAbsorptionEmissionGround.getObjectFromListData(2) ;
						// float.ToString uses the current culture, so the decimal separator
						// follows the system settings.
						o = f.ToString() ;
					}
					else if( row == 2 )
						o = dC.GroundReflLong ;
					else if( row == 3 )
						o = dC.GroundEmission ;
				}
			}
		}

		/// <summary>
		/// Only repaints the additional-data table. Nothing is reloaded and no analysis is started.
		/// </summary>
		private void linkedComboBox_Albedo_SelectedIndexChanged(object sender, EventArgs e)
		{
			editTable_AdditionalData.Invalidate();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The designer positions of panelChoiceWUFI and panelData are starting values only.
		/// setData and DIN4108ChoiceChanged move them, depending on scope and choice. Row counts
		/// match the lists bound later: 4 location rows and 6 additional rows.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ClimateGenerall_WUFIplus));
			this.button1 = new System.Windows.Forms.Button();
			this.label_Localization = new System.Windows.Forms.Label();
			this.graphEdit_Points = new EvreNia.GraphEdit_Points();
			this.editTable_Localization = new MelmeLio.EditTable();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.linkedTextBox1 = new TallaNia.LinkedTextBox();
			this.linkedGroupRadioButton1 = new TallaNia.LinkedGroupRadioButton();
			this.editTable_AdditionalData = new MelmeLio.EditTable();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.button_UpdateAnalyze = new System.Windows.Forms.Button();
			this.panelDIN4108 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.linkedComboBox_ClimateDIN4108 = new TallaNia.LinkedComboBox();
			this.linkedComboBox_Albedo = new TallaNia.LinkedComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.linkedComboBoxChoice = new TallaNia.LinkedComboBox();
			this.labelChoice = new System.Windows.Forms.Label();
			this.panelChoice = new System.Windows.Forms.Panel();
			this.panelData = new System.Windows.Forms.Panel();
			this.panelChoiceWUFI = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.panelDIN4108.SuspendLayout();
			this.panelChoice.SuspendLayout();
			this.panelData.SuspendLayout();
			this.panelChoiceWUFI.SuspendLayout();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(439, 25);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(206, 30);
			this.button1.TabIndex = 1;
			this.button1.Text = "Browse";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label_Localization
			// 
			this.label_Localization.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Localization.CausesValidation = false;
			this.label_Localization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_Localization.Location = new System.Drawing.Point(7, 6);
			this.label_Localization.Name = "label_Localization";
			this.label_Localization.Size = new System.Drawing.Size(646, 39);
			this.label_Localization.TabIndex = 2;
			this.label_Localization.Text = "Localization not set";
			this.label_Localization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_Localization.UseCompatibleTextRendering = true;
			// 
			// graphEdit_Points
			// 
			this.graphEdit_Points.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.graphEdit_Points.CausesValidation = false;
			this.graphEdit_Points.Image = null;
			this.graphEdit_Points.Image_Stretched = false;
			this.graphEdit_Points.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.graphEdit_Points.Location = new System.Drawing.Point(362, 59);
			this.graphEdit_Points.Margin = new System.Windows.Forms.Padding(0);
			this.graphEdit_Points.Name = "graphEdit_Points";
			this.graphEdit_Points.Notify_Changes = false;
			this.graphEdit_Points.Set_NewPosition = false;
			this.graphEdit_Points.Size = new System.Drawing.Size(291, 325);
			this.graphEdit_Points.TabIndex = 13;
			this.graphEdit_Points.Tool_Strip = false;
			this.graphEdit_Points.Zoom_Able = true;
			// 
			// editTable_Localization
			// 
			this.editTable_Localization.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_Localization.AdjustHeightToCount = false;
			this.editTable_Localization.Always_SelectedRow = false;
			this.editTable_Localization.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_Localization.Button_Copy = false;
			this.editTable_Localization.Button_Delete = false;
			this.editTable_Localization.Button_Insert = false;
			this.editTable_Localization.Button_New = false;
			this.editTable_Localization.Caption = "Parameters";
			this.editTable_Localization.Column_Titles = new string[] {
        "xx",
        "xx"};
			this.editTable_Localization.Column_Width = new int[] {
        250,
        90};
			this.editTable_Localization.ComboBox_toolStrip = false;
			this.editTable_Localization.Count_Columns = ((byte)(2));
			this.editTable_Localization.Count_Rows = ((byte)(4));
			this.editTable_Localization.FirstColumn_Numbers = false;
			this.editTable_Localization.Fit_CountRows_ToHeight = false;
			this.editTable_Localization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_Localization.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_Localization.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_Localization.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_Localization.Height_Heading = 0;
			this.editTable_Localization.Label_toolStrip = false;
			this.editTable_Localization.Location = new System.Drawing.Point(7, 45);
			this.editTable_Localization.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable_Localization.MaxLength_EditString = 100;
			this.editTable_Localization.MoveRow_UpDown = false;
			this.editTable_Localization.Name = "editTable_Localization";
			this.editTable_Localization.Notify_Changes = false;
			this.editTable_Localization.ScrollBar_Always = false;
			this.editTable_Localization.Size = new System.Drawing.Size(344, 123);
			this.editTable_Localization.TabIndex = 14;
			this.editTable_Localization.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable_Localization.Tool_Strip = false;
			this.editTable_Localization.Translate_Caption = true;
			this.editTable_Localization.Translate_ColumnTitles = false;
			this.editTable_Localization.Width_Design = 344;
			this.editTable_Localization.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Localization_OnGetInfoCell_ReadOnly);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.linkedTextBox1);
			this.groupBox1.Location = new System.Drawing.Point(1, 392);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(652, 115);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Comment";
			// 
			// linkedTextBox1
			// 
			this.linkedTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.linkedTextBox1.LabelAssociated = null;
			this.linkedTextBox1.Location = new System.Drawing.Point(7, 16);
			this.linkedTextBox1.Multiline = true;
			this.linkedTextBox1.Name = "linkedTextBox1";
			this.linkedTextBox1.Notify_Changes = false;
			this.linkedTextBox1.Size = new System.Drawing.Size(635, 90);
			this.linkedTextBox1.TabIndex = 0;
			// 
			// linkedGroupRadioButton1
			// 
			this.linkedGroupRadioButton1.Items = new string[] {
        "Item1",
        "Item2"};
			this.linkedGroupRadioButton1.Items_Dynamical = true;
			this.linkedGroupRadioButton1.Location = new System.Drawing.Point(8, 1);
			this.linkedGroupRadioButton1.Name = "linkedGroupRadioButton1";
			this.linkedGroupRadioButton1.Notify_Changes = false;
			this.linkedGroupRadioButton1.Size = new System.Drawing.Size(416, 76);
			this.linkedGroupRadioButton1.TabIndex = 17;
			this.linkedGroupRadioButton1.TabStop = false;
			this.linkedGroupRadioButton1.Text = "xxx";
			this.linkedGroupRadioButton1.Translate = false;
			// 
			// editTable_AdditionalData
			// 
			this.editTable_AdditionalData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_AdditionalData.AdjustHeightToCount = false;
			this.editTable_AdditionalData.Always_SelectedRow = false;
			this.editTable_AdditionalData.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_AdditionalData.Button_Copy = false;
			this.editTable_AdditionalData.Button_Delete = false;
			this.editTable_AdditionalData.Button_Insert = false;
			this.editTable_AdditionalData.Button_New = false;
			this.editTable_AdditionalData.Caption = "Additional data";
			this.editTable_AdditionalData.Column_Titles = new string[] {
        "xx",
        "xx"};
			this.editTable_AdditionalData.Column_Width = new int[] {
        250,
        90};
			this.editTable_AdditionalData.ComboBox_toolStrip = false;
			this.editTable_AdditionalData.Count_Columns = ((byte)(2));
			this.editTable_AdditionalData.Count_Rows = ((byte)(6));
			this.editTable_AdditionalData.FirstColumn_Numbers = false;
			this.editTable_AdditionalData.Fit_CountRows_ToHeight = false;
			this.editTable_AdditionalData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_AdditionalData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_AdditionalData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_AdditionalData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_AdditionalData.Height_Heading = 0;
			this.editTable_AdditionalData.Label_toolStrip = false;
			this.editTable_AdditionalData.Location = new System.Drawing.Point(3, 212);
			this.editTable_AdditionalData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable_AdditionalData.MaxLength_EditString = 100;
			this.editTable_AdditionalData.MoveRow_UpDown = false;
			this.editTable_AdditionalData.Name = "editTable_AdditionalData";
			this.editTable_AdditionalData.Notify_Changes = false;
			this.editTable_AdditionalData.ScrollBar_Always = false;
			this.editTable_AdditionalData.Size = new System.Drawing.Size(344, 171);
			this.editTable_AdditionalData.TabIndex = 18;
			this.editTable_AdditionalData.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable_AdditionalData.Tool_Strip = false;
			this.editTable_AdditionalData.Translate_Caption = true;
			this.editTable_AdditionalData.Translate_ColumnTitles = false;
			this.editTable_AdditionalData.Width_Design = 344;
			this.editTable_AdditionalData.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_AdditionalData_OnGetInfoCell_Object);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = resources.GetString("openFileDialog1.Filter");
			// 
			// button_UpdateAnalyze
			// 
			this.button_UpdateAnalyze.Location = new System.Drawing.Point(660, 3);
			this.button_UpdateAnalyze.Name = "button_UpdateAnalyze";
			this.button_UpdateAnalyze.Size = new System.Drawing.Size(91, 44);
			this.button_UpdateAnalyze.TabIndex = 19;
			this.button_UpdateAnalyze.Text = "Update analyze";
			this.button_UpdateAnalyze.UseVisualStyleBackColor = true;
			this.button_UpdateAnalyze.Click += new System.EventHandler(this.button_UpdateAnalyze_Click);
			// 
			// panelDIN4108
			// 
			this.panelDIN4108.Controls.Add(this.label1);
			this.panelDIN4108.Controls.Add(this.linkedComboBox_ClimateDIN4108);
			this.panelDIN4108.Location = new System.Drawing.Point(432, 1);
			this.panelDIN4108.Name = "panelDIN4108";
			this.panelDIN4108.Size = new System.Drawing.Size(220, 32);
			this.panelDIN4108.TabIndex = 20;
			this.panelDIN4108.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 15);
			this.label1.TabIndex = 1;
			this.label1.Text = "label1_x";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedComboBox_ClimateDIN4108
			// 
			this.linkedComboBox_ClimateDIN4108.FormattingEnabled = true;
			this.linkedComboBox_ClimateDIN4108.Items_Dynamical = true;
			this.linkedComboBox_ClimateDIN4108.LabelAssociated = this.label1;
			this.linkedComboBox_ClimateDIN4108.Location = new System.Drawing.Point(58, 6);
			this.linkedComboBox_ClimateDIN4108.Name = "linkedComboBox_ClimateDIN4108";
			this.linkedComboBox_ClimateDIN4108.Notify_Changes = true;
			this.linkedComboBox_ClimateDIN4108.Size = new System.Drawing.Size(61, 23);
			this.linkedComboBox_ClimateDIN4108.TabIndex = 0;
			this.linkedComboBox_ClimateDIN4108.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox_ClimateDIN4108_SelectedIndexChanged);
			// 
			// linkedComboBox_Albedo
			// 
			this.linkedComboBox_Albedo.FormattingEnabled = true;
			this.linkedComboBox_Albedo.Items_Dynamical = true;
			this.linkedComboBox_Albedo.LabelAssociated = this.label2;
			this.linkedComboBox_Albedo.Location = new System.Drawing.Point(120, 181);
			this.linkedComboBox_Albedo.Name = "linkedComboBox_Albedo";
			this.linkedComboBox_Albedo.Notify_Changes = true;
			this.linkedComboBox_Albedo.Size = new System.Drawing.Size(228, 23);
			this.linkedComboBox_Albedo.TabIndex = 21;
			this.linkedComboBox_Albedo.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox_Albedo_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(63, 184);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 15);
			this.label2.TabIndex = 22;
			this.label2.Text = "label2_x";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// linkedComboBoxChoice
			// 
			this.linkedComboBoxChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkedComboBoxChoice.FormattingEnabled = true;
			this.linkedComboBoxChoice.Items_Dynamical = true;
			this.linkedComboBoxChoice.LabelAssociated = this.labelChoice;
			this.linkedComboBoxChoice.Location = new System.Drawing.Point(138, 6);
			this.linkedComboBoxChoice.Name = "linkedComboBoxChoice";
			this.linkedComboBoxChoice.Notify_Changes = true;
			this.linkedComboBoxChoice.Size = new System.Drawing.Size(285, 23);
			this.linkedComboBoxChoice.TabIndex = 23;
			// 
			// labelChoice
			// 
			this.labelChoice.AutoSize = true;
			this.labelChoice.Location = new System.Drawing.Point(51, 10);
			this.labelChoice.Name = "labelChoice";
			this.labelChoice.Size = new System.Drawing.Size(85, 15);
			this.labelChoice.TabIndex = 24;
			this.labelChoice.Text = "labelChoice_x";
			this.labelChoice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelChoice
			// 
			this.panelChoice.Controls.Add(this.labelChoice);
			this.panelChoice.Controls.Add(this.linkedComboBoxChoice);
			this.panelChoice.Controls.Add(this.panelDIN4108);
			this.panelChoice.Location = new System.Drawing.Point(0, 3);
			this.panelChoice.Name = "panelChoice";
			this.panelChoice.Size = new System.Drawing.Size(656, 38);
			this.panelChoice.TabIndex = 24;
			// 
			// panelData
			// 
			this.panelData.Controls.Add(this.linkedComboBox_Albedo);
			this.panelData.Controls.Add(this.graphEdit_Points);
			this.panelData.Controls.Add(this.label2);
			this.panelData.Controls.Add(this.editTable_Localization);
			this.panelData.Controls.Add(this.label_Localization);
			this.panelData.Controls.Add(this.button_UpdateAnalyze);
			this.panelData.Controls.Add(this.groupBox1);
			this.panelData.Controls.Add(this.editTable_AdditionalData);
			this.panelData.Location = new System.Drawing.Point(3, 132);
			this.panelData.Name = "panelData";
			this.panelData.Size = new System.Drawing.Size(770, 526);
			this.panelData.TabIndex = 25;
			// 
			// panelChoiceWUFI
			// 
			this.panelChoiceWUFI.Controls.Add(this.linkedGroupRadioButton1);
			this.panelChoiceWUFI.Controls.Add(this.button1);
			this.panelChoiceWUFI.Location = new System.Drawing.Point(1, 45);
			this.panelChoiceWUFI.Name = "panelChoiceWUFI";
			this.panelChoiceWUFI.Size = new System.Drawing.Size(660, 82);
			this.panelChoiceWUFI.TabIndex = 26;
			// 
			// Form_ClimateGenerall_WUFIplus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(794, 678);
			this.Controls.Add(this.panelChoiceWUFI);
			this.Controls.Add(this.panelChoice);
			this.Controls.Add(this.panelData);
			this.Name = "Form_ClimateGenerall_WUFIplus";
			this.Controls.SetChildIndex(this.panelData, 0);
			this.Controls.SetChildIndex(this.panelChoice, 0);
			this.Controls.SetChildIndex(this.panelChoiceWUFI, 0);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panelDIN4108.ResumeLayout(false);
			this.panelDIN4108.PerformLayout();
			this.panelChoice.ResumeLayout(false);
			this.panelChoice.PerformLayout();
			this.panelData.ResumeLayout(false);
			this.panelData.PerformLayout();
			this.panelChoiceWUFI.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
