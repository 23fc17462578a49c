/*
 * A row control that holds one entry's description, SMS flag and radio code, and whose look
 * follows whether the code is learned. The public properties push values into the child controls,
 * and SaveValori copies edits back padded to fixed widths. Learning a code sends a command through
 * the shared C_Comm and shows a ProgBarApprendi window. A BackgroundWorker then polls for a reply
 * byte while a 13-second timer bounds the wait. The completion handler reads the full reply into
 * centrale and checks the code against the sibling rows.
 */
namespace CECommunicator
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Inseritore : UserControl
    {
        private C_oApp oApp;
        private C_CE33 centrale;
        private C_Comm CComm;
        /// <summary>
        /// Set by the click handler and cleared by the timer tick or by the worker. The worker's
        /// polling loop runs only while it is true, so it is the deadline shared between the UI
        /// thread and the worker thread.
        /// </summary>
        private bool TempoAttesa;
        /// <summary>
        /// Written by the worker and read by RunWorkerCompleted: true only when ACK arrived before
        /// the deadline.
        /// </summary>
        private bool Ricevuto;
        private ProgBarApprendi ppbar;
        private int _numero;
        private string _Descr;
        private bool _SMS;
        private bool _Appreso;
        private string _CodRadio;
        private Font FontNorm;
        private Font FontStrik;
        private IContainer components;
        private Button BTNElimina;
        private TextBox TDescr;
        private Label LblNum;
        private CheckBox CBSMS;
        private CodRadio TCodRadio;
        private Timer TimerApprendi = new Timer();
        private BackgroundWorker Bgw = new BackgroundWorker();

        public int Numero
        {
            get => _numero;
            set
            {
                _numero = value;
                LblNum.Text = value.ToString();
            }
        }

        /// <summary>
        /// Trailing blanks are trimmed, undoing the padding added by SaveValori; a null value
        /// throws.
        /// </summary>
        public string Descr
        {
            get => _Descr;
            set
            {
                _Descr = value.TrimEnd();
                TDescr.Text = _Descr;
            }
        }

        public bool SMS
        {
            get => _SMS;
            set
            {
                _SMS = value;
                CBSMS.Checked = value;
            }
        }

        public bool Appreso
        {
            get => _Appreso;
            set
            {
                _Appreso = value;
                SetTipoOP();
                SetBackColor();
            }
        }

        /// <summary>
        /// Assigning the text box lets the handler wired to TCodRadio.TextChanged recompute Appreso
        /// from it, so a non-empty code marks the row learned.
        /// </summary>
        public string CodRadio
        {
            get => _CodRadio;
            set
            {
                _CodRadio = value.TrimEnd();
                TCodRadio.Text = _CodRadio;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because both fonts are taken from TDescr. centrale
        /// and CComm are copied from oApp once, so oApp.centrale must already be set, and a later
        /// replacement is not seen by this row. oApp.ToolTip1 must also exist.
        /// </summary>
        public Inseritore(C_oApp Ca)
        {
            InitializeComponent();
            oApp = Ca;
            centrale = oApp.centrale;
            CComm = oApp.CComm;
            FontNorm = TDescr.Font;
            FontStrik = new Font(TDescr.Font, FontStyle.Strikeout);
            Bgw.WorkerSupportsCancellation = true;
            Bgw.DoWork += Bgw_DoWork;
            Bgw.RunWorkerCompleted += Bgw_RunWorkerCompleted;
            TimerApprendi.Tick += TimerApprendiEventProc;
            oApp.ToolTip1.SetToolTip(TDescr, LocRM.GetString("String84"));
            oApp.ToolTip1.SetToolTip(CBSMS,  LocRM.GetString("String85"));
            oApp.ToolTip1.SetToolTip(BTNElimina,  LocRM.GetString("String86"));
            oApp.ToolTip1.SetToolTip(TCodRadio, LocRM.GetString("String87"));
        }

        /// <summary>
        /// Padding restores fixed widths: TDescr.MaxLength is 16 and TCodRadio.MaxLength 6, so
        /// "Casa" becomes "Casa" plus 12 spaces. It writes the fields directly, so the controls
        /// keep the unpadded text and Appreso is untouched.
        /// </summary>
        public void SaveValori()
        {
            _Descr = TDescr.Text.PadRight(TDescr.MaxLength);
            _SMS = CBSMS.Checked;
            _CodRadio = TCodRadio.Text.PadRight(TCodRadio.MaxLength);
        }

        /// <summary>
        /// Runs on a worker thread after ClearInBuffer drops stale input, so only bytes arriving
        /// after the command count. RiceviByte returning -1 means no byte yet and polling
        /// continues. 16 ends with failure, ACK with success, and any other byte is ignored. If the
        /// deadline or a cancellation ends the loop, the result is failure.
        /// </summary>
        private void Bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            CComm.ClearInBuffer();
            while (!Bgw.CancellationPending && TempoAttesa)
            {
                int num = CComm.RiceviByte();
                if (num != -1)
                {
                    if (num == 16)
                    {
                        TempoAttesa = false;
                        Ricevuto = false;
                        return;
                    }
                    if (num == Constants.ACK)
                    {
                        TempoAttesa = false;
                        Ricevuto = true;
                        return;
                    }
                }
            }
            TempoAttesa = false;
            Ricevuto = false;
        }

        /// <summary>
        /// Runs after the worker finishes and re-enables the window the click handler disabled. On
        /// ACK, Ricevi reads the full reply, and its bytes after the first are copied into
        /// centrale.TSensor1 before SensCodiceRadio is examined. Two fixed values each raise a
        /// warning, and a code held by no row is stored in this row's slot of TSensorTot.
        /// </summary>
        private void Bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ppbar.Close();
            Parent.Parent.Enabled = true;
            Bgw.CancelAsync();
            if (!Ricevuto)
            {
                MessageBox.Show(LocRM.GetString("String43"), LocRM.GetString("String42"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!CComm.Ricevi())
            {
                MessageBox.Show(LocRM.GetString("String43"), LocRM.GetString("String42"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                Array.Copy(CComm.MsgRx, 1, centrale.TSensor1, 0, CComm.MsgRxLen - 1);
                if (centrale.SensCodiceRadio == "000000")
                {
                    MessageBox.Show("Codice radio non valido!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (centrale.SensCodiceRadio == "000001")
                {
                    MessageBox.Show("Codice radio già appreso in centrale!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (CodiceLibero(centrale.SensCodiceRadio))
                {
                    // Each row has a slot of LENSENSORE bytes in TSensorTot; row 1 starts at
                    // offset 0, row 3 at 2 × LENSENSORE.
                    Array.Copy(centrale.TSensor1, 0, centrale.TSensorTot, C_CE33.LENSENSORE * (_numero - 1), CComm.MsgRxLen - 1);
                    // Appreso is also set explicitly so the button text, font and colour refresh.
                    CodRadio = centrale.SensCodiceRadio;
                    Appreso = true;
                }
                else
                {
                    MessageBox.Show("Codice radio già appreso in questa sessione!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// One-shot deadline on the UI thread: stopping first keeps it from firing again, and
        /// clearing TempoAttesa makes the worker loop exit with failure.
        /// </summary>
        private void TimerApprendiEventProc(object myObject, EventArgs myEventArgs)
        {
            TimerApprendi.Stop();
            TempoAttesa = false;
        }

        /// <summary>
        /// Doubles as delete and learn. A learned row is cleared locally without contacting the
        /// device. Otherwise, with a direct connection only, the command is sent; on success the
        /// enclosing window is disabled and the flags are set before RunWorkerAsync, since a false
        /// TempoAttesa would end the worker loop at once. With neither condition the click does
        /// nothing.
        /// </summary>
        private void BTNElimina_Click(object sender, EventArgs e)
        {
            if (Appreso)
            {
                CodRadio = "";
                Appreso = false;
            }
            else if (oApp.DirConnect)
            {
                if (!centrale.SendCommand((byte)C_CE33.TCmd.CmdAPPRINSER, 0))
                {
                    CComm.ComError();
                }
                else
                {
                    Parent.Parent.Enabled = false;
                    ppbar = new ProgBarApprendi()
                    {
                        Titolo = "Premere il tasto disinserimento del radiocomando/tastiera entro 15 secondi."
                    };
                    ppbar.Show();
                    TempoAttesa = true;
                    Ricevuto = false;
                    TimerApprendi.Interval = 13000;
                    TimerApprendi.Start();
                    Bgw.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Empty text means not learned; any text, even typed by hand, marks the row learned.
        /// </summary>
        private void TCodRadio_TextChanged(object sender, EventArgs e)
        {
            Appreso = TCodRadio.Text != string.Empty;
        }

        /// <summary>
        /// Three states: learned rows offer Elimina, unlearned rows offer Apprendi only with a
        /// direct connection, and otherwise dashes show that a click has no effect.
        /// </summary>
        public void SetTipoOP()
        {
            if (Appreso)
            {
                BTNElimina.Text = "Elimina";
            }
            else if (oApp.DirConnect)
            {
                BTNElimina.Text = "Apprendi";
            }
            else
            {
                BTNElimina.Text = "--------";
            }
        }

        /// <summary>
        /// Unlearned rows show the description struck through on the default control colour.
        /// </summary>
        public void SetBackColor()
        {
            TDescr.Font = _Appreso ? FontNorm : FontStrik;
            BackColor = _Appreso ? Constants.ColorAcquisito : SystemColors.Control;
        }

        /// <summary>
        /// Returns true when no other row already holds the code, and false when one does. Rows
        /// missing from the parent are skipped.
        /// </summary>
        private bool CodiceLibero(string CRadio)
        {
            // Siblings are found by the names inseritore1 to inseritore16, scanning
            // Parent.Controls once per index; this row is included when its name matches, so its
            // own current code is compared too.
            for (int index = 1; index <= 16; ++index)
            {
                Inseritore inseritore = null;
                string str = "inseritore" + index.ToString();
                foreach (Control control in Parent.Controls)
                {
                    if (control is Inseritore && control.Name == str)
                    {
                        inseritore = (Inseritore) control;
                        break;
                    }
                }
                if (inseritore != null && inseritore.CodRadio == CRadio)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// FontStrik and the timer are created outside components, so they are disposed separately.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing) { FontStrik.Dispose(); TimerApprendi.Dispose(); }
        }

        /// <summary>
        /// The MaxLength values set here are the widths SaveValori pads to.
        /// </summary>
        private void InitializeComponent()
        {
            BTNElimina = new Button();
            TDescr = new TextBox();
            LblNum = new Label();
            CBSMS = new CheckBox();
            TCodRadio = new CodRadio();
            SuspendLayout();
            BTNElimina.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            BTNElimina.Location = new Point(355, 6);
            BTNElimina.Name = nameof(BTNElimina);
            BTNElimina.Size = new Size(100, 24);
            BTNElimina.TabIndex = 32;
            BTNElimina.Text = "----------";
            BTNElimina.UseVisualStyleBackColor = true;
            BTNElimina.Click += BTNElimina_Click;
            TDescr.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TDescr.Location = new Point(37, 7);
            TDescr.MaxLength = 16;
            TDescr.Name = nameof(TDescr);
            TDescr.Size = new Size(158, 23);
            TDescr.TabIndex = 30;
            LblNum.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            LblNum.Location = new Point(4, 10);
            LblNum.Name = nameof(LblNum);
            LblNum.Size = new Size(29, 17);
            LblNum.TabIndex = 29;
            LblNum.Text = "00";
            LblNum.TextAlign = ContentAlignment.MiddleRight;
            CBSMS.Appearance = Appearance.Button;
            CBSMS.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            CBSMS.FlatStyle = FlatStyle.Flat;
            CBSMS.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CBSMS.Location = new Point(222, 6);
            CBSMS.Name = nameof(CBSMS);
            CBSMS.Size = new Size(100, 24);
            CBSMS.TabIndex = 28;
            CBSMS.Text = "Avviso SMS";
            CBSMS.TextAlign = ContentAlignment.MiddleCenter;
            CBSMS.UseVisualStyleBackColor = true;
            TCodRadio.Location = new Point(485, 9);
            TCodRadio.MaxLength = 6;
            TCodRadio.Name = nameof(TCodRadio);
            TCodRadio.Size = new Size(56, 20);
            TCodRadio.TabIndex = 34;
            TCodRadio.TextAlign = HorizontalAlignment.Center;
            TCodRadio.TextChanged += TCodRadio_TextChanged;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(TCodRadio);
            Controls.Add(BTNElimina);
            Controls.Add(TDescr);
            Controls.Add(LblNum);
            Controls.Add(CBSMS);
            Name = nameof(Inseritore);
            Size = new Size(547, 35);
            ResumeLayout(false);
            PerformLayout();
        }

        private delegate void TestControlArgReturningVoidDelegate(TestControl ll);
    }
}
