/*
 * A WinForms user control for one radio sensor slot. It keeps each sensor setting both in a
 * backing field and in a button-style checkbox or radio button, and shows or hides option groups
 * based on the current selections. Property setters push values into the controls, and SaveValori
 * copies the controls back into the fields. The learn button sends a command to the control unit,
 * shows a progress window and starts a 13-second timer plus a background worker that polls for a
 * reply byte. The completion handler then reads the full reply, checks the radio code and fills
 * the slot's settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace CECommunicator
{
    public class SensRadio : UserControl
    {
        /// <summary>
        /// Shared application object; the control-unit model and the serial channel below are taken
        /// from it once in the constructor.
        /// </summary>
        private C_oApp oApp;
        private C_CE33 centrale;
        private C_Comm CComm;
        /// <summary>
        /// One-based slot number; the completion handler uses it as a record offset (_numero - 1)
        /// into the sensor table.
        /// </summary>
        private int _numero;
        private string _Descr;
        private bool _Allert;
        private bool _Vocale;
        private bool _Tamper;
        private bool _Singolo;
        private bool _Appreso;
        private string _CodRadio;
        private bool _Disabilitato;
        private bool _Istantaneo;
        private bool _Ritardato;
        private bool _Totale;
        private bool _Parziale;
        private bool _Esterno;
        private bool _AvvSMS;
        private bool _AvvVocali;
        private bool _Sirena;
        private bool _Suoneria;
        /// <summary>
        /// True while a learn reply is awaited. The click handler sets it, and the timer tick or
        /// the worker clears it. The worker's polling loop runs only while it stays true.
        /// </summary>
        private bool TempoAttesa = false;
        /// <summary>
        /// Outcome flag written by the worker and read by the completion handler; false means error
        /// byte, timeout or cancellation.
        /// </summary>
        private bool Ricevuto = false;
        /// <summary>
        /// Same Font instance as TDescr's own font, so Dispose leaves it alone; only FontStrik is
        /// created here and disposed.
        /// </summary>
        private Font FontNorm = null;
        private Font FontStrik = null;
        /// <summary>
        /// Caps the wait for a learn reply; its tick ends the worker loop.
        /// </summary>
        private System.Windows.Forms.Timer TimerApprendi = new System.Windows.Forms.Timer();
        private BackgroundWorker Bgw = new BackgroundWorker();
        /// <summary>
        /// Progress window created anew for each learn attempt and closed in the completion
        /// handler.
        /// </summary>
        private ProgBarApprendi ppbar = null;

        private IContainer components = null;
        private GroupBox GBox2;
        private RadioButton RBRitardato;
        private RadioButton RBIstantaneo;
        private RadioButton RBDisabilitato;
        private CheckBox CB24ore;
        private TextBox TDescr;
        private CheckBox CBAllert;
        private GroupBox GBox3;
        private RadioButton RBEsterno;
        private RadioButton RBParziale;
        private RadioButton RBTotale;
        private CheckBox CBSuoneria;
        private CheckBox CBSirena;
        private CheckBox CBAvvVocali;
        private CheckBox CBAvvSms;
        private CheckBox CBSingolo;
        private Button BTNElimina;
        private CodRadio TCodRadio;
        private CheckBox CBVocale;
        private CheckBox CBNum;
        private GroupBox GBox1;
        private GroupBox GBox4;
        private GroupBox GBox5;

        public int Numero
        {
            get { return (_numero); }
            set { _numero = value; CBNum.Text = value.ToString(); }
        }

        public string Descr
        {
            get { return (_Descr); }
            // Trailing spaces are trimmed because SaveValori pads the text to 25 characters.
            set { _Descr = value.TrimEnd(); TDescr.Text = _Descr; }
        }

        public bool Allert
        {
            get { return (_Allert); }
            set { _Allert = value; CBAllert.Checked = value; }
        }

        public bool Vocale
        {
            get { return (_Vocale); }
            set { _Vocale = value; CBVocale.Checked = value; }
        }

        public bool Tamper
        {
            get { return (_Tamper); }
            set { _Tamper = value; CB24ore.Checked = value; }
        }

        public bool Singolo
        {
            get { return (_Singolo); }
            set { _Singolo = value; CBSingolo.Checked = value; }
        }

        public bool Appreso
        {
            get { return (_Appreso); }
            // The field is assigned first because SetTipoOP and SetBackColor read _Appreso.
            // Changing CBNum.Checked raises its CheckedChanged event, which reruns SetControl.
            set {  _Appreso = value; SetTipoOP(); SetBackColor(); CBNum.Checked = value; }
        }

        public string CodRadio
        {
            get { return (_CodRadio); }
            // Writing TCodRadio.Text raises TextChanged, which recomputes Appreso from emptiness.
            // For example, "" gives false and "A1B2C3" gives true.
            set { _CodRadio = value.TrimEnd(); TCodRadio.Text = _CodRadio; }
        }

        public bool Disabilitato
        {
            get { return (_Disabilitato); }
            set { _Disabilitato = value; RBDisabilitato.Checked = value;  }
        }

        public bool Istantaneo
        {
            get { return (_Istantaneo); }
            set { _Istantaneo = value; RBIstantaneo.Checked = value; }
        }

        public bool Ritardato
        {
            get { return (_Ritardato); }
            set { _Ritardato = value; RBRitardato.Checked = value; }
        }

        public bool Totale
        {
            get { return (_Totale); }
            set { _Totale = value; RBTotale.Checked = value; }
        }

        public bool Parziale
        {
            get { return (_Parziale); }
            set { _Parziale = value; RBParziale.Checked = value; }
        }

        public bool Esterno
        {
            get { return (_Esterno); }
            set { _Esterno = value; RBEsterno.Checked = value; }
        }

        public bool AvvSMS
        {
            get { return (_AvvSMS); }
            set { _AvvSMS = value; CBAvvSms.Checked = value; }
        }

        public bool AvvVocali
        {
            get { return (_AvvVocali); }
            set { _AvvVocali = value; CBAvvVocali.Checked = value; }
        }

        public bool Sirena
        {
            get { return (_Sirena); }
            set { _Sirena = value; CBSirena.Checked = value; }
        }

        public bool Suoneria
        {
            get { return (_Suoneria); }
            set { _Suoneria = value; CBSuoneria.Checked = value; }
        }

        public SensRadio(C_oApp Ca)
        {
            // Must run first, because the font fields below read TDescr.Font.
            InitializeComponent();
            oApp = Ca;
            centrale = oApp.centrale;
            CComm = oApp.CComm;
            FontNorm = TDescr.Font;
            FontStrik = new Font(TDescr.Font, FontStyle.Strikeout);
            // Needed for CancelAsync, which throws InvalidOperationException on a worker that does
            // not support cancellation.
            Bgw.WorkerSupportsCancellation = true;
            Bgw.DoWork += new DoWorkEventHandler(Bgw_DoWork);
            Bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Bgw_RunWorkerCompleted);
            TimerApprendi.Tick += new EventHandler(TimerApprendiEventProc);
            oApp.ToolTip1.SetToolTip(TDescr, LocRM.GetString("String91"));
            oApp.ToolTip1.SetToolTip(RBTotale, LocRM.GetString("String92"));
            oApp.ToolTip1.SetToolTip(RBParziale, LocRM.GetString("String92"));
            oApp.ToolTip1.SetToolTip(RBEsterno, LocRM.GetString("String92"));
            oApp.ToolTip1.SetToolTip(BTNElimina, LocRM.GetString("String93"));
            oApp.ToolTip1.SetToolTip(TCodRadio, LocRM.GetString("String94"));
            oApp.ToolTip1.SetToolTip(RBDisabilitato, LocRM.GetString("String95"));
            oApp.ToolTip1.SetToolTip(RBIstantaneo, LocRM.GetString("String96"));
            oApp.ToolTip1.SetToolTip(RBRitardato, LocRM.GetString("String97"));
            oApp.ToolTip1.SetToolTip(CBAvvSms, LocRM.GetString("String98"));
            oApp.ToolTip1.SetToolTip(CBAvvVocali, LocRM.GetString("String99"));
            oApp.ToolTip1.SetToolTip(CBSirena, LocRM.GetString("String100"));
            oApp.ToolTip1.SetToolTip(CBSuoneria, LocRM.GetString("String101"));
            oApp.ToolTip1.SetToolTip(CBSingolo, LocRM.GetString("String102"));
            oApp.ToolTip1.SetToolTip(CB24ore, LocRM.GetString("String103"));
            oApp.ToolTip1.SetToolTip(CBAllert, LocRM.GetString("String104"));
            oApp.ToolTip1.SetToolTip(CBVocale, LocRM.GetString("String105"));
        }

        public void SaveValori()
        {
            // Pads to the box's MaxLength so the stored value is fixed-width: "Cucina" becomes 6
            // letters plus 19 spaces (25), and the code is padded to 6.
            _Descr = TDescr.Text.PadRight(TDescr.MaxLength);
            _CodRadio = TCodRadio.Text.PadRight(TCodRadio.MaxLength);
            _Allert = CBAllert.Checked;
            _Vocale = CBVocale.Checked;
            _Tamper = CB24ore.Checked;
            _Singolo = CBSingolo.Checked;
            _Disabilitato = RBDisabilitato.Checked;
            _Istantaneo = RBIstantaneo.Checked;
            _Ritardato = RBRitardato.Checked;
            _Totale = RBTotale.Checked;
            _Parziale = RBParziale.Checked;
            _Esterno = RBEsterno.Checked;
            _AvvSMS = CBAvvSms.Checked;
            _AvvVocali = CBAvvVocali.Checked;
            _Sirena = CBSirena.Checked;
            _Suoneria = CBSuoneria.Checked;
        }

        /// <summary>
        /// Runs on a thread-pool thread and polls one byte at a time; RiceviByte returning -1 means
        /// nothing arrived, so the loop spins until a recognised byte arrives or TempoAttesa is
        /// cleared.
        /// </summary>
        private void Bgw_DoWork(object sender, DoWorkEventArgs e)
        {

            // Discards bytes already waiting, so a stale byte is not taken as the reply.
            CComm.ClearInBuffer();
            while ((!Bgw.CancellationPending) && (TempoAttesa == true))
            {
                int res  = CComm.RiceviByte();
                if (res != -1)
                {
                    //Messaggio di errore dalla stazione
                    if (res == 0x10)
                    {
                        TempoAttesa = false;
                        Ricevuto = false;
                        return;
                    }
                    //AVVENUTA RICEZIONE DELLA RISPOSTA
                    if (res == Constants.ACK)
                    {
                        TempoAttesa = false;
                        Ricevuto = true;
                        return;
                    }
                }
            }

            // Reached only on timeout or cancellation, so no reply counts as received.
            TempoAttesa = false;
            Ricevuto = false;
        }

        private void Bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread, so closing the form and re-enabling the grandparent disabled
            // by the click handler are allowed here.
            ppbar.Close();
            Parent.Parent.Enabled = true;
            Bgw.CancelAsync();
            if (Ricevuto == false)
            {
                MessageBox.Show(LocRM.GetString("String43"), LocRM.GetString("String42"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The ACK byte only signals a reply; the full message is read here and stored in MsgRx
            // and MsgRxLen.
            if (CComm.Ricevi() == false)
            {
                MessageBox.Show(LocRM.GetString("String43"), LocRM.GetString("String42"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Skips the first byte of MsgRx. For example, MsgRxLen 10 copies MsgRx[1..9] into
            // TSensor1[0..8].
            Array.Copy(CComm.MsgRx, 1, centrale.TSensor1, 0, CComm.MsgRxLen - 1);
            // The radio code checked here is read through centrale after the copy; "000000" or an
            // empty code is rejected before anything is stored.
            if ((centrale.SensCodiceRadio.Equals("000000")) || (centrale.SensCodiceRadio.Length == 0))
            {
                MessageBox.Show("Codice radio non valido!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //Prima che se no restituisce errore nel ciclo for più sotto
            if (centrale.SensCodiceRadio.Equals("000001"))
            {
                MessageBox.Show("Codice radio già appreso in centrale!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Rejects a code already shown by another slot on the same parent, so one transmitter
            // cannot fill two slots.
            if (CodiceLibero(centrale.SensCodiceRadio))
            {
                // The slot's record sits at LENSENSORE * (slot number - 1) in the sensor table.
                // Slot 1 starts at 0 and slot 3 at 2 × LENSENSORE.
                Array.Copy(centrale.TSensor1, 0, centrale.TSensorTot, (C_CE33.LENSENSORE * (_numero - 1)), (CComm.MsgRxLen - 1));
                // Also raises TextChanged, which already sets Appreso true; the explicit
                // assignment below sets it again.
                CodRadio = centrale.SensCodiceRadio;
                Tamper = centrale.SetSensoreTecnologico;
                // Attivo false gives Disabilitato, Attivo with Ritardato gives Ritardato, and
                // Attivo without it gives Istantaneo, so exactly one of the three is true.
                Disabilitato = !centrale.Attivo;
                Istantaneo = ((centrale.Attivo == true) && (centrale.Ritardato == false));
                Ritardato = ((centrale.Attivo == true) && (centrale.Ritardato == true));
                // TipoSensore 0, 1 and 2 select Totale, Parziale and Esterno; any other value
                // leaves all three false.
                Totale = (centrale.TipoSensore == 0);
                Parziale = (centrale.TipoSensore == 1);
                Esterno = (centrale.TipoSensore == 2);
                Appreso = true;
            }
            else
                MessageBox.Show("Codice radio già appreso in questa sessione!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Stops the timer so it fires once per attempt; clearing TempoAttesa makes the worker
        /// leave its loop on its next check.
        /// </summary>
        private void TimerApprendiEventProc(Object myObject,
                                                EventArgs myEventArgs)
        {
            TimerApprendi.Stop();
            TempoAttesa = false;
        }

        /// <summary>
        /// One button with three roles. When learned, it clears the code; when directly connected,
        /// it starts learning; otherwise it does nothing, matching the "--------" caption from
        /// SetTipoOP.
        /// </summary>
        private void BTNElimina_Click(object sender, EventArgs e)
        {
            if (Appreso)
            {
                // Clearing the text raises TextChanged, which already sets Appreso false.
                CodRadio = "";
                Appreso = false;
            }
            else
            {

                if (oApp.DirConnect)
                {
                    // Expands the row through CBNum_CheckedChanged, so the settings are visible
                    // when the reply fills them.
                    CBNum.Checked = true;
                    // The learn type is asked for only while AskTipoAppre is true; the answer is
                    // kept in oApp.sTipoAppr for later attempts.
                    if (oApp.AskTipoAppre)
                    {
                        TipoApprendimento ta = new TipoApprendimento(oApp, oApp.sTipoAppr);
                        ta.ShowDialog();
                        oApp.AskTipoAppre = false;
                        oApp.sTipoAppr = oApp.FormRet;
                    }
                    // On a send failure the method returns before the UI is disabled or the worker
                    // started, so nothing needs undoing.
                    if (!centrale.SendCommand((byte)C_CE33.TCmd.CmdAPPRRADIO, (Byte)oApp.sTipoAppr))
                    {
                        CComm.ComError();
                        return;
                    }
                    // Disables the grandparent container for the whole wait, which also blocks a
                    // second click while the worker is still busy.
                    Parent.Parent.Enabled = false;
                    ppbar = new ProgBarApprendi();
                    ppbar.Titolo = "Attivare l'apprendimento sulla periferica entro 15 secondi.";
                    if (oApp.sTipoAppr == 1)
                        ppbar.SottoTitolo = "Apprendimento nuovo (trasmissione premendo il tamper del sensore)";
                    else
                        ppbar.SottoTitolo = "Apprendimento per rilevazione (trasmissione di un allarme del sensore)";
                    ppbar.Show();
                    TempoAttesa = true;
                    Ricevuto = false;
                    // The wait is 13000 ms, shorter than the 15 seconds stated in the window
                    // title.
                    TimerApprendi.Interval = 13000;        //attesa 13 secondi
                    TimerApprendi.Start();
                    Bgw.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Rebuilds visibility from the current checkbox states. An empty code forces Disabilitato.
        /// A checked CBNum shows the full 109-pixel layout, and an unchecked one collapses the row
        /// to 36 pixels, leaving only the number, button and code.
        /// </summary>
        public void SetControl()
        {
            if (string.IsNullOrEmpty(TCodRadio.Text))
                RBDisabilitato.Checked = true;
            if (RBDisabilitato.Checked)
                TDescr.Font = FontStrik;
            else
                TDescr.Font = FontNorm;

            if (CBNum.Checked)
            {
                GBox1.Visible = true;
                GBox2.Visible = true;
                GBox3.Visible = true;
                GBox4.Visible = true;
                GBox5.Visible = true;
                BTNElimina.Visible = true;
                TCodRadio.Visible = true;
                // "24 ore" hides Alert, Vocale, the mode group and Ritardato. The four
                // notification options appear only with Esterno or "24 ore". For example, Totale
                // without "24 ore" hides all four.
                CBAllert.Visible = !CB24ore.Checked;
                CBVocale.Visible = (CBAllert.Checked & (!CB24ore.Checked));
                // Overrides the true set a few lines above, so this assignment must stay after it.
                GBox3.Visible = !CB24ore.Checked;
                RBRitardato.Visible = !CB24ore.Checked;
                CBAvvSms.Visible = (RBEsterno.Checked | CB24ore.Checked);
                CBAvvVocali.Visible = (RBEsterno.Checked | CB24ore.Checked);
                CBSirena.Visible = (RBEsterno.Checked | CB24ore.Checked);
                CBSuoneria.Visible = (RBEsterno.Checked | CB24ore.Checked);
                this.Height = 109;
            }
            else
            {
                GBox1.Visible = false;
                GBox2.Visible = false;
                GBox3.Visible = false;
                GBox4.Visible = false;
                GBox5.Visible = false;
                BTNElimina.Visible = true;
                TCodRadio.Visible = true;
                this.Height = 36;
            }
        }

        /// <summary>
        /// Button caption for the three roles handled in BTNElimina_Click.
        /// </summary>
        public void SetTipoOP()
        {
            if (_Appreso)
                BTNElimina.Text = "Elimina";
            else if (oApp.DirConnect)
                BTNElimina.Text = "Apprendi";
            else
                BTNElimina.Text = "--------";
        }

        public void SetBackColor()
        {
            if (_Appreso)
                BackColor = Constants.ColorAcquisito;
            else
                BackColor = SystemColors.Control;
        }

        private void RBEsterno_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        /// <summary>
        /// A non-empty code means the slot is learned, so typing a code also recolours the row and
        /// checks CBNum.
        /// </summary>
        private void TCodRadio_TextChanged(object sender, EventArgs e)
        {
            Appreso = TCodRadio.Text != string.Empty;
        }

        private void RBParziale_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        private void RBTotale_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        private void CBAllert_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        private void CB24ore_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        /// <summary>
        /// Sirena and Suoneria exclude each other. Unchecking the other box raises its handler,
        /// which does nothing because that box is now unchecked.
        /// </summary>
        private void CBSirena_CheckedChanged(object sender, EventArgs e)
        {
            if (CBSirena.Checked)
                CBSuoneria.Checked = false;
        }

        private void CBSuoneria_CheckedChanged(object sender, EventArgs e)
        {
            if (CBSuoneria.Checked)
                CBSirena.Checked = false;
        }

        private void RBDisabilitato_CheckedChanged(object sender, EventArgs e)
        {
            if (RBDisabilitato.Checked)
                TDescr.Font = FontStrik;
            else
                TDescr.Font = FontNorm;
        }

        private void CBNum_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        /// <summary>
        /// Looks for siblings named "sensRadio1" to "sensRadio30" and returns false when any of
        /// them holds a 6-character code equal to CRadio. Controls with other names are ignored,
        /// and this control itself is included in the search.
        /// </summary>
        private bool CodiceLibero(string CRadio)
        {
            for (int i = 1; i <= 30; i++)
            {
                SensRadio sr = null;
                string SR = "sensRadio" + i;
                foreach (Control ctrl in Parent.Controls)
                {
                    if (ctrl is SensRadio && ctrl.Name.Equals(SR))
                    {
                        sr = (SensRadio)ctrl;
                        break;
                    }
                }
                if (sr != null)
                {
                    if ((sr.CodRadio.Length == 6) && (sr.CodRadio.Equals(CRadio)))
                        return (false);
                }
            }
            return (true);
        }

        /// <summary>
        /// Also disposes the strikeout font and the timer this class created; FontNorm is left to
        /// TDescr.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing) { FontStrik.Dispose(); TimerApprendi.Dispose(); }
        }

        /// <summary>
        /// Builds the layout. TDescr accepts up to 25 characters and TCodRadio up to 6 uppercase
        /// characters; Disabilitato and Totale start checked, and the full size is 547×109.
        /// </summary>
        private void InitializeComponent()
        {
            this.GBox2 = new GroupBox();
            this.RBRitardato = new RadioButton();
            this.RBIstantaneo = new RadioButton();
            this.RBDisabilitato = new RadioButton();
            this.CB24ore = new CheckBox();
            this.TDescr = new TextBox();
            this.CBAllert = new CheckBox();
            this.GBox3 = new GroupBox();
            this.RBEsterno = new RadioButton();
            this.RBParziale = new RadioButton();
            this.RBTotale = new RadioButton();
            this.CBSuoneria = new CheckBox();
            this.CBSirena = new CheckBox();
            this.CBAvvVocali = new CheckBox();
            this.CBAvvSms = new CheckBox();
            this.CBSingolo = new CheckBox();
            this.BTNElimina = new Button();
            this.CBVocale = new CheckBox();
            this.CBNum = new CheckBox();
            this.GBox1 = new GroupBox();
            this.GBox4 = new GroupBox();
            this.TCodRadio = new CodRadio();
            this.GBox5 = new GroupBox();
            this.GBox2.SuspendLayout();
            this.GBox3.SuspendLayout();
            this.GBox1.SuspendLayout();
            this.GBox4.SuspendLayout();
            this.GBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // GBox2
            // 
            this.GBox2.Controls.Add(this.RBRitardato);
            this.GBox2.Controls.Add(this.RBIstantaneo);
            this.GBox2.Controls.Add(this.RBDisabilitato);
            this.GBox2.Location = new Point(91, 30);
            this.GBox2.Name = "GBox2";
            this.GBox2.Size = new Size(233, 39);
            this.GBox2.TabIndex = 55;
            this.GBox2.TabStop = false;
            // 
            // RBRitardato
            // 
            this.RBRitardato.Appearance = Appearance.Button;
            this.RBRitardato.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBRitardato.FlatStyle = FlatStyle.Flat;
            this.RBRitardato.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBRitardato.Location = new Point(159, 9);
            this.RBRitardato.Name = "RBRitardato";
            this.RBRitardato.Size = new Size(70, 25);
            this.RBRitardato.TabIndex = 2;
            this.RBRitardato.Text = "Ritardato";
            this.RBRitardato.TextAlign = ContentAlignment.MiddleCenter;
            this.RBRitardato.UseVisualStyleBackColor = true;
            // 
            // RBIstantaneo
            // 
            this.RBIstantaneo.Appearance = Appearance.Button;
            this.RBIstantaneo.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBIstantaneo.FlatStyle = FlatStyle.Flat;
            this.RBIstantaneo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBIstantaneo.Location = new Point(81, 9);
            this.RBIstantaneo.Name = "RBIstantaneo";
            this.RBIstantaneo.Size = new Size(76, 25);
            this.RBIstantaneo.TabIndex = 1;
            this.RBIstantaneo.Text = "Istantaneo";
            this.RBIstantaneo.TextAlign = ContentAlignment.MiddleCenter;
            this.RBIstantaneo.UseVisualStyleBackColor = true;
            // 
            // RBDisabilitato
            // 
            this.RBDisabilitato.Appearance = Appearance.Button;
            this.RBDisabilitato.Checked = true;
            this.RBDisabilitato.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBDisabilitato.FlatStyle = FlatStyle.Flat;
            this.RBDisabilitato.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBDisabilitato.Location = new Point(2, 9);
            this.RBDisabilitato.Name = "RBDisabilitato";
            this.RBDisabilitato.Size = new Size(77, 25);
            this.RBDisabilitato.TabIndex = 0;
            this.RBDisabilitato.TabStop = true;
            this.RBDisabilitato.Text = "Disablitato";
            this.RBDisabilitato.TextAlign = ContentAlignment.MiddleCenter;
            this.RBDisabilitato.UseVisualStyleBackColor = true;
            this.RBDisabilitato.CheckedChanged += new EventHandler(this.RBDisabilitato_CheckedChanged);
            // 
            // CB24ore
            // 
            this.CB24ore.Appearance = Appearance.Button;
            this.CB24ore.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CB24ore.FlatStyle = FlatStyle.Flat;
            this.CB24ore.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CB24ore.Location = new Point(111, 7);
            this.CB24ore.Name = "CB24ore";
            this.CB24ore.Size = new Size(66, 25);
            this.CB24ore.TabIndex = 54;
            this.CB24ore.Text = "24 ore";
            this.CB24ore.TextAlign = ContentAlignment.MiddleCenter;
            this.CB24ore.UseVisualStyleBackColor = true;
            this.CB24ore.CheckedChanged += new EventHandler(this.CB24ore_CheckedChanged);
            // 
            // TDescr
            // 
            this.TDescr.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TDescr.Location = new Point(37, 6);
            this.TDescr.MaxLength = 25;
            this.TDescr.Name = "TDescr";
            this.TDescr.Size = new Size(189, 23);
            this.TDescr.TabIndex = 52;
            // 
            // CBAllert
            // 
            this.CBAllert.Appearance = Appearance.Button;
            this.CBAllert.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBAllert.FlatStyle = FlatStyle.Flat;
            this.CBAllert.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBAllert.Location = new Point(2, 9);
            this.CBAllert.Name = "CBAllert";
            this.CBAllert.Size = new Size(66, 25);
            this.CBAllert.TabIndex = 51;
            this.CBAllert.Text = "Alert";
            this.CBAllert.TextAlign = ContentAlignment.MiddleCenter;
            this.CBAllert.UseVisualStyleBackColor = true;
            this.CBAllert.CheckedChanged += new EventHandler(this.CBAllert_CheckedChanged);
            // 
            // GBox3
            // 
            this.GBox3.Controls.Add(this.RBEsterno);
            this.GBox3.Controls.Add(this.RBParziale);
            this.GBox3.Controls.Add(this.RBTotale);
            this.GBox3.Location = new Point(330, 30);
            this.GBox3.Name = "GBox3";
            this.GBox3.Size = new Size(213, 39);
            this.GBox3.TabIndex = 56;
            this.GBox3.TabStop = false;
            // 
            // RBEsterno
            // 
            this.RBEsterno.Appearance = Appearance.Button;
            this.RBEsterno.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBEsterno.FlatStyle = FlatStyle.Flat;
            this.RBEsterno.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBEsterno.Location = new Point(144, 10);
            this.RBEsterno.Name = "RBEsterno";
            this.RBEsterno.Size = new Size(66, 25);
            this.RBEsterno.TabIndex = 2;
            this.RBEsterno.Text = "Esterno";
            this.RBEsterno.TextAlign = ContentAlignment.MiddleCenter;
            this.RBEsterno.UseVisualStyleBackColor = true;
            this.RBEsterno.CheckedChanged += new EventHandler(this.RBEsterno_CheckedChanged);
            // 
            // RBParziale
            // 
            this.RBParziale.Appearance = Appearance.Button;
            this.RBParziale.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBParziale.FlatStyle = FlatStyle.Flat;
            this.RBParziale.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBParziale.Location = new Point(74, 10);
            this.RBParziale.Name = "RBParziale";
            this.RBParziale.Size = new Size(66, 25);
            this.RBParziale.TabIndex = 1;
            this.RBParziale.Text = "Parziale";
            this.RBParziale.TextAlign = ContentAlignment.MiddleCenter;
            this.RBParziale.UseVisualStyleBackColor = true;
            this.RBParziale.CheckedChanged += new EventHandler(this.RBParziale_CheckedChanged);
            // 
            // RBTotale
            // 
            this.RBTotale.Appearance = Appearance.Button;
            this.RBTotale.Checked = true;
            this.RBTotale.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBTotale.FlatStyle = FlatStyle.Flat;
            this.RBTotale.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBTotale.Location = new Point(4, 10);
            this.RBTotale.Name = "RBTotale";
            this.RBTotale.Size = new Size(66, 25);
            this.RBTotale.TabIndex = 0;
            this.RBTotale.TabStop = true;
            this.RBTotale.Text = "Totale";
            this.RBTotale.TextAlign = ContentAlignment.MiddleCenter;
            this.RBTotale.UseVisualStyleBackColor = true;
            this.RBTotale.CheckedChanged += new EventHandler(this.RBTotale_CheckedChanged);
            // 
            // CBSuoneria
            // 
            this.CBSuoneria.Appearance = Appearance.Button;
            this.CBSuoneria.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBSuoneria.FlatStyle = FlatStyle.Flat;
            this.CBSuoneria.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBSuoneria.Location = new Point(266, 8);
            this.CBSuoneria.Name = "CBSuoneria";
            this.CBSuoneria.Size = new Size(80, 25);
            this.CBSuoneria.TabIndex = 60;
            this.CBSuoneria.Text = "Suoneria";
            this.CBSuoneria.TextAlign = ContentAlignment.MiddleCenter;
            this.CBSuoneria.UseVisualStyleBackColor = true;
            this.CBSuoneria.CheckedChanged += new EventHandler(this.CBSuoneria_CheckedChanged);
            // 
            // CBSirena
            // 
            this.CBSirena.Appearance = Appearance.Button;
            this.CBSirena.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBSirena.FlatStyle = FlatStyle.Flat;
            this.CBSirena.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBSirena.Location = new Point(180, 8);
            this.CBSirena.Name = "CBSirena";
            this.CBSirena.Size = new Size(80, 25);
            this.CBSirena.TabIndex = 59;
            this.CBSirena.Text = "Sirena";
            this.CBSirena.TextAlign = ContentAlignment.MiddleCenter;
            this.CBSirena.UseVisualStyleBackColor = true;
            this.CBSirena.CheckedChanged += new EventHandler(this.CBSirena_CheckedChanged);
            // 
            // CBAvvVocali
            // 
            this.CBAvvVocali.Appearance = Appearance.Button;
            this.CBAvvVocali.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBAvvVocali.FlatStyle = FlatStyle.Flat;
            this.CBAvvVocali.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBAvvVocali.Location = new Point(91, 8);
            this.CBAvvVocali.Name = "CBAvvVocali";
            this.CBAvvVocali.Size = new Size(83, 25);
            this.CBAvvVocali.TabIndex = 58;
            this.CBAvvVocali.Text = "Avvisi Vocali";
            this.CBAvvVocali.TextAlign = ContentAlignment.MiddleCenter;
            this.CBAvvVocali.UseVisualStyleBackColor = true;
            // 
            // CBAvvSms
            // 
            this.CBAvvSms.Appearance = Appearance.Button;
            this.CBAvvSms.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBAvvSms.FlatStyle = FlatStyle.Flat;
            this.CBAvvSms.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBAvvSms.Location = new Point(5, 8);
            this.CBAvvSms.Name = "CBAvvSms";
            this.CBAvvSms.Size = new Size(80, 25);
            this.CBAvvSms.TabIndex = 57;
            this.CBAvvSms.Text = "Avvisi SMS";
            this.CBAvvSms.TextAlign = ContentAlignment.MiddleCenter;
            this.CBAvvSms.UseVisualStyleBackColor = true;
            // 
            // CBSingolo
            // 
            this.CBSingolo.Appearance = Appearance.Button;
            this.CBSingolo.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBSingolo.FlatStyle = FlatStyle.Flat;
            this.CBSingolo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBSingolo.Location = new Point(3, 7);
            this.CBSingolo.Name = "CBSingolo";
            this.CBSingolo.Size = new Size(105, 25);
            this.CBSingolo.TabIndex = 61;
            this.CBSingolo.Text = "Singolo contatto";
            this.CBSingolo.TextAlign = ContentAlignment.MiddleCenter;
            this.CBSingolo.UseVisualStyleBackColor = true;
            // 
            // BTNElimina
            // 
            this.BTNElimina.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.BTNElimina.Location = new Point(377, 6);
            this.BTNElimina.Name = "BTNElimina";
            this.BTNElimina.Size = new Size(100, 25);
            this.BTNElimina.TabIndex = 62;
            this.BTNElimina.Text = "----------";
            this.BTNElimina.UseVisualStyleBackColor = true;
            this.BTNElimina.Click += new EventHandler(this.BTNElimina_Click);
            // 
            // CBVocale
            // 
            this.CBVocale.Appearance = Appearance.Button;
            this.CBVocale.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBVocale.FlatStyle = FlatStyle.Flat;
            this.CBVocale.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBVocale.Location = new Point(72, 9);
            this.CBVocale.Name = "CBVocale";
            this.CBVocale.Size = new Size(66, 25);
            this.CBVocale.TabIndex = 66;
            this.CBVocale.Text = "Vocale";
            this.CBVocale.TextAlign = ContentAlignment.MiddleCenter;
            this.CBVocale.UseVisualStyleBackColor = true;
            // 
            // CBNum
            // 
            this.CBNum.Appearance = Appearance.Button;
            this.CBNum.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.CBNum.Location = new Point(1, 5);
            this.CBNum.Name = "CBNum";
            this.CBNum.Size = new Size(35, 24);
            this.CBNum.TabIndex = 99;
            this.CBNum.Text = "00";
            this.CBNum.TextAlign = ContentAlignment.MiddleCenter;
            this.CBNum.UseVisualStyleBackColor = true;
            this.CBNum.CheckedChanged += new EventHandler(this.CBNum_CheckedChanged);
            // 
            // GBox1
            // 
            this.GBox1.Controls.Add(this.CBVocale);
            this.GBox1.Controls.Add(this.CBAllert);
            this.GBox1.Location = new Point(227, -4);
            this.GBox1.Name = "GBox1";
            this.GBox1.Size = new Size(144, 37);
            this.GBox1.TabIndex = 100;
            this.GBox1.TabStop = false;
            // 
            // GBox4
            // 
            this.GBox4.Controls.Add(this.CBSuoneria);
            this.GBox4.Controls.Add(this.CBSirena);
            this.GBox4.Controls.Add(this.CBAvvVocali);
            this.GBox4.Controls.Add(this.CBAvvSms);
            this.GBox4.Location = new Point(12, 68);
            this.GBox4.Name = "GBox4";
            this.GBox4.Size = new Size(351, 36);
            this.GBox4.TabIndex = 101;
            this.GBox4.TabStop = false;
            // 
            // TCodRadio
            // 
            this.TCodRadio.CharacterCasing = CharacterCasing.Upper;
            this.TCodRadio.Location = new Point(484, 8);
            this.TCodRadio.MaxLength = 6;
            this.TCodRadio.Name = "TCodRadio";
            this.TCodRadio.Size = new Size(56, 20);
            this.TCodRadio.TabIndex = 65;
            this.TCodRadio.TextAlign = HorizontalAlignment.Center;
            this.TCodRadio.TextChanged += new EventHandler(this.TCodRadio_TextChanged);
            // 
            // GBox5
            // 
            this.GBox5.Controls.Add(this.CBSingolo);
            this.GBox5.Controls.Add(this.CB24ore);
            this.GBox5.Location = new Point(363, 68);
            this.GBox5.Name = "GBox5";
            this.GBox5.Size = new Size(179, 36);
            this.GBox5.TabIndex = 102;
            this.GBox5.TabStop = false;
            // 
            // SensRadio
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.GBox5);
            this.Controls.Add(this.GBox4);
            this.Controls.Add(this.TCodRadio);
            this.Controls.Add(this.BTNElimina);
            this.Controls.Add(this.GBox1);
            this.Controls.Add(this.CBNum);
            this.Controls.Add(this.GBox2);
            this.Controls.Add(this.TDescr);
            this.Controls.Add(this.GBox3);
            this.Name = "SensRadio";
            this.Size = new Size(547, 109);
            this.GBox2.ResumeLayout(false);
            this.GBox3.ResumeLayout(false);
            this.GBox1.ResumeLayout(false);
            this.GBox4.ResumeLayout(false);
            this.GBox5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
