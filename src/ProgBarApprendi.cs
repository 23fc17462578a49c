namespace CECommunicator
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Wait window shown while a device is learned: the ProgBar dialog with a moving bar, its
    /// caption as Titolo and a second line under the bar. The caller shows it and closes it.
    /// </summary>
    public class ProgBarApprendi : ProgBar
    {
        private Label LblSotto = new Label();

        public string Titolo
        {
            get => Descr;
            set => Descr = value;
        }

        public string SottoTitolo
        {
            get => LblSotto.Text;
            set
            {
                LblSotto.Text = value;
                LblSotto.Refresh();
            }
        }

        public ProgBarApprendi()
        {
            Tipo = ProgressBarStyle.Marquee;
            LblSotto.Location = new Point(36, 86);
            LblSotto.Size = new Size(516, 20);
            Controls.Add(LblSotto);
            ClientSize = new Size(589, 117);
        }
    }
}
