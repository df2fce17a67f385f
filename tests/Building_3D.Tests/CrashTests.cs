using System;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using Xunit;
using static Building_3D.Tests.ModelThroughTreeTests;

namespace Building_3D.Tests
{
    /// <summary>
    /// Forms inside the main window that grow from zero size: Mono's X11 driver maps such a form and tells it again
    /// that it is shown while its window manager sets its bounds once more, without end, until the main thread's
    /// stack runs out and the process ends without a message (README).
    /// </summary>
    public class CrashTests : IDisposable
    {
        readonly int scopeBefore = W == null ? 0 : SC_ProgData.Options.CalculationScope.Val;
        public void Dispose() => ChooseScope(scopeBefore);

        [Fact]
        public void InfoPanel_ClosedAndReestablished_ShowsTheInfoWindowAgain()
        {
            Start(PH);
            var button = (ToolStripButton)Field(W, "toolStripButton_HideShowInfoWindow");
            Form info = SC_ProgData.FormInfoInMainWindow_;
            button.PerformClick();
            Application.DoEvents();
            Assert.Equal(0, info.Height);
            button.PerformClick();                            // the info window grows from zero height
            Application.DoEvents();
            Assert.NotEqual(0, info.Height);
        }

        [Fact]
        public void ClimateNode_ShowsThePageOfItsOptionalClimate_ASineCurve_OrEN13788FromTheWeatherFile()
        {
            Start(Hygro);
            d_Climate c = Case.Climate;
            c.SelectionWUFI.Val = 2;
            c.FileName_UserWUFI.s = TempFile("climate.wac", "weather");
            c.LoadFromFile();
            Select(c.TN);
            Press((EditTable)Field(OnTop(Page<Form_ClimateOptional_WUFIplus>()), "editTable_Climates"), "bNew");
            Select(Case.Building.TN);
            Select(c.TN);                                     // the page is sized to its panel before that is laid out
            Assert.True(OnTop(Page<Form_ClimateOptional_SineCurve>()).Visible);

            // the stand-in engine's weather data are zeros: so are the page's results
            EditChoice((EditTable)Field(Page<Form_ClimateOptional_WUFIplus>(), "editTable_Climates"), 1, 2, 3);
            Select(Case.Building.TN);
            Select(c.TN);
            Assert.True(OnTop(Page<Form_ClimateOptional_EN13788>()).Visible);
        }
    }
}
