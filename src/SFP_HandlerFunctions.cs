using System;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Windows.Forms;

using System.Timers;
using Pickering.Lxi;
using Pickering.Lxi.Communication;
using Pickering.Lxi.Piplx;
using Pickering.SoftFrontPanel.Data;
using Pickering.SoftFrontPanel.Forms;

using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Model.Specialized;

namespace FaultInsertionSwitchSFP
{
    partial class SFP : Sfp
    {
        #region Functions For Tool tip
        /// <summary>
        /// The SetValue callback delegate.
        /// </summary>
        private delegate void SetValueCallback();

        /// <summary>
        /// Called by the aToolTipTimer Elapsed handler after the specified interval in the Form.
        /// </summary>
        private void OnToolTipTimeEvent(Object source, ElapsedEventArgs e)
        {
            // Elapsed is raised on a thread-pool thread, and toolTip, MousePosition and Location
            // belong to the UI thread, so the call is marshalled with Invoke.
            SetValueCallback setValueCallback = new SetValueCallback(this.ShowToolTip);
            Invoke(setValueCallback);
        }

        /// <summary>
        /// Waits for a set time and then shows tool tip
        /// </summary>
        private void ShowToolTip()
        {
            // Each tick adds 100 ms, so the tooltip appears on the tenth tick (1000 ms). The
            // equality test works because the count is reset to 0 both after showing and on mouse
            // leave.
            _hoverTime += 100;
            if (_hoverTime == 1000)
            {
                // The position is relative to the form and 20 px below the pointer; the tooltip
                // stays for 3000 ms.
                toolTip.Show(_tooltipMessage, this, MousePosition.X - Location.X, MousePosition.Y - Location.Y + 20, 3000);
                aToolTipTimer.Enabled = false;
                _hoverTime = 0;
                _tooltipDisplayed = true;
            }
        }

        /// <summary>
        /// The reset lets the next hover wait the full second again and allows the tooltip to show
        /// once more.
        /// </summary>
        private void indicatorWidget_MouseLeave(object sender, EventArgs e)
        {
            aToolTipTimer.Enabled = false;
            _tooltipDisplayed = false;
            _hoverTime = 0;
            toolTip.Hide(this);
        }
        #endregion
    }
}
