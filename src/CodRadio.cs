using System;
using System.Windows.Forms;

namespace CECommunicator
{
    /// <summary>
    /// Box for the radio code of a device: six hex digits, which C_CE33 parses as three bytes.
    /// </summary>
    public class CodRadio : TextBox
    {
        public CodRadio()
        {
            KeyPress += new KeyPressEventHandler(MyKeyPress);
        }

        private void MyKeyPress(Object sender, KeyPressEventArgs e)
        {
            // Only hex digits and backspace pass.
            if (!Uri.IsHexDigit(e.KeyChar) && e.KeyChar != 8)
                e.Handled = true;
        }
    }
}
