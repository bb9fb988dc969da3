/*
 * Checks the panel before any card is opened: both switch group boxes and the Reset button are
 * disabled, channel and fault labels read "Not Available", and the selector's digital text is
 * drawn gray.
 */
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model.Specialized;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Xunit;

namespace FaultInsertionSwitchSFP.Tests
{
    public class StartTests : PanelTest
    {
        [Fact]
        public void MainWindowStartsWithThePanelDisabled()
        {
            Assert.False(Get<GroupBox>("groupBoxMUUT").Enabled);
            Assert.False(Get<GroupBox>("groupBoxFault").Enabled);
            Assert.False(Get<Button>("buttonResetCard").Enabled);
            Assert.Equal("Not Available", Text("txtF1"));
            Assert.Equal("Not Available", Text("txtMonitor2"));
            // The colour is read from the element named DigitalText inside the selector widget's
            // instrument.
            Assert.Equal(Color.Gray, ((DigitalText)Get<IndicatorWidget>("indicatorWidgetSelectorDigit")
                                      .Instrument.GetByName("DigitalText")).ActiveColor);
        }
    }
}
