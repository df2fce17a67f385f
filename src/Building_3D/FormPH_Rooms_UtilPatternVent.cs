/*
 * A WinForms dialog page for editing the shared list of ventilation utilisation patterns in the
 * context of one zone. The main table is bound to SC_ProgData.d.ListUtilisationPatternVentilation.
 * Each selection change copies the selected pattern into vp, which drives the operation table, the
 * results table (read from the zone's PH variant) and a panel listing where the pattern is used.
 * Edits in either editable table invalidate the results table so it redraws. setData must run
 * before any refresh that finds a selected pattern, because that refresh reads dz.
 */
using System.Collections;

using System.ComponentModel;

using System.Drawing;


using System.Windows.Forms;

using BranoRia;

using JALLELIO;



namespace Building_3D

{
	public class FormPH_Rooms_UtilPatternVent : RS_Forms.Form_BaseIntDialog
	{
		/// <summary>
		/// Zone passed to setData; its pVar supplies the PH variant and the PHIUS 2018 input check.
		/// </summary>
		private d_Zone dz;

		private MelmeLio.EditTable editTable_Main;

		private MelmeLio.EditTable editTable_Operation;

		private MelmeLio.EditTable editTableRes;

		private Panel panel1;

		private Label label1;

		private Label labelUsing;

		/// <summary>
		/// Pattern selected in the main table, reset by each call to set_editTable_OptionalData and
		/// read by the operation table's cell callback.
		/// </summary>
		private dPH_UtilisationPatternVentilation vp = null;

		private IContainer components = null;
		public FormPH_Rooms_UtilPatternVent()
		{
			InitializeComponent();
			base.HelpID = 1401;
			// Replaces the placeholder titles set in InitializeComponent.
			editTable_Main.Column_Titles = SC_D.ssGener(new object[]
			{
				"#",
				"Name",
				"#",
				"Operating days~per week",
				false,
				"\n[d/week]",
				"#",
				"Operating weeks~per year",
				false,
				"\n[week/a]",
				"#",
				" ",
				"#",
				" "
			});
			editTable_Operation.Column_Titles = SC_D.ssGener(new object[]
			{
				"#",
				"Specification",
				"#",
				"Daily~operation~schedule",
				false,
				"~[h]",
				"#",
				"Fraction~of design~air flow",
				false,
				"~[-]"
			});
		}

		/// <summary>
		/// The cast throws if o is not a d_Zone. The main table is bound before the refresh so that
		/// ActObject can return a selection.
		/// </summary>
		public override void setData(object o)
		{
			dz = (d_Zone)o;
			base.set_Data(o, SC_ProgData.d);
			editTable_Main.setData_cBasicArrayList(SC_ProgData.d.ListUtilisationPatternVentilation, 0, 0);
			set_editTable_OptionalData();
		}

		/// <summary>
		/// Re-reads the selection, results and usage list each time this tab is shown.
		/// </summary>
		public override void YourTabSelected()
		{
			set_editTable_OptionalData();
		}

