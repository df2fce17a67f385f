/*
 * Shows a zone's exhaust vents in an editable table with per-vent name, type, flow rate and run
 * times, and draws two total boxes under the table. setData takes a d_Zone and binds the vent list
 * of its PH_Zone to the table. The table then asks editTable_ListVents_OnGetInfoCell_Object for
 * each cell's value, and that callback also stores the vent it was given in dev.
 * editTable_ListVents_OnAfterPaint reads the daily totals from dev, so nothing extra is drawn
 * until at least one cell has been queried.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using MelmeLio;
using BranoRia;
using RS_Output;
using RS_Forms;

namespace Building_3D
{
    public class FormPH_ExhaustVent : Form_BaseIntDialog
    {
        /// <summary>
        /// Holds the vent from the most recent cell query; the after-paint handler reads the daily
        /// totals from it.
        /// </summary>
        private dPH_ExhaustrVent dev;
        
        private EditTable editTable_ListVents;

       
        private IContainer components = null;

        public FormPH_ExhaustVent()
        {
            this.InitializeComponent();
            this.HelpID = 1404;
            this.editTable_ListVents.allowScaleColumnWidth = false;
            // Replaces the designer's placeholder titles. The flow-rate column carries
            // UNITid.Airflow_m3h so its heading follows the active unit system, and both run-time
            // columns carry a "[min]" suffix.
            this.editTable_ListVents.Column_Titles = SC_D.ssGener((object)"#", (object)"Name", (object)"#", (object)"Type", (object)"#", (object)"Exhaust volume~flow rate", (object)"~", (object)UNITid.Airflow_m3h, (object)"#", (object)"Run time~per year", false, (object)"\n[min]", (object)"#", (object)"Run time~per day", false, (object)"\n[min]", (object)"#", (object)" ");
        }

        public override void setData(object o)
        {
            d_Zone dZone = (d_Zone)o;
            dPH_Zone phZone = dZone.PH_Zone;
            this.set_Data(o);
            // The list is bound through the cast to C_BasicArrayList, and rows are edited in place
            // in the zone's data.
            this.editTable_ListVents.setData_cBasicArrayList((C_BasicArrayList)phZone.ListPHExhaustVent, 0, 0, Num_GetObjects.PH);
        }

        /// <summary>
        /// Fills o for columns 1 to 5 from the row's vent; any other column leaves o as the table
        /// supplied it.
        /// </summary>
        private void editTable_ListVents_OnGetInfoCell_Object(
          int indexData,
          object oData,
          int row,
          int col,
          ref object o)
        {
            this.dev = (dPH_ExhaustrVent)oData;
            if (col == 1)
                o = (object)this.dev.Name;
            else if (col == 2)
                o = (object)this.dev.SelectionType;
            else if (col == 3)
                o = (object)this.dev.ExhaustVolumeFlowRate_m3_h;
            else if (col == 4)
            {
                // When SelectionType is 3, the editable yearly run-time field is returned.
                // Otherwise a calculated read-only value is shown instead.
                if (this.dev.SelectionType.Val == (short)3)
                {
                    o = (object)this.dev.RunTimePerYear_min;
                }
                else {
                    // Checked addition, so an overflowing hint number throws instead of wrapping.
                    int num = checked(this.dev.HintNrFirstFree + 2);
                    // Formats to at most two decimals, e.g. 3.456 becomes "3.46" and 12.0 becomes
                    // "12".
                    o = (object)SC_D.BDD((object)SC_D.DoubleToString(this.dev.OutRunTimePerYear, "#0.##"), num);
                }
            }
            else if (col == 5)
                o = (object)SC_D.BDD((object)SC_D.DoubleToString(this.dev.OutRunTimePerDay, "#0.##"), checked(this.dev.HintNrFirstFree + 3));
        }

        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            base.DoDefault(BaseDialogDefault);
            // Only a Listing default needs a repaint, because the drawn totals are not table
            // cells.
            if (BaseDialogDefault != Num_BaseDialogDefault.Listing)
                return;
            this.editTable_ListVents.Invalidate();
        }

        private void editTable_ListVents_OnAfterPaint(Graphics g)
        {
            // dev is still null before the first cell query, and then there are no totals to show.
            if (this.dev == null)
                return;
            Rectangle rectangle;
            StringFormat stringFormat = new StringFormat()
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Center
            };
            int bottomTable = this.editTable_ListVents.BottomTable;
            int heightRows = this.editTable_ListVents.HeightRows;
            TableCell tableCell = (TableCell)this.editTable_ListVents.CellsHeading[2];
            int left = tableCell.rect.Left;
            int rightRows = this.editTable_ListVents.RightRows;
            // The first box starts at the left edge of heading cell 2, spans to the right edge of
            // the rows, and sits directly below the last row with one row's height.
            rectangle = new Rectangle(left, bottomTable, rightRows - left, heightRows);
            g.DrawRectangle(SC_EditTable.penShadowColor, rectangle);
            g.DrawString(SC_D.DoubleToString(this.dev.OutDailyExhaustTotal_m3, "#0.##", UNITid.Volume_m3), this.Font, SC_EditTable.brushForeColor, (RectangleF)rectangle, stringFormat);
            checked {
                // Each caption is placed 3 px left of and 3 px below its box's top-left corner.
                RS_Output.C_Draw.DrawTextSpecial(left - 3, bottomTable + 3, "#S|" + SC_D.tr("Daily exhaust") + " " + SC_D.sUnit(UNITid.Volume_m3, true), 2, 0, SC_EditTable.FontNormal, SC_EditTable.FontSmall, SC_EditTable.FontGreek, SC_EditTable.FontGreekSmall, g);
                // The second box, for the flow-rate total, is stacked one row height below the
                // first.
                int num4 = bottomTable + heightRows;
                rectangle = new Rectangle(left, num4, rightRows - left, heightRows);
                g.DrawRectangle(SC_EditTable.penShadowColor, rectangle);
                g.DrawString(SC_D.DoubleToString(this.dev.OutDailyExhaustRateTotal_m3, "#0.##", UNITid.Airflow_m3h), this.Font, SC_EditTable.brushForeColor, (RectangleF)rectangle, stringFormat);
                RS_Output.C_Draw.DrawTextSpecial(left - 3, num4 + 3, "#S|" + SC_D.tr("Daily exhaust rate") + " " + SC_D.sUnit(UNITid.Airflow_m3h, true), 2, 0, SC_EditTable.FontNormal, SC_EditTable.FontSmall, SC_EditTable.FontGreek, SC_EditTable.FontGreekSmall, g);
                // These two vertical lines, at the box's left and right edges, frame the covered
                // columns from the heading bottom to the table bottom.
                g.DrawLine(SC_EditTable.penShadowColor, left, this.editTable_ListVents.BottomHeading, left, this.editTable_ListVents.BottomTable);
            }
            g.DrawLine(SC_EditTable.penShadowColor, rightRows, this.editTable_ListVents.BottomHeading, rightRows, this.editTable_ListVents.BottomTable);
            // The StringFormat is created on each paint, so it is disposed here.
            stringFormat.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column titles set here are placeholders that the constructor
        /// overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_ListVents = new EditTable();
            this.SuspendLayout();
            this.editTable_ListVents.AccessibleRole = AccessibleRole.Dialog;
            this.editTable_ListVents.AdjustHeightToCount = false;
            this.editTable_ListVents.Always_SelectedRow = true;
            this.editTable_ListVents.BackColor = SystemColors.Control;
            this.editTable_ListVents.Button_Copy = true;
            this.editTable_ListVents.Button_Delete = true;
            this.editTable_ListVents.Button_Insert = true;
            this.editTable_ListVents.Button_New = true;
            this.editTable_ListVents.Caption = "";
            this.editTable_ListVents.Column_Titles = new string[5]
            {
        "xx",
        "xx",
        "xx",
        " ",
        " "
            };
            this.editTable_ListVents.Column_Width = new int[8]
            {
        180,
        170,
        120,
        90,
        90,
        90,
        90,
        90
            };
            this.editTable_ListVents.ComboBox_toolStrip = true;
            this.editTable_ListVents.Count_Columns = 5;
            this.editTable_ListVents.Count_Rows = 8;
            this.editTable_ListVents.FirstColumn_Numbers = false;
            this.editTable_ListVents.Fit_CountRows_ToHeight = false;
            this.editTable_ListVents.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.editTable_ListVents.Font_Caption = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.editTable_ListVents.Font_RowTitle = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.editTable_ListVents.ForeColor = SystemColors.ControlText;
            this.editTable_ListVents.Height_Heading = 60;
            this.editTable_ListVents.Label_toolStrip = true;
            this.editTable_ListVents.Location = new Point(14, 15);
            this.editTable_ListVents.Margin = new Padding(2, 3, 2, 3);
            this.editTable_ListVents.MaxLength_EditString = 100;
            this.editTable_ListVents.MoveRow_UpDown = false;
            this.editTable_ListVents.Name = "editTable_ListVents";
            this.editTable_ListVents.Notify_Changes = true;
            this.editTable_ListVents.ScrollBar_Always = false;
            this.editTable_ListVents.Size = new Size(744, 321);
            this.editTable_ListVents.TabIndex = 3;
            this.editTable_ListVents.TextPosition_HeadingCells = new int[1]
            {
        1
            };
            this.editTable_ListVents.Tool_Strip = true;
            this.editTable_ListVents.Translate_Caption = true;
            this.editTable_ListVents.Translate_ColumnTitles = true;
            this.editTable_ListVents.Width_Design = 744;
            this.editTable_ListVents.OnGetInfoCell_Object += new EditTable.GetInfoCell(this.editTable_ListVents_OnGetInfoCell_Object);
            this.editTable_ListVents.OnAfterPaint += new EditTable.AfterPaint(this.editTable_ListVents_OnAfterPaint);
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.ClientSize = new Size(861, 349);
            this.Controls.Add((Control)this.editTable_ListVents);
            this.Name = "FormPH_ExhaustVent";
            this.Controls.SetChildIndex((Control)this.editTable_ListVents, 0);
            this.ResumeLayout(false);
        }
    }
}
