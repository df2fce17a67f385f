using BranoRia;
using Xunit;

namespace Building_3D.Tests
{
    public class UnitsAndListsTests
    {
        // The new units sit at the end of UNITid and of the SCunits table; a row out of line gives
        // another unit's labels and factor.
        [Theory]
        [InlineData(UNITid.Wh_K__Btu_F, "Wh/K", "Btu/°F", 0.527527926)]
        [InlineData(UNITid.MJ__kBtu, "MJ", "kBtu", 1.05505585)]
        public void NewUnitHasItsRowAndConvertsBothWays(UNITid u, string si, string ip, double siPerIp)
        {
            Assert.Equal(si, SCunits.SUnit(u, TUnitSystem.usSI));
            Assert.Equal(ip, SCunits.SUnit(u, TUnitSystem.usIP));
            Assert.Equal(1.0, SCunits.Convert(u, siPerIp, TUnitSystem.usSI), 9);
            Assert.Equal(12.5, SCunits.Convert(u, SCunits.Convert(u, 12.5, TUnitSystem.usSI), TUnitSystem.usIP), 9);
        }

        // Names the callers give to units convert as the unit they name.
        [Theory]
        [InlineData(UNITid.degC, 20.0, 68.0)]
        [InlineData(UNITid.m3_h, 1.6990107954953957, 1.0)]
        [InlineData(UNITid.kWh_a, 2.931, 10.0)]
        [InlineData(UNITid.TempDiff, 10.0, 18.0)]
        [InlineData(UNITid.L, 25.4, 1.0)] // a window layer's thickness, in mm
        [InlineData(UNITid.HumidityRatioGrperKg, 1.0, 7.0)] // the humidity ratio calculator's result, 7000 grains a pound
        public void CallersNameConvertsAsItsUnit(UNITid u, double valueSI, double valueIP)
        {
            Assert.Equal(valueIP, SCunits.Convert(u, valueSI, TUnitSystem.usSI), 9);
            Assert.Equal(valueSI, SCunits.Convert(u, valueIP, TUnitSystem.usIP), 9);
        }

        // A name shows the unit of the quantity its callers hand it and converts to IP as that quantity does, as the
        // forms call them: the PH climate's ground density, its CO2 emission factors (0.31 for oil), the support
        // devices' primary energy per year.
        [Theory]
        [InlineData(UNITid.Density, 2000.0, "[kg/m³]", "[lb/ft³]", 124.856)]
        [InlineData(UNITid.kgperkWhp, 0.31, "[kg/kWh]", "[kg/kBtu]", 0.0909)]
        [InlineData(UNITid.kWh_d, 2931.0, "[kWh/a]", "[kBtu/yr]", 10000.0)]
        public void CallersNameShowsAndConvertsAsItsQuantity(UNITid u, double valueSI, string unitSI, string unitIP, double valueIP)
        {
            TUnitSystem us = SC_D.UnitSystem;
            try
            {
                SC_D.UnitSystem = TUnitSystem.usSI;
                Assert.Equal(new object[] { unitSI, valueSI }, new object[] { SC_D.sUnit(u, true), SC_D.ConvertToIPifNecessary(valueSI, u) });
                SC_D.UnitSystem = TUnitSystem.usIP;
                Assert.Equal(unitIP, SC_D.sUnit(u, true));
                Assert.Equal(valueIP, SC_D.ConvertToIPifNecessary(valueSI, u), 3);
            }
            finally { SC_D.UnitSystem = us; }
        }

        // Start-up makes the options right after setDefList; their list values must be entries, shown by name.
        [Fact]
        public void DefListFillsTheListsStartUpBindsTo()
        {
            SC_ProgData.setDefList();
            var options = new d_Options();
            Assert.True(options.UnitSystem.OK);
            Assert.True(options.CalculationScope.OK);
            Assert.True(options.DefaultCertificateCriteria_PH.OK);
            Assert.Equal("Passive house verification", options.CalculationScope.ToString());
            Assert.Equal("SI", options.UnitSystem.ToString());
            Assert.Equal("A4", options.paperSettings.paperSize.ToString());
            Assert.Equal(29.7, options.paperSettings.paperHeight_cm(), 9);
            Assert.Equal(SCunits.ConvertFactorSISI(UNITid.m3_h__cfm),
                (double)SC_D.getListDatafromNr_Object(SC_ProgData.indexList_Units, (int)UNITid.m3_h__cfm, (int)ListUnitsIndex.convertToUnit_1_SI));
            // the lists the database fills, as a language change reloads them after setDefList
            if (JALLELIO.SC_ADO.Connected) SC_ProgData.LoadDataFromDB(false);
        }
    }
}
