/*
 * Drives a serial port at 9600 baud with 8 data bits, no parity, one stop bit and no handshake,
 * and moves single bytes or blocks for C_Comm. ReadByte goes through the port's base stream and
 * turns any exception into -1. RiceviByte reads the SerialPort directly and turns only a timeout
 * into -1. Invia writes through the same stream and reports failures in a message box.
 */
using System;
using System.Timers;
using System.IO;
using System.IO.Ports;

namespace CECommunicator
{
    public class C_UART
    {
        //UART

        public byte[] Result;
        public int NByte;

        private const int BUFFSIZEMSG = 250;

        Stream peer;

        public C_UART(byte[] rr)
        {
            Result = rr;
        }


        SerialPort serialPort = new SerialPort();


        /// <summary>
        /// If the port is already open, the name is ignored and only pending input is discarded.
        /// Open itself can throw, for example when the port is missing or in use.
        /// </summary>
        public bool OpenPort(string Portn)
        {
            if (!serialPort.IsOpen)
            {
                serialPort.PortName = Portn;
                serialPort.BaudRate = 9600;

                serialPort.Parity = Parity.None;
                serialPort.DataBits = 8;
                serialPort.StopBits = StopBits.One;
                serialPort.Handshake = Handshake.None;
                serialPort.RtsEnable = false;
                serialPort.ReadTimeout = 1000;
                serialPort.WriteTimeout = 1000;
                serialPort.Open();
                System.Threading.Thread.Sleep(100);
                // Invia and ReadByte use this stream, which stays null until an open succeeds.
                peer = serialPort.BaseStream;
                peer.ReadTimeout = 1000;

            }
            else
            {
                serialPort.DiscardInBuffer();
            }
            return serialPort.IsOpen;

        }

        public void ClosePort()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
        }

        public void ClearInBuffer()
        {
            serialPort.DiscardInBuffer();
        }


        public int BytesToRead()
        {
            return serialPort.BytesToRead;
        }


        public int ReadByte()
        {
            try
            {
                return peer.ReadByte();
            }
            catch { }
            return -1;
        }


        /// <summary>
        /// Returns false and shows a message when no port has been opened or the write throws.
        /// </summary>
        public bool Invia(byte[] ar, int vv)
        {
            if (peer == null)
            {
                SetText("No connection.");
                return false;
            }
            else
            {
                try
                {
                    peer.Write(ar, 0, vv);
                    System.Threading.Thread.Sleep(1);
                    return true;
                }
                catch (Exception ex)
                {
                    SetText("Errore! Connessione persa: " + ex.Message);
                    return false;
                }
            }

        }

        /// <summary>
        /// Exceptions other than a timeout, such as reading a closed port, propagate to the caller.
        /// </summary>
        public int RiceviByte()
        {
            try
            {
                return serialPort.ReadByte();
            }
            catch (TimeoutException) { }
            return -1;
        }



        //UART-FINE

        private void SetText(string ss)
        {
            System.Windows.Forms.MessageBox.Show(ss);
        }
    }
}
