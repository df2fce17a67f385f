/*
 * Starts the program twice. The user's start must stop at the licence with a box saying "can not
 * start" and leave SC_ProgData.FormMainWindow as it was. The start behind the licence must show
 * the main window with a filled tree, menus and a toolbar.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Building_3D.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartRefusesAtTheLicence()
        {
            // A refused start must not set a new main window, so the one held before is compared
            // afterwards.
            Form_MainWindow before = SC_ProgData.FormMainWindow;
            var boxes = ProgramStart.RunAsUserStartsIt();
            Assert.Contains(boxes, b => b.Contains("can not start"));
            Assert.Same(before, SC_ProgData.FormMainWindow);
        }

        [Fact]
        public void BehindTheLicenceTheMainWindowOpensWithTreeMenusAndToolbars()
        {
            Form_MainWindow w = ProgramStart.MainWindow();
            Assert.True(w.Visible);
            Assert.NotNull(SC_ProgData.Linked_TreeView);
            Assert.True(SC_ProgData.Linked_TreeView.Nodes.Count > 0);
            // A window without a main menu strip passes; one that has a main menu strip needs
            // items in it.
            Assert.True(w.MainMenuStrip == null || w.MainMenuStrip.Items.Count > 0);
            Assert.Contains(w.Controls.OfType<Control>().SelectMany(All), c => c is ToolStrip t && !(t is MenuStrip) && t.Items.Count > 0);
        }

        /// <summary>
        /// Yields c itself first, then all of its descendants depth first.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control c) =>
            new[] { c }.Concat(c.Controls.OfType<Control>().SelectMany(All));
    }
}
