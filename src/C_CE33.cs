/*
 * Keeps the whole configuration of a CE33 control unit as fixed-size char arrays and moves it
 * between the unit, INI files and an older binary file format. Typed properties read and write
 * single bits, bytes, little-endian words and space-padded strings at fixed offsets in TCfg, TCid1
 * and TCid2, or in the working records TInser1, TSensor1 and TModem1. The Get…N and Set…N methods
 * copy those working records out of and back into the slot arrays. SendCommand turns a TCmd code
 * into a frame on the shared C_Comm buffers, checks the echoed reply and copies received data into
 * the arrays. The shared oApp.InTX flag lets only one command run at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using MadMilkman.Ini;

namespace CECommunicator
{
    /// <summary>
    /// Each instance works on one C_oApp. It takes the shared C_Comm from it once and reads
    /// ConnectOffLine, NoConnect, InTX and PassW from it while running. The configuration
    /// properties below keep no value of their own: they are views onto the public char arrays.
    /// Setting a property therefore changes the image that SendCommand transmits and
    /// SaveConfigToFile exports. Reading a property only shows what the arrays hold at that moment.
    /// </summary>
    public class C_CE33
    {
        //
        // Bit privati
        //
        public enum TCmd
        {
            /// <summary>
            /// Each value is the command byte that SendCommand puts at MsgTx[0]. Most of the cases
            /// it handles then require the unit to echo the same byte at MsgRx[0]. A code that has
            /// no case in SendCommand sends nothing, yet still makes SendCommand return true.
            /// </summary>
            CmdNONE = 0,
            CmdSTARTCOM = 1,// richiesta apertura comunicazione CE22
            CmdCLOSECOM = 2,// richiesta chiusura comunicazione CE22
            CmdRDCFGCENT = 3,// lettura configurazione Centrale corrente
            CmdWRCFGCENT = 4,// scrittura configurazione Centrale corrente (quando la centrale non è in memoria)
            CmdRDCFGOROL = 5,// lettura configurazione Orologio corrente
            CmdWRCFGOROL = 6,// scrittura configurazione Orologio corrente
            CmdRDINTCODA = 7,// lettura intestazione della Coda Eventi in memoria
            CmdRDEVNCODA = 8,// lettura eventi della Coda Eventi in memoria
            CmdERASECODA = 9,// cancellazione Coda Eventi in memoria
            CmdRDCFGMODEM = 10,// lettura configurazione modem
            CmdWRCFGMODEM = 11,// scrittura configurazione modem
            CmdWRSTATOINSCEN = 12,// scrittura stato totale o parziale della centrale (inserita/disinserita)
            CmdRDCFGZONA_BL = 13,// le 2 lettura della config a Btlder
            CmdWRCFGZONA_BL = 14,// le 2 scrittura della config a Btlder
            CmdRDEVNCODA_BL = 15,// lettura eventi Coda eventi a Btlder
            CmdRDCFGINS_BL = 16,// lettura/scrittura inseritori a Btlder
            CmdWRCFGINS_BL = 17,// lettura/scrittura inseritori
            CmdRDCFGCID1 = 18,// lettura configurazione Cid1
            CmdWRCFGCID1 = 19,// scrittura configurazione Cid1
            CmdRDCFGCID2 = 20,// lettura configurazione Cid2
            CmdWRCFGCID2 = 21,// scrittura configurazione Cid2
            CmdCLOSEMODEMCOM = 22,// richiesta chiusura comunicazione modem
            CmdSTOPTEST = 23,// stop al test
            CmdTESTSENSORI = 24,// test sensori
            CmdTESTSIRENE = 25,// test sirene
            CmdTESTSATRADIO = 26,// test quadro ricevitore
            CmdTESTGSM = 27,// test modem
            CmdTESTCID = 28,// test accesso linea cid
            CmdAPPRINSER = 29,// apprendimento inseritori
            CmdAPPRRADIO = 30,// apprendimento radiocomandi
            CmdAPPRBIDIR = 31,// apprendimento periferiche bidirezionali
            CmdBLTACK = 32,// ack btdler
            CmdSTRVERSION = 33,// lettura stringa versione
            CmdSTARTCOMBLT = 34,// richiesta apertura comunicazione btloader
            CmdSTARTAPPBLT = 35,// richiesta start applicazione da btloader
            CmdGetPrimaCodaEv = 36,//Get prima Coda eventi
            CmdGetNextCodaEv = 37,//Get successive Coda eventi
            CmdWRPASSWORD = 38,//Nuova Password
            CmdGetListInseritori = 39,//Richiesta elenco inseritori
            CmdGetListRadioFilo = 40,//Richiesta elenco radio e filo
            CmdGetListAllSensori = 41,//Richiesta elenco tutti sensori
            CmdTestSireneFilo = 42,//test sirene filo a richiesta
            CmdEraseAlarm = 43,// cancella stato di allarme
            CmdWRCodCombinatore = 44,// scrittura/lettura codice combinatore
            CmdCancInseritore = 45,// cancella inseritore
            CmdSetAlert = 46, // Setta stato di avviso nel sensore
            CmdSetEsclusione = 47, // Setta stato di esclusione nel sensore
            CmdGetAvvisiCen = 48, // Legge stato avvisi centrale
            CmdSetAvvisiCen = 49, // Setta stato avvisi centrale
            CmdSetManutenzioneOn = 50, // Setta manutenzione centrale ON o OFF
            /// <summary>
            /// With no explicit value this member takes 51, one more than CmdSetManutenzioneOn. It
            /// therefore equals the number of codes from 0 to 50.
            /// </summary>
            CmdLAST_RIGA //sempre da mettere alla fine!
        }

        /// <summary>
        /// Starting folder for all three file dialogs: save, load, and load of the old binary
        /// format.
        /// </summary>
        private const string xInitialDirectory = @"c:\documenti";
        /// <summary>
        /// Width of the combinator code at TCfg[19..22]. The SetCodiceCombinatore setter pads or
        /// cuts any string to exactly this many chars.
        /// </summary>
        private const byte DIMCODECOMB = 4; //Lunghezza codice combinatore 
        /// <summary>
        /// Width of every phone-number field: TCfg at 31 and 76, TModem1 at 2, and TCid1 at 66 and
        /// 81. Longer numbers are cut to 15 chars and shorter ones are padded with spaces.
        /// </summary>
        private const byte MAXCARTELEFONO = 15;
        /// <summary>
        /// Width of the fixed SMS description at TCfg[91..130]. The SetDescrizioneTestoFissoSms
        /// setter cuts or pads its value to this many chars.
        /// </summary>
        private const byte MAXCARTESTOFISSOSMS = 40;
        /// <summary>
        /// Matches the five 16-char programmed messages that GetMessaggiProgr and SetMessaggiProgr
        /// place at TCfg[136..215].
        /// </summary>
        private const byte NUMMSGPROGR = 5; //Numero max messaggi programmabili 
        /// <summary>
        /// Matches the 19 three-char event codes per table in TCid2, and the 19-step loops in the
        /// file save and load methods.
        /// </summary>
        private const byte NUM_EVENTI_CID = 19; //Numero eventi gestiti 
        /// <summary>
        /// Two CID phone numbers are kept, as CidNumTelefono1 and CidNumTelefono2 in TCid1.
        /// </summary>
        private const byte MAXNUMTELEFONICID = 2;  //Numero di telefoni gestiti per il cid
        
        /// <summary>
        /// This is the same object as oApp.CComm, captured in the constructor. SendCommand fills
        /// MsgTx and MsgTxLen before Invia, and reads MsgRx and MsgRxLen only after Ricevi returns
        /// true.
        /// </summary>
        private C_Comm CComm;
        private C_oApp oApp;
        /// <summary>
        /// tipo, ver_h and ver_l are set only by Componi: from TStart when on line, or from fixed
        /// values when off line.
        /// </summary>
        public byte tipo = 0;
        public byte ver_h = 0;
        public byte ver_l = 0;
        /// <summary>
        /// Combined version number, computed as ver_h * 100 + ver_l by Componi.
        /// </summary>
        public int versione = 0;
        /// <summary>
        /// Titolo and TipoForm are assigned by Componi, and only when tipo is CE33STD.
        /// </summary>
        public string Titolo;
        public int TipoForm;
        public byte GetComando = (byte)TCmd.CmdNONE;
        public UInt32 SetIdCentrale = 0;

        //Intestazione CE33
        public char[] ArrVersion = new char[32];
        //Dados de incio
        public char[] TStart = new char[10];
        //Codice attuale coda eventi
        public char[] CodaIntest = new char[5];
        //Evento della coda
        public char[] CodaEvent = new char[800];

        // Dimensione massima delle variabili (individua sia Sensore che Inseritore)
        private const byte LENINSERIT = 21;
        /// <summary>
        /// Bytes per sensor record. TSensorTot holds 1680 / 30 = 56 records, and the zone block
        /// commands move 8 records (240 bytes) at a time.
        /// </summary>
        public const byte LENSENSORE = 30;

        //
        //Costruttore
        //
        public C_CE33(C_oApp Ca)
        {
            // CComm is copied from oApp here, so oApp.CComm must already be set when an instance
            // is built. Assigning a new object to oApp.CComm later does not reach this instance.
            oApp = Ca;      
            CComm = oApp.CComm;
        }

        //
        // ******Metodi pubblici

        public void SetInseritoreN(int ll)
        {
            // SetInseritoreN writes the single working record TInser1 back into slot ll of
            // TInserTot, and GetInseritoreN loads slot ll into TInser1. To edit one arming key,
            // call GetInseritoreN(n), change the properties, then call SetInseritoreN(n). Slot 3
            // starts at 21 * 3 = 63.
            Array.Copy(TInser1, 0, TInserTot, LENINSERIT * ll, LENINSERIT);
        }
        /// <summary>
        /// Overwrites the whole working record TInser1. Valid slots are 0–15, because 21 * 16 = 336
        /// fills TInserTot exactly. Any other ll makes Array.Copy throw.
        /// </summary>
        public void GetInseritoreN(int ll)
        {
            Array.Copy(TInserTot, LENINSERIT * ll, TInser1, 0, LENINSERIT);
        }
        /// <summary>
        /// Writes TSensor1 back at offset 30 * ll; valid ll is 0–55. In LoadDefault and the file
        /// methods, slots 0–29 are radio sensors, 30–33 wired zones and 34–49 bidirectional
        /// devices. Slots 50–55 are reached only by whole-block transfers and by the old-file
        /// loader up to slot 49.
        /// </summary>
        public void SetSensoriN(int ll)
        {
            Array.Copy(TSensor1, 0, TSensorTot, LENSENSORE * ll, LENSENSORE);
        }
        /// <summary>
        /// Every property on TSensor1 (Attivo, DescrSensore, SensCodiceRadio and the rest) reads
        /// the slot most recently loaded here. Load the wanted slot before reading or editing a
        /// sensor.
        /// </summary>
        public void GetSensoriN(int ll)
        {
            Array.Copy(TSensorTot, LENSENSORE * ll, TSensor1, 0, LENSENSORE);
        }
        /// <summary>
        /// Modem slots are 17 bytes each, so slot 2 starts at 34. Valid slots are 0–7, because 17 *
        /// 8 = 136 fills TModemTot.
        /// </summary>
        public void SetModemN(int ll)
        {
            Array.Copy(TModem1, 0, TModemTot, LENMODEM * ll, LENMODEM);
        }
        /// <summary>
        /// Replaces the whole TModem1 record. Its bit flags and phone number then describe modem
        /// slot ll until the next GetModemN.
        /// </summary>
        public void GetModemN(int ll)
        {
            Array.Copy(TModemTot, LENMODEM * ll, TModem1, 0, LENMODEM);
        }


        //Funzione di componi dei dati
        public void Componi()
        {
            // Off line there is no reply to read. A fixed type and version 9.99 are used instead,
            // which gives versione 9 * 100 + 99 = 999.
            if (oApp.ConnectOffLine == true)
            {
                tipo = Constants.CE33STD; // solo zone cablate
                ver_h = 9;
                ver_l = 99;
                
            }
            else
            {
                // On line, the type and version come from TStart[1..3], so TStart must be filled
                // before Componi runs. TStart[0] is not read here.
                tipo = (byte)TStart[1];
                ver_h = (byte)TStart[2];
                ver_l = (byte)TStart[3];
            }
            // Example: ver_h 2 and ver_l 7 give versione 207 and SubVer "v. 2.07". The {1:00}
            // format pads the minor part to two digits.
            versione = ver_h * 100 + ver_l;
            String SubVer = string.Format("v. {0:0}.{1:00}", ver_h, ver_l);

            // Setup Titolo in base alla tipologia della Centrale
            switch (tipo)
            {
               
                // Only CE33STD is handled. Any other tipo leaves Titolo and TipoForm as they were
                // before the call.
                case Constants.CE33STD://CE33

                    String M = "CE33   ";
                    // The seven-char prefix is followed by "OFF LINE" or by the version text, for
                    // example "CE33   v. 2.07".
                    Titolo = M + (oApp.ConnectOffLine ? "OFF LINE" : SubVer);
                    TipoForm = Constants.Form_CE33STD;
                    
                    break;
            }
        }

        //
        //Ripristina le configurazioni di default
        //
        public void LoadDefault()
        {
            // LoadDefault changes the image in place and does not clear TCfg or TCid1. Properties
            // it does not set keep their current values. These include
            // SetAbilAutoEsclusLineeAperte, SetPercorsoInserito, the Cid flags, the server fields
            // and the TCfg bytes that no property maps.
            SetChimeCentrale = false;
            SetBeepInseriti = true;
            SetControlloPorteInserito = false;
            SetSupervisioneSensori = false;
            SetAllarmeSingoloSirena = true;
            SetSensoriEsterniInclusi = false;
            SetAbilitaMessaggiVocaliCambioStato = false;
            SetInvioSmsSpvMancataSensori = false;
            SetInibizioneSirenaInParziale = false;
            // Level 0 clears bits 5–7 of TCfg[6] and leaves that byte's flag bits as they are.
            SetLivelloAntiAccecamento = 0;
            SetLingua = 0;
            SetTempoIngressoSec = 10;
            SetTempoUscitaSec = 10;
            SetTempoPreallarmeSec = 10;
            SetTempoSuoneriaEsterniSec = 30;
            // Every time value is a single byte in TCfg[12..18], so 180 fits but values above 255
            // cannot be stored.
            SetTempoSirenaSec = 180;
            SetMinutiPermanenzaAr = 10;
            SetNumeroChiamateVoce = 2;
            SetNumeroRing = 1;
            SetCodiceTxRadio = 0;
            SetAssociazioneReleAux1 = 5;
            SetAssociazioneReleAux2 = 8;
            IsOut1Nc = false;
            IsOut2Nc = false;
            NW_NoTeleAlarm = false;
            NW_NoPanico = false;

            //Inseritori
            for (int i = 1; i <= 16; i++)
            {
                // Each slot is loaded, wiped to zeros and then refilled. Fields not set below end
                // up zero: BatteriaBassaGestita, byte 1, and the radio code. InsCodiceRadio
                // therefore reads as empty and InseritoreAbil as false.
                GetInseritoreN(i - 1);
                Array.Clear(TInser1, 0, TInser1.Length);
                // The padded text is longer than the 16-char DescrInseritore field, so the setter
                // keeps only its first 16 chars.
                DescrInseritore = "Inseritore " + i.ToString() + "      ";
                AbilTxSegnalazioni = false;
                SetInseritoreN(i - 1);
            }
          
            //bidirezionali
            for (int i = 1; i <= 16; i++)
            {
                // Bidirectional devices use sensor slots 34–49. Only their description is set, so
                // their flag bytes and radio code stay zero after the clear.
                GetSensoriN(34 + i - 1);
                Array.Clear(TSensor1, 0, TSensor1.Length);
                DescrSensore = "Per.Bidirez." + i.ToString() + "             ";
                SetSensoriN(34 + i - 1);
            }
            //zone cablate
            for (int i = 1; i <= 4; i++)
            {
                // Wired zones use sensor slots 30–33.
                GetSensoriN(30 + i - 1);
                Array.Clear(TSensor1, 0, TSensor1.Length);
                DescrSensore = "Zona Filo " + i.ToString() + "                ";
                Chime = false;
                SetSensoreTecnologico = false;
                Attivo = true;
                Ritardato = false;
                // With Attivo true, TipoSensore 1 and the other flags false, TSensor1[0] becomes
                // 0x01 | 0x10 = 0x11. Radio sensors below get the same byte.
                TipoSensore = 1;
                SetSensoriN(30 + i - 1);
            }
            //radio
            for (int i = 1; i <= 30; i++)
            {
                // Radio sensors use slots 0–29. As with the other loops, the record is cleared
                // before the properties are set, so bits not named here are zero.
                GetSensoriN(i - 1);
                Array.Clear(TSensor1, 0, TSensor1.Length);
                // The padded description is cut to the 25-char field. Radio sensors also get
                // SetChimeVocale and SetSingoloContatto cleared, which wired zones do not.
                DescrSensore = "Sens.radio" + i.ToString() + "                ";
                Chime = false;
                SetChimeVocale = false;
                SetSensoreTecnologico = false;
                SetSingoloContatto = false;
                Attivo = true;
                Ritardato = false;
                TipoSensore = 1;
                SetSensoriN(i - 1);
            }
            //Codice Combinatore
            SetCodiceCombinatore = "0000";
            //Tipo Esistenza In Vita Telefonica
            SetTipoEsistenzaInVita = 5;

            //Modem
            for (int i = 1; i <= 8; i++)
            {
                // For each of the eight numbers, byte 0 ends as 0x3A (bits 1, 3, 4 and 5) and byte
                // 1 as 0x07 (bits 0–2). The phone field is filled with 15 spaces, so every number
                // starts disabled and blank.
                GetModemN(i - 1);
                Array.Clear(TModem1, 0, TModem1.Length);
                AbilNumero = false;
                NumTelefono = "               ";
                AbilTxAllarmi = true;
                AbilTxStatoAlim = true;
                AbilTxPanico = true;
                AbilTxTeleAlr = true;
                AbilTxStatoIns = false;
                AbilTxSupervisione = false;
                AbilChiamataDirettaAllarme = true;
                AbilChiamataDirettaPanico = true;
                AbilChiamataDirettaTeleAlr = true;
                SetModemN(i - 1);
            }

            //SIM
            SetSimVoce = true;
            SetTipoRichiestaCredito = 0x43;//'C';
            SetNumTelefonoCredito = "               ";
            SetTestoSmsCredito = "                              ";
            SetInvioSmsCreditoConEiv = false;
            SetGiorniScadenzaSim = 0;
            SetDescrizioneTestoFissoSms = "Impianto Antifurto                      ";

            //Messaggi Programmabili
            SetMessaggiProgr(0, "Ce33_Calvania_01/17");
            // Messages occupy TCfg[136..215] at 16 chars each. These four are exactly 16 chars
            // long; the first default message above is longer and keeps only its first 16.
            SetMessaggiProgr(1, "Disinserito_____");
            SetMessaggiProgr(2, "Ins._Totale_____");
            SetMessaggiProgr(3, "Ins.Parziale____");
            SetMessaggiProgr(4, "Ins._Esterno____");


            //CID
            AccountCid1 = "1234             ";
            // Both accounts fill the 17-char fields at TCid1[32..48] and TCid1[49..65]. The setter
            // pads or cuts the text to that width.
            AccountCid2 = "1234             ";
            //CID1
            SetEventiCid1(0, "121");
            // CID1 codes fill TCid2[0..56], three chars per index. The same 19 codes are written
            // again for CID2 at TCid2[57..113].
            SetEventiCid1(1, "137");
            SetEventiCid1(2, "140");
            SetEventiCid1(3, "146");
            SetEventiCid1(4, "301");
            SetEventiCid1(5, "302");
            SetEventiCid1(6, "002");
            SetEventiCid1(7, "356");
            SetEventiCid1(8, "383");
            SetEventiCid1(9, "384");
            SetEventiCid1(10, "401");
            SetEventiCid1(11, "407");
            SetEventiCid1(12, "450");
            SetEventiCid1(13, "000");
            SetEventiCid1(14, "602");
            SetEventiCid1(15, "111");
            SetEventiCid1(16, "151");
            SetEventiCid1(17, "154");
            SetEventiCid1(18, "380");
            //CID2
            SetEventiCid2(0, "121");
            // Index n of CID2 lands at TCid2[57 + 3n], so index 18 fills the last three chars,
            // 111–113.
            SetEventiCid2(1, "137");
            SetEventiCid2(2, "140");
            SetEventiCid2(3, "146");
            SetEventiCid2(4, "301");
            SetEventiCid2(5, "302");
            SetEventiCid2(6, "002");
            SetEventiCid2(7, "356");
            SetEventiCid2(8, "383");
            SetEventiCid2(9, "384");
            SetEventiCid2(10, "401");
            SetEventiCid2(11, "407");
            SetEventiCid2(12, "450");
            SetEventiCid2(13, "000");
            SetEventiCid2(14, "602");
            SetEventiCid2(15, "111");
            SetEventiCid2(16, "151");
            SetEventiCid2(17, "154");
            SetEventiCid2(18, "380");

            // Set Backup file
            TCfg.CopyTo(s_TCfg, 0);
            // The s_ copies are refreshed so they match the new defaults. CopyTo needs each target
            // to be at least as long as its source, which the equal declared sizes provide.
            TModemTot.CopyTo(s_TModemTot, 0);
            TSensorTot.CopyTo(s_TSensorTot, 0);
            TInserTot.CopyTo(s_TInserTot, 0);
            TCid1.CopyTo(s_TCid1, 0);
            TCid2.CopyTo(s_TCid2, 0);

        }

        //Copia un array da un offset all'interno di un altro, senza fare conversione
        private void ArrayCopy(char[] xs, int sxs, byte[] xd, int sxd, int xle)
        {
            // Copies xle chars from xs[sxs] into xd[sxd], one byte per char through a (byte) cast.
            // SendCommand uses it to place the char images after the command byte (and Param) in
            // CComm.MsgTx.
            for (int _i = 0; _i < xle; _i++) xd[sxd++] = (byte)xs[sxs++];
        }
        //
        //Copia un array in stringa saltando i nulli
        //
        private string ArrayToString(char[] xs)
        {
            // Builds a string from the non-zero chars in order, then trims surrounding whitespace.
            // An all-zero array gives an empty string, which is how the radio code getters spot an
            // unset code.
            string ss = "";
            for (int vv = 0; vv < xs.Length; vv++)
            {
                if (xs[vv] > '\0')
                {
                    ss += xs[vv].ToString();
                }
            }
            return ss.Trim();
        }
        private string ArrayToStringLen(byte[] xs, int tt, int ll)
        {
            // Reads ll bytes starting at xs[tt], skips zero bytes and trims the result. The
            // old-file loader passes a length byte as ll and the next index as tt. For example,
            // bb[0] = 3 followed by "ABC" yields "ABC". If tt + ll runs past the array, it throws
            // IndexOutOfRangeException.
            string ss = "";
            // ll becomes the end index (exclusive), so the loop covers xs[tt] to xs[tt + ll - 1].
            ll += tt;
            for (int _i = tt; _i < ll; _i++)
            {
                if (xs[_i] > 0) ss += Convert.ToChar(xs[_i]).ToString();
            }
            return ss.Trim();
        }

        //Metodi
        //
        //Invio di un comando alla centrale (vedi TCmd)
        public bool SendCommand(byte Command, byte Param)
        {
            // When oApp.NoConnect is set, no frame is sent, InTX is left untouched and the call
            // reports failure.
            if (oApp.NoConnect) return false;

            // controllo comunicazione non occupata
            do
            {
            } while (oApp.InTX);
            // The loop spins until no other command holds oApp.InTX, then claims the flag. Both
            // the success exit and the FERR exit clear it again.
            oApp.InTX = true;

            // D is used only by CmdWRCFGINS_BL, as the block size.
            int D;
            switch ((TCmd)Command)
            {
                // Most cases follow one pattern. Set MsgTxLen, put the code at MsgTx[0] and any
                // payload after it, call Invia, then require Ricevi to succeed and MsgRx[0] to
                // echo the code. Any miss jumps to FERR.
                case TCmd.CmdSTARTCOM:// richiesta apertura comunicazione CE22
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();

                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdCLOSECOM:// richiesta chiusura comunicazione CE22
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdRDCFGCENT:// lettura configurazione Centrale corrente
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            //Copio i dati letti
                            Array.Copy(CComm.MsgRx, 1, TCfg, 0, CComm.MsgRxLen-1);
                            // The reply after the echo byte goes into both TCfg and s_TCfg. A
                            // payload longer than 216 bytes makes Array.Copy throw; a shorter one
                            // leaves the tail of TCfg as it was.
                            Array.Copy(CComm.MsgRx, 1, s_TCfg, 0, CComm.MsgRxLen-1);
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdWRCFGCENT:// scrittura configurazione Centrale corrente (quando la centrale non è in memoria)
                    {
                        // The frame is the code plus all 216 chars of TCfg, so MsgTxLen is 217.
                        // Every property edit made since the last read or load is sent in one
                        // frame.
                        CComm.MsgTxLen = (byte)(TCfg.Length + 1);
                        CComm.MsgTx[0] = Command;
                        // The payload starts at MsgTx[1], right after the command byte.
                        ArrayCopy(TCfg, 0, CComm.MsgTx, 1, TCfg.Length);
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdRDCFGOROL:// lettura configurazione Orologio corrente
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            // The reply after the echo is stored as TOrologio. DataOra shows it in
                            // the order hour, minute, day, month, year.
                            Array.Copy(CComm.MsgRx, 1, TOrologio, 0, CComm.MsgRxLen-1);
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdWRCFGOROL:// scrittura configurazione Orologio corrente
                    {
                        // Six-byte frame: the code, then hour, minute, day, month and year taken
                        // from the PC clock. This is the same order that DataOra uses to read
                        // TOrologio.
                        CComm.MsgTxLen = 6;
                        CComm.MsgTx[0] = Command;
                        // setta current time from WIN
                        DateTime dtcur = System.DateTime.Now;
                        CComm.MsgTx[1] = (byte)dtcur.Hour;
                        CComm.MsgTx[2] = (byte)dtcur.Minute;
                        CComm.MsgTx[3] = (byte)dtcur.Day;
                        CComm.MsgTx[4] = (byte)dtcur.Month;
                        // The year is sent as its offset from 2000 in a single byte, so only years
                        // 2000–2255 fit.
                        CComm.MsgTx[5] = (byte)(dtcur.Year - 2000);
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdRDINTCODA:// lettura intestazione della Coda Eventi in memoria
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            // Unlike the other reads, this copy starts at MsgRx[0], so
                            // CodaIntest[0] holds the echoed command code. MsgRxLen must be 5 or
                            // less.
                            Array.Copy(CComm.MsgRx, CodaIntest, CComm.MsgRxLen);
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdERASECODA:// cancellazione Coda Eventi in memoria
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdRDCFGMODEM:// lettura configurazione modem
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            // The modem image is up to 136 bytes: eight 17-byte slots, copied into
                            // both TModemTot and s_TModemTot.
                            Array.Copy(CComm.MsgRx, 1, TModemTot, 0, CComm.MsgRxLen-1);
                            Array.Copy(CComm.MsgRx, 1, s_TModemTot, 0, CComm.MsgRxLen-1);
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdWRCFGMODEM:// scrittura configurazione modem
                    {
                        // A 137-byte frame: the code plus all eight modem slots. Edits must be
                        // stored with SetModemN first, or they stay in TModem1 and are not sent.
                        CComm.MsgTxLen = (byte)(TModemTot.Length +1);
                        CComm.MsgTx[0] = Command;
                        ArrayCopy(TModemTot, 0, CComm.MsgTx, 1, TModemTot.Length);
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdRDCFGZONA_BL:// le 2 lettura della config a Btlder
                    {
                        // Param selects a block of eight sensor records. The reply from index 2 is
                        // stored at 240 * Param, so Param 2 fills slots 16–23 from offset 480.
                        // Only Param 0–6 fit in 1680 bytes. MsgRx[1] is skipped here and not
                        // compared with Param.
                        CComm.MsgTxLen = 2;
                        CComm.MsgTx[0] = Command;
                        CComm.MsgTx[1] = Param;


                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            // The same bytes also go into s_TSensorTot at the same offset.
                            Array.Copy(CComm.MsgRx, 2, TSensorTot, LENSENSORE * (8 * Param), CComm.MsgRxLen - 2);
                            Array.Copy(CComm.MsgRx, 2, s_TSensorTot, LENSENSORE * (8 * Param), CComm.MsgRxLen - 2);

                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdWRCFGZONA_BL:// le 2 scrittura della config a Btlder
                    {
                        // The frame is code, Param and 240 bytes, so MsgTxLen is 242. The bytes
                        // are taken from slots 8 * Param to 8 * Param + 7; slot edits must already
                        // be stored with SetSensoriN.
                        CComm.MsgTxLen = LENSENSORE * 8 + 2;
                        CComm.MsgTx[0] = Command;
                        CComm.MsgTx[1] = Param;
                        ArrayCopy(TSensorTot, LENSENSORE * (8 * Param), CComm.MsgTx, 2, LENSENSORE * 8);
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdRDEVNCODA_BL:// lettura eventi Coda eventi a Btlder
                    {
                        // Each event block lands at 160 * Param in CodaEvent, so Param 0–4 cover
                        // the 800 chars. The reply must echo both the code and Param.
                        CComm.MsgTxLen = 2;
                        CComm.MsgTx[0] = Command;
                        CComm.MsgTx[1] = Param;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            if (CComm.MsgRx[1] != Param) goto FERR;
                            // The payload starts after the two echoed bytes, so MsgRxLen - 2 chars
                            // are stored.
                            Array.Copy(CComm.MsgRx, 2, CodaEvent, 160 * Param, CComm.MsgRxLen - 2);
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdRDCFGINS_BL:// lettura inseritori a Btlder
                    {
                        // Eight 21-byte records per block, 168 bytes at offset 168 * Param.
                        // TInserTot holds 336, so Param 0 and 1 together cover all 16 keys. Both
                        // the code and Param must be echoed.
                        CComm.MsgTxLen = 2;
                        CComm.MsgTx[0] = Command;
                        CComm.MsgTx[1] = Param;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            if (CComm.MsgRx[1] != Param) goto FERR;
                            // s_TInserTot receives the same block at the same offset.
                            Array.Copy(CComm.MsgRx, 2, TInserTot, LENINSERIT * (8 * Param), CComm.MsgRxLen - 2);
                            Array.Copy(CComm.MsgRx, 2, s_TInserTot, LENINSERIT * (8 * Param), CComm.MsgRxLen - 2);
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdWRCFGINS_BL:// scrittura inseritori a Btlder
                    {
                        // D is the 168-byte block size. With the code and Param the frame is 170
                        // bytes, taken from slots 8 * Param onward.
                        D = LENINSERIT * 8;
                        CComm.MsgTxLen = (byte)(D + 2);
                        CComm.MsgTx[0] = Command;
                        CComm.MsgTx[1] = Param;
                        ArrayCopy(TInserTot, LENINSERIT * (8 * Param), CComm.MsgTx, 2, D);
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdRDCFGCID1:// lettura configurazione Cid1
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            // The CID1 image, up to 196 bytes, goes into both TCid1 and s_TCid1.
                            Array.Copy(CComm.MsgRx, 1, TCid1, 0, CComm.MsgRxLen-1);
                            Array.Copy(CComm.MsgRx, 1, s_TCid1, 0, CComm.MsgRxLen-1);
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdWRCFGCID1:// scrittura configurazione Cid1
                    {
                        // The frame is 197 bytes. Here success needs only that Ricevi returns
                        // true; the first reply byte is not compared with the code. CmdWRCFGCID2
                        // does the same with a 115-byte frame.
                        CComm.MsgTxLen = (byte)(TCid1.Length + 1);
                        CComm.MsgTx[0] = Command;
                        ArrayCopy(TCid1,0,CComm.MsgTx,1,TCid1.Length);
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdRDCFGCID2:// lettura configurazione Cid2
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            Array.Copy(CComm.MsgRx, 1, TCid2, 0, CComm.MsgRxLen-1);
                            Array.Copy(CComm.MsgRx, 1, s_TCid2, 0, CComm.MsgRxLen-1);

                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdWRCFGCID2:// scrittura configurazione Cid2
                    {
                        // The frame is the code plus 114 event chars: CID1 codes first at 0–56,
                        // then CID2 codes at 57–113.
                        CComm.MsgTxLen = (byte)(TCid2.Length +1);
                        CComm.MsgTx[0] = Command;
                        ArrayCopy(TCid2, 0, CComm.MsgTx, 1, TCid2.Length);
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdCLOSEMODEMCOM:
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }
                case TCmd.CmdSTOPTEST:// stop al test
                    {
                        // Sent without waiting for a reply. This case and CmdBLTACK return true as
                        // soon as Invia returns.
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        break;
                    }
                case TCmd.CmdTESTSENSORI:// test sensori
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdTESTSIRENE:// test sirene
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }


                case TCmd.CmdTESTGSM:// test modem
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }


                case TCmd.CmdAPPRINSER:// apprendimento inseritori
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdAPPRRADIO:// apprendimento radiocomandi
                    {
                        // Param is sent after the code and must come back at MsgRx[1], as well as
                        // the echoed code.
                        CComm.MsgTxLen = 2;
                        CComm.MsgTx[0] = Command;
                        CComm.MsgTx[1] = Param;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            if (CComm.MsgRx[1] != Param) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdAPPRBIDIR:// apprendimento periferiche bidirezionali
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdBLTACK:// ack btdler
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        break;
                    }

                case TCmd.CmdSTRVERSION:// lettura stringa versione
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            // The reply minus the echo byte goes into ArrVersion, which holds up
                            // to 32 chars.
                            Array.Copy(CComm.MsgRx, 1, ArrVersion, 0, CComm.MsgRxLen-1);
                        }
                        else goto FERR;
                        break;
                    }


                case TCmd.CmdGetPrimaCodaEv:// lettura della prima parte Coda eventi //
                    {
                        // Both this case and CmdGetNextCodaEv store their page from CodaEvent[0].
                        // Each successful reply therefore replaces the previous page instead of
                        // appending to it.
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())                // attende la risposta
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            // A two-byte reply counts as failure and leaves CodaEvent unchanged.
                            if (CComm.MsgRxLen == 2) goto FERR;	// in caso sia panička coda eventi vale 1
                            Array.Copy(CComm.MsgRx, 1, CodaEvent, 0, CComm.MsgRxLen - 1);	// incolla solo la coda eventi
                        }
                        else goto FERR;
                        break;
                    }


                // Same handling as the first page: the echo byte is dropped, a two-byte reply
                // fails, and the data overwrites CodaEvent from index 0.
                case TCmd.CmdGetNextCodaEv:// lettura delle successive parti Coda eventi //
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())                // attende la risposta
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                            if (CComm.MsgRxLen == 2) goto FERR;	// in caso sia panička coda eventi vale 1
                            Array.Copy(CComm.MsgRx, 1, CodaEvent, 0, CComm.MsgRxLen - 1);	// incolla solo la coda eventi
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdWRPASSWORD:// Nuova Password //
                    {
                        // The frame is five bytes: the code followed by four password bytes, each
                        // char of PassW cast to a byte.
                        CComm.MsgTxLen = 5;
                        CComm.MsgTx[0] = Command;
                        // Exactly the first four characters of PassW are sent. A PassW shorter
                        // than four characters fails the command, so InTX is cleared.
                        if (oApp.PassW.Length < 4) goto FERR;
                        for (int _i = 0; _i < 4; _i++)
                            CComm.MsgTx[_i + 1] = (byte)oApp.PassW.ElementAt(_i);

                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdTestSireneFilo:// test sirene filo a richiesta
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else goto FERR;
                        break;
                    }

                case TCmd.CmdSetManutenzioneOn:// Setta manutenzione centrale ON o OFF
                    {
                        CComm.MsgTxLen = 1;
                        CComm.MsgTx[0] = Command;
                        CComm.Invia();
                        if (CComm.Ricevi())
                        {
                            if (CComm.MsgRx[0] != Command) goto FERR;
                        }
                        else
                        {
                            // On a receive failure, MsgRx[1] is zeroed before FERR. A caller that
                            // reads MsgRx[1] after this command sees 0 when nothing arrived.
                            CComm.MsgRx[1] = 0;
                            goto FERR;
                        }
                        break;
                    }
            }

            // Reached by every case that breaks, and by codes that have no case. The flag is
            // released before returning true.
            oApp.InTX = false;
            return true; // true = ok
            // Every failed receive, mismatched echo or short password lands here. InTX is released
            // and the call returns false.
            FERR:
            oApp.InTX = false;
            return false;
        }

        //
        //Salva la configurazione CE33 su file
        //
        public void SaveConfigToFile()
        {
            // Builds an INI image of the whole configuration and writes it to a .ce33 file the
            // user chooses.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = xInitialDirectory;
            saveFileDialog1.Filter = "CE33 (*.ce33)|*.ce33";
            saveFileDialog1.FilterIndex = 1;

            // Cancelling the dialog returns with nothing written.
            if(saveFileDialog1.ShowDialog() != DialogResult.OK)
              return; 
              
            string FileName = saveFileDialog1.FileName;

            // An existing file is deleted first, so the saved file holds only the sections built
            // below.
            if (File.Exists(FileName))
                File.Delete(FileName);
            
            // Values are written as text: bools as True/False, numbers in decimal, and strings
            // with their padding. LoadConfigFromFile parses each key back with Convert.
            IniFile ini = new IniFile();
            IniSection _section;
            //
            _section = ini.Sections.Add("CFG");
            // The password is stored in plain text in the CFG section and put back into oApp.PassW
            // on load.
            _section.Keys.Add("Password", oApp.PassW.ToString());
            _section.Keys.Add("SetChimeCentrale", SetChimeCentrale.ToString());
            _section.Keys.Add("SetInibizioneSirenaInParziale", SetInibizioneSirenaInParziale.ToString());
            _section.Keys.Add("SetControlloPorteInserito", SetControlloPorteInserito.ToString());
            _section.Keys.Add("SetSupervisioneSensori", SetSupervisioneSensori.ToString());
            _section.Keys.Add("SetAbilAutoEsclusLineeAperte", SetAbilAutoEsclusLineeAperte.ToString());
            _section.Keys.Add("SetPercorsoInserito", SetPercorsoInserito.ToString());
            _section.Keys.Add("SetAllarmeSingoloSirena", SetAllarmeSingoloSirena.ToString());
            _section.Keys.Add("SetBeepInseriti", SetBeepInseriti.ToString());
            _section.Keys.Add("SetInvioSmsCreditoConEiv", SetInvioSmsCreditoConEiv.ToString());
            _section.Keys.Add("SetSimVoce", SetSimVoce.ToString());
            _section.Keys.Add("SetSensoriEsterniInclusi", SetSensoriEsterniInclusi.ToString());
            _section.Keys.Add("SetFlagSelezOperatoreManuale", SetFlagSelezOperatoreManuale.ToString());
            _section.Keys.Add("SetLingua", SetLingua.ToString());
            _section.Keys.Add("SetAbilitaMessaggiVocaliCambioStato", SetAbilitaMessaggiVocaliCambioStato.ToString());
            _section.Keys.Add("SetAttivaSirenaPerTecnologico_NU", SetAttivaSirenaPerTecnologico_NU.ToString());
            _section.Keys.Add("SetInvioSmsSpvMancataSensori", SetInvioSmsSpvMancataSensori.ToString());
            _section.Keys.Add("SetSubSonicoPresente", SetSubSonicoPresente.ToString());
            _section.Keys.Add("SetLivelloAntiAccecamento", SetLivelloAntiAccecamento.ToString());
            _section.Keys.Add("SetAssociazioneReleAux1", SetAssociazioneReleAux1.ToString());
            _section.Keys.Add("SetAssociazioneReleAux2", SetAssociazioneReleAux2.ToString());
            _section.Keys.Add("NU_SetAssociazioneReleAux3", NU_SetAssociazioneReleAux3.ToString());
            _section.Keys.Add("IsOut1Nc", IsOut1Nc.ToString());
            _section.Keys.Add("IsOut2Nc", IsOut2Nc.ToString());
            _section.Keys.Add("NU_IsOut3Nc", NU_IsOut3Nc.ToString());
            _section.Keys.Add("NW_NoTeleAlarm", NW_NoTeleAlarm.ToString());
            _section.Keys.Add("NW_NoPanico", NW_NoPanico.ToString());
            _section.Keys.Add("SetTempoUscitaSec", SetTempoUscitaSec.ToString());
            _section.Keys.Add("SetTempoIngressoSec", SetTempoIngressoSec.ToString());
            _section.Keys.Add("SetTempoPreallarmeSec", SetTempoPreallarmeSec.ToString());
            _section.Keys.Add("SetTempoSuoneriaEsterniSec", SetTempoSuoneriaEsterniSec.ToString());
            _section.Keys.Add("SetTempoSirenaSec", SetTempoSirenaSec.ToString());
            _section.Keys.Add("SetMinutiPermanenzaAr", SetMinutiPermanenzaAr.ToString());
            _section.Keys.Add("SetTipoEsistenzaInVita", SetTipoEsistenzaInVita.ToString());
            _section.Keys.Add("SetCodiceCombinatore", SetCodiceCombinatore.ToString());
            _section.Keys.Add("SetNumeroChiamateVoce", SetNumeroChiamateVoce.ToString());
            _section.Keys.Add("SetNumeroRing", SetNumeroRing.ToString());
            _section.Keys.Add("SetCodiceTxRadio", SetCodiceTxRadio.ToString());
            _section.Keys.Add("SetTipoRichiestaCredito", SetTipoRichiestaCredito.ToString());
            _section.Keys.Add("SetNumTelefonoCredito", SetNumTelefonoCredito.ToString());
            _section.Keys.Add("SetTestoSmsCredito", SetTestoSmsCredito.ToString());
            _section.Keys.Add("SetNumTelefonoOperatore_NU", SetNumTelefonoOperatore_NU.ToString());
            _section.Keys.Add("SetDescrizioneTestoFissoSms", SetDescrizioneTestoFissoSms.ToString());
            _section.Keys.Add("SetCodeOperatoreManuale", SetCodeOperatoreManuale.ToString());

            //
            //Salvataggio inseritori
            string _sectName;
            // Each loop loads a slot into its working record to read its properties. After saving,
            // TInser1, TSensor1 and TModem1 hold inseritore 16, radio sensor 30 and modem 8.
            for (int N = 1; N <= 16; N++)
            {
                this.GetInseritoreN(N - 1);
                _sectName = "INSERITORE" + N.ToString();
                _section = ini.Sections.Add(_sectName);
                _section.Keys.Add("DescrInseritore", DescrInseritore);
                _section.Keys.Add("AbilTxSegnalazioni", AbilTxSegnalazioni.ToString());
                _section.Keys.Add("InsCodiceRadio", InsCodiceRadio);
            }
            //
            //Salvataggio sensori
            for (int N = 1; N <= 16; N++)
            {
              // Bidirectional sections keep only the description and the radio code. The FILO
              // sections below have no radio code key.
              this.GetSensoriN(34 + N - 1);
              _sectName = "BIDIREZIONALE" + N.ToString();
              _section = ini.Sections.Add(_sectName);
              _section.Keys.Add("DescrSensore",DescrSensore);
              _section.Keys.Add("SensCodiceRadio", SensCodiceRadio);
            }
            // Wired zone N is sensor slot 29 + N, saved under FILO1 to FILO4.
            for (int N = 1; N <= 4; N++)
            {
                this.GetSensoriN(30 + N - 1);
                _sectName = "FILO" + N.ToString();
                _section = ini.Sections.Add(_sectName);
                _section.Keys.Add("DescrSensore", DescrSensore);
                _section.Keys.Add("Chime", Chime.ToString());
                _section.Keys.Add("SetSensoreTecnologico", SetSensoreTecnologico.ToString());
                _section.Keys.Add("Attivo", Attivo.ToString());
                _section.Keys.Add("Ritardato", Ritardato.ToString());
                _section.Keys.Add("TipoSensore", TipoSensore.ToString());
                // These four keys are stored as AvvisiSMS, AvvisiVocali, Sirena and Suoneria, not
                // under their property names. The loader reads the same short names.
                _section.Keys.Add("AvvisiSMS", SetAvvisiSmsPerTecnologicoOEsterno.ToString());
                _section.Keys.Add("AvvisiVocali", SetAvvisiVocaliPerTecnologicoOEsterno.ToString());
                _section.Keys.Add("Sirena", SetSirenaPerTecnologicoOEsterno.ToString());
                _section.Keys.Add("Suoneria", SetSuoneriaPerTecnologicoOEsterno.ToString());
            }
            for (int N = 1; N <= 30; N++)
            {
                this.GetSensoriN(N - 1);
                _sectName = "RADIO" + N.ToString();
                _section = ini.Sections.Add(_sectName);
                _section.Keys.Add("DescrSensore", DescrSensore);
                _section.Keys.Add("Chime", Chime.ToString());
                _section.Keys.Add("SetChimeVocale", SetChimeVocale.ToString());
                _section.Keys.Add("SetSingoloContatto", SetSingoloContatto.ToString());
                _section.Keys.Add("SensCodiceRadio", SensCodiceRadio);
                _section.Keys.Add("Attivo", Attivo.ToString());
                _section.Keys.Add("Ritardato", Ritardato.ToString());
                _section.Keys.Add("TipoSensore", TipoSensore.ToString());
                _section.Keys.Add("AvvisiSMS", SetAvvisiSmsPerTecnologicoOEsterno.ToString());
                _section.Keys.Add("AvvisiVocali", SetAvvisiVocaliPerTecnologicoOEsterno.ToString());
                _section.Keys.Add("Sirena", SetSirenaPerTecnologicoOEsterno.ToString());
                _section.Keys.Add("Suoneria", SetSuoneriaPerTecnologicoOEsterno.ToString());
            }

            //
            //Salvataggio modem
            for (int N = 1; N <= 8; N++)
            {
                // Modem N is slot N - 1, saved as section MODEM1 to MODEM8.
                this.GetModemN(N - 1);
                _sectName = "MODEM" + N.ToString();
                _section = ini.Sections.Add(_sectName);
                _section.Keys.Add("AbilNumero", AbilNumero.ToString());
                _section.Keys.Add("NumTelefono", NumTelefono);
                _section.Keys.Add("AbilTxAllarmi", AbilTxAllarmi.ToString());
                _section.Keys.Add("AbilTxStatoAlim", AbilTxStatoAlim.ToString());
                _section.Keys.Add("AbilTxPanico", AbilTxPanico.ToString());
                _section.Keys.Add("AbilTxTeleAlr", AbilTxTeleAlr.ToString());
                _section.Keys.Add("AbilTxStatoIns", AbilTxStatoIns.ToString());
                _section.Keys.Add("AbilTxSupervisione", AbilTxSupervisione.ToString());
                _section.Keys.Add("AbilChiamataDirettaAllarme", AbilChiamataDirettaAllarme.ToString());
                _section.Keys.Add("AbilChiamataDirettaPanico", AbilChiamataDirettaPanico.ToString());
                _section.Keys.Add("AbilChiamataDirettaTeleAlr", AbilChiamataDirettaTeleAlr.ToString());
            }

            //
            //Salvataggio SIM
            _section = ini.Sections.Add("SIM");
            // The SIM section repeats keys already written in CFG. LoadConfigFromFile reads both,
            // and the SIM values, read later, take effect. SetGiorniScadenzaSim is written only in
            // this section.
            _section.Keys.Add("SetSimVoce", this.SetSimVoce.ToString());
            _section.Keys.Add("SetTipoRichiestaCredito", this.SetTipoRichiestaCredito.ToString());
            _section.Keys.Add("SetNumTelefonoCredito", this.SetNumTelefonoCredito.ToString());
            _section.Keys.Add("SetTestoSmsCredito", this.SetTestoSmsCredito.ToString());
            _section.Keys.Add("SetInvioSmsCreditoConEiv", this.SetInvioSmsCreditoConEiv.ToString());
            _section.Keys.Add("SetGiorniScadenzaSim", this.SetGiorniScadenzaSim.ToString());
            _section.Keys.Add("SetDescrizioneTestoFissoSms", this.SetDescrizioneTestoFissoSms.ToString());
            //
            //Salvataggio CID1
            _section = ini.Sections.Add("CID1");
            _section.Keys.Add("CidAbilContactId", this.CidAbilContactId.ToString());
            _section.Keys.Add("CidInvioGprs", this.CidInvioGprs.ToString());
            _section.Keys.Add("CidServerGprs1Abilitato", this.CidServerGprs1Abilitato.ToString());
            _section.Keys.Add("CidServerGprs2Abilitato", this.CidServerGprs2Abilitato.ToString());
            _section.Keys.Add("CidInvioLinkTest1", this.CidInvioLinkTest1.ToString());
            _section.Keys.Add("CidInvioLinkTest2", this.CidInvioLinkTest2.ToString());
            _section.Keys.Add("CidInvioContactIdEsterni1", this.CidInvioContactIdEsterni1.ToString());
            _section.Keys.Add("CidInvioContactIdEsterni2", this.CidInvioContactIdEsterni2.ToString());
            _section.Keys.Add("CidGiorniLifeTest", this.CidGiorniLifeTest.ToString());
            _section.Keys.Add("CidOraLifeTest", this.CidOraLifeTest.ToString());
            _section.Keys.Add("CidMinutiLifeTest", this.CidMinutiLifeTest.ToString());
            _section.Keys.Add("NumRcvrCid1", this.NumRcvrCid1.ToString());
            _section.Keys.Add("NumRcvrCid2", this.NumRcvrCid2.ToString());
            _section.Keys.Add("PrefAccountCid1", this.PrefAccountCid1.ToString());
            _section.Keys.Add("PrefAccountCid2", this.PrefAccountCid2.ToString());
            _section.Keys.Add("AccountCid1", this.AccountCid1.ToString());
            _section.Keys.Add("AccountCid2", this.AccountCid2.ToString());
            _section.Keys.Add("CidNumTelefono1", this.CidNumTelefono1.ToString());
            _section.Keys.Add("CidNumTelefono2", this.CidNumTelefono2.ToString());
            _section.Keys.Add("Apn", this.Apn.ToString());
            _section.Keys.Add("ApnUsername", this.ApnUsername.ToString());
            _section.Keys.Add("ApnPassword", this.ApnPassword.ToString());
            _section.Keys.Add("IndirizzoIpServer1", this.IndirizzoIpServer1.ToString());
            _section.Keys.Add("PortaServer1", this.PortaServer1.ToString());
            _section.Keys.Add("IndirizzoIpServer2", this.IndirizzoIpServer2.ToString());
            _section.Keys.Add("PortaServer2", this.PortaServer2.ToString());
            // The five programmed messages are stored in the CID1 section, with their trailing
            // spaces.
            _section.Keys.Add("GetMessaggiProgr0", this.GetMessaggiProgr(0));
            _section.Keys.Add("GetMessaggiProgr1", this.GetMessaggiProgr(1));
            _section.Keys.Add("GetMessaggiProgr2", this.GetMessaggiProgr(2));
            _section.Keys.Add("GetMessaggiProgr3", this.GetMessaggiProgr(3));
            _section.Keys.Add("GetMessaggiProgr4", this.GetMessaggiProgr(4));
            //
            //Salvataggio EVENTICID1
            _section = ini.Sections.Add("EVENTICID1");
            // Keys EVENTOCID1_1 to EVENTOCID1_19 hold indexes 0–18 of the CID1 event table. The
            // CID2 loop below does the same from offset 57.
            for (int N = 1; N <= 19; N++)
            {
                _sectName = "EVENTOCID1_" + N.ToString();
                _section.Keys.Add(_sectName, Convert.ToString(this.GetEventiCid1(N - 1)));
            }
            //
            //Salvataggio EVENTICID2
            _section = ini.Sections.Add("EVENTICID2");
            for (int N = 1; N <= 19; N++)
            {
                _sectName = "EVENTOCID2_" + N.ToString();
                _section.Keys.Add(_sectName, Convert.ToString(this.GetEventiCid2(N - 1)));
            }
            

            //

            ini.Save(FileName);

            // The confirmation text and title come from LoadConfigFromFile's counterpart strings
            // in LocRM.
            MessageBox.Show(LocRM.GetString("String37"), LocRM.GetString("String38"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            return;
        }
        //
        
        //Importa la configurazione CE33 da file
        //
        public bool LoadConfigFromFile()
        {
            string _sectName;
            IniSection _section;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "CE33 (*.ce33)|*.ce33";
            openFileDialog1.InitialDirectory = xInitialDirectory;
            openFileDialog1.FilterIndex = 1;
            // Cancelling the dialog, or choosing a path that no longer exists, returns false with
            // nothing changed.
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return false;
            //
            string FileName = openFileDialog1.FileName;
            if (!File.Exists(FileName)) return false;
            IniFile ini = new IniFile();
            ini.Load(FileName);
            //
            //Lettura CFG
            _section = ini.Sections["CFG"];
            // Values are read in file order and assigned at once. If Convert fails on one value,
            // the exception leaves the method with the earlier values already applied.
            oApp.PassW = _section.Keys["Password"].Value;
            this.SetChimeCentrale = Convert.ToBoolean(_section.Keys["SetChimeCentrale"].Value);
            this.SetInibizioneSirenaInParziale = Convert.ToBoolean(_section.Keys["SetInibizioneSirenaInParziale"].Value);
            this.SetControlloPorteInserito = Convert.ToBoolean(_section.Keys["SetControlloPorteInserito"].Value);
            this.SetSupervisioneSensori = Convert.ToBoolean(_section.Keys["SetSupervisioneSensori"].Value);
            this.SetAbilAutoEsclusLineeAperte = Convert.ToBoolean(_section.Keys["SetAbilAutoEsclusLineeAperte"].Value);
            this.SetPercorsoInserito = Convert.ToBoolean(_section.Keys["SetPercorsoInserito"].Value);
            this.SetAllarmeSingoloSirena = Convert.ToBoolean(_section.Keys["SetAllarmeSingoloSirena"].Value);
            this.SetBeepInseriti = Convert.ToBoolean(_section.Keys["SetBeepInseriti"].Value);
            this.SetInvioSmsCreditoConEiv = Convert.ToBoolean(_section.Keys["SetInvioSmsCreditoConEiv"].Value);
            this.SetSimVoce = Convert.ToBoolean(_section.Keys["SetSimVoce"].Value);
            this.SetSensoriEsterniInclusi = Convert.ToBoolean(_section.Keys["SetSensoriEsterniInclusi"].Value);
            this.SetFlagSelezOperatoreManuale = Convert.ToBoolean(_section.Keys["SetFlagSelezOperatoreManuale"].Value);
            this.SetLingua = Convert.ToByte(_section.Keys["SetLingua"].Value);
            this.SetAbilitaMessaggiVocaliCambioStato = Convert.ToBoolean(_section.Keys["SetAbilitaMessaggiVocaliCambioStato"].Value);
            this.SetAttivaSirenaPerTecnologico_NU = Convert.ToBoolean(_section.Keys["SetAttivaSirenaPerTecnologico_NU"].Value);
            this.SetInvioSmsSpvMancataSensori = Convert.ToBoolean(_section.Keys["SetInvioSmsSpvMancataSensori"].Value);
            this.SetSubSonicoPresente = Convert.ToBoolean(_section.Keys["SetSubSonicoPresente"].Value);
            this.SetLivelloAntiAccecamento = Convert.ToByte(_section.Keys["SetLivelloAntiAccecamento"].Value);
            this.SetAssociazioneReleAux1 = Convert.ToByte(_section.Keys["SetAssociazioneReleAux1"].Value);
            this.SetAssociazioneReleAux2 = Convert.ToByte(_section.Keys["SetAssociazioneReleAux2"].Value);
            this.NU_SetAssociazioneReleAux3 = Convert.ToByte(_section.Keys["NU_SetAssociazioneReleAux3"].Value);
            this.IsOut1Nc = Convert.ToBoolean(_section.Keys["IsOut1Nc"].Value);
            this.IsOut2Nc = Convert.ToBoolean(_section.Keys["IsOut2Nc"].Value);
            this.NU_IsOut3Nc = Convert.ToBoolean(_section.Keys["NU_IsOut3Nc"].Value);
            // These two keys may be absent. If reading or converting either throws, both are set
            // to false, even when the first was read.
            try
            {
                this.NW_NoTeleAlarm = Convert.ToBoolean(_section.Keys["NW_NoTeleAlarm"].Value);
                this.NW_NoPanico = Convert.ToBoolean(_section.Keys["NW_NoPanico"].Value);
            }
            catch (Exception)
            {
                this.NW_NoTeleAlarm = false;
                this.NW_NoPanico = false;
            }


            // Numeric keys go through Convert.ToByte, so a value above 255 throws
            // OverflowException.
            this.SetTempoUscitaSec = Convert.ToByte(_section.Keys["SetTempoUscitaSec"].Value);
            this.SetTempoIngressoSec = Convert.ToByte(_section.Keys["SetTempoIngressoSec"].Value);
            this.SetTempoPreallarmeSec = Convert.ToByte(_section.Keys["SetTempoPreallarmeSec"].Value);
            this.SetTempoSuoneriaEsterniSec = Convert.ToByte(_section.Keys["SetTempoSuoneriaEsterniSec"].Value);
            this.SetTempoSirenaSec = Convert.ToByte(_section.Keys["SetTempoSirenaSec"].Value);
            this.SetMinutiPermanenzaAr = Convert.ToByte(_section.Keys["SetMinutiPermanenzaAr"].Value);
            this.SetTipoEsistenzaInVita = Convert.ToByte(_section.Keys["SetTipoEsistenzaInVita"].Value);
            // String keys are assigned as read. The setters pad or cut them to field width, so
            // trailing spaces saved by SaveConfigToFile round-trip.
            this.SetCodiceCombinatore = _section.Keys["SetCodiceCombinatore"].Value;
            this.SetNumeroChiamateVoce = Convert.ToByte(_section.Keys["SetNumeroChiamateVoce"].Value);
            this.SetNumeroRing = Convert.ToByte(_section.Keys["SetNumeroRing"].Value);
            // SetCodiceTxRadio and the port values use Convert.ToUInt16, which accepts 0–65535.
            this.SetCodiceTxRadio = Convert.ToUInt16(_section.Keys["SetCodiceTxRadio"].Value);
            this.SetTipoRichiestaCredito = Convert.ToByte(_section.Keys["SetTipoRichiestaCredito"].Value);
            this.SetNumTelefonoCredito = _section.Keys["SetNumTelefonoCredito"].Value;
            this.SetTestoSmsCredito = _section.Keys["SetTestoSmsCredito"].Value;
            this.SetNumTelefonoOperatore_NU = _section.Keys["SetNumTelefonoOperatore_NU"].Value;
            this.SetDescrizioneTestoFissoSms = _section.Keys["SetDescrizioneTestoFissoSms"].Value;
            this.SetCodeOperatoreManuale = _section.Keys["SetCodeOperatoreManuale"].Value;

            //
            //Lettura INSERITORI
            for (int N = 1; N <= 16; N++)
            {
                // Each slot is loaded first, so bytes no key covers keep their current values
                // instead of being cleared as in LoadDefault. These are BatteriaBassaGestita and
                // byte 1 of the record.
                this.GetInseritoreN(N - 1);
                _sectName = "INSERITORE" + N.ToString();
                _section = ini.Sections[_sectName];
                this.DescrInseritore = _section.Keys["DescrInseritore"].Value;
                this.AbilTxSegnalazioni = Convert.ToBoolean(_section.Keys["AbilTxSegnalazioni"].Value);
                // The six hex digits are parsed back into three bytes. An empty value becomes
                // three zero bytes, so an unset code round-trips as unset.
                this.InsCodiceRadio = _section.Keys["InsCodiceRadio"].Value;
                this.SetInseritoreN(N - 1);
            }
            //
            //Lettura BIDIREZIONALE
            for (int N = 1; N <= 16; N++)
            {
                this.GetSensoriN(34 + N - 1);
                _sectName = "BIDIREZIONALE" + N.ToString();
                _section = ini.Sections[_sectName];
                this.DescrSensore = _section.Keys["DescrSensore"].Value;
                this.SensCodiceRadio = _section.Keys["SensCodiceRadio"].Value;
                this.SetSensoriN(34 + N - 1);
            }
            //
            //Lettura FILO
            for (int N = 1; N <= 4; N++)
            {
                this.GetSensoriN(30 + N - 1);
                _sectName = "FILO" + N.ToString();
                _section = ini.Sections[_sectName];
                this.DescrSensore = _section.Keys["DescrSensore"].Value;
                this.Chime = Convert.ToBoolean(_section.Keys["Chime"].Value);
                this.SetSensoreTecnologico = Convert.ToBoolean(_section.Keys["SetSensoreTecnologico"].Value);
                this.Attivo = Convert.ToBoolean(_section.Keys["Attivo"].Value);
                this.Ritardato = Convert.ToBoolean(_section.Keys["Ritardato"].Value);
                this.TipoSensore = Convert.ToInt16(_section.Keys["TipoSensore"].Value);
                // The four notification keys may be absent. If one is missing or cannot be parsed,
                // the keys before it stay assigned and the rest keep the slot's current bits.
                try
                {
                    this.SetAvvisiSmsPerTecnologicoOEsterno = Convert.ToBoolean(_section.Keys["AvvisiSMS"].Value);
                    this.SetAvvisiVocaliPerTecnologicoOEsterno = Convert.ToBoolean(_section.Keys["AvvisiVocali"].Value);
                    this.SetSirenaPerTecnologicoOEsterno = Convert.ToBoolean(_section.Keys["Sirena"].Value);
                    this.SetSuoneriaPerTecnologicoOEsterno = Convert.ToBoolean(_section.Keys["Suoneria"].Value);
                }
                catch (Exception)
                {
                    //vuoto
                }

                this.SetSensoriN(30 + N - 1);
            }
            //
            //Lettura RADIO
            for (int N = 1; N <= 30; N++)
            {
                this.GetSensoriN(N - 1);
                _sectName = "RADIO" + N.ToString();
                _section = ini.Sections[_sectName];
                this.DescrSensore = _section.Keys["DescrSensore"].Value;
                this.Chime = Convert.ToBoolean(_section.Keys["Chime"].Value);
                this.SetSingoloContatto = Convert.ToBoolean(_section.Keys["SetSingoloContatto"].Value);
                this.SensCodiceRadio = _section.Keys["SensCodiceRadio"].Value;
                this.Attivo = Convert.ToBoolean(_section.Keys["Attivo"].Value);
                this.Ritardato = Convert.ToBoolean(_section.Keys["Ritardato"].Value);
                this.TipoSensore = Convert.ToInt16(_section.Keys["TipoSensore"].Value);
                // SetChimeVocale is in the same optional group, so a radio section without it
                // keeps the slot's current bit 7.
                try
                {
                    this.SetChimeVocale = Convert.ToBoolean(_section.Keys["SetChimeVocale"].Value);
                    this.SetAvvisiSmsPerTecnologicoOEsterno = Convert.ToBoolean(_section.Keys["AvvisiSMS"].Value);
                    this.SetAvvisiVocaliPerTecnologicoOEsterno = Convert.ToBoolean(_section.Keys["AvvisiVocali"].Value);
                    this.SetSirenaPerTecnologicoOEsterno = Convert.ToBoolean(_section.Keys["Sirena"].Value);
                    this.SetSuoneriaPerTecnologicoOEsterno = Convert.ToBoolean(_section.Keys["Suoneria"].Value);
                }
                catch (Exception)
                {
                    //vuoto
                }
               
                this.SetSensoriN(N - 1);
            }
            //
            //Lettura MODEM
            for (int N = 1; N <= 8; N++)
            {
                // As with the sensors, only the bits and the number named here are replaced; each
                // slot is loaded first and stored back after.
                this.GetModemN(N - 1);
                _sectName = "MODEM" + N.ToString();
                _section = ini.Sections[_sectName];
                this.AbilNumero = Convert.ToBoolean(_section.Keys["AbilNumero"].Value);
                this.NumTelefono = _section.Keys["NumTelefono"].Value;
                this.AbilTxAllarmi = Convert.ToBoolean(_section.Keys["AbilTxAllarmi"].Value);
                this.AbilTxStatoAlim = Convert.ToBoolean(_section.Keys["AbilTxStatoAlim"].Value);
                this.AbilTxPanico = Convert.ToBoolean(_section.Keys["AbilTxPanico"].Value);
                this.AbilTxTeleAlr = Convert.ToBoolean(_section.Keys["AbilTxTeleAlr"].Value);
                this.AbilTxStatoIns = Convert.ToBoolean(_section.Keys["AbilTxStatoIns"].Value);
                this.AbilTxSupervisione = Convert.ToBoolean(_section.Keys["AbilTxSupervisione"].Value);
                this.AbilChiamataDirettaAllarme = Convert.ToBoolean(_section.Keys["AbilChiamataDirettaAllarme"].Value);
                this.AbilChiamataDirettaPanico = Convert.ToBoolean(_section.Keys["AbilChiamataDirettaPanico"].Value);
                this.AbilChiamataDirettaTeleAlr = Convert.ToBoolean(_section.Keys["AbilChiamataDirettaTeleAlr"].Value);
                this.SetModemN(N - 1);
            }
            //
            //Lettura SIM
            _section = ini.Sections["SIM"];
            // These overwrite the same properties already read from the CFG section.
            // SetGiorniScadenzaSim is read only here.
            this.SetSimVoce = Convert.ToBoolean(_section.Keys["SetSimVoce"].Value);
            this.SetTipoRichiestaCredito = Convert.ToByte(_section.Keys["SetTipoRichiestaCredito"].Value);
            this.SetNumTelefonoCredito = _section.Keys["SetNumTelefonoCredito"].Value;
            this.SetTestoSmsCredito = _section.Keys["SetTestoSmsCredito"].Value;
            this.SetInvioSmsCreditoConEiv = Convert.ToBoolean(_section.Keys["SetInvioSmsCreditoConEiv"].Value);
            // This is the only source of the SIM expiry days in the INI format.
            this.SetGiorniScadenzaSim = Convert.ToUInt16(_section.Keys["SetGiorniScadenzaSim"].Value);
            this.SetDescrizioneTestoFissoSms = _section.Keys["SetDescrizioneTestoFissoSms"].Value;
            //
            //Lettura CID1
            _section = ini.Sections["CID1"];
            this.CidAbilContactId = Convert.ToBoolean(_section.Keys["CidAbilContactId"].Value);
            this.CidInvioGprs = Convert.ToBoolean(_section.Keys["CidInvioGprs"].Value);
            this.CidServerGprs1Abilitato = Convert.ToBoolean(_section.Keys["CidServerGprs1Abilitato"].Value);
            this.CidServerGprs2Abilitato = Convert.ToBoolean(_section.Keys["CidServerGprs2Abilitato"].Value);
            this.CidInvioLinkTest1 = Convert.ToBoolean(_section.Keys["CidInvioLinkTest1"].Value);
            this.CidInvioLinkTest2 = Convert.ToBoolean(_section.Keys["CidInvioLinkTest2"].Value);
            this.CidInvioContactIdEsterni1 = Convert.ToBoolean(_section.Keys["CidInvioContactIdEsterni1"].Value);
            this.CidInvioContactIdEsterni2 = Convert.ToBoolean(_section.Keys["CidInvioContactIdEsterni2"].Value);
            this.CidGiorniLifeTest = Convert.ToByte(_section.Keys["CidGiorniLifeTest"].Value);
            this.CidOraLifeTest = Convert.ToByte(_section.Keys["CidOraLifeTest"].Value);
            this.CidMinutiLifeTest = Convert.ToByte(_section.Keys["CidMinutiLifeTest"].Value);
            this.NumRcvrCid1 = _section.Keys["NumRcvrCid1"].Value;
            this.NumRcvrCid2 = _section.Keys["NumRcvrCid2"].Value;
            this.PrefAccountCid1 = _section.Keys["PrefAccountCid1"].Value;
            this.PrefAccountCid2 = _section.Keys["PrefAccountCid2"].Value;
            this.AccountCid1 = _section.Keys["AccountCid1"].Value;
            this.AccountCid2 = _section.Keys["AccountCid2"].Value;
            this.CidNumTelefono1 = _section.Keys["CidNumTelefono1"].Value;
            this.CidNumTelefono2 = _section.Keys["CidNumTelefono2"].Value;
            this.Apn = _section.Keys["Apn"].Value;
            this.ApnUsername = _section.Keys["ApnUsername"].Value;
            this.ApnPassword = _section.Keys["ApnPassword"].Value;
            this.IndirizzoIpServer1 = _section.Keys["IndirizzoIpServer1"].Value;
            // The ports are stored in two bytes of TCid1, and Convert.ToUInt16 limits the file
            // value to that range.
            this.PortaServer1 = Convert.ToUInt16(_section.Keys["PortaServer1"].Value);
            this.IndirizzoIpServer2 = _section.Keys["IndirizzoIpServer2"].Value;
            this.PortaServer2 = Convert.ToUInt16(_section.Keys["PortaServer2"].Value);

            // The messages are read from the CID1 section, where SaveConfigToFile put them.
            this.SetMessaggiProgr(0, _section.Keys["GetMessaggiProgr0"].Value);
            this.SetMessaggiProgr(1, _section.Keys["GetMessaggiProgr1"].Value);
            this.SetMessaggiProgr(2, _section.Keys["GetMessaggiProgr2"].Value);
            this.SetMessaggiProgr(3, _section.Keys["GetMessaggiProgr3"].Value);
            this.SetMessaggiProgr(4, _section.Keys["GetMessaggiProgr4"].Value);
            //
            //Lettura EVENTICID1
            _section = ini.Sections["EVENTICID1"];
            // Key EVENTOCID1_N fills index N - 1. Each value is padded or cut to three chars by
            // SetEventiCid1.
            for (int N = 1; N <= 19; N++)
            {
                _sectName = "EVENTOCID1_" + N.ToString();
                this.SetEventiCid1(N - 1, _section.Keys[_sectName].Value);
            }
            //
            //Lettura EVENTICID2
            _section = ini.Sections["EVENTICID2"];
            for (int N = 1; N <= 19; N++)
            {
                _sectName = "EVENTOCID2_" + N.ToString();
                this.SetEventiCid2(N - 1, _section.Keys[_sectName].Value);
            }
            
            //
            MessageBox.Show(LocRM.GetString("String39"), LocRM.GetString("String40"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Returns true only after every section has been read and the confirmation shown.
            return true;
        }
        //
        //Importa la configurazione CE33 da file nel vecchio formato
        //
        public bool LoadOldConfigFromFile()
        {
            // bb is one 150-byte scratch buffer reused for every record. Each record is parsed
            // before the next Read overwrites it from index 0. cc is not used below.
            byte[] bb = new byte[150];
            char[] cc = new char[150];
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "CE33 (*.303)|*.303";
            openFileDialog1.InitialDirectory = xInitialDirectory;
            openFileDialog1.FilterIndex = 1;
            if (openFileDialog1.ShowDialog() != DialogResult.OK)

                return false;
        
            string FileName = openFileDialog1.FileName;
            if (!File.Exists(FileName)) return false;

            // The old .303 file is a flat sequence of fixed-size binary records. They are read
            // strictly in order, so the Read sizes below define the layout.
            FileStream fs = File.OpenRead(FileName);
            // The first 304 bytes (three reads of 100 and one of 4) are read and discarded, since
            // each Read starts again at bb[0].
            fs.Read(bb, 0, 100);
            fs.Read(bb, 0, 100);
            fs.Read(bb, 0, 100);
            fs.Read(bb, 0, 4);
            // A 33-byte block with one byte per setting: bb[0..24] for flags and relay values, and
            // bb[26..32] for the times. bb[2] and bb[25] are not used.
            fs.Read(bb, 0, 33);

            // This format's password is not read; PassW is overwritten with a fixed four-char
            // value.
            oApp.PassW = "0000" ;

            

            // Convert.ToBoolean on a byte treats any non-zero value as true.
            this.SetChimeCentrale = Convert.ToBoolean(bb[0]);
            this.SetInibizioneSirenaInParziale = Convert.ToBoolean(bb[1]);
            this.SetControlloPorteInserito = Convert.ToBoolean(bb[3]);
            this.SetSupervisioneSensori = Convert.ToBoolean(bb[4]);
            this.SetAbilAutoEsclusLineeAperte = Convert.ToBoolean(bb[5]);
            this.SetPercorsoInserito = Convert.ToBoolean(bb[6]);
            this.SetAllarmeSingoloSirena = Convert.ToBoolean(bb[7]);
            this.SetBeepInseriti = Convert.ToBoolean(bb[8]);
            this.SetInvioSmsCreditoConEiv = Convert.ToBoolean(bb[9]);
            this.SetSimVoce = Convert.ToBoolean(bb[10]);
            this.SetSensoriEsterniInclusi = Convert.ToBoolean(bb[11]);
            this.SetFlagSelezOperatoreManuale = Convert.ToBoolean(bb[12]);
            this.SetLingua = Convert.ToByte(bb[13]);
            this.SetAbilitaMessaggiVocaliCambioStato = Convert.ToBoolean(bb[14]);
            this.SetAttivaSirenaPerTecnologico_NU = Convert.ToBoolean(bb[15]);

            this.SetInvioSmsSpvMancataSensori = Convert.ToBoolean(bb[16]);
            this.SetSubSonicoPresente = Convert.ToBoolean(bb[17]);
            this.SetLivelloAntiAccecamento = Convert.ToByte(bb[18]);
            this.SetAssociazioneReleAux1 = Convert.ToByte(bb[19]);

            this.SetAssociazioneReleAux2 = Convert.ToByte(bb[20]);
            this.NU_SetAssociazioneReleAux3 = Convert.ToByte(bb[21]);
            this.IsOut1Nc = Convert.ToBoolean(bb[22]);
            this.IsOut2Nc = Convert.ToBoolean(bb[23]);
            // gestione compatibilità con NW e Next
            this.NW_NoTeleAlarm = false;
            this.NW_NoPanico = false;

            this.NU_IsOut3Nc = Convert.ToBoolean(bb[24]);
            this.SetTempoUscitaSec = Convert.ToByte(bb[26]);
            this.SetTempoIngressoSec = Convert.ToByte(bb[27]);

            this.SetTempoPreallarmeSec = Convert.ToByte(bb[28]);
            this.SetTempoSuoneriaEsterniSec = Convert.ToByte(bb[29]);
            this.SetTempoSirenaSec = Convert.ToByte(bb[30]);
            this.SetMinutiPermanenzaAr = Convert.ToByte(bb[31]);
            this.SetTipoEsistenzaInVita = Convert.ToByte(bb[32]);



            //tabella tmpCfg[B_CENT_VAR + B_CENT_RESERVED]
        
            fs.Read(bb, 0, 122);

            // A 122-byte block of length-prefixed fields. Each text's length byte sits just before
            // it; for example, the 15-char credit number is at bb[13..27] with its length at
            // bb[12]. The last field ends at bb[121].
            this.SetCodiceCombinatore = ArrayToStringLen(bb, 1, bb[0]);
            this.SetNumeroChiamateVoce = Convert.ToByte(bb[5]);
            this.SetNumeroRing = Convert.ToByte(bb[6]);
            // The word is little-endian: for example, bb[7] = 0x34 and bb[8] = 0x12 give 0x1234 =
            // 4660.
            this.SetCodiceTxRadio = Convert.ToUInt16(bb[7] | (bb[8] << 8));
            this.SetGiorniScadenzaSim = Convert.ToUInt16(bb[9] | (bb[10] << 8));
            this.SetTipoRichiestaCredito = Convert.ToByte(bb[11]);
            this.SetNumTelefonoCredito = ArrayToStringLen(bb, 13, bb[12]);
            this.SetTestoSmsCredito = ArrayToStringLen(bb, 29, bb[28]);
            this.SetNumTelefonoOperatore_NU = ArrayToStringLen(bb, 60, bb[59]);
            this.SetDescrizioneTestoFissoSms = ArrayToStringLen(bb, 76, bb[75]);
            this.SetCodeOperatoreManuale = ArrayToStringLen(bb, 117, bb[116]);

            //tabella tmpCen_Prog[]
            fs.Read(bb, 0, 85);

            // The 85 bytes are five messages, each a length byte plus 16 chars. The length bytes
            // are at bb[0], 17, 34, 51 and 68.
            this.SetMessaggiProgr(0, ArrayToStringLen(bb, 1, bb[0]));
            this.SetMessaggiProgr(1, ArrayToStringLen(bb, 18, bb[17]));
            this.SetMessaggiProgr(2, ArrayToStringLen(bb, 35, bb[34]));
            this.SetMessaggiProgr(3, ArrayToStringLen(bb, 52, bb[51]));
            this.SetMessaggiProgr(4, ArrayToStringLen(bb, 69, bb[68]));
            //
            //tabella tmpSens[Z_TUTTE_ELEM] (50 sensori)
            for (int N = 1; N <= 50; N++)
            {
                // Fifty 40-byte sensor records fill slots 0–49. Bytes 0–10 hold one flag or value
                // each, bb[11] the description length, bb[12..36] the text and bb[37..39] the
                // radio code.
                fs.Read(bb, 0, 40);

                GetSensoriN(N-1);
                this.Attivo = Convert.ToBoolean(bb[0]);
                this.Ritardato = Convert.ToBoolean(bb[1]);
                this.Chime = Convert.ToBoolean(bb[2]);
                this.SetSingoloContatto = Convert.ToBoolean(bb[3]);
                this.TipoSensore = Convert.ToInt16(bb[4]);
                this.SetSensoreTecnologico = Convert.ToBoolean(bb[5]);
                this.SetChimeVocale = Convert.ToBoolean(bb[6]);
                this.SetSirenaPerTecnologicoOEsterno = Convert.ToBoolean(bb[7]);
                this.SetSuoneriaPerTecnologicoOEsterno = Convert.ToBoolean(bb[8]);
                this.SetAvvisiSmsPerTecnologicoOEsterno = Convert.ToBoolean(bb[9]);
                this.SetAvvisiVocaliPerTecnologicoOEsterno = Convert.ToBoolean(bb[10]);
                this.DescrSensore = ArrayToStringLen(bb, 12, bb[11]);
                // The three code bytes become six hex digits; for example, 0x1A 0x2B 0x3C give
                // "1A2B3C". The SensCodiceRadio setter parses them back into the same three bytes.
                this.SensCodiceRadio = String.Format("{0:X2}{1:X2}{2:X2}", Convert.ToInt32(bb[37]), Convert.ToInt32(bb[38]), Convert.ToInt32(bb[39]));
                SetSensoriN(N-1);
            }
            //
            //tabella tmpInse[C_INSERITORI] (16 inseritori)
            for (int N = 1; N <= 16; N++)
            {
                // Sixteen 21-byte records: a length byte and 16 description chars, a flag at
                // bb[17] and the radio code at bb[18..20].
                fs.Read(bb, 0, 21);

                GetInseritoreN(N -1);
                this.DescrInseritore = ArrayToStringLen(bb, 1, bb[0]);
                this.AbilTxSegnalazioni = Convert.ToBoolean(bb[17]);
                this.InsCodiceRadio = String.Format("{0:X2}{1:X2}{2:X2}", Convert.ToInt32(bb[18]), Convert.ToInt32(bb[19]), Convert.ToInt32(bb[20]));
                SetInseritoreN(N -1);
            }
            //
            //tabella tmpU_Numer[DIM_BACK_TELEFONI_CEN] (8 telefoni)
            for (int N = 1; N <= 8; N++)
            {
                // Eight 26-byte records. The file order differs from the bit order in TModem1
                // (StatoIns before StatoAlim here). Going through the properties puts each flag on
                // its own bit.
                fs.Read(bb, 0, 26);
                GetModemN(N-1);
                this.AbilNumero = Convert.ToBoolean(bb[0]);
                this.AbilTxAllarmi = Convert.ToBoolean(bb[1]);
                this.AbilTxStatoIns = Convert.ToBoolean(bb[2]);
                this.AbilTxStatoAlim = Convert.ToBoolean(bb[3]);
                this.AbilTxPanico = Convert.ToBoolean(bb[4]);
                this.AbilTxTeleAlr = Convert.ToBoolean(bb[5]);
                this.AbilTxSupervisione = Convert.ToBoolean(bb[6]);
                this.AbilChiamataDirettaAllarme = Convert.ToBoolean(bb[7]);
                this.AbilChiamataDirettaPanico = Convert.ToBoolean(bb[8]);
                this.AbilChiamataDirettaTeleAlr = Convert.ToBoolean(bb[9]);
                this.NumTelefono = ArrayToStringLen(bb, 11,bb[10]);
                SetModemN(N-1);
            }
            // A 79-byte CID block: bb[0..7] flags, bb[8..10] life-test values, then six
            // length-prefixed strings ending at bb[78].
            fs.Read(bb, 0, 79);


            this.CidAbilContactId = Convert.ToBoolean(bb[0]);
            this.CidInvioGprs = Convert.ToBoolean(bb[1]);
            this.CidServerGprs1Abilitato = Convert.ToBoolean(bb[2]);
            this.CidServerGprs2Abilitato = Convert.ToBoolean(bb[3]);
            this.CidInvioLinkTest1 = Convert.ToBoolean(bb[4]);
            this.CidInvioLinkTest2 = Convert.ToBoolean(bb[5]);
            this.CidInvioContactIdEsterni1 = Convert.ToBoolean(bb[6]);
            this.CidInvioContactIdEsterni2 = Convert.ToBoolean(bb[7]);
            this.CidGiorniLifeTest = Convert.ToByte(bb[8]);
            this.CidOraLifeTest = Convert.ToByte(bb[9]);
            this.CidMinutiLifeTest = Convert.ToByte(bb[10]);
            this.NumRcvrCid1 = ArrayToStringLen(bb, 12, bb[11]);
            this.NumRcvrCid2 = ArrayToStringLen(bb, 20, bb[19]);
            this.PrefAccountCid1 = ArrayToStringLen(bb, 28, bb[27]);
            this.PrefAccountCid2 = ArrayToStringLen(bb, 36, bb[35]);
            this.AccountCid1 = ArrayToStringLen(bb, 44, bb[43]);
            this.AccountCid2 = ArrayToStringLen(bb, 62, bb[61]);
            //
            fs.Read(bb, 0, 139);

            // A 139-byte block of length-prefixed phone, APN and server address fields. The ports
            // are little-endian pairs at bb[117..118] and bb[137..138]; for example, 0x1F 0x90
            // gives 0x901F = 36895.
            this.CidNumTelefono1 =ArrayToStringLen(bb, 1, bb[0]);
            this.CidNumTelefono2 = ArrayToStringLen(bb, 17, bb[16]);
            this.Apn = ArrayToStringLen(bb, 33, bb[32]);
            this.ApnUsername = ArrayToStringLen(bb, 66, bb[65]);
            this.ApnPassword = ArrayToStringLen(bb, 83, bb[82]);
            this.IndirizzoIpServer1 = ArrayToStringLen(bb, 100, bb[99]);
            // bb[116] and bb[136] fall between fields and are not read.
            this.PortaServer1 = Convert.ToUInt16(bb[117] | (bb[118] << 8));
            this.IndirizzoIpServer2 = ArrayToStringLen(bb, 120, bb[119]);
            this.PortaServer2 = Convert.ToUInt16(bb[137] | (bb[138] << 8));
            //
            //Lettura tabella tmpCodCid1[PR_KBD_SET].Evento1[CD_POSSIB]
            for (int N = 1; N <= 19; N++)
            {
                // Each event is 4 bytes: a length byte and three chars. CID1's 19 codes come
                // first, then CID2's.
                fs.Read(bb, 0, 4);
                this.SetEventiCid1(N-1, ArrayToStringLen(bb, 1, bb[0]));
            }
            //
            //Lettura tabella tmpCodCid2[PR_KBD_SET].Evento2[CD_POSSIB]
            for (int N = 1; N <= 19; N++)
            {
                fs.Read(bb, 0, 4);
                this.SetEventiCid2(N-1, ArrayToStringLen(bb, 1, bb[0]));
            }

            // The stream is closed only on this path, after the last record.
            fs.Close();

            MessageBox.Show(LocRM.GetString("String39"), LocRM.GetString("String40"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            return true;
        }

        //
        //Struttura della configurazione

        public bool SetChimeCentrale
        {
            get
            {
                // TCfg[4] holds seven flags, at bits 0, 1 and 3–7; bit 2 has no property. Each
                // getter asks MyTools.IsBitSet for its bit, and each setter stores the
                // MyTools.BitSet result back into the same char.
                return MyTools.IsBitSet(TCfg[4], 0);
            }
            set
            {
                TCfg[4] = (char)MyTools.BitSet(TCfg[4], 0, value);
            }
        }

        public bool SetInibizioneSirenaInParziale
        {
            get
            {
                return MyTools.IsBitSet(TCfg[4], 1);
            }
            set
            {
                TCfg[4] = (char)MyTools.BitSet(TCfg[4], 1, value);
            }
        }

        public bool SetControlloPorteInserito
        {
            get
            {
                return MyTools.IsBitSet(TCfg[4], 3);
            }
            set
            {
                TCfg[4] = (char)MyTools.BitSet(TCfg[4], 3, value);
            }
        }

        public bool SetSupervisioneSensori
        {
            get
            {
                return MyTools.IsBitSet(TCfg[4], 4);
            }
            set
            {
                TCfg[4] = (char)MyTools.BitSet(TCfg[4], 4, value);
            }
        }

        public bool SetAbilAutoEsclusLineeAperte
        {
            get
            {
                return MyTools.IsBitSet(TCfg[4], 5);
            }
            set
            {
                TCfg[4] = (char)MyTools.BitSet(TCfg[4], 5, value);
            }
        }

        public bool SetPercorsoInserito
        {
            get
            {
                return MyTools.IsBitSet(TCfg[4], 6);
            }
            set
            {
                TCfg[4] = (char)MyTools.BitSet(TCfg[4], 6, value);
            }
        }

        public bool SetAllarmeSingoloSirena
        {
            get
            {
                return MyTools.IsBitSet(TCfg[4], 7);
            }
            set
            {
                TCfg[4] = (char)MyTools.BitSet(TCfg[4], 7, value);
            }
        }

        public bool SetBeepInseriti
        {
            get
            {
                // TCfg[5] carries five flags in bits 0–4. Its bits 5–7 belong to SetLingua.
                return MyTools.IsBitSet(TCfg[5], 0);
            }
            set
            {
                TCfg[5] = (char)MyTools.BitSet(TCfg[5], 0, value);
            }
        }

        public bool SetInvioSmsCreditoConEiv
        {
            get
            {
                return MyTools.IsBitSet(TCfg[5], 1);
            }
            set
            {
                TCfg[5] = (char)MyTools.BitSet(TCfg[5], 1, value);
            }
        }

        public bool SetSimVoce
        {
            get
            {
                return MyTools.IsBitSet(TCfg[5], 2);
            }
            set
            {
                TCfg[5] = (char)MyTools.BitSet(TCfg[5], 2, value);
            }
        }

        public bool SetSensoriEsterniInclusi
        {
            get
            {
                return MyTools.IsBitSet(TCfg[5], 3);
            }
            set
            {
                TCfg[5] = (char)MyTools.BitSet(TCfg[5], 3, value);
            }
        }

        public bool SetFlagSelezOperatoreManuale
        {
            get
            {
                return MyTools.IsBitSet(TCfg[5], 4);
            }
            set
            {
                TCfg[5] = (char)MyTools.BitSet(TCfg[5], 4, value);
            }
        }

        public byte SetLingua
        {
            get
            {
                // The language is the three top bits of TCfg[5], shifted down. It therefore reads
                // 0–7.
                return (byte)(TCfg[5] >> 5);
            }
            set
            {
                // Mask 31 keeps the five flag bits, and the value is placed above them. For
                // example, value 2 over flags 0b00101 stores 0b01000101 = 0x45, which reads back
                // as 2. Only 0–7 fit in the three bits.
                TCfg[5] = (Char)((ushort)(TCfg[5] & 31) | (ushort)(value << 5));
            }
        }

        public bool SetAbilitaMessaggiVocaliCambioStato
        {
            get
            {
                // TCfg[6] carries four flags in bits 0–3. Bit 4 has no property, and bits 5–7 hold
                // SetLivelloAntiAccecamento.
                return MyTools.IsBitSet(TCfg[6], 0);
            }
            set
            {
                TCfg[6] = (char)MyTools.BitSet(TCfg[6], 0, value);
            }
        }

        public bool SetAttivaSirenaPerTecnologico_NU
        {
            get
            {
                return MyTools.IsBitSet(TCfg[6], 1);
            }
            set
            {
                TCfg[6] = (char)MyTools.BitSet(TCfg[6], 1, value);
            }
        }

        public bool SetInvioSmsSpvMancataSensori
        {
            get
            {
                return MyTools.IsBitSet(TCfg[6], 2);
            }
            set
            {
                TCfg[6] = (char)MyTools.BitSet(TCfg[6], 2, value);
            }
        }

        public bool SetSubSonicoPresente
        {
            get
            {
                return MyTools.IsBitSet(TCfg[6], 3);
            }
            set
            {
                TCfg[6] = (char)MyTools.BitSet(TCfg[6], 3, value);
            }
        }

        public byte SetLivelloAntiAccecamento
        {
            get
            {
                // Same packing as SetLingua, in TCfg[6]. Mask 31 keeps bits 0–4, so only levels
                // 0–7 round-trip.
                return (byte)(TCfg[6] >> 5);
            }
            set
            {
                TCfg[6] = (char)((TCfg[6] & 31) | (value << 5));
            }
        }

        public byte SetAssociazioneReleAux1
        {
            get
            {
                // Relay associations are plain bytes at TCfg[7], TCfg[8] and TCfg[9].
                return (byte)TCfg[7];
            }
            set
            {
                TCfg[7] = (char)value;
            }
        }

        public byte SetAssociazioneReleAux2
        {
            get
            {
                return (byte)TCfg[8];
            }
            set
            {
                TCfg[8] = (char)value;
            }
        }

        public byte NU_SetAssociazioneReleAux3
        {
            get
            {
                return (byte)TCfg[9];
            }
            set
            {
                TCfg[9] = (char)value;
            }
        }

        public bool IsOut1Nc
        {
            get
            {
                // TCfg[10] holds the output-contact flags in bits 0–2.
                return MyTools.IsBitSet(TCfg[10], 0);
            }
            set
            {
                TCfg[10] = (char)MyTools.BitSet(TCfg[10], 0, value);
            }
        }

        public bool IsOut2Nc
        {
            get
            {
                return MyTools.IsBitSet(TCfg[10], 1);
            }
            set
            {
                TCfg[10] = (char)MyTools.BitSet(TCfg[10], 1, value);
            }
        }

        public bool NU_IsOut3Nc
        {
            get
            {
                return MyTools.IsBitSet(TCfg[10], 2);
            }
            set
            {
                TCfg[10] = (char)MyTools.BitSet(TCfg[10], 2, value);
            }
        }

        public bool NW_NoPanico
        {
            get
            {
                // TCfg[11] bit 0 backs NW_NoPanico and bit 1 backs NW_NoTeleAlarm.
                return MyTools.IsBitSet(TCfg[11], 0);
            }
            set
            {
                TCfg[11] = (char)MyTools.BitSet(TCfg[11], 0, value);
            }
        }

        public bool NW_NoTeleAlarm
        {
            get
            {
                return MyTools.IsBitSet(TCfg[11], 1);
            }
            set
            {
                TCfg[11] = (char)MyTools.BitSet(TCfg[11], 1, value);
            }
        }

        public byte SetTempoUscitaSec
        {
            get
            {
                // The times fill TCfg[12..18], one byte each, in the order exit, entry, pre-alarm,
                // external bell, siren, minutes and SetTipoEsistenzaInVita.
                return (byte)TCfg[12];
            }
            set
            {
                TCfg[12] = (char)value;
            }
        }

        public byte SetTempoIngressoSec
        {
            get
            {
                return (byte)TCfg[13];
            }
            set
            {
                TCfg[13] = (char)value;
            }
        }

        public byte SetTempoPreallarmeSec
        {
            get
            {
                return (byte)TCfg[14];
            }
            set
            {
                TCfg[14] = (char)value;
            }
        }

        public byte SetTempoSuoneriaEsterniSec
        {
            get
            {
                return (byte)TCfg[15];
            }
            set
            {
                TCfg[15] = (char)value;
            }
        }

        public byte SetTempoSirenaSec
        {
            get
            {
                return (byte)TCfg[16];
            }
            set
            {
                TCfg[16] = (char)value;
            }
        }

        public byte SetMinutiPermanenzaAr
        {
            get
            {
                return (byte)TCfg[17];
            }
            set
            {
                TCfg[17] = (char)value;
            }
        }
        public byte SetTipoEsistenzaInVita
        {
            get
            {
                return (byte)TCfg[18];
            }
            set
            {
                TCfg[18] = (char)value;
            }
        }

        private char[] _SetCodiceCombinatore = new char[DIMCODECOMB];
        public string SetCodiceCombinatore
        {
            get
            {
                // The getter copies TCfg[19..22] through the private buffer into a new string. The
                // buffer is scratch space and never a source of truth.
                Array.Copy(TCfg, 19, _SetCodiceCombinatore, 0, DIMCODECOMB);
                return new String(_SetCodiceCombinatore);
            }
            set
            {
                // Padding first and then copying exactly 4 chars means "12" becomes "12  " and
                // "123456" becomes "1234". A null value throws.
                Array.Copy(value.PadRight(DIMCODECOMB).ToCharArray(), 0, _SetCodiceCombinatore, 0, DIMCODECOMB);
                Array.Copy(_SetCodiceCombinatore, 0, TCfg, 19, DIMCODECOMB);
            }
        }

        public byte SetNumeroChiamateVoce
        {
            get
            {
                // TCfg[23] and TCfg[24] are single bytes. TCfg[25] has no property.
                return (byte)TCfg[23];
            }
            set
            {
                TCfg[23] = (char)value;
            }
        }

        public byte SetNumeroRing
        {
            get
            {
                return (byte)TCfg[24];
            }
            set
            {
                TCfg[24] = (char)value;
            }
        }

        public ushort SetCodiceTxRadio
        {
            get
            {
                // A little-endian word at TCfg[26..27], low byte first: 0x1234 is stored as 0x34
                // then 0x12.
                return (ushort)((TCfg[26]) + (TCfg[27] << 8));
            }
            set
            {
                TCfg[26] = (char)(value & 0xff);
                TCfg[27] = (char)(value >> 8);
            }
        }

        public ushort SetGiorniScadenzaSim
        {
            get
            {
                // Same little-endian layout at TCfg[28..29].
                return (ushort)(TCfg[28] + (TCfg[29] << 8));
            }
            set
            {
                TCfg[28] = (char)(value & 0xff);
                TCfg[29] = (char)(value >> 8);
            }
        }

        public byte SetTipoRichiestaCredito
        {
            get
            {
                return (byte)TCfg[30];
            }
            set
            {
                TCfg[30] = (char)value;
            }
        }

        private char[] _SetNumTelefonoCredito = new char[MAXCARTELEFONO];
        public string SetNumTelefonoCredito
        {
            get
            {
                // Field at TCfg[31..45]. Like the other string properties, the setter pads with
                // spaces or cuts to the width, and the getter returns the raw chars, including
                // padding and zeros.
                Array.Copy(TCfg, 31, _SetNumTelefonoCredito, 0, MAXCARTELEFONO);
                return new String(_SetNumTelefonoCredito);
            }
            set
            {
                Array.Copy(value.PadRight(MAXCARTELEFONO).ToCharArray(), 0, _SetNumTelefonoCredito, 0, MAXCARTELEFONO);
                Array.Copy(_SetNumTelefonoCredito, 0, TCfg, 31, MAXCARTELEFONO);
            }
        }

        private char[] _SetTestoSmsCredito = new char[30]; // Testo per richiesta via sms crediti residui
        public string SetTestoSmsCredito
        {
            get
            {
                // Field at TCfg[46..75], 30 chars.
                Array.Copy(TCfg, 46, _SetTestoSmsCredito, 0, 30);
                return new String(_SetTestoSmsCredito);
            }
            set
            {
                Array.Copy(value.PadRight(30).ToCharArray(), 0, _SetTestoSmsCredito, 0, 30);
                Array.Copy(_SetTestoSmsCredito, 0, TCfg, 46, 30);
            }
        }

        private char[] _SetNumTelefonoOperatore_NU = new char[MAXCARTELEFONO]; // Memorizza il numero di telefono da usare in caso di chiamata operatore
        public string SetNumTelefonoOperatore_NU
        {
            get
            {
                // Field at TCfg[76..90].
                Array.Copy(TCfg, 76, _SetNumTelefonoOperatore_NU, 0, MAXCARTELEFONO);
                return new String(_SetNumTelefonoOperatore_NU);
            }
            set
            {
                Array.Copy(value.PadRight(MAXCARTELEFONO).ToCharArray(), 0, _SetNumTelefonoOperatore_NU, 0, MAXCARTELEFONO);
                Array.Copy(_SetNumTelefonoOperatore_NU, 0, TCfg, 76, MAXCARTELEFONO);
            }
        }
        private char[] _SetDescrizioneTestoFissoSms = new char[MAXCARTESTOFISSOSMS]; // Descrizione del testo fisso sms
        public string SetDescrizioneTestoFissoSms
        {
            get
            {
                // Field at TCfg[91..130].
                Array.Copy(TCfg, 91, _SetDescrizioneTestoFissoSms, 0, MAXCARTESTOFISSOSMS);
                return new String(_SetDescrizioneTestoFissoSms);
            }
            set
            {
                Array.Copy(value.PadRight(MAXCARTESTOFISSOSMS).ToCharArray(), 0, _SetDescrizioneTestoFissoSms, 0, MAXCARTESTOFISSOSMS);
                Array.Copy(_SetDescrizioneTestoFissoSms, 0, TCfg, 91, MAXCARTESTOFISSOSMS);
            }
        }

        private char[] _SetCodeOperatoreManuale = new char[5]; // Code per selezione operatore manuele 
        public string SetCodeOperatoreManuale
        {
            get
            {
                // Field at TCfg[131..135], the last config field before the messages at 136.
                Array.Copy(TCfg, 131, _SetCodeOperatoreManuale, 0, 5);
                return new String(_SetCodeOperatoreManuale);
            }
            set
            {
                Array.Copy(value.PadRight(5).ToCharArray(), 0, _SetCodeOperatoreManuale, 0, 5);
                Array.Copy(_SetCodeOperatoreManuale, 0, TCfg, 131, 5);
            }
        }

        public string GetMessaggiProgr(int ix)
        {
            Char[] nn = new Char[16];
            // Message ix starts at 136 + 16 * ix; for example, ix 3 covers 184–199. Only ix 0–4
            // fit in the 216 chars, and ix 5 makes Array.Copy throw.
            int ofst = 136 + (ix * 16);
            Array.Copy(TCfg, ofst, nn, 0, 16);
            return new String(nn);
        }
        public void SetMessaggiProgr(int ix, String ss)
        {
            int ofst = 136 + (ix * 16);
            // The text is padded or cut to 16 chars and written straight into TCfg, with no
            // private buffer.
            Array.Copy(ss.PadRight(16).ToCharArray(), 0, TCfg, ofst, 16);
        }
        //
        //Config CFG
        public char[] TCfg = new char[216];
        /// <summary>
        /// TCfg is the 216-char image that every config property reads and writes and that
        /// CmdWRCFGCENT sends whole. s_TCfg is refreshed by CmdRDCFGCENT and LoadDefault; property
        /// setters never touch it.
        /// </summary>
        public char[] s_TCfg = new char[216];

        //
        //Intestazione InserTotal
        public char[] TInserTot = new char[336];
        /// <summary>
        /// TInserTot is 16 records of 21 chars. s_TInserTot is refreshed by CmdRDCFGINS_BL and
        /// LoadDefault.
        /// </summary>
        public char[] s_TInserTot = new char[336];
        //Inseritore
        public char[] TInser1 = new char[LENINSERIT];


        //

        //Incollaggiogio di TInser1
        public bool AbilTxSegnalazioni
        {
            get
            {
                // TInser1[0] bit 0 is AbilTxSegnalazioni and bit 1 is BatteriaBassaGestita.
                // TInser1[1] has no property.
                return MyTools.IsBitSet(TInser1[0], 0);
            }
            set
            {
                TInser1[0] = (char)MyTools.BitSet(TInser1[0], 0, value);
            }
        }

        public bool BatteriaBassaGestita
        {
            get
            {
                return MyTools.IsBitSet(TInser1[0], 1);
            }
            set
            {
                TInser1[0] = (char)MyTools.BitSet(TInser1[0], 1, value);
            }
        }

        private char[] _InsCodiceRadio = new char[3];
        public string InsCodiceRadio
        {
            get
            {
                // The three code chars at TInser1[2..4] are shown as six uppercase hex digits; for
                // example, 0x0A 0xB1 0x00 gives "0AB100". When all three are zero, the result is
                // empty.
                Array.Copy(TInser1, 2, _InsCodiceRadio, 0, 3);
                if (ArrayToString(_InsCodiceRadio) != String.Empty)
                    return String.Format("{0:X2}{1:X2}{2:X2}", Convert.ToInt32(_InsCodiceRadio[0]), Convert.ToInt32(_InsCodiceRadio[1]), Convert.ToInt32(_InsCodiceRadio[2]));
                else
                    return String.Empty;
            }
            set
            {
                // Spaces become '0' after padding to six chars, so "A1B2" parses as A1 B2 00 and
                // an empty string as three zero bytes. Only the first six chars are used, and a
                // non-hex pair throws FormatException.
                String S = value.PadRight(6).Replace(" ", "0");
                _InsCodiceRadio[0] = (char)Byte.Parse(S.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                _InsCodiceRadio[1] = (char)Byte.Parse(S.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                _InsCodiceRadio[2] = (char)Byte.Parse(S.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                Array.Copy(_InsCodiceRadio, 0, TInser1, 2, 3);
            }
        }

        private char[] _DescrInseritore = new char[16];
        public string DescrInseritore
        {
            get
            {
                // Description at TInser1[5..20], 16 chars.
                Array.Copy(TInser1, 5, _DescrInseritore, 0, 16);
                return new String(_DescrInseritore);
            }
            set
            {
                Array.Copy(value.PadRight(16).ToCharArray(), 0, _DescrInseritore, 0, 16);
                Array.Copy(_DescrInseritore, 0, TInser1, 5, 16);
            }
        }

        public bool InseritoreAbil
        {
            get
            {
                // Chars are unsigned, so the sum is zero only when all three code bytes are zero.
                // Any stored radio code counts as enabled.
                return (TInser1[2] + TInser1[3] + TInser1[4]) > 0;
            }
        }
        //

        //Incollaggio di tutti i sensori

        //Sensor
        public char[] TSensorTot = new char[1680];
        /// <summary>
        /// TSensorTot is 56 records of 30 chars. s_TSensorTot is refreshed by CmdRDCFGZONA_BL and
        /// LoadDefault.
        /// </summary>
        public char[] s_TSensorTot = new char[1680];

        //
        //Sensori
        public char[] TSensor1 = new char[LENSENSORE];
        //Incollaggio di TSensor1

        public bool Attivo
        {
            get
            {
                // TSensor1[0] packs Attivo, Ritardato, Chime and SetSingoloContatto in bits 0–3,
                // TipoSensore in bits 4–5, SetSensoreTecnologico in bit 6 and SetChimeVocale in
                // bit 7.
                return MyTools.IsBitSet(TSensor1[0], 0);
            }
            set
            {
                TSensor1[0] = (char)MyTools.BitSet(TSensor1[0], 0, value);
            }
        }

        public bool Ritardato
        {
            get
            {
                return MyTools.IsBitSet(TSensor1[0], 1);
            }
            set
            {
                TSensor1[0] = (char)MyTools.BitSet(TSensor1[0], 1, value);
            }
        }

        public bool Chime
        {
            get
            {
                return MyTools.IsBitSet(TSensor1[0], 2);
            }
            set
            {
                TSensor1[0] = (char)MyTools.BitSet(TSensor1[0], 2, value);
            }
        }

        public bool SetSingoloContatto
        {
            get
            {
                return MyTools.IsBitSet(TSensor1[0], 3);
            }
            set
            {
                TSensor1[0] = (char)MyTools.BitSet(TSensor1[0], 3, value);
            }
        }

        public int TipoSensore
        {
            get
            {
                // The getter takes bits 4–5 and shifts them down, so TipoSensore reads 0–3; a byte
                // of 0x11 gives 1.
                return ((TSensor1[0] & 0x30) >> 4);
            }
            set
            {
                // Mask 0xCF clears bits 4–5 and keeps the rest. Only 0–3 fit; larger values also
                // set bit 6 or 7.
                TSensor1[0] = (char)((ushort)(TSensor1[0] & 0xCF) | (ushort)(value << 4));
            }
        }

        public bool SetSensoreTecnologico
        {
            get
            {
                return MyTools.IsBitSet(TSensor1[0], 6);
            }
            set
            {
                TSensor1[0] = (char)MyTools.BitSet(TSensor1[0], 6, value);
            }
        }

        public bool SetChimeVocale
        {
            get
            {
                return MyTools.IsBitSet(TSensor1[0], 7);
            }
            set
            {
                TSensor1[0] = (char)MyTools.BitSet(TSensor1[0], 7, value);
            }
        }

        public bool SetSirenaPerTecnologicoOEsterno
        {
            get
            {
                // TSensor1[1] holds the four notification flags in bits 0–3.
                return MyTools.IsBitSet(TSensor1[1], 0);
            }
            set
            {
                TSensor1[1] = (char)MyTools.BitSet(TSensor1[1], 0, value);
            }
        }

        public bool SetSuoneriaPerTecnologicoOEsterno
        {
            get
            {
                return MyTools.IsBitSet(TSensor1[1], 1);
            }
            set
            {
                TSensor1[1] = (char)MyTools.BitSet(TSensor1[1], 1, value);
            }
        }

        public bool SetAvvisiSmsPerTecnologicoOEsterno
        {
            get
            {
                return MyTools.IsBitSet(TSensor1[1], 2);
            }
            set
            {
                TSensor1[1] = (char)MyTools.BitSet(TSensor1[1], 2, value);
            }
        }

        public bool SetAvvisiVocaliPerTecnologicoOEsterno
        {
            get
            {
                return MyTools.IsBitSet(TSensor1[1], 3);
            }
            set
            {
                TSensor1[1] = (char)MyTools.BitSet(TSensor1[1], 3, value);
            }
        }

        private char[] _SensCodiceRadio = new char[3];
        public string SensCodiceRadio
        {
            get
            {
                // Same encoding as InsCodiceRadio, using TSensor1[2..4].
                Array.Copy(TSensor1, 2, _SensCodiceRadio, 0, 3);
                if (ArrayToString(_SensCodiceRadio) != String.Empty)
                    return String.Format("{0:X2}{1:X2}{2:X2}", Convert.ToInt32(_SensCodiceRadio[0]), Convert.ToInt32(_SensCodiceRadio[1]), Convert.ToInt32(_SensCodiceRadio[2]));
                else
                    return String.Empty;
            }
            set
            {
                // Same parsing as the inseritore code. The result is written into TSensor1[2..4].
                String S = value.PadRight(6).Replace(" ", "0");
                _SensCodiceRadio[0] = (char)Byte.Parse(S.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                _SensCodiceRadio[1] = (char)Byte.Parse(S.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                _SensCodiceRadio[2] = (char)Byte.Parse(S.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                Array.Copy(_SensCodiceRadio, 0, TSensor1, 2, 3);
            }
        }

        private char[] _DescrSensore = new char[25];
        public string DescrSensore
        {
            get
            {
                // Description at TSensor1[5..29], 25 chars.
                Array.Copy(TSensor1, 5, _DescrSensore, 0, 25);
                return new String(_DescrSensore);
            }
            set
            {
                Array.Copy(value.PadRight(25).ToCharArray(), 0, _DescrSensore, 0, 25);
                Array.Copy(_DescrSensore, 0, TSensor1, 5, 25);
            }
        }

        public bool SensoreAbil
        {
            get
            {
                // True when any of the three radio code bytes is non-zero.
                return (TSensor1[2] + TSensor1[3] + TSensor1[4]) > 0;
            }
        }

        //
        public char[] TOrologio = new char[5];

        //
        public string DataOra
        {
            get
            {
                // Each TOrologio char is shown with at least two decimal digits, so 9 becomes 09.
                // Two spaces separate the time from the date part.
                return (String.Format("{0:D2}:{1:D2}  {2:D2}/{3:D2}/{4:D2}", Convert.ToInt16(TOrologio[0]), Convert.ToInt16(TOrologio[1]), Convert.ToInt16(TOrologio[2]), Convert.ToInt16(TOrologio[3]), Convert.ToInt16(TOrologio[4])));
            }
        }

        //
        //Modem
        //Dimensioni
        public const byte LENMODEM = 17;
        //Modemtotal
        public char[] TModemTot = new char[136];
        /// <summary>
        /// TModemTot is 8 records of 17 chars. s_TModemTot is refreshed by CmdRDCFGMODEM and
        /// LoadDefault. TModem1 is the working record moved by GetModemN and SetModemN.
        /// </summary>
        public char[] s_TModemTot = new char[136];
        //Modem
        public char[] TModem1 = new char[LENMODEM];
        //Incollaggio di TModemTot

        public bool AbilNumero
        {
            get
            {
                // TModem1[0] holds seven flags in bits 0–6: the number enable and the six send
                // permissions. Bit 7 has no property.
                return MyTools.IsBitSet(TModem1[0], 0);
            }
            set
            {
                TModem1[0] = (char)MyTools.BitSet(TModem1[0], 0, value);
            }
        }

        public bool AbilTxAllarmi
        {
            get
            {
                return MyTools.IsBitSet(TModem1[0], 1);
            }
            set
            {
                TModem1[0] = (char)MyTools.BitSet(TModem1[0], 1, value);
            }
        }

        public bool AbilTxStatoIns
        {
            get
            {
                return MyTools.IsBitSet(TModem1[0], 2);
            }
            set
            {
                TModem1[0] = (char)MyTools.BitSet(TModem1[0], 2, value);
            }
        }

        public bool AbilTxStatoAlim
        {
            get
            {
                return MyTools.IsBitSet(TModem1[0], 3);
            }
            set
            {
                TModem1[0] = (char)MyTools.BitSet(TModem1[0], 3, value);
            }
        }

        public bool AbilTxPanico
        {
            get
            {
                return MyTools.IsBitSet(TModem1[0], 4);
            }
            set
            {
                TModem1[0] = (char)MyTools.BitSet(TModem1[0], 4, value);
            }
        }

        public bool AbilTxTeleAlr
        {
            get
            {
                return MyTools.IsBitSet(TModem1[0], 5);
            }
            set
            {
                TModem1[0] = (char)MyTools.BitSet(TModem1[0], 5, value);
            }
        }

        public bool AbilTxSupervisione
        {
            get
            {
                return MyTools.IsBitSet(TModem1[0], 6);
            }
            set
            {
                TModem1[0] = (char)MyTools.BitSet(TModem1[0], 6, value);
            }
        }

        public bool AbilChiamataDirettaAllarme
        {
            get
            {
                // TModem1[1] bits 0–2 hold the three direct-call flags.
                return MyTools.IsBitSet(TModem1[1], 0);
            }
            set
            {
                TModem1[1] = (char)MyTools.BitSet(TModem1[1], 0, value);
            }
        }

        public bool AbilChiamataDirettaPanico
        {
            get
            {
                return MyTools.IsBitSet(TModem1[1], 1);
            }
            set
            {
                TModem1[1] = (char)MyTools.BitSet(TModem1[1], 1, value);
            }
        }

        public bool AbilChiamataDirettaTeleAlr
        {
            get
            {
                return MyTools.IsBitSet(TModem1[1], 2);
            }
            set
            {
                TModem1[1] = (char)MyTools.BitSet(TModem1[1], 2, value);
            }
        }

        private char[] _NumTelefono = new char[MAXCARTELEFONO];
        public string NumTelefono
        {
            get
            {
                // Phone number at TModem1[2..16], 15 chars.
                Array.Copy(TModem1, 2, _NumTelefono, 0, MAXCARTELEFONO);
                return new String(_NumTelefono);
            }
            set
            {
                Array.Copy(value.PadRight(MAXCARTELEFONO).ToCharArray(), 0, _NumTelefono, 0, MAXCARTELEFONO);
                Array.Copy(_NumTelefono, 0, TModem1, 2, MAXCARTELEFONO);
            }
        }
        //Dimensioni
        public const byte LENCID1 = 196;
        //Cid1
        public char[] TCid1 = new char[LENCID1];
        /// <summary>
        /// TCid1 has 196 chars: flags in byte 0, life-test bytes 1–3, then strings at fixed offsets
        /// and two little-endian ports. The last field ends at 195. s_TCid1 is refreshed by
        /// CmdRDCFGCID1 and LoadDefault.
        /// </summary>
        public char[] s_TCid1 = new char[LENCID1];
        //Incollaggio di TCid1
        public bool CidAbilContactId
        {
            get
            {
                // TCid1[0] uses all eight bits, one per Cid flag, in the order of the properties
                // below.
                return MyTools.IsBitSet(TCid1[0], 0);
            }
            set
            {
                TCid1[0] = (char)MyTools.BitSet(TCid1[0], 0, value);
            }
        }

        public bool CidInvioGprs
        {
            get
            {
                return MyTools.IsBitSet(TCid1[0], 1);
            }
            set
            {
                TCid1[0] = (char)MyTools.BitSet(TCid1[0], 1, value);
            }
        }

        public bool CidServerGprs1Abilitato
        {
            get
            {
                return MyTools.IsBitSet(TCid1[0], 2);
            }
            set
            {
                TCid1[0] = (char)MyTools.BitSet(TCid1[0], 2, value);
            }
        }

        public bool CidServerGprs2Abilitato
        {
            get
            {
                return MyTools.IsBitSet(TCid1[0], 3);
            }
            set
            {
                TCid1[0] = (char)MyTools.BitSet(TCid1[0], 3, value);
            }
        }

        public bool CidInvioLinkTest1
        {
            get
            {
                return MyTools.IsBitSet(TCid1[0], 4);
            }
            set
            {
                TCid1[0] = (char)MyTools.BitSet(TCid1[0], 4, value);
            }
        }

        public bool CidInvioLinkTest2
        {
            get
            {
                return MyTools.IsBitSet(TCid1[0], 5);
            }
            set
            {
                TCid1[0] = (char)MyTools.BitSet(TCid1[0], 5, value);
            }
        }

        public bool CidInvioContactIdEsterni1
        {
            get
            {
                return MyTools.IsBitSet(TCid1[0], 6);
            }
            set
            {
                TCid1[0] = (char)MyTools.BitSet(TCid1[0], 6, value);
            }
        }

        public bool CidInvioContactIdEsterni2
        {
            get
            {
                return MyTools.IsBitSet(TCid1[0], 7);
            }
            set
            {
                TCid1[0] = (char)MyTools.BitSet(TCid1[0], 7, value);
            }
        }

        public byte CidGiorniLifeTest
        {
            get
            {
                // Life-test values are plain bytes at TCid1[1], TCid1[2] and TCid1[3].
                return (byte)TCid1[1];
            }
            set
            {
                TCid1[1] = (char)value;
            }
        }

        public byte CidOraLifeTest
        {
            get
            {
                return (byte)TCid1[2];
            }
            set
            {
                TCid1[2] = (char)value;
            }
        }

        public byte CidMinutiLifeTest
        {
            get
            {
                return (byte)TCid1[3];
            }
            set
            {
                TCid1[3] = (char)value;
            }
        }

        private char[] _NumRcvrCid1 = new char[7]; // Ricevitore 1
        public string NumRcvrCid1
        {
            get
            {
                // The four 7-char fields follow one another at 4–10, 11–17, 18–24 and 25–31.
                Array.Copy(TCid1, 4, _NumRcvrCid1, 0, 7);
                return new String(_NumRcvrCid1);
            }
            set
            {
                Array.Copy(value.PadRight(7).ToCharArray(), 0, _NumRcvrCid1, 0, 7);
                Array.Copy(_NumRcvrCid1, 0, TCid1, 4, 7);
            }
        }

        private char[] _NumRcvrCid2 = new char[7]; // Ricevitore 2
        public string NumRcvrCid2
        {
            get
            {
                Array.Copy(TCid1, 11, _NumRcvrCid2, 0, 7);
                return new String(_NumRcvrCid2);
            }
            set
            {
                Array.Copy(value.PadRight(7).ToCharArray(), 0, _NumRcvrCid2, 0, 7);
                Array.Copy(_NumRcvrCid2, 0, TCid1, 11, 7);
            }
        }

        private char[] _PrefAccountCid1 = new char[7]; // Prefisso Account 1
        public string PrefAccountCid1
        {
            get
            {
                Array.Copy(TCid1, 18, _PrefAccountCid1, 0, 7);
                return new String(_PrefAccountCid1);
            }
            set
            {
                Array.Copy(value.PadRight(7).ToCharArray(), 0, _PrefAccountCid1, 0, 7);
                Array.Copy(_PrefAccountCid1, 0, TCid1, 18, 7);
            }
        }

        private char[] _PrefAccountCid2 = new char[7]; // Prefisso Account 2
        public string PrefAccountCid2
        {
            get
            {
                Array.Copy(TCid1, 25, _PrefAccountCid2, 0, 7);
                return new String(_PrefAccountCid2);
            }
            set
            {
                Array.Copy(value.PadRight(7).ToCharArray(), 0, _PrefAccountCid2, 0, 7);
                Array.Copy(_PrefAccountCid2, 0, TCid1, 25, 7);
            }
        }

        private char[] _AccountCid1 = new char[17]; // Account 1
        public string AccountCid1
        {
            get
            {
                // Account fields are 17 chars, at TCid1[32..48] and TCid1[49..65].
                Array.Copy(TCid1, 32, _AccountCid1, 0, 17);
                return new String(_AccountCid1);
            }
            set
            {
                Array.Copy(value.PadRight(17).ToCharArray(), 0, _AccountCid1, 0, 17);
                Array.Copy(_AccountCid1, 0, TCid1, 32, 17);
            }
        }


        private char[] _AccountCid2 = new char[17]; // Account 2
        public string AccountCid2
        {
            get
            {
                Array.Copy(TCid1, 49, _AccountCid2, 0, 17);
                return new String(_AccountCid2);
            }
            set
            {
                Array.Copy(value.PadRight(17).ToCharArray(), 0, _AccountCid2, 0, 17);
                Array.Copy(_AccountCid2, 0, TCid1, 49, 17);
            }
        }

        private char[] _CidNumTelefono1 = new char[MAXCARTELEFONO]; //Telefonon n. 1 ( per connessione remota)
        public string CidNumTelefono1
        {
            get
            {
                // Phone fields at TCid1[66..80] and TCid1[81..95].
                Array.Copy(TCid1, 66, _CidNumTelefono1, 0, MAXCARTELEFONO);
                return new String(_CidNumTelefono1);
            }
            set
            {
                Array.Copy(value.PadRight(MAXCARTELEFONO).ToCharArray(), 0, _CidNumTelefono1, 0, MAXCARTELEFONO);
                Array.Copy(_CidNumTelefono1, 0, TCid1, 66, MAXCARTELEFONO);
            }
        }

        private char[] _CidNumTelefono2 = new char[MAXCARTELEFONO]; //Telefonon n. 2 ( per connessione remota)
        public string CidNumTelefono2
        {
            get
            {
                Array.Copy(TCid1, 81, _CidNumTelefono2, 0, MAXCARTELEFONO);
                return new String(_CidNumTelefono2);
            }
            set
            {
                Array.Copy(value.PadRight(MAXCARTELEFONO).ToCharArray(), 0, _CidNumTelefono2, 0, MAXCARTELEFONO);
                Array.Copy(_CidNumTelefono2, 0, TCid1, 81, MAXCARTELEFONO);
            }
        }

        private char[] _Apn = new char[32];
        public string Apn
        {
            get
            {
                // APN at TCid1[96..127], 32 chars.
                Array.Copy(TCid1, 96, _Apn, 0, 32);
                return new String(_Apn);
            }
            set
            {
                Array.Copy(value.PadRight(32).ToCharArray(), 0, _Apn, 0, 32);
                Array.Copy(_Apn, 0, TCid1, 96, 32);
            }
        }

        private char[] _ApnUsername = new char[16];
        public string ApnUsername
        {
            get
            {
                // User name and password are 16 chars each, at TCid1[128..143] and
                // TCid1[144..159].
                Array.Copy(TCid1, 128, _ApnUsername, 0, 16);
                return new String(_ApnUsername);
            }
            set
            {
                Array.Copy(value.PadRight(16).ToCharArray(), 0, _ApnUsername, 0, 16);
                Array.Copy(_ApnUsername, 0, TCid1, 128, 16);
            }
        }

        private char[] _ApnPassword = new char[16];
        public string ApnPassword
        {
            get
            {
                Array.Copy(TCid1, 144, _ApnPassword, 0, 16);
                return new String(_ApnPassword);
            }
            set
            {
                Array.Copy(value.PadRight(16).ToCharArray(), 0, _ApnPassword, 0, 16);
                Array.Copy(_ApnPassword, 0, TCid1, 144, 16);
            }
        }

        private char[] _IndirizzoIpServer1 = new char[16];
        public string IndirizzoIpServer1
        {
            get
            {
                // Server address at TCid1[160..175], 16 chars.
                Array.Copy(TCid1, 160, _IndirizzoIpServer1, 0, 16);
                return new String(_IndirizzoIpServer1);
            }
            set
            {
                Array.Copy(value.PadRight(16).ToCharArray(), 0, _IndirizzoIpServer1, 0, 16);
                Array.Copy(_IndirizzoIpServer1, 0, TCid1, 160, 16);
            }
        }

        public uint PortaServer1
        {
            get
            {
                // A little-endian port at TCid1[176..177]. For example, 8080 = 0x1F90 is stored as
                // 0x90 then 0x1F. Only 0–65535 fit in the two bytes.
                return (uint)(TCid1[176] + (TCid1[177] << 8));
            }
            set
            {
                TCid1[176] = (char)(value & 0xff);
                TCid1[177] = (char)(value >> 8);
            }
        }

        private char[] _IndirizzoIpServer2 = new char[16];
        public string IndirizzoIpServer2
        {
            get
            {
                // Second server address at TCid1[178..193].
                Array.Copy(TCid1, 178, _IndirizzoIpServer2, 0, 16);
                return new String(_IndirizzoIpServer2);
            }
            set
            {
                Array.Copy(value.PadRight(16).ToCharArray(), 0, _IndirizzoIpServer2, 0, 16);
                Array.Copy(_IndirizzoIpServer2, 0, TCid1, 178, 16);
            }
        }
        public uint PortaServer2
        {
            get
            {
                // A little-endian port in the last two chars of TCid1, 194–195.
                return (uint)(TCid1[194] + (TCid1[195] << 8));
            }
            set
            {
                TCid1[194] = (char)(value & 0xff);
                TCid1[195] = (char)(value >> 8);
            }
        }

        //Dimensioni
        //Cid2
        public char[] TCid2 = new char[114]; // Tabella eventi
        /// <summary>
        /// TCid2 is 114 chars: 19 three-char codes for CID1 at 0–56, then 19 for CID2 at 57–113.
        /// s_TCid2 is refreshed by CmdRDCFGCID2 and LoadDefault.
        /// </summary>
        public char[] s_TCid2 = new char[114];
        public string GetEventiCid1(int ix)
        {
            Char[] nn = new Char[3];
            // Code ix starts at 3 * ix, so ix 0–18 cover 0–56. An ix from 19 to 37 does not throw;
            // it reads the CID2 table instead. ix 38 and above make Array.Copy throw.
            int ofst = (ix * 3);
            Array.Copy(TCid2, ofst, nn, 0, 3);
            return new String(nn);
        }
        public void SetEventiCid1(int ix, String ss)
        {
            int ofst = (ix * 3);
            // The code is padded or cut to three chars and written straight into TCid2.
            Array.Copy(ss.PadRight(3).ToCharArray(), 0, TCid2, ofst, 3);
        }

        //
        //    Incollaggio di TCid21
        public string GetEventiCid2(int ix)
        {
            Char[] nn = new Char[3];
            // The CID2 code ix starts at 57 + 3 * ix, so ix 18 covers 111–113. ix 19 makes
            // Array.Copy throw.
            int ofst = 57 + (ix * 3);
            Array.Copy(TCid2, ofst, nn, 0, 3);
            return new String(nn);
        }
        public void SetEventiCid2(int ix, String ss)
        {
            int ofst = 57 + (ix * 3);
            // As with SetEventiCid1, the value is padded or cut to three chars. A null string
            // throws.
            Array.Copy(ss.PadRight(3).ToCharArray(), 0, TCid2, ofst, 3);
        }

    }
}
