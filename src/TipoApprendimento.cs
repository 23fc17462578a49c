/*
 * A fixed dialog with two radio buttons, preselected from the caller's tipo; the choice reaches
 * the caller only through oApp.FormRet, which is written as the window closes.
 */
namespace CECommunicator
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal choice of how a radio sensor is learned; the choice is left in oApp.FormRet: 1 = new
    /// (the sensor transmits when its tamper is pressed), 0 = by detection (it transmits an alarm).
    /// </summary>
    public class TipoApprendimento : Form
    {
        private C_oApp oApp;
        private RadioButton RBNuovo;
        private RadioButton RBRilevazione;
        private Button BtnOk;

        public TipoApprendimento(C_oApp Ca, int tipo)
        {
            InitializeComponent();
            oApp = Ca;
            // Any tipo other than 1 preselects detection, so 0 and 2 both check RBRilevazione.
            RBNuovo.Checked = (tipo == 1);
            RBRilevazione.Checked = (tipo != 1);
        }

        /// <summary>
        /// Runs on every close, through OK or the window's close box, so FormRet always holds the
        /// current choice.
        /// </summary>
        private void TipoApprendimento_FormClosed(object sender, FormClosedEventArgs e)
        {
            oApp.FormRet = RBNuovo.Checked ? 1 : 0;
        }

        private void InitializeComponent()
        {
            RBNuovo = new RadioButton();
            RBRilevazione = new RadioButton();
            BtnOk = new Button();
            SuspendLayout();
            RBNuovo.Location = new Point(16, 14);
            RBNuovo.Name = nameof(RBNuovo);
            RBNuovo.Size = new Size(380, 22);
            RBNuovo.Text = "Apprendimento nuovo (tamper del sensore)";
            RBRilevazione.Location = new Point(16, 40);
            RBRilevazione.Name = nameof(RBRilevazione);
            RBRilevazione.Size = new Size(380, 22);
            RBRilevazione.Text = "Apprendimento per rilevazione (allarme del sensore)";
            BtnOk.DialogResult = DialogResult.OK;
            BtnOk.Location = new Point(160, 74);
            BtnOk.Name = nameof(BtnOk);
            BtnOk.Size = new Size(75, 25);
            BtnOk.Text = "OK";
            AcceptButton = BtnOk;
            ClientSize = new Size(400, 110);
            Controls.Add(RBNuovo);
            Controls.Add(RBRilevazione);
            Controls.Add(BtnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = nameof(TipoApprendimento);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Tipo apprendimento";
            FormClosed += TipoApprendimento_FormClosed;
            ResumeLayout(false);
        }
    }
}