		public void set_editTable_OptionalData()
		{
			vp = (dPH_UtilisationPatternVentilation)editTable_Main.ActObject();
			if (vp != null)
			{
				setCaption_editTable_OptionalData(vp);
				editTable_Operation.Invalidate();
				dVariant_PH pH_Variant = dz.pVar.PH_Variant;
				// The PHIUS 2018 branch omits VolumetricAirDemand, giving five rows instead of
				// six. Offsets stay fixed from HintNrFirstFree, so a value of 10 reads outputs 10,
				// 11, 13, 14 and 15.
				if (SC_ProgData.isPHIUS2018input(dz.pVar))
				{
					editTableRes.setData_ArraycBasic_AddFirstColumn(new object[]
					{
						pH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.SupplyAirDemand_m3_h, enum_SF.s, vp.HintNrFirstFree),
						pH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.TotalExtractAirDemand_m3_h, enum_SF.s, vp.HintNrFirstFree + 1),
						pH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.DesignAirFlowRate_Max_m3_h, enum_SF.s, vp.HintNrFirstFree + 3),
						pH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.AverageAirFlowRate_m3_h, enum_SF.s, vp.HintNrFirstFree + 4),
						pH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.AverageAirChangeRate_1_h, enum_SF.s, vp.HintNrFirstFree + 5)
					}, 0);
				}
				else
				{
					editTableRes.setData_ArraycBasic_AddFirstColumn(new object[]
					{
						pH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.SupplyAirDemand_m3_h, enum_SF.s, vp.HintNrFirstFree),
						pH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.TotalExtractAirDemand_m3_h, enum_SF.s, vp.HintNrFirstFree + 1),
						pH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.VolumetricAirDemand_m3_h, enum_SF.s, vp.HintNrFirstFree + 2),
						pH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.DesignAirFlowRate_Max_m3_h, enum_SF.s, vp.HintNrFirstFree + 3),
						pH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.AverageAirFlowRate_m3_h, enum_SF.s, vp.HintNrFirstFree + 4),
						pH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.AverageAirChangeRate_1_h, enum_SF.s, vp.HintNrFirstFree + 5)
					}, 0);
				}
			}
			// With no selection only the panel is hidden; the caption, label and results keep
			// their last contents.
			if (vp == null)
			{
				panel1.Visible = false;
				return;
			}
			label1.Text = "";
			ArrayList arrayList = new ArrayList();
			// Fills arrayList with the names of objects using vp, which are cast to string below;
			// the two out strings are not used here.
			SC_ProgData.d.GetListOfUsedObjects(dz, vp, arrayList, out string text, out string text2);
			if (arrayList.Count > 0)
			{
				checked
				{
					// Each name goes on its own line, so the label text ends with a newline.
					for (int i = 0; i < arrayList.Count; i++)
					{
						Label label = label1;
						label.Text = label.Text + (string)arrayList[i] + "\n";
					}
					panel1.Visible = true;
				}
			}
			else
			{
				panel1.Visible = false;
			}
		}

		/// <summary>
		/// Column 1 shows fixed row text. Columns 2 and 3 map to ACRcalculation columns 0 and 1, so
		/// row 2, column 3 reads vp.ACRcalculation[2, 1].
		/// </summary>
		private void editTable_Operation_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			if (col == 1)
			{
				o = dPH_UtilisationPatternVentilation.getRowText_ARCcalc(true, indexData);
			}
			else if (vp == null)
			{
				o = "";
			}
			else
			{
				o = vp.ACRcalculation[indexData, checked(col - 2)];
			}
		}

		private void editTable_Main_OnChangeObjectSelected(object oData)
		{
			set_editTable_OptionalData();
		}

		/// <summary>
		/// Only columns 1 to 3 are filled; any other column leaves o unchanged.
		/// </summary>
		private void editTable_Main_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			dPH_UtilisationPatternVentilation dPH_UtilisationPatternVentilation = (dPH_UtilisationPatternVentilation)oData;
			if (dPH_UtilisationPatternVentilation != null)
			{
				switch (col)
				{
				case 1:
					o = dPH_UtilisationPatternVentilation.Name;
					break;
				case 2:
					o = dPH_UtilisationPatternVentilation.OperatingDays;
					break;
				case 3:
					o = dPH_UtilisationPatternVentilation.OperatingWeeks;
					break;
				}
			}
		}

		/// <summary>
		/// Only the cell at row 1 of column 3 is read-only.
		/// </summary>
		private void editTable_Operation_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
		{
			ReadOnly = false;
			switch (col)
			{
			case 3:
				if (row == 1)
				{
					ReadOnly = true;
				}
				break;
			}
		}

		/// <summary>
		/// With a non-empty name, the caption becomes "Additional data: name" and labelUsing
		/// becomes "Pattern: name" followed by a line "is used in:". The name is left out when
		/// oData is null or its name is empty.
		/// </summary>
		public void setCaption_editTable_OptionalData(object oData)
		{
			dPH_UtilisationPatternVentilation dPH_UtilisationPatternVentilation = (dPH_UtilisationPatternVentilation)oData;
			string text = SC_D.tr("Additional data");
			labelUsing.Text = SC_D.tr("Pattern");
			if (dPH_UtilisationPatternVentilation != null && dPH_UtilisationPatternVentilation.Name.s != "")
			{
				text = text + ": " + dPH_UtilisationPatternVentilation.Name.s;
				Label label = labelUsing;
				label.Text = label.Text + ": " + dPH_UtilisationPatternVentilation.Name.s;
			}
			editTable_Operation.Caption = text;
			Label label2 = labelUsing;
			label2.Text = label2.Text + "\n" + SC_D.tr("is used in") + ":";
		}

		/// <summary>
		/// Only name edits change the captions, but every edit can change the computed results.
		/// </summary>
		private void editTable_Main_onDataChanged(int indexData, object oData, int col)
		{
			if (col == 1)
			{
				setCaption_editTable_OptionalData(oData);
			}
			editTableRes.Invalidate();
		}

		private void editTable_Main_OnCanDeleteObject(int indexData, object oData, ref bool CanDelete)
		{
			// Deletion is allowed only when SC_ProgData.CanDeleteObject permits it.
			CanDelete = SC_ProgData.CanDeleteObject(oData, -1);
		}

		private void editTable_Operation_onDataChanged(int indexData, object oData, int col)
		{
			editTableRes.Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and subscribes the cell, change, selection and delete handlers. The
		/// "xx" column titles are placeholders that the constructor replaces.
		/// </summary>
		private void InitializeComponent()
		{
			editTable_Main = new MelmeLio.EditTable();
			editTable_Operation = new MelmeLio.EditTable();
			editTableRes = new MelmeLio.EditTable();
			panel1 = new System.Windows.Forms.Panel();
			label1 = new System.Windows.Forms.Label();
			labelUsing = new System.Windows.Forms.Label();
			panel1.SuspendLayout();
			base.SuspendLayout();
			editTable_Main.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			editTable_Main.AdjustHeightToCount = false;
			editTable_Main.Always_SelectedRow = true;
			editTable_Main.BackColor = System.Drawing.SystemColors.Control;
			editTable_Main.Button_Copy = true;
			editTable_Main.Button_Delete = true;
			editTable_Main.Button_Insert = true;
			editTable_Main.Button_New = true;
			editTable_Main.Caption = "";
			editTable_Main.Column_Titles = new string[5]
			{
				"xx",
				"xx",
				"xx",
				" ",
				" "
			};
			editTable_Main.Column_Width = new int[4]
			{
				200,
				105,
				105,
				90
			};
			editTable_Main.ComboBox_toolStrip = true;
			editTable_Main.Count_Columns = 3;
			editTable_Main.Count_Rows = 7;
			editTable_Main.FirstColumn_Numbers = false;
			editTable_Main.Fit_CountRows_ToHeight = false;
			editTable_Main.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			editTable_Main.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			editTable_Main.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			editTable_Main.ForeColor = System.Drawing.SystemColors.ControlText;
			editTable_Main.Height_Heading = 60;
			editTable_Main.Label_toolStrip = true;
			editTable_Main.Location = new System.Drawing.Point(6, 12);
			editTable_Main.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			editTable_Main.MaxLength_EditString = 100;
			editTable_Main.MoveRow_UpDown = false;
			editTable_Main.Name = "editTable_Main";
			editTable_Main.Notify_Changes = true;
			editTable_Main.ScrollBar_Always = false;
			editTable_Main.Size = new System.Drawing.Size(505, 231);
			editTable_Main.TabIndex = 2;
			editTable_Main.TextPosition_HeadingCells = new int[1]
			{
				1
			};
			editTable_Main.Tool_Strip = true;
			editTable_Main.Translate_Caption = true;
			editTable_Main.Translate_ColumnTitles = true;
			editTable_Main.Width_Design = 505;
			editTable_Main.OnGetInfoCell_Object += editTable_Main_OnGetInfoCell_Object;
			editTable_Main.onDataChanged += editTable_Main_onDataChanged;
			editTable_Main.OnChangeObjectSelected += editTable_Main_OnChangeObjectSelected;
			editTable_Main.OnCanDeleteObject += editTable_Main_OnCanDeleteObject;
			editTable_Operation.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			editTable_Operation.AdjustHeightToCount = false;
			editTable_Operation.Always_SelectedRow = false;
			editTable_Operation.BackColor = System.Drawing.SystemColors.Control;
			editTable_Operation.Button_Copy = false;
			editTable_Operation.Button_Delete = false;
			editTable_Operation.Button_Insert = false;
			editTable_Operation.Button_New = false;
			editTable_Operation.Caption = "xx";
			editTable_Operation.Column_Titles = new string[3]
			{
				"xx",
				"xx",
				"xx"
			};
			editTable_Operation.Column_Width = new int[3]
			{
				200,
				105,
				105
			};
			editTable_Operation.ComboBox_toolStrip = false;
			editTable_Operation.Count_Columns = 3;
			editTable_Operation.Count_Rows = 4;
			editTable_Operation.FirstColumn_Numbers = false;
			editTable_Operation.Fit_CountRows_ToHeight = false;
			editTable_Operation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			editTable_Operation.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			editTable_Operation.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			editTable_Operation.ForeColor = System.Drawing.SystemColors.ControlText;
			editTable_Operation.Height_Heading = 60;
			editTable_Operation.Label_toolStrip = false;
			editTable_Operation.Location = new System.Drawing.Point(6, 423);
			editTable_Operation.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			editTable_Operation.MaxLength_EditString = 100;
			editTable_Operation.MoveRow_UpDown = false;
			editTable_Operation.Name = "editTable_Operation";
			editTable_Operation.Notify_Changes = true;
			editTable_Operation.ScrollBar_Always = false;
			editTable_Operation.Size = new System.Drawing.Size(414, 183);
			editTable_Operation.TabIndex = 14;
			editTable_Operation.TextPosition_HeadingCells = new int[1]
			{
				1
			};
			editTable_Operation.Tool_Strip = false;
			editTable_Operation.Translate_Caption = true;
			editTable_Operation.Translate_ColumnTitles = true;
			editTable_Operation.Width_Design = 414;
			editTable_Operation.OnGetInfoCell_Object += editTable_Operation_OnGetInfoCell_Object;
			editTable_Operation.OnGetInfoCell_ReadOnly += editTable_Operation_OnGetInfoCell_ReadOnly;
			editTable_Operation.onDataChanged += editTable_Operation_onDataChanged;
			editTableRes.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			editTableRes.AdjustHeightToCount = false;
			editTableRes.Always_SelectedRow = false;
			editTableRes.BackColor = System.Drawing.SystemColors.Control;
			editTableRes.Button_Copy = false;
			editTableRes.Button_Delete = false;
			editTableRes.Button_Insert = false;
			editTableRes.Button_New = false;
			editTableRes.Caption = "Intermediate results";
			editTableRes.Column_Titles = new string[2]
			{
				"Column1",
				"Column2"
			};
			editTableRes.Column_Width = new int[2]
			{
				305,
				105
			};
			editTableRes.ComboBox_toolStrip = false;
			editTableRes.Count_Columns = 2;
			editTableRes.Count_Rows = 6;
			editTableRes.FirstColumn_Numbers = false;
			editTableRes.Fit_CountRows_ToHeight = false;
			editTableRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			editTableRes.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			editTableRes.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			editTableRes.ForeColor = System.Drawing.SystemColors.ControlText;
			editTableRes.Height_Heading = 0;
			editTableRes.Label_toolStrip = false;
			editTableRes.Location = new System.Drawing.Point(6, 248);
			editTableRes.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			editTableRes.MaxLength_EditString = 100;
			editTableRes.MoveRow_UpDown = false;
			editTableRes.Name = "editTableRes";
			editTableRes.Notify_Changes = true;
			editTableRes.ScrollBar_Always = false;
			editTableRes.Size = new System.Drawing.Size(414, 171);
			editTableRes.TabIndex = 23;
			editTableRes.TextPosition_HeadingCells = new int[1]
			{
				1
			};
			editTableRes.Tool_Strip = false;
			editTableRes.Translate_Caption = true;
			editTableRes.Translate_ColumnTitles = false;
			editTableRes.Width_Design = 414;
			panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			panel1.Controls.Add(label1);
			panel1.Controls.Add(labelUsing);
			panel1.Location = new System.Drawing.Point(424, 249);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(698, 374);
			panel1.TabIndex = 24;
			label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			label1.Location = new System.Drawing.Point(7, 43);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(687, 328);
			label1.TabIndex = 1;
			label1.Text = "label1";
			labelUsing.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			labelUsing.ForeColor = System.Drawing.SystemColors.HotTrack;
			labelUsing.Location = new System.Drawing.Point(6, 4);
			labelUsing.Name = "labelUsing";
			labelUsing.Size = new System.Drawing.Size(685, 36);
			labelUsing.TabIndex = 0;
			labelUsing.Text = "label1";
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			base.ClientSize = new System.Drawing.Size(1128, 625);
			base.Controls.Add(panel1);
			base.Controls.Add(editTableRes);
			base.Controls.Add(editTable_Operation);
			base.Controls.Add(editTable_Main);
			base.Name = "FormPH_Rooms_UtilPatternVent";
			base.Controls.SetChildIndex(editTable_Main, 0);
			base.Controls.SetChildIndex(editTable_Operation, 0);
			base.Controls.SetChildIndex(editTableRes, 0);
			base.Controls.SetChildIndex(panel1, 0);
			panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
