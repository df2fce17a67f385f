/*
 * Puts each linked control of TallaNia, or EvreNia's point editor, on a shown form and binds it to
 * a value object. Each test checks both directions: what the control shows and what it writes
 * back. OnForm keeps the form in f so Dispose frees it after the test. The hint test writes small
 * binary .lah files and reads them through SC_ToolTip.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoRia;
using Building_3D.Tests;
using EvreNia;
using TallaNia;
using Xunit;

// The linked controls of TallaNia and the point editor of EvreNia, bound as the dialogs bind them.
public class LinkedControlsTests : IDisposable
{
    Form f;

    /// <summary>
    /// Returns the control itself, so a test can create, place and keep it in one expression.
    /// </summary>
    T OnForm<T>(T c) where T : Control
    {
        f = new Form();
        f.Controls.Add(c);
        f.Show();
        return c;
    }

    public void Dispose() => f?.Dispose();

    [Fact]
    public void TextBox_ShowsActiveUnits_WritesSI_RefusesNonNumbers()
    {
        TUnitSystem us = SC_D.UnitSystem;
        try
        {
            // IP is set before the value is bound, so 20 °C shows as 68. Typing 86 stores (86 -
            // 32) / 1.8 = 30 in SI.
            SC_D.UnitSystem = TUnitSystem.usIP;
            var t = new String_NV("Temperature", UNITid.C__F, 20.0);
            var box = OnForm(new LinkedTextBox());
            box.setData(t);
            Assert.Equal("68", box.Text);
            box.Text = "86";
            Assert.Equal(30.0, t.Val, 6);
            // Text that is no number is taken back to the last good text, and the value stays OK
            // at 30.
            box.Text = "abc";
            Assert.Equal("86", box.Text);
            Assert.True(t.OK);
            Assert.Equal(30.0, t.Val, 6);
        }
        finally { SC_D.UnitSystem = us; }
    }

    [Fact]
    public void ComboBox_SelectsByListNumber_WritesChoiceBack()
    {
        // The list maps positions 0, 1, 2 to numbers 1, 2, 3, so value 2 selects index 1 and
        // choosing index 2 writes back 3.
        int list = SC_D.NewList_ListData(new[] { "north", "east", "south" }, new[] { 1, 2, 3 });
        var v = new Int_NV("Orientation", 2, list);
        var cb = OnForm(new LinkedComboBox { Items_Dynamical = true });
        cb.setData(v);
        Assert.Equal(1, cb.SelectedIndex);
        cb.SelectedIndex = 2;
        Assert.Equal(3, v.Val);
    }

    [Fact]
    public void GroupBox_ShowsChosenDatabaseEntry()
    {
        var d = new d_DBChoose1("", "Conductivity", 10, UNITid.W_mK__Btu_hftF, 0, 100, 1);
        d.setData(5, "Mineral wool", 0.04);
        var g = OnForm(new LinkedGroupBox());
        g.setData(d);
        // The inner text box shows the value 0.04; the name must be the text of a control in the
        // first child.
        Assert.Equal("0.04", g.linkedTextBox1.Text);
        Assert.Contains(g.Controls[0].Controls.Cast<Control>(), c => c.Text == "Mineral wool");
    }

    /// <summary>
    /// Writes an int, the marker, an int, the count of strings, the hint number 7 and then the
    /// strings. L1.lah is overwritten in the temp folder on each call.
    /// </summary>
    static string HintFile(string marker, params string[] ss)
    {
        string fn = Path.Combine(ProgramStart.TempDir(), "L1.lah");
        using (var w = new BinaryWriter(File.Create(fn)))
        {
            w.Write(1); w.Write(marker); w.Write(1); w.Write(ss.Length);
            w.Write(7); foreach (string s in ss) w.Write(s);
        }
        return fn;
    }

    [Fact]
    public void ToolTip_ReadsHintFile_RefusesWrongMarker()
    {
        Assert.True(SC_ToolTip.ReadFileOK(1, HintFile("7bfbcf6e317b48a3b8b534077d6a2780_H", "U-value of the wall", "", "", "", ""), out string er), er);
        Assert.Contains("U-value of the wall", SC_ToolTip.sTip_(true, 7, out bool show));
        Assert.True(show);
        // With the other marker ReadFileOK fails, and the hint read before is still served.
        Assert.False(SC_ToolTip.ReadFileOK(1, HintFile("7bfbcf6e317b48a3b8b534077d6a2780", "other", "", "", "", ""), out er));
        Assert.Contains("U-value of the wall", SC_ToolTip.sTip_(true, 7, out show));
    }

    /// <summary>
    /// Calls the protected OnMouseDown of the editor's only Panel through reflection, as a left
    /// click at x, y in panel coordinates.
    /// </summary>
    static void Click(GraphEdit_Points g, int x, int y)
    {
        Panel p = g.Controls.OfType<Panel>().Single();
        typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(p, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
    }

    [Fact]
    public void GraphEditPoints_ClickMovesPoint_OrSelectsMarker()
    {
        var g = OnForm(new GraphEdit_Points { Image_Stretched = true, Set_NewPosition = true });
        g.Image = new Bitmap(100, 100);
        g.setNewGraphEditData("site", 0.5, 0.5, Color.Red, 4, null);
        Panel p = g.Controls.OfType<Panel>().Single();
        // A click at a quarter of the width and half the height moves the point to relX 0.25, relY
        // 0.5, compared to one decimal place.
        Click(g, p.Width / 4, p.Height / 2);
        Assert.Equal(0.25, g.chosenGED.relX, 1);
        Assert.Equal(0.5, g.chosenGED.relY, 1);

        // With Set_NewPosition off, a click chooses a marker instead. Clicking at 3/4, 3/4 hits
        // marker "b", and its number 12 is written into the bound Int_N.
        g.Set_NewPosition = false;
        g.NewGraphEditData("a", 0.25, 0.25, Color.Blue, 4, null, 11);
        g.NewGraphEditData("b", 0.75, 0.75, Color.Blue, 4, null, 12);
        var chosen = new Int_N(11);
        g.setData(chosen);
        Click(g, p.Width * 3 / 4, p.Height * 3 / 4);
        Assert.Equal(12, chosen.Val);
    }
}
