/*
 * A text box for whole numbers. A key filter lets through only digits and backspace. When focus
 * leaves, the text is parsed and checked against Minimum and Maximum; a message box reports each
 * problem, and the value is reset or clamped. Value reads and writes the number through Text.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CECommunicator
{
    public partial class TextNum : TextBox
    {
        private Int32 _Minimum;
        public Int32 Value
        {
            get
            {
                // Empty text reads as 0; any other text goes straight to conversion, so the getter
                // depends on the key filter and the Leave check to keep the text numeric.
                if (this.Text != string.Empty)
                    return Convert.ToInt32(this.Text);
                else
                    return 0;
            }
            set
            {
                this.Text = Convert.ToString(value);
            }
        }
        public Int32 Minimum
        {
            get { return _Minimum; }
            set { _Minimum = value; }
        }

        private Int32 _Maximum;
        public Int32 Maximum
        {
            get { return _Maximum; }
            set { _Maximum = value; }
        }

        // Set the default event and width and height for this Control.
        public TextNum()
        {
            Width = 56;
            Height = 23;
            KeyPress += new KeyPressEventHandler(MyKeyPress);
            // With six characters and digits only, the box can hold at most 999999.
            this.MaxLength = 6;
            this.Text = "0";
            this.TextAlign = HorizontalAlignment.Right;
            this.Enter += new EventHandler(TextNum_Enter);
            this.Leave += new EventHandler(TextNum_Leave);
        }

        void TextNum_Enter(object sender, EventArgs e)
        {
            // This puts the caret after the last character with nothing selected.
            if (this.Text != string.Empty)
                this.Select(this.Text.Length, 0);
        }

        void TextNum_Leave(object sender, EventArgs e)
        {
            Int32 _Val;
            if (!Int32.TryParse(this.Text, out _Val))
            {
                MessageBox.Show(LocRM.GetString("String48"));
                this.Value = 0;
            }
            // For example, with Minimum 5 and text "3", the message is shown and the box is reset
            // to 5.
            if (_Val < this.Minimum)
            {
                MessageBox.Show(string.Format("{0} {1}", LocRM.GetString("String49"), _Minimum.ToString()));
                this.Value = this.Minimum;
            }
            // A Maximum of zero or below means no upper bound; with Maximum 100 and text "250",
            // the box becomes 100.
            if (this.Maximum > 0 && _Val > this.Maximum)
            {
                MessageBox.Show(string.Format("{0} {1}", LocRM.GetString("String50"), _Maximum.ToString()));
                this.Value = this.Maximum;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Call the OnPaint method of the base class.
            base.OnPaint(pe);
        }

        private void MyKeyPress(Object sender, KeyPressEventArgs e)
        {
            // A minus sign is blocked here, so a negative number can reach the box only through
            // Value or clamping.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 8)     // Backspace
                    e.Handled = true;

            }
        }
    }
}
