/*
 * Shows one row of a list of bidirectional radio sensors, with a number label, a description box,
 * a radio-code box and a button that either deletes the learned code or learns one from the
 * central unit. To learn a code, the button sends the command, disables the enclosing form, shows
 * a progress window, starts a 13-second timer and starts a background worker that polls incoming
 * bytes until a reply byte arrives or the timer clears TempoAttesa. The completion handler then
 * reads the full message, copies it into the central unit's sensor buffer and rejects the two
 * reserved codes. It also rejects codes already held by another row before storing the data in
 * this row's slot. Appreso drives the button text, the font and the background colour, and is
 * itself set whenever the code box text changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CECommunicator
{
    public partial class SensBidirez : UserControl
    {
        private C_oApp oApp;
        /// <summary>
        /// Central-unit object whose TSensor1 and TSensorTot buffers are written when a code is
        /// learned.
        /// </summary>
        private C_CE33 centrale;
        private C_Comm CComm;
        /// <summary>
        /// A Windows Forms timer, so its tick runs on the UI thread; the control disposes it
        /// together with FontStrik.
        /// </summary>
        private System.Windows.Forms.Timer TimerApprendi = new Timer();

        /// <summary>
        /// Shared between the UI thread and the worker: TempoAttesa keeps the worker polling and is
        /// cleared on a reply or by the timer, while Ricevuto carries the outcome to the completion
        /// handler.
        /// </summary>
        private bool TempoAttesa;
        private bool Ricevuto;
        private BackgroundWorker Bgw = new BackgroundWorker();
        private ProgBarApprendi ppbar;
        private Font FontNorm;
        private Font FontStrik;


        public SensBidirez(C_oApp Ca)
        {
            InitializeComponent();
            oApp = Ca;
            centrale = oApp.centrale;
            CComm = oApp.CComm;
            FontNorm = TDescr.Font;
            FontStrik = new Font(TDescr.Font, FontStyle.Strikeout);
            // Lets CancellationPending end the polling loop if the worker is cancelled.
            Bgw.WorkerSupportsCancellation = true;
            Bgw.DoWork += new DoWorkEventHandler(Bgw_DoWork);
            Bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Bgw_RunWorkerCompleted);
            TimerApprendi.Tick += new EventHandler(TimerApprendiEventProc);
            //------------------ToolTip ----------------------------
            oApp.ToolTip1.SetToolTip(this.TDescr, LocRM.GetString("String88"));
            oApp.ToolTip1.SetToolTip(this.BTNElimina, LocRM.GetString("String89"));
            oApp.ToolTip1.SetToolTip(this.TCodRadio, LocRM.GetString("String90"));


        }


        private int _numero;
        public int Numero
        {
            get { return _numero; }
            set
            {
                _numero = value;
                LblNum.Text = value.ToString();
            }
        }
        private string _Descr;
        public string Descr
        {
            get { return _Descr; }
            set
            {
                // Strips all trailing white space, removing the padding that SaveValori adds.
                _Descr = value.TrimEnd();
                TDescr.Text = _Descr;
            }
        }

        /// <summary>
        /// Pads both values to the box lengths, so a description "ABC" becomes "ABC" followed by 22
        /// spaces; only the backing fields change, and the setters trim the padding off again.
        /// </summary>
        public void SaveValori()
        {
           _Descr = TDescr.Text.PadRight(TDescr.MaxLength);
           _CodRadio = TCodRadio.Text.PadRight(TCodRadio.MaxLength);         
        }

        private bool _Appreso;
        public bool Appreso
        {
            get { return _Appreso; }
            // Refreshes the button text and the row's look on every assignment, even when the
            // value is unchanged.
            set
            {
                this._Appreso = value;
                SetTipoOP();
                SetBackColor();
            }
        }

        private string _CodRadio;
        public string CodRadio
        {
            get { return _CodRadio; }
            set
            {
                // Setting TCodRadio.Text raises TCodRadio_TextChanged, so an empty code also
                // clears Appreso and a non-empty one sets it.
                this._CodRadio = value.TrimEnd();
                TCodRadio.Text = _CodRadio;
            }
        }

        private void Bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Empties old input first, so only bytes sent after the learn command can count as the
            // reply.
            CComm.ClearInBuffer();
            // Bytes other than the two reply values are skipped, and a return of -1 (nothing read)
            // simply loops again.
            while (!Bgw.CancellationPending && TempoAttesa)
            {
                int res = CComm.RiceviByte();
                if (res != -1)
                {
                    // 16 is the byte value this code treats as a negative reply.
                    if (res == 16)       // Risposta NEGATIVA 
                    {
                        TempoAttesa = false;
                        Ricevuto = false;
                        return;
                    }
                    else if (res == Constants.ACK)        // Risposta POSITIVA
                    {
                        TempoAttesa = false;
                        Ricevuto = true;
                        return;
                    }
                }
            }
            // Reached when the timer or a cancellation ends the wait, which counts as no reply.
            TempoAttesa = false;
            Ricevuto = false;
        }

        /// <summary>
        /// Runs on the thread that started the worker, so it can close the progress window and
        /// re-enable the form that the click disabled.
        /// </summary>
        private void Bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ppbar.Close();
            Parent.Parent.Enabled = true;
            Bgw.CancelAsync();
            if (Ricevuto == false)
            {
                MessageBox.Show("Tempo scaduto!!! Nessun codice radio appreso! Verificare che in centrale sia presente il -CODICE TX RADIO-", LocRM.GetString("String42"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (CComm.Ricevi() == false)
            {
                MessageBox.Show("Tempo scaduto!!!Nessun codice radio appreso!Verificare che in centrale sia presente il - CODICE TX RADIO -",LocRM.GetString("String42"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Skips the first received byte and copies the rest, which is where SensCodiceRadio is
            // read from next.
            Array.Copy(CComm.MsgRx, 1, centrale.TSensor1, 0, CComm.MsgRxLen - 1); // Metti risposta in TSensor1
            // These two reserved codes are rejection answers from the central unit, not real
            // sensor codes.
            if (centrale.SensCodiceRadio == "000001")
            {
                MessageBox.Show("Codice radio non valido!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (centrale.SensCodiceRadio == "000002")
            {
                MessageBox.Show("Codice radio già appreso in centrale!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Refuses the code if another row already holds it.
            if (CodiceLibero(centrale.SensCodiceRadio))
            {               
                // Rows map to slot 34 + Numero - 1, so row 1 lands at byte LENSENSORE * 34 and row
                // 16 at LENSENSORE * 49.
                Array.Copy(centrale.TSensor1, 0, centrale.TSensorTot, C_CE33.LENSENSORE * (34 + _numero - 1), CComm.MsgRxLen - 1);// Copia in posizione corretta 
                CodRadio = centrale.SensCodiceRadio;
                // The CodRadio setter has already set Appreso through TextChanged; this assignment
                // refreshes the button and colours again.
                Appreso = true;
            }
            else
                MessageBox.Show("Codice radio già appreso in questa sessione!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void TimerApprendiEventProc(Object myObject, EventArgs myEventArgs)
        {
            // Stopped at once, so each learn attempt gets a single tick, and clearing TempoAttesa
            // ends the worker's loop.
            TimerApprendi.Stop();
            TempoAttesa = false;
        }

        private void BTNElimina_Click(object sender, EventArgs e)
        {

            // Deleting only clears this row's local values; no command is sent to the central
            // unit.
            if (Appreso)
            {
                CodRadio = "";
                Appreso = false;
            }
            else
            {
                // Learning needs a direct connection, and SetTipoOP shows dashes on the button
                // otherwise.
                if (!oApp.DirConnect)
                    return;
                if (centrale.SendCommand((byte)C_CE33.TCmd.CmdAPPRBIDIR, 0) == false)   // BIDire
                {
                    CComm.ComError();
                    return;
                }
                MessageBox.Show("Avviare l’apprendimento bidirezionale sulla periferica da memorizzare!", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The grandparent container stays disabled until Bgw_RunWorkerCompleted re-enables
                // it, so no other row can start a second learn meanwhile.
                Parent.Parent.Enabled = false;
                ppbar = new ProgBarApprendi();
                ppbar.Titolo = "Attesa conferma dalla periferica entro 15 secondi.";
                ppbar.Show();
                // Must be set before RunWorkerAsync, or the worker's loop would exit at once and
                // report no reply.
                TempoAttesa = true;
                Ricevuto = false;
                TimerApprendi.Interval = 13000;
                TimerApprendi.Start();
                Bgw.RunWorkerAsync();
            }
        }



        public void SetBackColor()
        {
            // An unlearned row shows its description struck out on the default control colour.
            TDescr.Font = Appreso ? FontNorm : FontStrik;
            this.BackColor = Appreso ? Constants.ColorAcquisito : System.Drawing.SystemColors.Control;
        }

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
                BTNElimina.Text = "--------";
        }

        private void TCodRadio_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty code, including one typed by hand, marks the row as learned.
            Appreso = TCodRadio.Text != String.Empty;
        }

        /// <summary>
        /// Checks siblings named sensBidirez1 to sensBidirez16 in the parent and skips names that
        /// are not found; for example, if sensBidirez3 holds "123456", learning "123456" on any row
        /// returns false.
        /// </summary>
        private bool CodiceLibero(string CRadio)
        {
            for (int n = 1; n <= 16; n++)
            {
                SensBidirez TSens = null;
                string NameSens = "sensBidirez" + n.ToString();
                foreach (Control ctrl in this.Parent.Controls)
                {
                    if (ctrl is SensBidirez && ctrl.Name == NameSens)
                    {
                        TSens = (SensBidirez)ctrl;
                        break;
                    }
                }
                if (TSens != null)
                {
                    if (TSens.CodRadio == CRadio)
                        return false;
                }

            }
            return true;
        }
    }
}
