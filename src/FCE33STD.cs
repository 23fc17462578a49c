/*
 * Edits the whole configuration of a CE33 panel in one tabbed window. Each row control on the
 * pages stands for one slot of the tables held by C_CE33: LoadValori copies the tables into the
 * rows, and SaveValori copies the rows back. Reading and writing the panel send one command per
 * table or block through C_CE33. The pages are refreshed after a read and saved before a write,
 * and files and defaults go through the same tables. The sensor test runs a BackgroundWorker that
 * reads test frames while oApp.InTestSensori is true; FermaTest clears that flag and waits for the
 * worker before the window is used again.
 */
namespace CECommunicator
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Panel window of the CE33: a page for each table of C_CE33, whose rows are filled from the
    /// tables and saved back into them; reads and writes the panel, opens and saves files and runs
    /// the panel's tests. Closing it shows the start window again.
    /// </summary>
    public class FCE33STD : Form
    {
        private C_oApp oApp;
        private C_CE33 centrale;
        private C_Comm CComm;
        private PGCentrale pgCentrale;
        /// <summary>
        /// Row arrays map to table slots by index: sensRadio[i] is sensor slot i, sensFilo[i] is
        /// slot 30 + i and sensBidirez[i] is slot 34 + i, so the 50 sensor slots run 0-29, 30-33
        /// and 34-49. Inseritore and modem rows use their own tables from 0.
        /// </summary>
        private SensRadio[] sensRadio = new SensRadio[30];
        private SensFilo[] sensFilo = new SensFilo[4];
        private SensBidirez[] sensBidirez = new SensBidirez[16];
        private Inseritore[] inseritore = new Inseritore[16];
        private Modem[] modem = new Modem[8];
        private TabControl Pagine;
        private FlowLayoutPanel FLComandi;
        private FlowLayoutPanel FLComandiTest;
        private FlowLayoutPanel FLTest;
        private Button BtnAvviaTest;
        private Button BtnFermaTest;
        /// <summary>
        /// Its DoWork is hooked in the constructor, and it runs only between BtnAvviaTest_Click and
        /// FermaTest.
        /// </summary>
        private BackgroundWorker BgwTest = new BackgroundWorker();

        public FCE33STD(C_oApp Ca)
        {
            oApp = Ca;
            centrale = oApp.centrale;
            CComm = oApp.CComm;
            // The type and version decide the title and the extra choices of PGCentrale.
            centrale.Componi();
            InitializeComponent();
            Text = centrale.Titolo;
            // Defaults go into the tables before any read, so a table the read does not reach
            // shows default values, and so does the whole set when there is no connection.
            centrale.LoadDefault();
            if (oApp.NoConnect)
                LoadValori();
            else
                LeggiCentrale();
            BgwTest.DoWork += BgwTest_DoWork;
            oApp.TmrAck.Start();
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Reads every table of the panel, then shows them; on a failure the tables not read keep
        /// what they had.
        /// </summary>
        private void LeggiCentrale()
        {
            // Each && stops at the first command that fails, and the loops below test ok before
            // each block, so nothing more is sent after a failure. For example, if the modem table
            // fails, no zone block is requested.
            bool ok = centrale.SendCommand((byte)C_CE33.TCmd.CmdRDCFGCENT, 0)
                && centrale.SendCommand((byte)C_CE33.TCmd.CmdRDCFGOROL, 0)
                && centrale.SendCommand((byte)C_CE33.TCmd.CmdRDCFGMODEM, 0);
            // Zone blocks 0 to 6, and below them inseritore blocks 0 and 1, are read one block per
            // command, with the block number passed as the command's argument.
            for (byte blocco = 0; blocco < 7 && ok; blocco++)
                ok = centrale.SendCommand((byte)C_CE33.TCmd.CmdRDCFGZONA_BL, blocco);
            for (byte blocco = 0; blocco < 2 && ok; blocco++)
                ok = centrale.SendCommand((byte)C_CE33.TCmd.CmdRDCFGINS_BL, blocco);
            ok = ok && centrale.SendCommand((byte)C_CE33.TCmd.CmdRDCFGCID1, 0)
                && centrale.SendCommand((byte)C_CE33.TCmd.CmdRDCFGCID2, 0);
            if (!ok)
                CComm.ComError();
            LoadValori();
        }

        private void ScriviCentrale()
        {
            // The pages are copied into the tables first, because the commands below send what the
            // tables hold, not what the controls show.
            SaveValori();
            // This is the same short-circuit chain as in LeggiCentrale. The first failed command
            // stops the rest, and the confirmation appears only when every command sent succeeds,
            // the PIN included.
            bool ok = centrale.SendCommand((byte)C_CE33.TCmd.CmdWRCFGCENT, 0)
                && centrale.SendCommand((byte)C_CE33.TCmd.CmdWRCFGMODEM, 0);
            for (byte blocco = 0; blocco < 7 && ok; blocco++)
                ok = centrale.SendCommand((byte)C_CE33.TCmd.CmdWRCFGZONA_BL, blocco);
            for (byte blocco = 0; blocco < 2 && ok; blocco++)
                ok = centrale.SendCommand((byte)C_CE33.TCmd.CmdWRCFGINS_BL, blocco);
            ok = ok && centrale.SendCommand((byte)C_CE33.TCmd.CmdWRCFGCID1, 0)
                && centrale.SendCommand((byte)C_CE33.TCmd.CmdWRCFGCID2, 0)
                && centrale.SendCommand((byte)C_CE33.TCmd.CmdWRCFGOROL, 0);
            // The PIN goes out only when the general page holds one of four characters.
            if (ok && oApp.PassW.Length == 4)
                ok = centrale.SendCommand((byte)C_CE33.TCmd.CmdWRPASSWORD, 0);
            if (ok)
                MessageBox.Show("Configurazione scritta in centrale.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                CComm.ComError();
        }

        /// <summary>
        /// Tables to pages: each slot is loaded into C_CE33's working record and copied to its row.
        /// </summary>
        private void LoadValori()
        {
            pgCentrale.LoadValori();
            for (int i = 0; i < 30; i++)
            {
                SensRadio r = sensRadio[i];
                centrale.GetSensoriN(i);
                r.CodRadio = centrale.SensCodiceRadio;
                r.Descr = centrale.DescrSensore;
                r.Allert = centrale.Chime;
                r.Vocale = centrale.SetChimeVocale;
                r.Tamper = centrale.SetSensoreTecnologico;
                r.Singolo = centrale.SetSingoloContatto;
                r.Disabilitato = !centrale.Attivo;
                // Two table flags become three exclusive choices. Attivo false checks only
                // Disabilitato; Attivo true with Ritardato false checks Istantaneo; Attivo true
                // with Ritardato true checks Ritardato.
                r.Istantaneo = centrale.Attivo && !centrale.Ritardato;
                r.Ritardato = centrale.Attivo && centrale.Ritardato;
                // TipoSensore 0, 1 or 2 checks Totale, Parziale or Esterno; any other value leaves
                // all three unchecked.
                r.Totale = (centrale.TipoSensore == 0);
                r.Parziale = (centrale.TipoSensore == 1);
                r.Esterno = (centrale.TipoSensore == 2);
                r.AvvSMS = centrale.SetAvvisiSmsPerTecnologicoOEsterno;
                r.AvvVocali = centrale.SetAvvisiVocaliPerTecnologicoOEsterno;
                r.Sirena = centrale.SetSirenaPerTecnologicoOEsterno;
                r.Suoneria = centrale.SetSuoneriaPerTecnologicoOEsterno;
                r.Appreso = centrale.SensoreAbil;
                r.SetControl();
            }
            for (int i = 0; i < 4; i++)
            {
                SensFilo r = sensFilo[i];
                centrale.GetSensoriN(30 + i);
                r.Descr = centrale.DescrSensore;
                r.Allert = centrale.Chime;
                r.Tamper = centrale.SetSensoreTecnologico;
                r.Disabilitato = !centrale.Attivo;
                r.Istantaneo = centrale.Attivo && !centrale.Ritardato;
                r.Ritardato = centrale.Attivo && centrale.Ritardato;
                r.Totale = (centrale.TipoSensore == 0);
                r.Parziale = (centrale.TipoSensore == 1);
                r.Esterno = (centrale.TipoSensore == 2);
                r.AvvSMS = centrale.SetAvvisiSmsPerTecnologicoOEsterno;
                r.AvvVocali = centrale.SetAvvisiVocaliPerTecnologicoOEsterno;
                r.Sirena = centrale.SetSirenaPerTecnologicoOEsterno;
                r.Suoneria = centrale.SetSuoneriaPerTecnologicoOEsterno;
                r.SetControl();
            }
            for (int i = 0; i < 16; i++)
            {
                // Both pages have 16 rows, so one loop fills them: bidirectional row i is sensor
                // slot 34 + i, and inseritore row i is inseritore i.
                centrale.GetSensoriN(34 + i);
                sensBidirez[i].Descr = centrale.DescrSensore;
                sensBidirez[i].CodRadio = centrale.SensCodiceRadio;
                // Appreso comes from the table's learned flag and is only shown; SaveValori never
                // writes SensoreAbil or InseritoreAbil back.
                sensBidirez[i].Appreso = centrale.SensoreAbil;
                centrale.GetInseritoreN(i);
                inseritore[i].Descr = centrale.DescrInseritore;
                inseritore[i].SMS = centrale.AbilTxSegnalazioni;
                inseritore[i].CodRadio = centrale.InsCodiceRadio;
                inseritore[i].Appreso = centrale.InseritoreAbil;
            }
            for (int i = 0; i < 8; i++)
            {
                Modem r = modem[i];
                centrale.GetModemN(i);
                r.AbilNumero = centrale.AbilNumero;
                r.Telefono = centrale.NumTelefono;
                r.SMSAll = centrale.AbilTxAllarmi;
                r.SMSStAlim = centrale.AbilTxStatoAlim;
                r.SMSPanico = centrale.AbilTxPanico;
                r.SMSAllSil = centrale.AbilTxTeleAlr;
                r.SMSStIns = centrale.AbilTxStatoIns;
                r.SMSSuper = centrale.AbilTxSupervisione;
                r.ChiaAll = centrale.AbilChiamataDirettaAllarme;
                r.ChiaPanico = centrale.AbilChiamataDirettaPanico;
                r.ChiaAllSil = centrale.AbilChiamataDirettaTeleAlr;
            }
        }

        /// <summary>
        /// Pages to tables: each row saves its controls, then its slot is loaded, changed and
        /// stored back.
        /// </summary>
        private void SaveValori()
        {
            pgCentrale.SaveValori();
            for (int i = 0; i < 30; i++)
            {
                SensRadio r = sensRadio[i];
                // Each row's SaveValori is called before its properties are read below.
                r.SaveValori();
                // The slot is loaded first, so fields that no row sets, such as SensoreAbil, go
                // back unchanged through SetSensoriN.
                centrale.GetSensoriN(i);
                centrale.DescrSensore = r.Descr;
                centrale.Chime = r.Allert;
                centrale.SetChimeVocale = r.Vocale;
                centrale.SetSensoreTecnologico = r.Tamper;
                centrale.SetSingoloContatto = r.Singolo;
                centrale.Attivo = !r.Disabilitato;
                // Only Ritardato is stored, and Istantaneo is implied. A row with Disabilitato and
                // Ritardato unchecked saves Attivo true and Ritardato false, which LoadValori
                // shows as Istantaneo.
                centrale.Ritardato = r.Ritardato;
                // With none of the three checked, the slot keeps the TipoSensore it was loaded
                // with; otherwise Totale wins over Parziale, and Parziale over Esterno.
                if (r.Totale || r.Parziale || r.Esterno)
                    centrale.TipoSensore = r.Totale ? 0 : (r.Parziale ? 1 : 2);
                centrale.SetAvvisiSmsPerTecnologicoOEsterno = r.AvvSMS;
                centrale.SetAvvisiVocaliPerTecnologicoOEsterno = r.AvvVocali;
                centrale.SetSirenaPerTecnologicoOEsterno = r.Sirena;
                centrale.SetSuoneriaPerTecnologicoOEsterno = r.Suoneria;
                centrale.SensCodiceRadio = r.CodRadio;
                centrale.SetSensoriN(i);
            }
            for (int i = 0; i < 4; i++)
            {
                SensFilo r = sensFilo[i];
                r.SaveValori();
                centrale.GetSensoriN(30 + i);
                centrale.DescrSensore = r.Descr;
                centrale.Chime = r.Allert;
                centrale.SetSensoreTecnologico = r.Tamper;
                centrale.Attivo = !r.Disabilitato;
                centrale.Ritardato = r.Ritardato;
                if (r.Totale || r.Parziale || r.Esterno)
                    centrale.TipoSensore = r.Totale ? 0 : (r.Parziale ? 1 : 2);
                centrale.SetAvvisiSmsPerTecnologicoOEsterno = r.AvvSMS;
                centrale.SetAvvisiVocaliPerTecnologicoOEsterno = r.AvvVocali;
                centrale.SetSirenaPerTecnologicoOEsterno = r.Sirena;
                centrale.SetSuoneriaPerTecnologicoOEsterno = r.Suoneria;
                centrale.SetSensoriN(30 + i);
            }
            for (int i = 0; i < 16; i++)
            {
                // Bidirectional rows write back only description and radio code; inseritore rows
                // write description, SMS flag and radio code.
                sensBidirez[i].SaveValori();
                centrale.GetSensoriN(34 + i);
                centrale.DescrSensore = sensBidirez[i].Descr;
                centrale.SensCodiceRadio = sensBidirez[i].CodRadio;
                centrale.SetSensoriN(34 + i);
                inseritore[i].SaveValori();
                centrale.GetInseritoreN(i);
                centrale.DescrInseritore = inseritore[i].Descr;
                centrale.AbilTxSegnalazioni = inseritore[i].SMS;
                centrale.InsCodiceRadio = inseritore[i].CodRadio;
                centrale.SetInseritoreN(i);
            }
            for (int i = 0; i < 8; i++)
            {
                Modem r = modem[i];
                r.SaveValori();
                centrale.GetModemN(i);
                centrale.AbilNumero = r.AbilNumero;
                centrale.NumTelefono = r.Telefono;
                centrale.AbilTxAllarmi = r.SMSAll;
                centrale.AbilTxStatoAlim = r.SMSStAlim;
                centrale.AbilTxPanico = r.SMSPanico;
                centrale.AbilTxTeleAlr = r.SMSAllSil;
                centrale.AbilTxStatoIns = r.SMSStIns;
                centrale.AbilTxSupervisione = r.SMSSuper;
                centrale.AbilChiamataDirettaAllarme = r.ChiaAll;
                centrale.AbilChiamataDirettaPanico = r.ChiaPanico;
                centrale.AbilChiamataDirettaTeleAlr = r.ChiaAllSil;
                centrale.SetModemN(i);
            }
        }

        private void BtnLeggi_Click(object sender, EventArgs e)
        {
            LeggiCentrale();
        }

        private void BtnScrivi_Click(object sender, EventArgs e)
        {
            ScriviCentrale();
        }

        private void BtnApri_Click(object sender, EventArgs e)
        {
            // The pages are reloaded only when the file load reports success; otherwise they keep
            // what they show.
            if (centrale.LoadConfigFromFile())
                LoadValori();
        }

        private void BtnImporta_Click(object sender, EventArgs e)
        {
            if (centrale.LoadOldConfigFromFile())
                LoadValori();
        }

        private void BtnSalva_Click(object sender, EventArgs e)
        {
            // The pages are saved first, so the file gets the values on screen.
            SaveValori();
            centrale.SaveConfigToFile();
        }

        private void BtnDefault_Click(object sender, EventArgs e)
        {
            // Resets the tables and then the pages; nothing is sent to the panel until Scrivi
            // centrale.
            centrale.LoadDefault();
            LoadValori();
        }

        private void BtnEsci_Click(object sender, EventArgs e)
        {
            // Marks the start window to be closed too; FCE33STD_FormClosing reads this flag when
            // Close raises it.
            oApp.MForm.DaChiudere = true;
            Close();
        }

        /// <summary>
        /// Starts the sensor test with a cell for each learned radio sensor, active wired zone and
        /// learned bidirectional device that the pages show; the panel's test frames arrive in the
        /// background.
        /// </summary>
        private void BtnAvviaTest_Click(object sender, EventArgs e)
        {
            // The panel must accept the start command first; on failure the pages, cells and
            // buttons are left as they were.
            if (!centrale.SendCommand((byte)C_CE33.TCmd.CmdTESTSENSORI, 0))
            {
                CComm.ComError();
                return;
            }
            SaveValori();
            FLTest.Controls.Clear();
            // Slots 0-29 get Tipo 1, 30-33 Tipo 2 and 34-49 Tipo 3. A wired zone gets a cell when
            // Attivo, the other slots when learned; for example, slot 31 with Attivo true gets a
            // Tipo 2 cell.
            for (int slot = 0; slot < 50; slot++)
            {
                centrale.GetSensoriN(slot);
                int tipo = (slot < 30) ? 1 : ((slot < 34) ? 2 : 3);
                if ((tipo == 2) ? centrale.Attivo : centrale.SensoreAbil)
                    FLTest.Controls.Add(new TestControl { Text = centrale.DescrSensore.Trim(), NumSens = slot, Tipo = tipo });
            }
            // Set before the worker starts, because its loop ends as soon as it finds the flag
            // false.
            oApp.InTestSensori = true;
            BtnAvviaTest.Enabled = false;
            BtnFermaTest.Enabled = true;
            BgwTest.RunWorkerAsync();
        }

        private void BtnFermaTest_Click(object sender, EventArgs e)
        {
            FermaTest();
        }

        /// <summary>
        /// Frame of the test: 24, slot, state (1 tripped, 0 at rest).
        /// </summary>
        private void BgwTest_DoWork(object sender, DoWorkEventArgs e)
        {
            while (oApp.InTestSensori)
            {
                // Runs on the worker thread. Frames with any other command byte are dropped, and
                // the flag is checked again after each read.
                if (CComm.Ricevi() && CComm.MsgRx[0] == (byte)C_CE33.TCmd.CmdTESTSENSORI)
                {
                    int slot = CComm.MsgRx[1];
                    bool trovato = (CComm.MsgRx[2] == 1);
                    // Cells belong to the UI thread, so the update goes through Invoke. A frame
                    // for slot 31 with state 1 marks every cell whose NumSens is 31 as found; a
                    // slot with no cell changes nothing.
                    Invoke((MethodInvoker)delegate
                    {
                        foreach (TestControl cella in FLTest.Controls)
                            if (cella.NumSens == slot)
                                cella.Trovato = trovato;
                    });
                }
            }
        }

        private void FermaTest()
        {
            // Clearing the flag first lets the worker's loop end after its current read; the stop
            // command's result is not checked.
            oApp.InTestSensori = false;
            centrale.SendCommand((byte)C_CE33.TCmd.CmdSTOPTEST, 0);
            // The worker stops when its read times out; until then nothing else may read the link.
            Enabled = false;
            // DoEvents keeps the message loop running during the wait, which the worker needs: its
            // Invoke waits for the UI thread, so a plain wait here could hold both threads.
            while (BgwTest.IsBusy)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // Start is offered again and Stop withdrawn, the reverse of BtnAvviaTest_Click.
            Enabled = true;
            BtnAvviaTest.Enabled = true;
            BtnFermaTest.Enabled = false;
        }

        private void Prova(C_CE33.TCmd comando)
        {
            if (centrale.SendCommand((byte)comando, 0))
                MessageBox.Show("Test eseguito.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                CComm.ComError();
        }

        private void FCE33STD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The test is stopped before the port closes, so the worker is no longer reading when
            // the link goes away.
            if (oApp.InTestSensori)
                FermaTest();
            oApp.TmrAck.Stop();
            if (CComm.Connesso)
            {
                centrale.SendCommand((byte)C_CE33.TCmd.CmdCLOSECOM, 0);
                CComm.ClosePort();
            }
            // Showing a start window that is to close makes it close itself while Mono is still
            // showing it, so on exit it is closed at once.
            if (oApp.MForm.DaChiudere)
                oApp.MForm.Close();
            else
                oApp.MForm.Show();
        }

        /// <summary>
        /// Each call appends a tab. With righe true it holds a top-down list without wrapping, one
        /// row control per line; with false it holds a left-to-right panel that wraps, used for the
        /// test cells.
        /// </summary>
        private FlowLayoutPanel NuovaPagina(string titolo, bool righe)
        {
            TabPage pagina = new TabPage(titolo);
            FlowLayoutPanel contenitore = new FlowLayoutPanel
            {
                AutoScroll = true,
                Dock = DockStyle.Fill,
                FlowDirection = righe ? FlowDirection.TopDown : FlowDirection.LeftToRight,
                WrapContents = !righe
            };
            pagina.Controls.Add(contenitore);
            Pagine.TabPages.Add(pagina);
            return contenitore;
        }

        /// <summary>
        /// A button that talks to the panel is offered only when connected.
        /// </summary>
        private Button NuovoPulsante(FlowLayoutPanel fl, string nome, string testo, EventHandler click, bool centraleConnessa)
        {
            // With centraleConnessa true, the button is enabled only when oApp.NoConnect is false;
            // with false it is always enabled, so the file and default buttons work offline.
            Button pulsante = new Button { Name = nome, Text = testo, AutoSize = true, Enabled = !centraleConnessa || !oApp.NoConnect };
            pulsante.Click += click;
            fl.Controls.Add(pulsante);
            return pulsante;
        }

        /// <summary>
        /// Rows are numbered from 1 for display, while the arrays are indexed from 0. FLComandiTest
        /// is added to the tab page after its fill panel, and FLComandi to the form after Pagine,
        /// so WinForms docks each top strip first and the fill control takes the space left.
        /// </summary>
        private void InitializeComponent()
        {
            Pagine = new TabControl { Dock = DockStyle.Fill };
            FLComandi = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            NuovoPulsante(FLComandi, "BtnLeggi", "Leggi centrale", BtnLeggi_Click, true);
            NuovoPulsante(FLComandi, "BtnScrivi", "Scrivi centrale", BtnScrivi_Click, true);
            NuovoPulsante(FLComandi, "BtnApri", "Apri file .ce33", BtnApri_Click, false);
            NuovoPulsante(FLComandi, "BtnImporta", "Importa file .303", BtnImporta_Click, false);
            NuovoPulsante(FLComandi, "BtnSalva", "Salva file .ce33", BtnSalva_Click, false);
            NuovoPulsante(FLComandi, "BtnDefault", "Valori di default", BtnDefault_Click, false);
            NuovoPulsante(FLComandi, "BtnEsci", "Esci", BtnEsci_Click, false);

            pgCentrale = new PGCentrale(oApp) { Name = "pgCentrale" };
            NuovaPagina("Centrale", true).Controls.Add(pgCentrale);
            FlowLayoutPanel righe = NuovaPagina("Sensori radio", true);
            for (int i = 0; i < 30; i++)
                righe.Controls.Add(sensRadio[i] = new SensRadio(oApp) { Name = "sensRadio" + (i + 1), Numero = i + 1 });
            righe = NuovaPagina("Zone filo", true);
            for (int i = 0; i < 4; i++)
                righe.Controls.Add(sensFilo[i] = new SensFilo(oApp) { Name = "sensFilo" + (i + 1), Numero = i + 1 });
            righe = NuovaPagina("Periferiche bidirezionali", true);
            for (int i = 0; i < 16; i++)
                righe.Controls.Add(sensBidirez[i] = new SensBidirez(oApp) { Name = "sensBidirez" + (i + 1), Numero = i + 1 });
            righe = NuovaPagina("Radiocomandi / tastiere", true);
            for (int i = 0; i < 16; i++)
                righe.Controls.Add(inseritore[i] = new Inseritore(oApp) { Name = "inseritore" + (i + 1), Numero = i + 1 });
            righe = NuovaPagina("Numeri telefonici", true);
            for (int i = 0; i < 8; i++)
                righe.Controls.Add(modem[i] = new Modem(oApp) { Name = "modem" + (i + 1), Numero = i + 1 });

            FLTest = NuovaPagina("Test", false);
            FLComandiTest = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            FLTest.Parent.Controls.Add(FLComandiTest);
            BtnAvviaTest = NuovoPulsante(FLComandiTest, "BtnAvviaTest", "Avvia test sensori", BtnAvviaTest_Click, true);
            BtnFermaTest = NuovoPulsante(FLComandiTest, "BtnFermaTest", "Ferma test sensori", BtnFermaTest_Click, true);
            BtnFermaTest.Enabled = false;
            NuovoPulsante(FLComandiTest, "BtnTestSirene", "Test sirene", (s, e) => Prova(C_CE33.TCmd.CmdTESTSIRENE), true);
            NuovoPulsante(FLComandiTest, "BtnTestSireneFilo", "Test sirene filo", (s, e) => Prova(C_CE33.TCmd.CmdTestSireneFilo), true);
            NuovoPulsante(FLComandiTest, "BtnTestModem", "Test modem", (s, e) => Prova(C_CE33.TCmd.CmdTESTGSM), true);

            ClientSize = new Size(980, 660);
            Controls.Add(Pagine);
            Controls.Add(FLComandi);
            Name = nameof(FCE33STD);
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += FCE33STD_FormClosing;
        }
    }
}
