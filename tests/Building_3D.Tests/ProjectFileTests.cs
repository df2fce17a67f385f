/*
 * Tests that objects round-trip through SC_LS.SaveData and SC_LS.LoadData in both the XML and the
 * binary format, that both calls refuse foreign or unopenable files and leave a message in
 * SC_LS.ErText, and that SCunits converts values between unit systems in both directions. Each
 * nested test class derives from C_Basic and lists its values in getObjects, either as name/value
 * pairs or, in Rooms, as an array and a value without names. SC_LS.ErText is static and shared by
 * every call, so each test clears it before the call whose message it checks.
 */
using System;
using System.IO;
using BranoRia;
using Xunit;

namespace Building_3D.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// Holds one value of each kind (text, length with a unit, integer, flag), each paired with
        /// a name, so one round trip checks all four.
        /// </summary>
        class Wall : C_Basic
        {
            public String_N Name = new String_N("");
            public Double_N Thickness = new Double_N(0, "Thickness", UNITid.m__in);
            public Int_N Layers = new Int_N(0);
            public Bool_N Insulated = new Bool_N("Insulated", false);
            public override void getObjects(Num_GetObjects NumGetObjects)
            {
                getObjects(Name, "Name", Thickness, "Thickness", Layers, "Layers", Insulated, "Insulated");
            }
        }

        /// <summary>
        /// The number of Names comes from the constructor, so a loader can be given fewer slots
        /// than a saved file holds.
        /// </summary>
        class Rooms : C_Basic
        {
            public String_N[] Names;
            public Double_N Height = new Double_N(0, "Height", UNITid.m__in);
            public Rooms(int count)
            {
                Names = new String_N[count];
                for (int i = 0; i < count; i++) Names[i] = new String_N("");
            }
            public override void getObjects(Num_GetObjects NumGetObjects)
            {
                getObjects(Names, Height);
            }
        }

        /// <summary>
        /// A fresh path for each call: the "N" format gives 32 hex digits without hyphens. The file
        /// itself is not created here.
        /// </summary>
        static string TempFile() => Path.Combine(ProgramStart.TempFolder, Guid.NewGuid().ToString("N"));

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SavedObjectLoadsBackWithItsValues(bool xml)
        {
            var saved = new Wall();
            saved.Name.s = "North wall";
            saved.Thickness.Val = 0.365;
            saved.Layers.Val = 3;
            saved.Insulated.Val = true;
            string fn = TempFile();

            Assert.True(SC_LS.SaveData(xml, saved, null, fn, "TestProject"));
            var loaded = new Wall();
            Assert.True(SC_LS.LoadData(xml, loaded, null, fn, true, "TestProject", 49));

            Assert.Equal("North wall", loaded.Name.s);
            // The last argument is the number of decimal places the comparison uses.
            Assert.Equal(0.365, loaded.Thickness.Val, 12);
            Assert.Equal(3, loaded.Layers.Val);
            Assert.True(loaded.Insulated.Val);
        }

        [Fact]
        public void StoredArrayLongerThanTheObjectsLeavesTheValuesAfterItInPlace()
        {
            var saved = new Rooms(3);
            saved.Names[0].s = "Kitchen";
            saved.Names[1].s = "Bath";
            saved.Names[2].s = "Hall";
            saved.Height.Val = 2.5;
            string fn = TempFile();
            Assert.True(SC_LS.SaveData(false, saved, null, fn, "TestProject"));

            // Only two slots for three stored names. The Height check proves that the surplus
            // stored name does not shift the value read after the array.
            var loaded = new Rooms(2);
            Assert.True(SC_LS.LoadData(false, loaded, null, fn, true, "TestProject", 49));
            File.Delete(fn);
            Assert.Equal("Kitchen", loaded.Names[0].s);
            Assert.Equal("Bath", loaded.Names[1].s);
            Assert.Equal(2.5, loaded.Height.Val, 12);
        }

        [Fact]
        public void FileOfAnotherFormatIsRefusedWithErText()
        {
            string bin = TempFile();
            // Bytes that are not a saved project, written to a binary path.
            File.WriteAllBytes(bin, new byte[] { 5, 65, 66, 67, 68, 69, 1, 2, 3 });
            SC_LS.ErText = "";
            Assert.False(SC_LS.LoadData(false, new Wall(), null, bin, true, "TestProject", 49));
            Assert.Equal("File is not of correct type", SC_LS.ErText);

            string xml = TempFile();
            // Well-formed XML with a different root element. This case only requires that some
            // message is set.
            File.WriteAllText(xml, "<OtherRoot><Name>x</Name></OtherRoot>");
            SC_LS.ErText = "";
            Assert.False(SC_LS.LoadData(true, new Wall(), null, xml, true, "TestProject", 49));
            Assert.NotEqual("", SC_LS.ErText);
        }

        [Fact]
        public void FileThatCannotBeOpenedIsRefusedWithErText()
        {
            SC_LS.ErText = "";
            // The temp name was never written, so opening it fails.
            Assert.False(SC_LS.LoadData(false, new Wall(), null, TempFile(), true, "TestProject", 49));
            Assert.Contains("can not be opened", SC_LS.ErText);

            SC_LS.ErText = "";
            // The parent folder does not exist, so the save cannot create the file.
            Assert.False(SC_LS.SaveData(true, new Wall(), null, Path.Combine(TempFile(), "wall.xml"), "TestProject"));
            Assert.Contains("can not be opened", SC_LS.ErText);
        }

        [Fact]
        public void ValueConvertsBetweenUnitSystems()
        {
            // The third argument is the system the value is given in: 20 °C × 9/5 + 32 = 68 °F,
            // and usIP reverses it.
            Assert.Equal(68.0, SCunits.Convert(UNITid.C__F, 20.0, TUnitSystem.usSI), 9);
            Assert.Equal(20.0, SCunits.Convert(UNITid.C__F, 68.0, TUnitSystem.usIP), 9);
            // 1 kg/m³ ≈ 0.062428 lb/ft³, so 100 kg/m³ gives about 6.2428. Converting back must
            // return 100 to nine places.
            double ip = SCunits.Convert(UNITid.kg_m3__lb_ft3, 100.0, TUnitSystem.usSI);
            Assert.Equal(6.2428, ip, 4);
            Assert.Equal(100.0, SCunits.Convert(UNITid.kg_m3__lb_ft3, ip, TUnitSystem.usIP), 9);
        }
    }
}
