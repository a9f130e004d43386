/*
 * Shows a grid of clickable key captions that insert brace-wrapped key tokens into a text box, and
 * is used to edit either a prefix or a suffix depending on isPreffix. Load builds one label per
 * array entry. A click pastes that label's token at the caret. Closing the form hands the text box
 * contents back to the owning ConfigForm.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace WedgeShots
{
    public partial class ControlCodeForm : Form
    {
        private static ControlCodeForm _instance;
        /// <summary>
        /// A closed form is disposed, so the getter builds a fresh form whenever the previous one
        /// is gone and callers always receive a usable instance.
        /// </summary>
        public static ControlCodeForm Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new ControlCodeForm();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Captions laid out as 5 rows of up to 8 (8, 8, 8, 8, 2 = 34 entries), matching the
        /// panel's 8 columns and 5 rows. Each [row][col] pairs with the same position in
        /// controlOutputs.
        /// </summary>
        private string[][] controlCodes = new string[][] { new string[] { "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8" }, new string[] { "F9", "F10", "F11", "F12", "F13", "F14", "F15", "F16" }, new string[] { "BackSpace", "CapsLock", "Delete", "End", "Enter", "Esc", "Home", "Insert" }, new string[] { "NumLock", "PageDown", "PageUp", "PrintScreen", "ScrollLock", "Tab", "↑", "→" }, new string[] { "←", "↓" } };
        /// <summary>
        /// Load stores each token in its label's Name, so the click handler reads it back without
        /// an index lookup.
        /// </summary>
        private string[][] controlOutputs = new string[][] { new string[] { "{f1}", "{f2}", "{f3}", "{f4}", "{f5}", "{f6}", "{f7}", "{f8}" }, new string[] { "{f9}", "{f10}", "{f11}", "{f12}", "{f13}", "{f14}", "{f15}", "{f16}" }, new string[] { "{bs}", "{capslock}", "{delete}", "{end}", "{enter}", "{esc}", "{home}", "{ins}" }, new string[] { "{numlock}", "{pgdn}", "{pgup}", "{prtsc}", "{scrolllock}", "{tab}", "{up}", "{right}" }, new string[] { "{left}", "{down}" } };

        /// <summary>
        /// Set this before the form loads, because Load picks the title from it and FormClosed
        /// picks the setter from it.
        /// </summary>
        public bool isPreffix;

        public ControlCodeForm()
        {
            InitializeComponent();
        }

        private void ControlCodeForm_Load(object sender, EventArgs e)
        {
            for (int row = 0; row < controlCodes.Length; row++)
            {
                for (int col = 0; col < controlCodes[row].Length; col++)
                {
                    Label label = new Label();
                    label.AutoSize = false;
                    label.Text = controlCodes[row][col];
                    label.Font = new Font(new FontFamily(GenericFontFamilies.Serif), 11.0f);
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    label.Anchor = AnchorStyles.None;
                    label.Name = controlOutputs[row][col];
                    label.Click += new EventHandler(label_Click);
                    // The array indices become the cell, e.g. controlCodes[4][1] lands in row 4,
                    // column 1.
                    this.tableLayoutPanel.Controls.Add(label, col, row);
                }
            }
            // Moves the caret past any text from SetText so tokens are appended, which means
            // SetText must run before showing.
            this.controlTextBox.Select(this.controlTextBox.Text.Length, 0);
            if (isPreffix)
            {
                this.Text = "プレフィックス選択";
            }
            else
            {
                this.Text = "サフィックス選択";
            }
        }

        private void label_Click(object sender, EventArgs e)
        {
            // Labels do not take focus, so clicking one normally leaves the text box focused.
            if (this.controlTextBox.Focused)
            {
                Label label = (Label)sender;
                // The token goes through the clipboard and a simulated Ctrl+V, so it lands at the
                // caret, replaces any selection, and stays on the clipboard afterwards.
                Clipboard.SetText(label.Name);
                SendKeys.Send("^v");
                SendKeys.Flush();
            }
        }

        public void SetText(string data)
        {
            this.controlTextBox.Text = data;
            
        }

        private void ControlCodeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Owner must be a ConfigForm or the cast throws, and the text is returned on every
            // close.
            if (this.isPreffix)
            {
                ((ConfigForm)this.Owner).SetPreffix(this.controlTextBox.Text);
            }
            else
            {
                ((ConfigForm)this.Owner).SetSuffix(this.controlTextBox.Text);
            }
        }

    }
}
