/*
 * Tests MelmeLio.EditTable bound to a calculator row list inside a plain shown form, the way
 * dialogs bind it. Each test builds its table with Table and then drives it through Control's
 * protected OnPaint, OnMouseDown, OnMouseUp and OnKeyDown, called by reflection. Shown paints into
 * an off-screen bitmap and records every cell text the table reports. That paint also lays out
 * et.Cells, whose rectangles ClickCell uses, so every click must follow a paint. A static
 * change-notify hook gathers the senders of data changes in one static list that all tests share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Calculator;
using TallaNia;
using Xunit;

// MelmeLio.EditTable bound to a list, as the dialogs bind it (here to the calculator's rows).
public class EditTableTests : IDisposable
{
    /// <summary>
    /// The form made by the latest Table call; each test calls Table once, and Dispose closes that
    /// form with its table.
    /// </summary>
    Form f;
    public void Dispose() => f?.Dispose();

    /// <summary>
    /// Static, so it collects notifications from every table; tests clear it right before the edit
    /// they check, so earlier edits do not count.
    /// </summary>
    static readonly List<object> notified = new List<object>();
    /// <summary>
    /// The static constructor installs the hook once, before the first test of this class runs.
    /// </summary>
    static EditTableTests() { SC_D.setNotifyChange_((sender, o) => notified.Add(sender)); }

    /// <summary>
    /// Finds the non-public method declared on Control and invokes it on c; reflection dispatches a
    /// virtual method to the override, so EditTable's own handler runs.
    /// </summary>
    static void Call(Control c, string method, EventArgs e) =>
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });

    /// <summary>
    /// Gives the cell texts in paint order, so callers can compare them with expected lists, e.g.
    /// "2*3", "wall", "4", "door" for two rows.
    /// </summary>
    static List<string> Shown(EditTable et)
    {
        var shown = new List<string>();
        EditTable.AfterPaintCell h = (i, oData, o, s, ro, nt, tc, g) => shown.Add(s);
        et.OnAfterPaintCell += h;
        using (var b = new Bitmap(et.Width, et.Height))
        using (var g = Graphics.FromImage(b)) Call(et, "OnPaint", new PaintEventArgs(g, et.ClientRectangle));
        // Removing the handler keeps later paints from adding to this list.
        et.OnAfterPaintCell -= h;
        return shown;
    }

    /// <summary>
    /// Single throws if the last paint laid out no cell, or several, at row and col; the press and
    /// release land 3 px inside the cell's top-left corner.
    /// </summary>
    static void ClickCell(EditTable et, int row, int col)
    {
        TableCell tc = et.Cells.Cast<TableCell>().Single(c => c.row == row && c.col == col);
        Call(et, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, tc.rect.X + 3, tc.rect.Y + 3, 0));
        Call(et, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, tc.rect.X + 3, tc.rect.Y + 3, 0));
    }

    static void Press(EditTable et, string button) =>
        et.Controls.OfType<ToolStrip>().Single().Items[button].PerformClick();

    static d_CalculatorData Row(string expression, string comment)
    {
        var d = new d_CalculatorData();
        d.expression.s = expression;
        d.comment.s = comment;
        return d;
    }

    /// <summary>
    /// Builds a shown form so the table has a handle and a real size. The cell callback maps column
    /// 1 to the row's expression and any other column to its comment, so cell (2, 2) edits
    /// list[1].comment.
    /// </summary>
    EditTable Table(List_CalculatorData list, int min, int_b selected = null)
    {
        f = new Form();
        var et = new EditTable
        {
            Count_Columns = 2, Count_Rows = 8, Column_Width = new[] { 80, 80, 70 }, Tool_Strip = true,
            Button_New = true, Button_Delete = true, MoveRow_UpDown = true, Always_SelectedRow = true, Size = new Size(300, 250)
        };
        f.Controls.Add(et);
        f.Show();
        et.OnGetInfoCell_Object += (int i, object oData, int row, int col, ref object o) =>
            o = col == 1 ? ((d_CalculatorData)oData).expression : ((d_CalculatorData)oData).comment;
        // A selected value binds the table in selection mode, where the test's int_b(-1) means no
        // row is selected; otherwise min is handed over as the minimum row count that Delete
        // keeps.
        if (selected != null) et.setData_cint_cBasicArrayList(selected, list);
        else et.setData_cBasicArrayList(list, min, 0);
        // This first paint lays out the cells, so tests can click right after Table returns.
        Shown(et);
        return et;
    }

    [Fact]
    public void BoundList_ShowsRows_EditWritesBack_NewAndDeleteChangeList_NotifiesChanges()
    {
        var list = new List_CalculatorData { Row("2*3", "wall"), Row("4", "door") };
        EditTable et = Table(list, 0);
        Assert.Equal(new[] { "2*3", "wall", "4", "door" }, Shown(et));

        // Row 2, column 2 is "door"; the click opens the text box editor on it.
        ClickCell(et, 2, 2);
        notified.Clear();
        // Setting the editor's text writes through to the bound object at once, with the table as
        // the notifying sender.
        et.Controls.OfType<LinkedTextBox>().Single().Text = "window";
        Assert.Equal("window", ((d_CalculatorData)list[1]).comment.s);
        Assert.Contains(et, notified);

        et.Notify_Changes = false;
        notified.Clear();
        et.Controls.OfType<LinkedTextBox>().Single().Text = "gate";
        Assert.DoesNotContain(et, notified);

        Press(et, "bNew");
        Assert.Equal(3, list.Count);
        // A new row is appended at the end with an empty expression.
        Assert.Equal("", ((d_CalculatorData)list[2]).expression.s);

        object first = list[0];
        ClickCell(et, 1, 1);
        Press(et, "bDelete");
        Assert.Equal(2, list.Count);
        Assert.DoesNotContain(first, list.Cast<object>());
    }

    [Fact]
    public void Delete_StopsAtMinimumCount_UpSwapsRowsAndReportsMove()
    {
        var list = new List_CalculatorData { Row("1", "a"), Row("2", "b") };
        // A minimum of 2 with two rows, so Delete must keep both.
        EditTable et = Table(list, 2);
        int[] moved = null;
        et.OnRowMoved += (prev, act) => moved = new[] { prev, act };

        ClickCell(et, 2, 1);
        Press(et, "bDelete");
        Assert.Equal(2, list.Count);

        object second = list[1];
        Press(et, "bUp");
        Assert.Same(second, list[0]);
        // Moving row index 1 up reports previous index 1 and new index 0, and the current index
        // follows the row.
        Assert.Equal(new[] { 1, 0 }, moved);
        Assert.Equal(0, et.ActIndex());
    }

    [Fact]
    public void ArrowKeys_MoveToTheNextEditableCell()
    {
        var list = new List_CalculatorData { Row("2*3", "wall"), Row("4", "door") };
        EditTable et = Table(list, 0);
        var box = et.Controls.OfType<LinkedTextBox>().Single();
        // Row 2, column 1 holds "4"; Right goes to "door" in the same row, Left back.
        ClickCell(et, 2, 1);
        Assert.Equal("4", box.Text);

        Call(et, "OnKeyDown", new KeyEventArgs(Keys.Right));
        Assert.Equal("door", box.Text);
        Call(et, "OnKeyDown", new KeyEventArgs(Keys.Left));
        Assert.Equal("4", box.Text);
    }

    [Fact]
    public void RightKeyInTheTextBox_MovesTheCaretMidText_AndTheCellOnlyAtTheEnd()
    {
        var list = new List_CalculatorData { Row("4", "door"), Row("2*3", "wall") };
        EditTable et = Table(list, 0);
        var box = et.Controls.OfType<LinkedTextBox>().Single();
        ClickCell(et, 2, 1);

        // With the caret at 1 of "2*3" Right only moves the caret; only at 3, the end, does it
        // leave for the next cell, "wall".
        box.Select(1, 0);
        Call(box, "OnKeyDown", new KeyEventArgs(Keys.Right));
        Assert.Equal("2*3", box.Text);
        box.Select(3, 0);
        Call(box, "OnKeyDown", new KeyEventArgs(Keys.Right));
        Assert.Equal("wall", box.Text);
    }

    [Fact]
    public void DrawText_RightPosition_EndsTheTextInsideTheArea()
    {
        EditTable et = Table(new List_CalculatorData(), 0);
        using (var b = new Bitmap(200, 30))
        using (var g = Graphics.FromImage(b))
        {
            g.Clear(Color.White);
            // Text drawn right-aligned in a 100 px area from x 0; every dark pixel (red below 128)
            // must lie left of x 100.
            et.DrawText(g, "wall", 2, 0, 0, 100, 30);
            var inked = Enumerable.Range(0, 200).Where(x => Enumerable.Range(0, 30).Any(y => b.GetPixel(x, y).R < 128)).ToList();
            Assert.NotEmpty(inked);
            Assert.True(inked.Max() < 100, "text ends at x " + inked.Max());
        }
    }

    [Fact]
    public void SelectionMode_NothingSelected_ScrollBarScrollsTheList()
    {
        var list = new List_CalculatorData();
        for (int n = 0; n < 12; n++) list.Add(Row(n.ToString(), "row " + n));
        // Twelve rows in eight visible rows, with nothing selected.
        EditTable et = Table(list, 0, new int_b(-1));
        var bar = et.Controls.OfType<VScrollBar>().Single();

        // Scrolling by 3 makes painting start at the fourth row, so the first two texts are "3"
        // and "row 3".
        bar.Value = 3;
        Assert.Equal(3, bar.Value);
        Assert.Equal(new[] { "3", "row 3" }, Shown(et).Take(2));
    }

    [Fact]
    public void SetColumns_ReadsWidthsAndTitles_LastEntrySizesToolStrip()
    {
        var et = new EditTable { Tool_Strip = true };
        // "#" starts an entry with its width and title, "~" adds a further title line; three
        // entries give three widths and titles, yet Count_Columns is 2, the last entry, ended by
        // false, sizing the tool strip.
        et.setColumns("#", 30, "Nr.", "#", 120, "Name", "~", "of row", "#", 78, false, " ");
        Assert.Equal(new[] { 30, 120, 78 }, et.Column_Width);
        Assert.Equal(new[] { "Nr.", "Name\nof row", " " }, et.Column_Titles);
        Assert.Equal(2, et.Count_Columns);
    }
}
