using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using FaultInsertionSwitchSFP;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Model.Specialized;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Pickering.Lxi.Piplx;
using Pickering.SoftFrontPanel.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FaultInsertionSwitchSFP.Tests
{
    /// <summary>
    /// Drives the main window as a user does: the host's Mode and OpenCard, clicks on the widgets'
    /// frames, the panel's buttons and labels. Every modal dialog is answered by a timer: Fill
    /// (when set) fills it in, then the button captioned by the next of Answers is clicked ("OK"
    /// when none is left), and the dialog's text is added to Messages.
    /// </summary>
    public abstract class PanelTest : IDisposable
    {
        protected const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        protected static readonly ResourceManager Texts =
            new ResourceManager("FaultInsertionSwitchSFP.Properties.Resources", typeof(SFP).Assembly);

        protected readonly SFP Sfp = new SFP();
        protected readonly List<string> Messages = new List<string>();
        protected readonly Queue<string> Answers = new Queue<string>();
        protected Action<Form> Fill;
        private readonly Timer _answering = new Timer { Interval = 50 };

        protected PanelTest()
        {
            _answering.Tick += AnswerDialog;
            _answering.Start();
            Sfp.Show();
        }

        public virtual void Dispose()
        {
            _answering.Dispose();
            Sfp.Dispose();
        }

        private void AnswerDialog(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
            if (dialog == null)
                return;
            FieldInfo text = dialog.GetType().GetField("msgbox_text", Private);
            Messages.Add(text == null ? dialog.Text : (string)text.GetValue(dialog));
            Fill?.Invoke(dialog);
            string answer = Answers.Count > 0 ? Answers.Dequeue() : "OK";
            Button button = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
            if (button == null)
                dialog.Close();
            else
                button.PerformClick();
        }

        protected void Open(SfpMode mode, string cardType)
        {
            Sfp.Mode = mode;
            ComboBox cards = Get<ComboBox>("cmbCards");
            cards.SelectedIndex = cards.FindString(cardType);
            Sfp.OpenCard();
        }

        /// <summary>
        /// A field of the window, its own or the host's.
        /// </summary>
        protected T Get<T>(string name)
        {
            for (Type type = Sfp.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Private);
                if (field != null)
                    return (T)field.GetValue(Sfp);
            }
            throw new ArgumentException(name);
        }

        protected void Raise(Control control, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, Private).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// A left click just inside the named frame of a widget; a disabled widget takes none.
        /// </summary>
        protected void Click(string widget, string frame)
        {
            IndicatorWidget iw = Get<IndicatorWidget>(widget);
            if (!iw.Enabled)
                return;
            for (int y = 0; y < iw.Height; y++)
                for (int x = 0; x < iw.Width; x++)
                    if (iw.GetElementAt(x, y).Name == frame)
                    {
                        Raise(iw, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x + 4, y + 4, 0));
                        return;
                    }
            throw new ArgumentException(frame);
        }

        /// <summary>
        /// Points at a name label, double-clicks it, types the name into the EditName dialog that
        /// opens and leaves the label.
        /// </summary>
        protected void Rename(string label, string name)
        {
            Fill = dialog => dialog.Controls.OfType<TextBox>().Single().Text = name;
            Raise(Get<Label>(label), "OnMouseEnter", EventArgs.Empty);
            Raise(Get<Label>(label), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Raise(Get<Label>(label), "OnMouseLeave", EventArgs.Empty);
            Fill = null;
        }

        protected double Slider(string widget, string slider)
        {
            return ((Slider)Get<IndicatorWidget>(widget).Instrument.GetByName(slider)).Value;
        }

        protected int Picture(string widget)
        {
            return ((PictureSet)Get<IndicatorWidget>(widget).Instrument.GetByName("PictureSet")).ImageIndex;
        }

        protected string Selector
        {
            get { return ((DigitalText)Get<IndicatorWidget>("indicatorWidgetSelectorDigit").Instrument.GetByName("DigitalText")).Text; }
        }

        protected ChannelSettings Channel(int number)
        {
            return (ChannelSettings)Get<State>("_currentSettings").Channels[number - 1];
        }

        protected FaultSettings Bus(int number)
        {
            return (FaultSettings)Get<State>("_currentSettings").FaultBuses[number - 1];
        }

        protected string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        protected void Press(string button)
        {
            Get<Button>(button).PerformClick();
        }

        protected SwitchSubunit Subunit
        {
            get { return (SwitchSubunit)((PiplxCard)Sfp.Card).OutputSubunits[0]; }
        }

        /// <summary>
        /// The one-based numbers of the bits the card holds closed.
        /// </summary>
        protected int[] ClosedBits()
        {
            int[] words = Subunit.ViewSubunit();
            return Enumerable.Range(0, words.Length * 32).Where(i => (words[i / 32] & (1 << (i % 32))) != 0)
                             .Select(i => i + 1).ToArray();
        }
    }
}
