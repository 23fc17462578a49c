/*
 * Start window that picks a connection type, connects, and asks the device for its type before
 * opening the main editor. Radio buttons set oApp.TipoConnect, and the connect button calls
 * Connetti, which opens the channel and starts the one-shot TimerCom. The handshake in
 * AskTipoCentrale therefore runs from a later tick, not inside the click. On success the tick
 * builds a C_CE33 in oApp, copies the reply into its TStart, shows FCE33STD and hides this window.
 * MainForm, C_Comm and the forms opened from here share state through the single C_oApp object.
 */
namespace CECommunicator
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    public class MainForm : Form
    {
        private C_oApp oApp = new C_oApp();
        public C_Comm CComm = new C_Comm();
        private byte CEtipo;
        public bool DaChiudere;
        private static System.Windows.Forms.Timer TimerCom = new System.Windows.Forms.Timer();
        private IContainer components;
        private Button BtnConnect;
        private Button BtnEsci;
        private Label LStato;
        private PictureBox pictureBox1;
        private ProgressBar PBConnect;
        private ListaComm listaComm;
        private GroupBox groupBox1;
        private RadioButton RB232;
        private RadioButton RBBLT;
        private RadioButton RBOffLine;
        private RadioButton RBModem;
        private ListaCentrali listaCentrali;

        /// <summary>
        /// CComm and oApp are linked both ways and ToolTip1 is created here, before any form that
        /// reads them is opened.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // Only one of the two lists is visible at a time, so they share a position.
            listaCentrali.Top = listaComm.Top;
            // Bluetooth is the default, matching RBBLT being checked in the designer.
            oApp.TipoConnect = (int)C_oApp.TTConnect.BLT;
            oApp.MForm = this;
            CComm.oApp = oApp;
            oApp.CComm = CComm;
            oApp.ToolTip1 = new ToolTip
            {
                AutoPopDelay = 32000,
                ShowAlways = true,
                InitialDelay = 500,
                ReshowDelay = 500,
                UseAnimation = true
            };
            Text = "CALVANIA CEComm  V." + Application.ProductVersion;
            TimerCom.Tick += TimerEventProc;
        }

        private void MainForm_CloseOnStart(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Any visibility change, including the hide in TimerEventProc, closes the form once
        /// DaChiudere is set.
        /// </summary>
        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!DaChiudere)
            {
                return;
            }
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler even when a child control has focus. It
        /// only resets the UI and leaves TimerCom and the port as they are.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                return;
            }
            SetStatoPausa();
        }

        /// <summary>
        /// Returns true when the connection step has started, with the handshake following in
        /// TimerEventProc. The offline case opens nothing and ticks after 50 ms, while Bluetooth
        /// and cable tick after 500 ms. Any other type, and every failure, returns false with the
        /// wait cursor cleared.
        /// </summary>
        private bool Connetti()
        {
            Application.UseWaitCursor = true;
            // Cleared so that a login dialog that sets no password fails the length check below.
            oApp.PassW = "";
            oApp.sPassW = "";
            switch ((C_oApp.TTConnect)oApp.TipoConnect)
            {
                case C_oApp.TTConnect.NONE:
                    Refresh();
                    TimerCom.Interval = 50;
                    TimerCom.Start();
                    BtnConnect.Enabled = true;
                    return true;
                case C_oApp.TTConnect.BLT:
                    Application.UseWaitCursor = false;
                    new Login(oApp).ShowDialog();
                    Application.UseWaitCursor = true;
                    // Exactly four characters are needed because AskTipoCentrale sends them as
                    // bytes 1 to 4 of the start frame.
                    if (oApp.PassW.Length != 4)
                    {
                        SetStatoPausa();
                        MessageBox.Show(LocRM.GetString("String51"), LocRM.GetString("String46"), MessageBoxButtons.OK);
                        Application.UseWaitCursor = false;
                        return false;
                    }
                    oApp.sPassW = oApp.PassW;
                    if (CComm.OpenPort())
                    {
                        LStato.Text = LocRM.GetString("String45");
                        PBConnect.Visible = true;
                        Refresh();
                        TimerCom.Interval = 500;
                        TimerCom.Start();
                        BtnConnect.Enabled = true;
                        return true;
                    }
                    Application.UseWaitCursor = false;
                    return false;
                case C_oApp.TTConnect.CAVO:
                    if (listaComm.InError)
                    {
                        MessageBox.Show(LocRM.GetString("String47"), LocRM.GetString("String46"), MessageBoxButtons.OK);
                        Application.UseWaitCursor = false;
                        return false;
                    }
                    // The port is closed and given 500 ms before it is opened again on the name
                    // picked in listaComm.
                    CComm.ClosePort();
                    Thread.Sleep(500);
                    if (CComm.OpenPort(listaComm.Porta))
                    {
                        CComm.ClearInBuffer();
                        LStato.Text = LocRM.GetString("String45");
                        PBConnect.Visible = true;
                        Refresh();
                        TimerCom.Interval = 500;
                        TimerCom.Start();
                        return true;
                    }
                    Application.UseWaitCursor = false;
                    return false;
                default:
                    Application.UseWaitCursor = false;
                    return false;
            }
        }

        /// <summary>
        /// Returns the window to its idle state and re-enables the controls that BtnConnect_Click
        /// disabled.
        /// </summary>
        private void SetStatoPausa()
        {
            LStato.Text = "Pausa";
            PBConnect.Visible = false;
            listaComm.Enabled = true;
            BtnConnect.Enabled = true;
            BtnConnect.Select();
            Refresh();
        }

        /// <summary>
        /// Stopped first so it fires once. When oApp.NoConnect is set, the handshake is skipped and
        /// nothing is copied into TStart. Otherwise the whole reply, first byte included, goes into
        /// TStart. The window is hidden rather than closed, then reset to the pause state for when
        /// it is shown again.
        /// </summary>
        private void TimerEventProc(object myObject, EventArgs myEventArgs)
        {
            TimerCom.Stop();
            LStato.Text = "Richiesta configurazione";
            if (!oApp.NoConnect && !AskTipoCentrale())
            {
                SetStatoPausa();
                CComm.ClosePort();
            }
            else
            {
                oApp.centrale = new C_CE33(oApp);
                if (!oApp.NoConnect)
                {
                    Array.Copy(CComm.MsgRx, oApp.centrale.TStart, CComm.MsgRxLen);
                }
                FCE33STD fce33Std = new FCE33STD(oApp);
                Visible = false;
                fce33Std.Show();
                SetStatoPausa();
            }
        }

        /// <summary>
        /// Sends the start frame and sorts the reply by length. With Bluetooth the frame is five
        /// bytes: the command, then each password character cast to a byte, so "1234" gives 0x31
        /// 0x32 0x33 0x34. No reply, a 2-byte or 4-byte reply, or any length other than 5 fails.
        /// For a 2-byte reply, a message is shown only when the second byte is 1 or 2.
        /// </summary>
        private bool AskTipoCentrale()
        {
            PBConnect.Visible = true;
            if (oApp.TipoConnect == (int)C_oApp.TTConnect.BLT)
            {
                CComm.MsgTxLen = 5;
                CComm.MsgTx[0] = (byte)C_CE33.TCmd.CmdSTARTCOMBLT;
                CComm.MsgTx[1] = (byte) Convert.ToChar(oApp.PassW.Substring(0, 1));
                CComm.MsgTx[2] = (byte) Convert.ToChar(oApp.PassW.Substring(1, 1));
                CComm.MsgTx[3] = (byte) Convert.ToChar(oApp.PassW.Substring(2, 1));
                CComm.MsgTx[4] = (byte) Convert.ToChar(oApp.PassW.Substring(3, 1));
            }
            else
            {
                CComm.MsgTxLen = 1;
                CComm.MsgTx[0] = (byte)C_CE33.TCmd.CmdSTARTCOM;
            }
            CComm.Invia();
            if (!CComm.Ricevi())
            {
                SetStatoPausa();
                MessageBox.Show(LocRM.GetString("String55"), LocRM.GetString("String46"), MessageBoxButtons.OK);
                Application.UseWaitCursor = false;
                return false;
            }
            if (CComm.MsgRxLen == 2)
            {
                SetStatoPausa();
                if (CComm.MsgRx[1] == 1)
                {
                    MessageBox.Show(LocRM.GetString("String52"), LocRM.GetString("String46"), MessageBoxButtons.OK);
                }
                if (CComm.MsgRx[1] == 2)
                {
                    MessageBox.Show(LocRM.GetString("String135"), LocRM.GetString("String46"), MessageBoxButtons.OK);
                }
                Application.UseWaitCursor = false;
                return false;
            }
            // A 4-byte reply is answered with the close command, with 500 ms pauses before and
            // after, before failure is reported.
            if (CComm.MsgRxLen == 4)
            {
                Thread.Sleep(500);
                CComm.MsgTxLen = 1;
                CComm.MsgTx[0] = (byte)C_CE33.TCmd.CmdCLOSECOM;
                CComm.Invia();
                Thread.Sleep(500);
                SetStatoPausa();
                MessageBox.Show(LocRM.GetString("String56"), LocRM.GetString("String46"), MessageBoxButtons.OK);
                Application.UseWaitCursor = false;
                return false;
            }
            // CEtipo is assigned before the length check, so it changes even when the reply is
            // then rejected; a zero type is rejected as well.
            CEtipo = CComm.MsgRx[1];
            if (CComm.MsgRxLen != 5 || CEtipo == 0)
            {
                SetStatoPausa();
                MessageBox.Show(LocRM.GetString("String52"), LocRM.GetString("String46"), MessageBoxButtons.OK);
                Application.UseWaitCursor = false;
                return false;
            }
            PBConnect.Visible = false;
            LStato.Text = "Connesso";
            return true;
        }

        /// <summary>
        /// On success the controls stay disabled until SetStatoPausa runs after the handshake.
        /// </summary>
        private void BtnConnect_Click(object sender, EventArgs e)
        {
            listaComm.Enabled = false;
            BtnConnect.Enabled = false;
            if (Connetti())
            {
                return;
            }
            listaComm.Enabled = true;
            BtnConnect.Enabled = true;
        }

        /// <summary>
        /// The port is closed only when C_Comm reports it connected.
        /// </summary>
        private void BtnEsci_Click(object sender, EventArgs e)
        {
            if (CComm.Connesso)
            {
                CComm.ClosePort();
            }
            Close();
        }

        /// <summary>
        /// Wired to CheckedChanged on all four buttons, so it also runs for the button being
        /// unchecked; only the checked one sets state.
        /// </summary>
        private void RBConnessione_CheckedChanged(object sender, EventArgs e)
        {
            if (RBBLT.Checked)
            {
                oApp.TipoConnect = (int)C_oApp.TTConnect.BLT;
                listaComm.Visible = false;
                listaCentrali.Visible = false;
            }
            if (RB232.Checked)
            {
                oApp.TipoConnect = (int)C_oApp.TTConnect.CAVO;
                listaComm.Visible = true;
                listaCentrali.Visible = false;
            }
            if (RBModem.Checked)
            {
                oApp.TipoConnect = (int)C_oApp.TTConnect.MODEM;
                listaComm.Visible = false;
                listaCentrali.Visible = false;
            }
            if (!RBOffLine.Checked)
            {
                return;
            }
            oApp.TipoConnect = (int)C_oApp.TTConnect.NONE;
            listaComm.Visible = false;
            listaCentrali.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// RBBLT.Checked is set before its CheckedChanged handler is attached, so the handler does
        /// not run here; this is why the constructor sets the Bluetooth type itself.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (MainForm));
            BtnConnect = new Button();
            BtnEsci = new Button();
            LStato = new Label();
            PBConnect = new ProgressBar();
            pictureBox1 = new PictureBox();
            groupBox1 = new GroupBox();
            RBOffLine = new RadioButton();
            RBModem = new RadioButton();
            RB232 = new RadioButton();
            RBBLT = new RadioButton();
            listaCentrali = new ListaCentrali();
            listaComm = new ListaComm();
            ((ISupportInitialize) pictureBox1).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            componentResourceManager.ApplyResources(BtnConnect, "BtnConnect");
            BtnConnect.Name = "BtnConnect";
            BtnConnect.UseVisualStyleBackColor = true;
            BtnConnect.Click += BtnConnect_Click;
            componentResourceManager.ApplyResources(BtnEsci, "BtnEsci");
            BtnEsci.Name = "BtnEsci";
            BtnEsci.UseVisualStyleBackColor = true;
            BtnEsci.Click += BtnEsci_Click;
            componentResourceManager.ApplyResources(LStato, "LStato");
            LStato.ForeColor = Color.Maroon;
            LStato.Name = "LStato";
            componentResourceManager.ApplyResources(PBConnect, "PBConnect");
            PBConnect.MarqueeAnimationSpeed = 50;
            PBConnect.Name = "PBConnect";
            PBConnect.Style = ProgressBarStyle.Marquee;
            componentResourceManager.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            groupBox1.Controls.Add(RBOffLine);
            groupBox1.Controls.Add(RBModem);
            groupBox1.Controls.Add(RB232);
            groupBox1.Controls.Add(RBBLT);
            componentResourceManager.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            componentResourceManager.ApplyResources(RBOffLine, "RBOffLine");
            RBOffLine.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            RBOffLine.Name = "RBOffLine";
            RBOffLine.UseVisualStyleBackColor = true;
            RBOffLine.CheckedChanged += RBConnessione_CheckedChanged;
            componentResourceManager.ApplyResources(RBModem, "RBModem");
            RBModem.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            RBModem.Name = "RBModem";
            RBModem.UseVisualStyleBackColor = true;
            RBModem.CheckedChanged += RBConnessione_CheckedChanged;
            componentResourceManager.ApplyResources(RB232, "RB232");
            RB232.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            RB232.Name = "RB232";
            RB232.UseVisualStyleBackColor = true;
            RB232.CheckedChanged += RBConnessione_CheckedChanged;
            componentResourceManager.ApplyResources(RBBLT, "RBBLT");
            RBBLT.Checked = true;
            RBBLT.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            RBBLT.Name = "RBBLT";
            RBBLT.TabStop = true;
            RBBLT.UseVisualStyleBackColor = true;
            RBBLT.CheckedChanged += RBConnessione_CheckedChanged;
            listaCentrali.BorderStyle = BorderStyle.FixedSingle;
            componentResourceManager.ApplyResources(listaCentrali, "listaCentrali");
            listaCentrali.Name = "listaCentrali";
            listaComm.BorderStyle = BorderStyle.FixedSingle;
            componentResourceManager.ApplyResources(listaComm, "listaComm");
            listaComm.Name = "listaComm";
            componentResourceManager.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(listaCentrali);
            Controls.Add(groupBox1);
            Controls.Add(listaComm);
            Controls.Add(LStato);
            Controls.Add(BtnEsci);
            Controls.Add(pictureBox1);
            Controls.Add(BtnConnect);
            Controls.Add(PBConnect);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            Name = nameof (MainForm);
            VisibleChanged += MainForm_VisibleChanged;
            KeyDown += MainForm_KeyDown;
            ((ISupportInitialize) pictureBox1).EndInit();
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
