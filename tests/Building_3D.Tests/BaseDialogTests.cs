/*
 * Drives dialogs built on the RS_Forms base classes through helpers imported statically from
 * ModelThroughTreeTests. A panel dialog is reached by selecting a tree node, then checked against
 * the data object it shows and edited through its EditTable. A modal dialog is run inside
 * WithDialogs: the second callback opens it, the first works the open form, and the returned list
 * holds the texts of the message boxes. The tests change shared program state, so the calculation
 * scope and the configured file paths are put back in finally blocks.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using Xunit;
using static Building_3D.Tests.ModelThroughTreeTests;

namespace Building_3D.Tests
{
    /// <summary>
    /// The base dialogs of RS_Forms through real dialogs of the program: a Form_BaseIntDialog in the main window's panel
    /// on its data object, a Form_BaseExtDialog opened modally.
    /// </summary>
    public class BaseDialogTests
    {
        [Fact]
        public void IntDialog_ZoneDialogShowsTheZonesValues_AnEditChangesTheZoneAndReportsTheChange()
        {
            Start(3);
            var zone = (d_Zone)SC_ProgData.VariantAct.Building.ListZones[0];
            // A known 300 is set first so that the table's text can be checked for it before the
            // edit changes it.
            zone.NetVolume.setValue_SI(zone.NetVolume.CI.Val, 300.0);
            Select(zone.TN);
            var dialog = Page<Form_Zone_Generall>();
            Assert.Same(zone, dialog.pData);
            EditTable geometry = (EditTable)Field(dialog, "editTableGeometry");
            Assert.Contains("300", Shown(geometry));

            // The flag is cleared first, so the assertion after the edit shows that this edit set
            // it and no earlier step did.
            SC_D.DataChanged = false;
            // Row 3, column 3 is taken as the net-volume cell; the typed 250 must reach the zone's
            // NetVolume to six decimals.
            Edit(geometry, 3, 3, "250");
            Assert.Equal(250.0, zone.NetVolume.ActValue(), 6);
            Assert.True(SC_D.DataChanged);
        }

        [Fact]
        public void IntDialog_BuildingDialogInThePassiveHouseScope_ShowsTheBuildingOnItsTwoPages()
        {
            // With no main window the scope to restore is 0; otherwise the current
            // CalculationScope is kept so that finally can hand it to ChooseScope after Start(4)
            // changes it.
            int scope = ProgramStart.MainWindow() == null ? 0 : SC_ProgData.Options.CalculationScope.Val;
            Start(4);
            d_Building b = SC_ProgData.VariantAct.Building;
            try
            {
                // The dialog is built directly rather than through the tree; setData must give
                // each of its two pages the same building object.
                using (var dialog = new Form_Building())
                {
                    dialog.setData(b);
                    Assert.Same(b, Page<Form_BuildingGeneral>(dialog).pData);
                    Assert.Same(b, Page<Form_Building_AdditionalData_>(dialog).pData);
                }
            }
            finally { ChooseScope(scope); }
        }

        [Fact]
        public void ExtDialog_OKWritesTheEditBack_CancelAsksAndLeavesItAsItWas()
        {
            Start(3);
            d_GenerateBuilding gb = SC_ProgData.VariantAct.Building.GenerateBuilding;
            // other always differs from before (5 when before is 3, else 3), so the Cancel round
            // and the OK round each show up as a change or as no change.
            int before = gb.OrientationMainFacade_.Val, other = before == 3 ? 5 : 3;

            DialogResult result = DialogResult.None;
            // The trailing DialogResult.Yes answers the confirmation box that Cancel raises after
            // an edit, and its text is checked below.
            var boxes = WithDialogs(f =>
            {
                ChooseNr((ComboBox)Field(Page<Form_ChangeOrientation_WUFIplus>(f), "linkedComboBox_OrientMainFacade"), other);
                ((Button)Field(f, "button_Cancel")).PerformClick();
            }, () => result = new Form_Edit_NameAndData(gb, null).ShowDialog(), DialogResult.Yes);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Contains(boxes, b => b.Contains("Do you really want to Cancel"));
            // Cancel leaves the value at before, so the OK round starts from the same state.
            Assert.Equal(before, gb.OrientationMainFacade_.Val);

            // No answer is passed here, because OK is expected to close without asking.
            WithDialogs(f =>
            {
                ChooseNr((ComboBox)Field(Page<Form_ChangeOrientation_WUFIplus>(f), "linkedComboBox_OrientMainFacade"), other);
                PressOK(f);
            }, () => result = new Form_Edit_NameAndData(gb, null).ShowDialog());
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(other, gb.OrientationMainFacade_.Val);
        }

        [Fact]
        public void ExtDialog_LicenceDialogKeepsOKDisabledWhileTheLicenceIsRefused_CancelCloses()
        {
            ProgramStart.MainWindow();
            bool okEnabled = true;
            DialogResult result = DialogResult.None;
            WithDialogs(f =>
            {
                // OK is read before the click; while it is disabled the click leaves the form
                // open, and Cancel, clicked only while the form is visible, closes it.
                var ok = (Button)Field(f, "button_OK");
                okEnabled = ok.Enabled;
                ok.PerformClick();                                   // does nothing while disabled
                if (f.Visible) ((Button)Field(f, "button_Cancel")).PerformClick();
            }, () => result = new Form_CheckPW().ShowDialog());
            Assert.False(okEnabled);
            Assert.Equal(DialogResult.Cancel, result);
        }

        // The licence dialog finds the database named in the settings where it is: in a folder named for a year
        // (2025) with its system file beside it, so its status calls the files and folders correct.
        [Fact]
        public void ExtDialog_LicenceDialogFindsTheDatabaseInAFolderWhoseNameHoldsTwentyFive()
        {
            ProgramStart.MainWindow();
            // The configured paths are saved for the finally block, which also deletes the folder
            // returned by TempDir together with the copies.
            string mdb = SC_ProgData.CFG.FileMDB.s, mda = SC_ProgData.CFG.FileMDA.s;
            string dir = Directory.CreateDirectory(Path.Combine(ProgramStart.TempDir(), "2025")).FullName;
            File.Copy(mdb, Path.Combine(dir, "WPDB.mdb"));
            File.Copy(mda, Path.Combine(dir, "WPDB.mda"));
            string status = null;
            try
            {
                SC_ProgData.CFG.FileMDB.s = Path.Combine(dir, "WPDB.mdb");
                SC_ProgData.CFG.FileMDA.s = Path.Combine(dir, "WPDB.mda");
                WithDialogs(f =>
                {
                    // The status is read while the dialog is open, before Cancel closes it.
                    status = ((Label)Field(f, "labelStatus")).Text;
                    ((Button)Field(f, "button_Cancel")).PerformClick();
                }, () => { using (var f = new Form_CheckPW()) f.ShowDialog(); }, DialogResult.Yes);
            }
            finally
            {
                SC_ProgData.CFG.FileMDB.s = mdb;
                SC_ProgData.CFG.FileMDA.s = mda;
                Directory.Delete(Path.GetDirectoryName(dir), true);
            }
            Assert.EndsWith("Files/Directories: correct", status);
        }

        /// <summary>
        /// Selects the entry whose Nr equals nr; when no ListData has that number, FindIndex gives
        /// -1, which leaves the ComboBox with no selection.
        /// </summary>
        static void ChooseNr(ComboBox cb, int nr) => cb.SelectedIndex = cb.Items.Cast<ListData>().ToList().FindIndex(l => l.Nr == nr);
    }
}
