/*
 * User control whose public Centrale field mirrors the combo box's selected index.
 */
using System;
using System.Windows.Forms;

namespace CECommunicator
{
    public partial class ListaCentrali : UserControl
    {
        public int Centrale = 0;
        public ListaCentrali()
        {
            InitializeComponent();
            // Raises SelectedIndexChanged, so Centrale starts at 0; needs at least one item.
            ComboBox1.SelectedIndex = 0;
        }
        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Centrale = ComboBox1.SelectedIndex;
        }
    }
}
