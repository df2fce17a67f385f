using System;
using System.IO;
using System.Windows.Forms;
using BranoRia;
using Xunit;

namespace Building_3D.Tests
{
    public class ProjectFileJobsTests
    {
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "j15_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>New project, then two cases, a zone and a component with values, as the program holds them.</summary>
        static void MakeProject()
        {
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            d_Variant v = SC_ProgData.VariantAct;
            v.Name.s = "Case A";
            v.Remarks.s = "first";
            d_Zone z = (d_Zone)v.Building.ListZones[0];
            z.Name.s = "Living";
            z.MinimalTemperatureHumidistatHeating.s = "18.5";
            d_Component c = (d_Component)v.Building.ListComponent[v.Building.ListComponent.Add()];
            c.Name.s = "North wall";
            c.Area_NV.s = "12.5";
            d_Variant v2 = (d_Variant)SC_ProgData.d.ListVariant[SC_ProgData.d.ListVariant.Add()];
            v2.Name.s = "Case B";
            SC_ProgData.d.setIndexes_();
            SC_ProgData.setTreeView(false);
            SC_D.DataChanged = true;
        }

        static void CheckProject()
        {
            d_Data d = SC_ProgData.d;
            Assert.Equal(2, d.ListVariant.Count);
            d_Variant v = (d_Variant)d.ListVariant[0];
            Assert.Equal("Case A", v.Name.s);
            Assert.Equal("first", v.Remarks.s);
            Assert.Equal("Case B", ((d_Variant)d.ListVariant[1]).Name.s);
            d_Zone z = (d_Zone)v.Building.ListZones[0];
            Assert.Equal("Living", z.Name.s);
            Assert.Equal(18.5, z.MinimalTemperatureHumidistatHeating.Val, 9);
            d_Component c = (d_Component)v.Building.ListComponent[0];
            Assert.Equal("North wall", c.Name.s);
            Assert.Equal(12.5, c.Area_NV.Val, 9);
            Assert.False(SC_D.DataChanged);
        }

        [Theory]
        [InlineData("p.mwp")]
        [InlineData("p.xml")]
        public void ProjectSavedOpensBackWithItsTreeAndValues(string name)
        {
            ProgramStart.MainWindow();
            MakeProject();
            string fn = Path.Combine(TempDir(), name);
            SC_ProgData.fileName = fn;
            Assert.True(SC_ProgData.SaveData(false, null));
            Assert.True(File.Exists(fn));
            Assert.True(File.Exists(fn + ".res"));
            SC_ProgData.New_Data(SC_ProgData.Options.CalculationScope.Val);
            SC_ProgData.fileName = fn;
            Assert.True(SC_ProgData.LoadData(null));
            CheckProject();
        }
    }
}
