/*
 * Frames and exchanges messages with a device over a serial cable (C_UART) or Bluetooth (BLT), and
 * picks the transport on every call from oApp.TipoConnect. Invia builds a frame from MsgTx and
 * MsgTxLen, puts a DLE before each STX, ETX or DLE byte, adds a checksum that makes the byte sum
 * zero, and hands the frame to Send. Ricevi runs the matching state machine on bytes polled
 * through RiceviByte and copies the payload into MsgRx and MsgRxLen. It stops when a valid frame
 * arrives or a static ten-second timer sets FuoriTempo. oApp must be assigned and a port opened
 * through one of the OpenPort overloads before the transport-dependent methods are used.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using MadMilkman.Ini;

namespace CECommunicator
{
    public class C_Comm
    {
        /// <summary>
        /// The constructor does not set this, yet every switch on TipoConnect dereferences it.
        /// </summary>
        public C_oApp oApp;

        public bool Connesso;

        public C_UART UART;
        public BLT Blt;


        /// <summary>
        /// Sized for the worst-case escaped frame that Invia builds; see its summary.
        /// </summary>
        private const int BUFFSIZEFIFO = 507;
        private const int BUFFSIZEMSG = 250;
        private byte[] MsgTxTlc = new byte[BUFFSIZEFIFO];

        public byte MsgTxLen;
        public byte MsgRxLen;

        private int LungTx;
        /// <summary>
        /// The constructor passes this one array by reference to both the BLT and the C_UART
        /// instance.
        /// </summary>
        public byte[] Result = new byte[40];
        public byte[] MsgTx = new byte[BUFFSIZEMSG];
        public byte[] MsgRx = new byte[BUFFSIZEMSG];

        private int carcom;

        /// <summary>
        /// Being static, the timeout and its FuoriTempo flag are shared by every C_Comm instance.
        /// The handler stops the timer after its first tick, so each StartTimerOut is a one-shot
        /// wait.
        /// </summary>
        private static System.Timers.Timer TimerOut = new System.Timers.Timer();
        static private bool FuoriTempo = false;


        public C_Comm()         // CComunicazioni
        {
            Blt = new BLT(Result);
            UART = new C_UART(Result);
            TimerOut.Elapsed += new ElapsedEventHandler(TimerOutEventProc);
        }
        public void ComError()
        //++++++++++++
        {
            MessageBox.Show("Comunicazione Fallita!",
                "Attenzione",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Opens the serial transport. Connesso is set only on success and is left unchanged on
        /// failure.
        /// </summary>
        public bool OpenPort(string Portn)
        //++++++++++++
        {
            if (UART.OpenPort(Portn))
            {
                Connesso = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stopping first discards any countdown still running, and the flag is cleared before
        /// Start so the new wait begins not yet timed out. tt is in milliseconds; Ricevi passes
        /// 10000 for ten seconds.
        /// </summary>
        public void StartTimerOut(Double tt)
        {
            TimerOut.Stop();
            FuoriTempo = false;
            TimerOut.Interval = tt;
            TimerOut.Start();
        }


        private static void TimerOutEventProc(object source, ElapsedEventArgs e)
        {
            TimerOut.Stop();
            FuoriTempo = true;
        }
        /// <summary>
        /// Opens the Bluetooth transport through BLT's selection-based connect. Like the serial
        /// overload, it sets Connesso only on success.
        /// </summary>
        public bool OpenPort()
        {
            if (Blt.ConnectBySelect())
            {
                Connesso = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        public void ClosePort()
        {
            // Any other connection type closes nothing but still clears Connesso.
            switch ((C_oApp.TTConnect)oApp.TipoConnect)
            {
                case C_oApp.TTConnect.BLT:
                    Blt.BluetoothDisconnect();
                    break;
                case C_oApp.TTConnect.CAVO:
                    UART.ClosePort();
                    break;
            }
            Connesso = false;
        }

        public void ClearInBuffer()
        {
            switch ((C_oApp.TTConnect)oApp.TipoConnect)
            {
                case C_oApp.TTConnect.BLT:
                    Blt.ClearInBuffer();
                    break;
                case C_oApp.TTConnect.CAVO:
                    UART.ClearInBuffer();
                    break;
            }
        }

        /// <summary>
        /// For a connection type that is neither BLT nor CAVO, this method and the other read
        /// helpers return 1 instead of reading.
        /// </summary>
        public int NByte()
        {
            switch ((C_oApp.TTConnect)oApp.TipoConnect)
            {
                case C_oApp.TTConnect.BLT:
                    return Blt.NByte;
                case C_oApp.TTConnect.CAVO:
                    return UART.NByte;
            }
            return 1;
        }

        public byte ReadByte()
        {
            switch ((C_oApp.TTConnect)oApp.TipoConnect)
            {
                case C_oApp.TTConnect.BLT:
                    return (byte)Blt.ReadByte();
                case C_oApp.TTConnect.CAVO:
                    return (byte)UART.ReadByte();
            }
            return 1;
        }

        /// <summary>
        /// Other connection types send nothing.
        /// </summary>
        public void Send(byte[] ar, int vv)
        {
            switch ((C_oApp.TTConnect)oApp.TipoConnect)
            {
                case C_oApp.TTConnect.BLT:
                    Blt.Invia(ar, vv);
                    return;
                case C_oApp.TTConnect.CAVO:
                    UART.Invia(ar, vv);
                    return;
            }
        }

        public int RiceviByte()
        {
            switch ((C_oApp.TTConnect)oApp.TipoConnect)
            {
                case C_oApp.TTConnect.BLT:
                    return Blt.ReadByte();
                case C_oApp.TTConnect.CAVO:
                    return UART.RiceviByte();
            }
            return 1;
        }



        /// <summary>
        /// Returns true once a whole frame with a zero checksum and a closing ETX has been read,
        /// and false if the timer expires first. Bytes read as -1 (no data) are skipped without
        /// changing the state. A rejected frame can leave partial data in MsgRx and MsgRxLen.
        /// </summary>
        public bool Ricevi()
        {
            byte cks;
            int st;
            bool dle;
            bool ACK = false;
            int Dim = 0;
            int i = 0;

            cks = 0;
            st = Constants.ST_WAITSTX;   // start

            dle = false;

            // The ten-second limit covers the whole frame, not each byte. With the serial
            // transport, each RiceviByte call can block for up to its one-second read timeout
            // before returning -1.
            StartTimerOut(10000);   // 10 sec.      
            do
            {
                carcom = RiceviByte();
                if (carcom != -1)
                {
                    // Every received byte enters the sum, including DLE escapes and the checksum
                    // byte. This matches Invia, which adds each DLE prefix through the value
                    // PutDato2 returns.
                    cks += (byte)carcom;
                    switch (st)
                    {
                        case Constants.ST_WAITSTX:
                            if (carcom == Constants.STX) // STX
                            {
                                // Restarting the sum at STX drops whatever noise was summed before
                                // the frame began.
                                cks = Constants.STX;
                                dle = false;
                                st = Constants.ST_RXLEN;
                            }
                            break;
                        case Constants.ST_RXLEN:
                            if ((carcom == Constants.DLE) & (!dle))
                            {
                                dle = true;
                            }
                            else
                            {
                                dle = false;
                                // The length must fit MsgRx, from 1 to BUFFSIZEMSG. A zero or
                                // oversized length sends the frame to ST_WAITETX, which skips bytes
                                // until an unescaped ETX.
                                if ((carcom > BUFFSIZEMSG) || (carcom < 1))
                                {
                                    st = Constants.ST_WAITETX;
                                }
                                else
                                {
                                    MsgRxLen = (byte)carcom;
                                    // Dim counts down the payload bytes. For example, length 3
                                    // means exactly three unescaped data bytes move the state to
                                    // ST_RXCKS.
                                    Dim = (byte)carcom;
                                    i = 0;
                                    st = Constants.ST_RXBODYMSG;
                                }
                            }
                            break;
                        case Constants.ST_RXBODYMSG:
                            if ((carcom == Constants.DLE) & (!dle))
                            {
                                dle = true;
                            }
                            else
                            {
                                dle = false;
                                MsgRx[i++] = (byte)carcom;
                                if (--Dim == 0)
                                {
                                    st = Constants.ST_RXCKS;
                                }
                            }
                            break;
                        case Constants.ST_RXCKS:
                            // The checksum byte was already added above, so a correct frame sums
                            // to zero here. It is read raw, with no DLE handling, because Invia
                            // never escapes it.
                            if (cks == 0)
                            {
                                st = Constants.ST_RXETX;
                            }
                            else
                            {
                                st = Constants.ST_WAITETX;
                            }
                            break;
                        case Constants.ST_RXETX:
                            // Any byte other than ETX still returns to ST_WAITSTX without ACK, so the
                            // frame is dropped and the search for the next STX starts again.
                            if (carcom == Constants.ETX)
                            {
                                ACK = true;
                            }
                            st = Constants.ST_WAITSTX;
                            break;
                        // A byte that follows a DLE is skipped even if it is ETX, so only an
                        // unescaped ETX ends the resync.
                        case Constants.ST_WAITETX:
                            if (dle)
                            {
                                dle = false;

                            }
                            else
                            { if (carcom == Constants.DLE)
                                {
                                    dle = true;
                                }

                                else
                                {
                                    if (carcom == Constants.ETX)
                                    {
                                        st = Constants.ST_WAITSTX;
                                    }
                                }
                            }
                            break;
                        default:
                            st = Constants.ST_WAITSTX;
                            break;
                    }
                }
            } while ((!ACK) & (!FuoriTempo));
            return ACK;
        }






        /// <summary>
        /// Appends to MsgTxTlc at LungTx. Once BUFFSIZEFIFO bytes are queued, further bytes are
        /// dropped without notice.
        /// </summary>
        private void Putc2(byte car)           //Accoda car
        {
            if (LungTx < BUFFSIZEFIFO)
            {
                MsgTxTlc[LungTx] = car;
                LungTx++;
            }
        }

        /// <summary>
        /// Returns the sum of the bytes it queued, so the caller's checksum covers the escape too.
        /// For example, 0x03 queues 10H 03H and returns 0x13, while 0x41 queues one byte and
        /// returns 0x41.
        /// </summary>
        private byte PutDato2(byte dato)
        {
            byte rit = 0;
            //Se dato = 02H,03H o 10H invia 10H + dato
            if ((dato == Constants.STX) || (dato == Constants.ETX) || (dato == Constants.DLE))
            {
                Putc2(Constants.DLE);
                rit = Constants.DLE;
            }
            Putc2(dato);
            return (byte)(rit + dato);
        }



        /// <summary>
        /// Builds and sends a frame from MsgTx and MsgTxLen. The worst case is 507 bytes: the
        /// length and 250 data bytes, each escaped once, and five fixed bytes (the checksum is not
        /// escaped), which is exactly BUFFSIZEFIFO.
        /// </summary>
        public void Invia()
        {

            int i;
            byte cks;
            LungTx = 0;
            // A receiver running Ricevi's state machine leaves ST_WAITETX on this unescaped ETX
            // before the STX arrives, and a receiver already in ST_WAITSTX ignores it.
            Putc2(Constants.ETX);
            Putc2(Constants.STX);         //STX      
            cks = Constants.STX;           //02H      
            cks += PutDato2(MsgTxLen);     //scrive Len e aggiorna cks     
            for (i = 0; i < MsgTxLen; i++)
            {
                cks += PutDato2(MsgTx[i]);   //scrive il messaggio e aggiorna cks
            }
            // Worked example: length 1 with data 0x05 gives cks = 0x02 + 0x01 + 0x05 = 0x08, so
            // this byte is 256 - 8 = 0xF8 and the receiver's sum wraps to zero. When cks is 0, the
            // cast turns 256 into 0.
            Putc2((byte)(256 - cks));     //checksum
            Putc2(Constants.ETX);                    //ETX
            // This second ETX arrives after Ricevi has already returned to ST_WAITSTX, where it is
            // ignored.
            Putc2(Constants.ETX);
            Send(MsgTxTlc, LungTx);      //Invia         
        }

    }
}
