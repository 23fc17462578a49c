using System;
using System.Windows.Forms;

namespace CECommunicator
{
    /// <summary>
    /// Drop-down list of numbers. Value reads the selected item as a number (0 with no selection)
    /// and selects the item whose text is the number set; a number not in the list clears the
    /// selection.
    /// </summary>
    public class CBox : ComboBox
    {
        public int Value
        {
            get { return (SelectedItem == null) ? 0 : Convert.ToInt32(SelectedItem); }
            set { SelectedIndex = Items.IndexOf(value.ToString()); }
        }
    }
}
