using System;
using System.Windows.Forms;

namespace FaultInsertionSwitchSFP
{
    /// <summary>
    /// Edits the text of a name label; OK writes the text back to the label, Cancel leaves it.
    /// </summary>
    public partial class EditName : Form
    {
        private Label _label;

        public EditName(Label label)
        {
            InitializeComponent();

            _label = label;
            textBoxName.Text = label.Text;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _label.Text = textBoxName.Text;
        }
    }
}
