using RS_Forms;

namespace Building_3D;

public partial class Form_AttachedZones : Form_BaseIntDialog
{
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			var container = components;
			container.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.editTable_Zones = new MelmeLio.EditTable();
		base.SuspendLayout();
		this.editTable_Zones.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
		this.editTable_Zones.AdjustHeightToCount = false;
		this.editTable_Zones.Always_SelectedRow = false;
		this.editTable_Zones.BackColor = System.Drawing.SystemColors.Control;
		this.editTable_Zones.Button_Copy = false;
		this.editTable_Zones.Button_Delete = true;
		this.editTable_Zones.Button_Insert = false;
		this.editTable_Zones.Button_New = true;
		this.editTable_Zones.Caption = "Attached zones";
		this.editTable_Zones.Column_Titles = new string[4] { "Nr.", "Name", "Type", " " };
		this.editTable_Zones.Column_Width = new int[4] { 30, 300, 170, 100 };
		this.editTable_Zones.ComboBox_toolStrip = false;
		this.editTable_Zones.Count_Columns = 3;
		this.editTable_Zones.Count_Rows = 6;
		this.editTable_Zones.FirstColumn_Numbers = true;
		this.editTable_Zones.Fit_CountRows_ToHeight = false;
		this.editTable_Zones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.editTable_Zones.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f);
		this.editTable_Zones.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f);
		this.editTable_Zones.ForeColor = System.Drawing.SystemColors.ControlText;
		this.editTable_Zones.Height_Heading = 44;
		this.editTable_Zones.Label_toolStrip = false;
		this.editTable_Zones.Location = new System.Drawing.Point(6, 6);
		this.editTable_Zones.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
		this.editTable_Zones.MaxLength_EditString = 100;
		this.editTable_Zones.Name = "editTable_Zones";
		this.editTable_Zones.Notify_Changes = false;
		this.editTable_Zones.ScrollBar_Always = false;
		this.editTable_Zones.Size = new System.Drawing.Size(615, 222);
		this.editTable_Zones.TabIndex = 2;
		this.editTable_Zones.TextPosition_HeadingCells = new int[1] { 1 };
		this.editTable_Zones.Tool_Strip = true;
		this.editTable_Zones.Translate_Caption = true;
		this.editTable_Zones.Translate_ColumnTitles = true;
		this.editTable_Zones.Width_Design = 615;
		this.editTable_Zones.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(editTable_Zones_OnGetInfoCell_Object);
		this.editTable_Zones.onDataChanged += new MelmeLio.EditTable.DataChanged(editTable_Zones_onDataChanged);
		this.editTable_Zones.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(editTable_Zones_OnAfterButtonNewClicked);
		this.editTable_Zones.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(editTable_Zones_OnAfterButtonNewClicked);
		this.editTable_Zones.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(editTable_Zones_onDoubleMouseClick);
		this.editTable_Zones.OnCanDeleteObject += new MelmeLio.EditTable.CanDeleteObject(editTable_Zones_OnCanDeleteObject);
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		base.ClientSize = new System.Drawing.Size(632, 242);
		base.Controls.Add(this.editTable_Zones);
		base.Name = "Form_AttachedZones";
		base.Controls.SetChildIndex(this.editTable_Zones, 0);
		base.ResumeLayout(false);
	}
}
