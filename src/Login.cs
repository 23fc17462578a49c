/*
 * Asks for the panel's PIN in a fixed dialog whose masked box takes at most four characters; OK
 * closes it with DialogResult.OK, and the typed text is copied to oApp.PassW as it closes.
 */
namespace CECommunicator
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal PIN entry for the Bluetooth link. OK leaves the typed PIN in oApp.PassW; Cancel
    /// leaves PassW as the caller set it.
    /// </summary>
    public class Login : Form
    {
        private C_oApp oApp;
        private Label LblPin;
        private TextBox TPin;
        private Button BtnOk;
        private Button BtnAnnulla;

        public Login(C_oApp Ca)
        {
            InitializeComponent();
            oApp = Ca;
        }

        /// <summary>
        /// Enter reaches this as well, because BtnOk is the accept button; an empty box stores an
        /// empty PassW.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            oApp.PassW = TPin.Text;
        }

        private void InitializeComponent()
        {
            LblPin = new Label();
            TPin = new TextBox();
            BtnOk = new Button();
            BtnAnnulla = new Button();
            SuspendLayout();
            LblPin.Location = new Point(12, 18);
            LblPin.Size = new Size(110, 20);
            LblPin.Text = "PIN centrale";
            TPin.Location = new Point(128, 15);
            TPin.Name = nameof(TPin);
            TPin.Size = new Size(60, 20);
            TPin.MaxLength = 4;
            TPin.UseSystemPasswordChar = true;
            BtnOk.DialogResult = DialogResult.OK;
            BtnOk.Location = new Point(32, 52);
            BtnOk.Name = nameof(BtnOk);
            BtnOk.Size = new Size(75, 25);
            BtnOk.Text = "OK";
            BtnOk.Click += BtnOk_Click;
            BtnAnnulla.DialogResult = DialogResult.Cancel;
            BtnAnnulla.Location = new Point(113, 52);
            BtnAnnulla.Name = nameof(BtnAnnulla);
            BtnAnnulla.Size = new Size(75, 25);
            BtnAnnulla.Text = "Annulla";
            AcceptButton = BtnOk;
            CancelButton = BtnAnnulla;
            ClientSize = new Size(220, 90);
            Controls.Add(LblPin);
            Controls.Add(TPin);
            Controls.Add(BtnOk);
            Controls.Add(BtnAnnulla);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = nameof(Login);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Login";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
