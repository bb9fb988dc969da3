using System.ComponentModel;
using PerpetuumSoft.Instrumentation.Windows.Forms;

namespace FaultInsertionSwitchSFP
{
    partial class SFP
    {
        private IContainer components;
        private System.Windows.Forms.GroupBox groupBoxMUUT;
        private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget iWiMU;
        private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget iWiMUplus2;
        private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget iWiMUplus1;
        private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget iWiBus1;
        private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget iWiBus2;
        private System.Windows.Forms.GroupBox groupBoxFault;
        private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget iWiConnect1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox groupBoxSelectSwitches;
        private System.Windows.Forms.GroupBox groupBoxGoTo;
        private System.Windows.Forms.Button btnNextChan;
        private System.Windows.Forms.Button btnPrevChannel;
        private IndicatorWidget indicatorWidgetSelectorDigit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxGoTo;
        private System.Windows.Forms.Button buttonGoTo;
        private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget iWiConnect2;
        private System.Windows.Forms.Button buttonDisconnectFaults;
        private System.Windows.Forms.Button btnPrevChannelFast;
        private System.Windows.Forms.Button btnNextChannFast;
        private System.Windows.Forms.Label txtM;
        private System.Windows.Forms.Label txtU;
        private System.Windows.Forms.Label txtUplus2;
        private System.Windows.Forms.Label txtUplus1;
        private System.Windows.Forms.Label txtMplus2;
        private System.Windows.Forms.Label txtMplus1;
        private System.Windows.Forms.Label txtF1;
        private System.Windows.Forms.Label txtMonitor2;
        private System.Windows.Forms.Label txtF8;
        private System.Windows.Forms.Label txtF7;
        private System.Windows.Forms.Label txtF6;
        private System.Windows.Forms.Label txtF5;
        private System.Windows.Forms.Label txtMonitor1;
        private System.Windows.Forms.Label txtF4;
        private System.Windows.Forms.Label txtF3;
        private System.Windows.Forms.Label txtF2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonResetCard;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SFP));
            groupBoxMUUT = new System.Windows.Forms.GroupBox();
            txtUplus2 = new System.Windows.Forms.Label();
            txtUplus1 = new System.Windows.Forms.Label();
            txtMplus2 = new System.Windows.Forms.Label();
            txtMplus1 = new System.Windows.Forms.Label();
            txtU = new System.Windows.Forms.Label();
            txtM = new System.Windows.Forms.Label();
            iWiMUplus2 = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
            iWiMUplus1 = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
            iWiMU = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
            iWiBus1 = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
            iWiBus2 = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
            groupBoxFault = new System.Windows.Forms.GroupBox();
            txtMonitor2 = new System.Windows.Forms.Label();
            txtF8 = new System.Windows.Forms.Label();
            txtF7 = new System.Windows.Forms.Label();
            txtF6 = new System.Windows.Forms.Label();
            txtF5 = new System.Windows.Forms.Label();
            txtMonitor1 = new System.Windows.Forms.Label();
            txtF4 = new System.Windows.Forms.Label();
            txtF3 = new System.Windows.Forms.Label();
            txtF2 = new System.Windows.Forms.Label();
            txtF1 = new System.Windows.Forms.Label();
            buttonDisconnectFaults = new System.Windows.Forms.Button();
            iWiConnect1 = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
            toolTip = new System.Windows.Forms.ToolTip(components);
            btnNextChannFast = new System.Windows.Forms.Button();
            btnPrevChannelFast = new System.Windows.Forms.Button();
            textBoxGoTo = new System.Windows.Forms.TextBox();
            buttonGoTo = new System.Windows.Forms.Button();
            groupBoxSelectSwitches = new System.Windows.Forms.GroupBox();
            groupBoxGoTo = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            btnNextChan = new System.Windows.Forms.Button();
            btnPrevChannel = new System.Windows.Forms.Button();
            indicatorWidgetSelectorDigit = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
            iWiConnect2 = new PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            buttonResetCard = new System.Windows.Forms.Button();
            pnlSfp.SuspendLayout();
            groupBoxMUUT.SuspendLayout();
            groupBoxFault.SuspendLayout();
            groupBoxSelectSwitches.SuspendLayout();
            groupBoxGoTo.SuspendLayout();
            SuspendLayout();
            // 
            // pnlSfp
            // 
            this.pnlSfp.Controls.Add(this.buttonResetCard);
            this.pnlSfp.Controls.Add(this.iWiConnect2);
            this.pnlSfp.Controls.Add(this.groupBoxSelectSwitches);
            this.pnlSfp.Controls.Add(this.groupBoxFault);
            this.pnlSfp.Controls.Add(this.iWiConnect1);
            this.pnlSfp.Controls.Add(this.groupBoxMUUT);
            this.pnlSfp.Size = new System.Drawing.Size(854, 572);
            // 
            // groupBoxMUUT
            // 
            groupBoxMUUT.Controls.Add(txtUplus2);
            groupBoxMUUT.Controls.Add(txtUplus1);
            groupBoxMUUT.Controls.Add(txtMplus2);
            groupBoxMUUT.Controls.Add(txtMplus1);
            groupBoxMUUT.Controls.Add(txtU);
            groupBoxMUUT.Controls.Add(txtM);
            groupBoxMUUT.Controls.Add(iWiMUplus2);
            groupBoxMUUT.Controls.Add(iWiMUplus1);
            groupBoxMUUT.Controls.Add(iWiMU);
            groupBoxMUUT.Location = new System.Drawing.Point(12, 101);
            groupBoxMUUT.Name = "groupBoxMUUT";
            groupBoxMUUT.Size = new System.Drawing.Size(490, 385);
            groupBoxMUUT.TabIndex = 24;
            groupBoxMUUT.TabStop = false;
            groupBoxMUUT.Text = "Measurement and UUT connections";
            // 
            // txtUplus2
            // 
            txtUplus2.BackColor = System.Drawing.SystemColors.Window;
            txtUplus2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtUplus2.Location = new System.Drawing.Point(382, 277);
            txtUplus2.Name = "txtUplus2";
            txtUplus2.Size = new System.Drawing.Size(100, 20);
            txtUplus2.TabIndex = 39;
            txtUplus2.Text = "UUT3";
            txtUplus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtUplus2, "Double-click to edit the text.");
            txtUplus2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtUplus2.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtUplus2.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtUplus1
            // 
            txtUplus1.BackColor = System.Drawing.SystemColors.Window;
            txtUplus1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtUplus1.Location = new System.Drawing.Point(382, 155);
            txtUplus1.Name = "txtUplus1";
            txtUplus1.Size = new System.Drawing.Size(100, 20);
            txtUplus1.TabIndex = 38;
            txtUplus1.Text = "UUT2";
            txtUplus1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtUplus1, "Double-click to edit the text.");
            txtUplus1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtUplus1.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtUplus1.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtMplus2
            // 
            txtMplus2.BackColor = System.Drawing.SystemColors.Window;
            txtMplus2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtMplus2.Location = new System.Drawing.Point(4, 277);
            txtMplus2.Name = "txtMplus2";
            txtMplus2.Size = new System.Drawing.Size(100, 20);
            txtMplus2.TabIndex = 37;
            txtMplus2.Text = "M3";
            txtMplus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtMplus2, "Double-click to edit the text.");
            txtMplus2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtMplus2.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtMplus2.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtMplus1
            // 
            txtMplus1.BackColor = System.Drawing.SystemColors.Window;
            txtMplus1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtMplus1.Location = new System.Drawing.Point(4, 155);
            txtMplus1.Name = "txtMplus1";
            txtMplus1.Size = new System.Drawing.Size(100, 20);
            txtMplus1.TabIndex = 36;
            txtMplus1.Text = "M2";
            txtMplus1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtMplus1, "Double-click to edit the text.");
            txtMplus1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtMplus1.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtMplus1.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtU
            // 
            txtU.BackColor = System.Drawing.SystemColors.Window;
            txtU.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtU.Location = new System.Drawing.Point(382, 34);
            txtU.Name = "txtU";
            txtU.Size = new System.Drawing.Size(100, 20);
            txtU.TabIndex = 35;
            txtU.Text = "UUT1";
            txtU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtU, "Double-click to edit the text.");
            txtU.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtU.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtU.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtM
            // 
            txtM.BackColor = System.Drawing.SystemColors.Window;
            txtM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtM.Location = new System.Drawing.Point(4, 34);
            txtM.Name = "txtM";
            txtM.Size = new System.Drawing.Size(100, 20);
            txtM.TabIndex = 34;
            txtM.Text = "M1";
            txtM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtM, "Double-click to edit the text.");
            txtM.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtM.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtM.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // iWiMUplus2
            // 
            iWiMUplus2.BackColor = System.Drawing.Color.Transparent;
            iWiMUplus2.Cursor = System.Windows.Forms.Cursors.Default;
            iWiMUplus2.ForeColor = System.Drawing.SystemColors.ControlText;
            iWiMUplus2.HideFocusRectangle = true;
            iWiMUplus2.InstrumentationStream = resources.GetString("iWiMUplus2.InstrumentationStream");
            iWiMUplus2.Location = new System.Drawing.Point(110, 262);
            iWiMUplus2.Maximum = 0D;
            iWiMUplus2.Minimum = 0D;
            iWiMUplus2.Name = "iWiMUplus2";
            iWiMUplus2.Size = new System.Drawing.Size(268, 122);
            iWiMUplus2.StringRegKey = "{CIAAC7AAC1AAC9AAC3AADGAAC7AADCAAC5AAA6AACBAADCAADIAAC3AADGAAC4AACZAAC1AAC3AADHAAA6AACE" +
    "AAC7AADBAAC7AADIAAC3AAC2AAAKAAB5AACSAABJAACCAAB3AACKAACHAACLAACEAAB3AACOAA}";
            iWiMUplus2.TabIndex = 27;
            iWiMUplus2.MouseDown += new System.Windows.Forms.MouseEventHandler(indicatorWidgetSwitch_MouseDown);
            iWiMUplus2.MouseLeave += new System.EventHandler(indicatorWidget_MouseLeave);
            iWiMUplus2.MouseHover += new System.EventHandler(indicatorWidget_MouseHover);
            iWiMUplus2.MouseMove += new System.Windows.Forms.MouseEventHandler(indicatorWidgetSwitch_MouseMove);
            // 
            // iWiMUplus1
            // 
            iWiMUplus1.BackColor = System.Drawing.Color.Transparent;
            iWiMUplus1.Cursor = System.Windows.Forms.Cursors.Default;
            iWiMUplus1.ForeColor = System.Drawing.SystemColors.ControlText;
            iWiMUplus1.HideFocusRectangle = true;
            iWiMUplus1.InstrumentationStream = resources.GetString("iWiMUplus1.InstrumentationStream");
            iWiMUplus1.Location = new System.Drawing.Point(110, 141);
            iWiMUplus1.Maximum = 0D;
            iWiMUplus1.Minimum = 0D;
            iWiMUplus1.Name = "iWiMUplus1";
            iWiMUplus1.Size = new System.Drawing.Size(268, 122);
            iWiMUplus1.StringRegKey = "{CIAAC7AAC1AAC9AAC3AADGAAC7AADCAAC5AAA6AACBAADCAADIAAC3AADGAAC4AACZAAC1AAC3AADHAAA6AACE" +
    "AAC7AADBAAC7AADIAAC3AAC2AAAKAAB5AACSAABJAACCAAB3AACKAACHAACLAACEAAB3AACOAA}";
            iWiMUplus1.TabIndex = 26;
            iWiMUplus1.MouseDown += new System.Windows.Forms.MouseEventHandler(indicatorWidgetSwitch_MouseDown);
            iWiMUplus1.MouseLeave += new System.EventHandler(indicatorWidget_MouseLeave);
            iWiMUplus1.MouseHover += new System.EventHandler(indicatorWidget_MouseHover);
            iWiMUplus1.MouseMove += new System.Windows.Forms.MouseEventHandler(indicatorWidgetSwitch_MouseMove);
            // 
            // iWiMU
            // 
            iWiMU.BackColor = System.Drawing.Color.Transparent;
            iWiMU.Cursor = System.Windows.Forms.Cursors.Default;
            iWiMU.ForeColor = System.Drawing.SystemColors.ControlText;
            iWiMU.HideFocusRectangle = true;
            iWiMU.InstrumentationStream = resources.GetString("iWiMU.InstrumentationStream");
            iWiMU.Location = new System.Drawing.Point(110, 20);
            iWiMU.Maximum = 0D;
            iWiMU.Minimum = 0D;
            iWiMU.Name = "iWiMU";
            iWiMU.Size = new System.Drawing.Size(268, 122);
            iWiMU.StringRegKey = "{CIAAC7AAC1AAC9AAC3AADGAAC7AADCAAC5AAA6AACBAADCAADIAAC3AADGAAC4AACZAAC1AAC3AADHAAA6AACE" +
    "AAC7AADBAAC7AADIAAC3AAC2AAAKAAB5AACSAABJAACCAAB3AACKAACHAACLAACEAAB3AACOAA}";
            iWiMU.TabIndex = 25;
            iWiMU.MouseDown += new System.Windows.Forms.MouseEventHandler(indicatorWidgetSwitch_MouseDown);
            iWiMU.MouseLeave += new System.EventHandler(indicatorWidget_MouseLeave);
            iWiMU.MouseHover += new System.EventHandler(indicatorWidget_MouseHover);
            iWiMU.MouseMove += new System.Windows.Forms.MouseEventHandler(indicatorWidgetSwitch_MouseMove);
            // 
            // iWiBus1
            // 
            iWiBus1.BackColor = System.Drawing.Color.Transparent;
            iWiBus1.Cursor = System.Windows.Forms.Cursors.Default;
            iWiBus1.ForeColor = System.Drawing.SystemColors.ControlText;
            iWiBus1.HideFocusRectangle = true;
            iWiBus1.InstrumentationStream = resources.GetString("iWiBus1.InstrumentationStream");
            iWiBus1.Location = new System.Drawing.Point(0, 27);
            iWiBus1.Maximum = 0D;
            iWiBus1.Minimum = 0D;
            iWiBus1.Name = "iWiBus1";
            iWiBus1.Size = new System.Drawing.Size(130, 145);
            iWiBus1.StringRegKey = "{CIAAC7AAC1AAC9AAC3AADGAAC7AADCAAC5AAA6AACBAADCAADIAAC3AADGAAC4AACZAAC1AAC3AADHAAA6AACE" +
    "AAC7AADBAAC7AADIAAC3AAC2AAAKAAB5AACSAABJAACCAAB3AACKAACHAACLAACEAAB3AACOAA}";
            iWiBus1.TabIndex = 28;
            iWiBus1.MouseDown += new System.Windows.Forms.MouseEventHandler(indicatorWidgetSwitch_MouseDown);
            iWiBus1.MouseLeave += new System.EventHandler(indicatorWidget_MouseLeave);
            iWiBus1.MouseHover += new System.EventHandler(indicatorWidget_MouseHover);
            iWiBus1.MouseMove += new System.Windows.Forms.MouseEventHandler(indicatorWidgetSwitch_MouseMove);
            // 
            // iWiBus2
            // 
            iWiBus2.BackColor = System.Drawing.Color.Transparent;
            iWiBus2.Cursor = System.Windows.Forms.Cursors.Default;
            iWiBus2.ForeColor = System.Drawing.SystemColors.ControlText;
            iWiBus2.HideFocusRectangle = true;
            iWiBus2.InstrumentationStream = resources.GetString("iWiBus2.InstrumentationStream");
            iWiBus2.Location = new System.Drawing.Point(0, 199);
            iWiBus2.Maximum = 0D;
            iWiBus2.Minimum = 0D;
            iWiBus2.Name = "iWiBus2";
            iWiBus2.Size = new System.Drawing.Size(130, 145);
            iWiBus2.StringRegKey = "{CIAAC7AAC1AAC9AAC3AADGAAC7AADCAAC5AAA6AACBAADCAADIAAC3AADGAAC4AACZAAC1AAC3AADHAAA6AACE" +
    "AAC7AADBAAC7AADIAAC3AAC2AAAKAAB5AACSAABJAACCAAB3AACKAACHAACLAACEAAB3AACOAA}";
            iWiBus2.TabIndex = 29;
            iWiBus2.MouseDown += new System.Windows.Forms.MouseEventHandler(indicatorWidgetSwitch_MouseDown);
            iWiBus2.MouseLeave += new System.EventHandler(indicatorWidget_MouseLeave);
            iWiBus2.MouseHover += new System.EventHandler(indicatorWidget_MouseHover);
            iWiBus2.MouseMove += new System.Windows.Forms.MouseEventHandler(indicatorWidgetSwitch_MouseMove);
            // 
            // groupBoxFault
            // 
            groupBoxFault.Controls.Add(txtMonitor2);
            groupBoxFault.Controls.Add(txtF8);
            groupBoxFault.Controls.Add(txtF7);
            groupBoxFault.Controls.Add(txtF6);
            groupBoxFault.Controls.Add(txtF5);
            groupBoxFault.Controls.Add(txtMonitor1);
            groupBoxFault.Controls.Add(txtF4);
            groupBoxFault.Controls.Add(txtF3);
            groupBoxFault.Controls.Add(txtF2);
            groupBoxFault.Controls.Add(txtF1);
            groupBoxFault.Controls.Add(buttonDisconnectFaults);
            groupBoxFault.Controls.Add(iWiBus1);
            groupBoxFault.Controls.Add(iWiBus2);
            groupBoxFault.Location = new System.Drawing.Point(558, 103);
            groupBoxFault.Name = "groupBoxFault";
            groupBoxFault.Size = new System.Drawing.Size(281, 400);
            groupBoxFault.TabIndex = 30;
            groupBoxFault.TabStop = false;
            groupBoxFault.Text = "Fault Connections";
            // 
            // txtMonitor2
            // 
            txtMonitor2.BackColor = System.Drawing.SystemColors.Window;
            txtMonitor2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtMonitor2.Location = new System.Drawing.Point(136, 330);
            txtMonitor2.Name = "txtMonitor2";
            txtMonitor2.Size = new System.Drawing.Size(118, 20);
            txtMonitor2.TabIndex = 49;
            txtMonitor2.Text = "Monitor2";
            txtMonitor2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtMonitor2, "Double-click to edit the text.");
            txtMonitor2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtMonitor2.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtMonitor2.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtF8
            // 
            txtF8.BackColor = System.Drawing.SystemColors.Window;
            txtF8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtF8.Location = new System.Drawing.Point(136, 301);
            txtF8.Name = "txtF8";
            txtF8.Size = new System.Drawing.Size(118, 20);
            txtF8.TabIndex = 48;
            txtF8.Text = "Fault8";
            txtF8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtF8, "Double-click to edit the text.");
            txtF8.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtF8.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtF8.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtF7
            // 
            txtF7.BackColor = System.Drawing.SystemColors.Window;
            txtF7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtF7.Location = new System.Drawing.Point(136, 272);
            txtF7.Name = "txtF7";
            txtF7.Size = new System.Drawing.Size(118, 20);
            txtF7.TabIndex = 47;
            txtF7.Text = "Fault7";
            txtF7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtF7, "Double-click to edit the text.");
            txtF7.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtF7.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtF7.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtF6
            // 
            txtF6.BackColor = System.Drawing.SystemColors.Window;
            txtF6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtF6.Location = new System.Drawing.Point(136, 243);
            txtF6.Name = "txtF6";
            txtF6.Size = new System.Drawing.Size(118, 20);
            txtF6.TabIndex = 46;
            txtF6.Text = "Fault6";
            txtF6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtF6, "Double-click to edit the text.");
            txtF6.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtF6.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtF6.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtF5
            // 
            txtF5.BackColor = System.Drawing.SystemColors.Window;
            txtF5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtF5.Location = new System.Drawing.Point(136, 214);
            txtF5.Name = "txtF5";
            txtF5.Size = new System.Drawing.Size(118, 20);
            txtF5.TabIndex = 45;
            txtF5.Text = "Fault5";
            txtF5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtF5, "Double-click to edit the text.");
            txtF5.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtF5.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtF5.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtMonitor1
            // 
            txtMonitor1.BackColor = System.Drawing.SystemColors.Window;
            txtMonitor1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtMonitor1.Location = new System.Drawing.Point(136, 158);
            txtMonitor1.Name = "txtMonitor1";
            txtMonitor1.Size = new System.Drawing.Size(118, 20);
            txtMonitor1.TabIndex = 44;
            txtMonitor1.Text = "Monitor1";
            txtMonitor1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtMonitor1, "Double-click to edit the text.");
            txtMonitor1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtMonitor1.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtMonitor1.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtF4
            // 
            txtF4.BackColor = System.Drawing.SystemColors.Window;
            txtF4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtF4.Location = new System.Drawing.Point(136, 129);
            txtF4.Name = "txtF4";
            txtF4.Size = new System.Drawing.Size(118, 20);
            txtF4.TabIndex = 43;
            txtF4.Text = "Fault4";
            txtF4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtF4, "Double-click to edit the text.");
            txtF4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtF4.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtF4.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtF3
            // 
            txtF3.BackColor = System.Drawing.SystemColors.Window;
            txtF3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtF3.Location = new System.Drawing.Point(136, 100);
            txtF3.Name = "txtF3";
            txtF3.Size = new System.Drawing.Size(118, 20);
            txtF3.TabIndex = 42;
            txtF3.Text = "Fault3";
            txtF3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtF3, "Double-click to edit the text.");
            txtF3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtF3.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtF3.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtF2
            // 
            txtF2.BackColor = System.Drawing.SystemColors.Window;
            txtF2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtF2.Location = new System.Drawing.Point(136, 71);
            txtF2.Name = "txtF2";
            txtF2.Size = new System.Drawing.Size(118, 20);
            txtF2.TabIndex = 41;
            txtF2.Text = "Fault2";
            txtF2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtF2, "Double-click to edit the text.");
            txtF2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtF2.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtF2.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // txtF1
            // 
            txtF1.BackColor = System.Drawing.SystemColors.Window;
            txtF1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            txtF1.Location = new System.Drawing.Point(136, 42);
            txtF1.Name = "txtF1";
            txtF1.Size = new System.Drawing.Size(118, 20);
            txtF1.TabIndex = 40;
            txtF1.Text = "Fault1";
            txtF1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(txtF1, "Double-click to edit the text.");
            txtF1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txt_MouseDoubleClick);
            txtF1.MouseEnter += new System.EventHandler(txt_MouseEnter);
            txtF1.MouseLeave += new System.EventHandler(txt_MouseLeave);
            // 
            // buttonDisconnectFaults
            // 
            buttonDisconnectFaults.Location = new System.Drawing.Point(30, 365);
            buttonDisconnectFaults.Name = "buttonDisconnectFaults";
            buttonDisconnectFaults.Size = new System.Drawing.Size(220, 22);
            buttonDisconnectFaults.TabIndex = 40;
            buttonDisconnectFaults.Text = "Disconnect All Fault Connections";
            toolTip.SetToolTip(buttonDisconnectFaults, "Disconnects all Fault Insertion Buses connections");
            buttonDisconnectFaults.UseVisualStyleBackColor = true;
            buttonDisconnectFaults.Click += new System.EventHandler(buttonDisconnectFaults_Click);
            // 
            // iWiConnect1
            // 
            iWiConnect1.BackColor = System.Drawing.Color.Transparent;
            iWiConnect1.Cursor = System.Windows.Forms.Cursors.Default;
            iWiConnect1.ForeColor = System.Drawing.SystemColors.ControlText;
            iWiConnect1.HideFocusRectangle = true;
            iWiConnect1.InstrumentationStream = resources.GetString("iWiConnect1.InstrumentationStream");
            iWiConnect1.Location = new System.Drawing.Point(196, 486);
            iWiConnect1.Maximum = 0D;
            iWiConnect1.Minimum = 0D;
            iWiConnect1.Name = "iWiConnect1";
            iWiConnect1.Size = new System.Drawing.Size(363, 63);
            iWiConnect1.StringRegKey = "{CIAAC7AAC1AAC9AAC3AADGAAC7AADCAAC5AAA6AACBAADCAADIAAC3AADGAAC4AACZAAC1AAC3AADHAAA6AACE" +
    "AAC7AADBAAC7AADIAAC3AAC2AAAKAAB5AACSAABJAACCAAB3AACKAACHAACLAACEAAB3AACOAA}";
            iWiConnect1.TabIndex = 31;
            // 
            // btnNextChannFast
            // 
            btnNextChannFast.Location = new System.Drawing.Point(412, 20);
            btnNextChannFast.Name = "btnNextChannFast";
            btnNextChannFast.Size = new System.Drawing.Size(30, 52);
            btnNextChannFast.TabIndex = 8;
            btnNextChannFast.Text = ">>";
            toolTip.SetToolTip(btnNextChannFast, "Scroll 10 positions forward of displayed switches");
            btnNextChannFast.UseVisualStyleBackColor = true;
            btnNextChannFast.Click += new System.EventHandler(buttonNextChannel_Click);
            // 
            // btnPrevChannelFast
            // 
            btnPrevChannelFast.Location = new System.Drawing.Point(43, 20);
            btnPrevChannelFast.Name = "btnPrevChannelFast";
            btnPrevChannelFast.Size = new System.Drawing.Size(30, 52);
            btnPrevChannelFast.TabIndex = 7;
            btnPrevChannelFast.Text = "<<";
            toolTip.SetToolTip(btnPrevChannelFast, "Scroll 10 positions backwards of displayed switches");
            btnPrevChannelFast.UseVisualStyleBackColor = true;
            btnPrevChannelFast.Click += new System.EventHandler(buttonPreviousChannel_Click);
            // 
            // textBoxGoTo
            // 
            textBoxGoTo.Location = new System.Drawing.Point(91, 20);
            textBoxGoTo.Name = "textBoxGoTo";
            textBoxGoTo.Size = new System.Drawing.Size(80, 20);
            textBoxGoTo.TabIndex = 1;
            toolTip.SetToolTip(textBoxGoTo, "Write specified switch you want to display then hit Go To! button");
            textBoxGoTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxGoTo_KeyPress);
            // 
            // buttonGoTo
            // 
            buttonGoTo.Location = new System.Drawing.Point(188, 17);
            buttonGoTo.Name = "buttonGoTo";
            buttonGoTo.Size = new System.Drawing.Size(100, 24);
            buttonGoTo.TabIndex = 0;
            buttonGoTo.Text = "Go To!";
            toolTip.SetToolTip(buttonGoTo, "Write specified switch you want to display in the text box then hit the button");
            buttonGoTo.UseVisualStyleBackColor = true;
            buttonGoTo.Click += new System.EventHandler(buttonGoTo_Click);
            // 
            // groupBoxSelectSwitches
            // 
            groupBoxSelectSwitches.Controls.Add(btnNextChannFast);
            groupBoxSelectSwitches.Controls.Add(btnPrevChannelFast);
            groupBoxSelectSwitches.Controls.Add(groupBoxGoTo);
            groupBoxSelectSwitches.Controls.Add(btnNextChan);
            groupBoxSelectSwitches.Controls.Add(btnPrevChannel);
            groupBoxSelectSwitches.Controls.Add(indicatorWidgetSelectorDigit);
            groupBoxSelectSwitches.Location = new System.Drawing.Point(12, 6);
            groupBoxSelectSwitches.Name = "groupBoxSelectSwitches";
            groupBoxSelectSwitches.Size = new System.Drawing.Size(827, 89);
            groupBoxSelectSwitches.TabIndex = 33;
            groupBoxSelectSwitches.TabStop = false;
            groupBoxSelectSwitches.Text = "Switches displayed";
            // 
            // groupBoxGoTo
            // 
            groupBoxGoTo.Controls.Add(label1);
            groupBoxGoTo.Controls.Add(textBoxGoTo);
            groupBoxGoTo.Controls.Add(buttonGoTo);
            groupBoxGoTo.Location = new System.Drawing.Point(500, 19);
            groupBoxGoTo.Name = "groupBoxGoTo";
            groupBoxGoTo.Size = new System.Drawing.Size(300, 53);
            groupBoxGoTo.TabIndex = 6;
            groupBoxGoTo.TabStop = false;
            groupBoxGoTo.Text = "Go to switch";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 23);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 13);
            label1.TabIndex = 2;
            label1.Text = "Switch number";
            // 
            // btnNextChan
            // 
            btnNextChan.Location = new System.Drawing.Point(376, 20);
            btnNextChan.Name = "btnNextChan";
            btnNextChan.Size = new System.Drawing.Size(30, 52);
            btnNextChan.TabIndex = 5;
            btnNextChan.Text = ">";
            btnNextChan.UseVisualStyleBackColor = true;
            btnNextChan.Click += new System.EventHandler(buttonNextChannel_Click);
            // 
            // btnPrevChannel
            // 
            btnPrevChannel.Location = new System.Drawing.Point(79, 20);
            btnPrevChannel.Name = "btnPrevChannel";
            btnPrevChannel.Size = new System.Drawing.Size(30, 52);
            btnPrevChannel.TabIndex = 4;
            btnPrevChannel.Text = "<";
            btnPrevChannel.UseVisualStyleBackColor = true;
            btnPrevChannel.Click += new System.EventHandler(buttonPreviousChannel_Click);
            // 
            // indicatorWidgetSelectorDigit
            // 
            indicatorWidgetSelectorDigit.Cursor = System.Windows.Forms.Cursors.Default;
            indicatorWidgetSelectorDigit.Enabled = false;
            indicatorWidgetSelectorDigit.HideFocusRectangle = true;
            indicatorWidgetSelectorDigit.InstrumentationStream = resources.GetString("indicatorWidgetSelectorDigit.InstrumentationStream");
            indicatorWidgetSelectorDigit.Location = new System.Drawing.Point(115, 22);
            indicatorWidgetSelectorDigit.Maximum = 0D;
            indicatorWidgetSelectorDigit.Minimum = 0D;
            indicatorWidgetSelectorDigit.Name = "indicatorWidgetSelectorDigit";
            indicatorWidgetSelectorDigit.Size = new System.Drawing.Size(255, 50);
            indicatorWidgetSelectorDigit.StringRegKey = "{CIAAC7AAC1AAC9AAC3AADGAAC7AADCAAC5AAA6AACBAADCAADIAAC3AADGAAC4AACZAAC1AAC3AADHAAA6AACE" +
    "AAC7AADBAAC7AADIAAC3AAC2AAAKAAB5AACSAABJAACCAAB3AACKAACHAACLAACEAAB3AACOAA}";
            indicatorWidgetSelectorDigit.TabIndex = 3;
            indicatorWidgetSelectorDigit.MouseLeave += new System.EventHandler(indicatorWidget_MouseLeave);
            indicatorWidgetSelectorDigit.MouseHover += new System.EventHandler(indicatorWidget_MouseHover);
            // 
            // iWiConnect2
            // 
            iWiConnect2.BackColor = System.Drawing.Color.Transparent;
            iWiConnect2.Cursor = System.Windows.Forms.Cursors.Default;
            iWiConnect2.ForeColor = System.Drawing.SystemColors.ControlText;
            iWiConnect2.HideFocusRectangle = true;
            iWiConnect2.InstrumentationStream = resources.GetString("iWiConnect2.InstrumentationStream");
            iWiConnect2.Location = new System.Drawing.Point(507, 103);
            iWiConnect2.Maximum = 0D;
            iWiConnect2.Minimum = 0D;
            iWiConnect2.Name = "iWiConnect2";
            iWiConnect2.Size = new System.Drawing.Size(51, 383);
            iWiConnect2.StringRegKey = "{CIAAC7AAC1AAC9AAC3AADGAAC7AADCAAC5AAA6AACBAADCAADIAAC3AADGAAC4AACZAAC1AAC3AADHAAA6AACE" +
    "AAC7AADBAAC7AADIAAC3AAC2AAAKAAB5AACSAABJAACCAAB3AACKAACHAACLAACEAAB3AACOAA}";
            iWiConnect2.TabIndex = 34;
            // 
            // buttonResetCard
            // 
            buttonResetCard.Location = new System.Drawing.Point(588, 527);
            buttonResetCard.Name = "buttonResetCard";
            buttonResetCard.Size = new System.Drawing.Size(220, 22);
            buttonResetCard.TabIndex = 35;
            buttonResetCard.Text = "Reset card";
            buttonResetCard.UseVisualStyleBackColor = true;
            buttonResetCard.Click += new System.EventHandler(buttonResetCard_Click);
            // 
            // SFP
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(854, 728);
            Name = "SFP";
            Text = "Fault Insertion Switch";
            pnlSfp.ResumeLayout(false);
            groupBoxMUUT.ResumeLayout(false);
            groupBoxFault.ResumeLayout(false);
            groupBoxSelectSwitches.ResumeLayout(false);
            groupBoxGoTo.ResumeLayout(false);
            groupBoxGoTo.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
