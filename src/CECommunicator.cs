/*
 * Defines shared byte constants for bus framing, receive states and central-unit models, and an
 * application-state object passed around the program. C_oApp turns a single connection-type number
 * into a set of boolean flags and holds references to the main form, the central unit and the
 * communication object. Its keep-alive timer uses those flags to decide when to send a Bluetooth
 * acknowledge command through the central unit.
 */
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using MadMilkman.Ini;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace CECommunicator
{
    public class Constants
    {
        /// <summary>
        /// Shared, mutable colour value, so code that assigns it changes it for every reader.
        /// </summary>
        public static Color ColorAcquisito = Color.Azure;
        //-------------------------------------------------------------------------
        // COSTANTI BUS
        //-------------------------------------------------------------------------
        public const Byte STX = 0x02;
        public const Byte ETX = 0x03;
        public const Byte ACK = 0x06;
        public const Byte DLE = 0x10;
        public const Byte MSGTX_START = 0x01;
        public const Byte MSGTX_STOP = 0x02;
        public const Byte CmdSTARTCOMBLT = 0x22; // solo con parametro 0
        //-------------------------------------------------------------------------
        // STATI RECEIVE BUS
        //-------------------------------------------------------------------------
        public const Byte ST_WAITSTX = 1;
        public const Byte ST_RXLEN = 2;
        public const Byte ST_RXBODYMSG = 3;
        public const Byte ST_RXCKS = 4;
        public const Byte ST_RXETX = 5;
        public const Byte ST_WAITETX = 6;

        //-------------------------------------------------------------------------
        // CENTRALE
        //-------------------------------------------------------------------------
        public const Byte CE33STD = 0x1F;
        public const Byte CE33EN5 = 0xA0;
        public const Byte CE33KON = 0xA5;
        public const Byte CE33ARX = 0xA6;
        public const Byte CE33MAS = 0xA7;
        public const Byte CE33GLO = 0xA8;
        public const Byte CE33SET = 0xA9;
        //-------------------------------------------------------------------------
        public const Byte Form_CE33STD = 1;

    }
    public class C_oApp
    {
        public enum TTConnect { NONE, BLT, CAVO, MODEM };
        public bool InTX = false;
        public bool InTestSensori = false;
        public bool DirConnect = false;
        public bool NoConnect = false;
        public bool ConnectOffLine = false;
        public bool ConnectBLT = false;
        public bool ConnectCavo = false;
        public bool ConnectModem = false;

        public string PassW = null;
        public string sPassW = null;
        public int FormRet;
        public bool AskTipoAppre = true;
        public int sTipoAppr;
        public bool FuoriTempo = false;

        public ToolTip ToolTip1 = null;

        /// <summary>
        /// Holds the raw connection type; the setter keeps the boolean flags below in step with it.
        /// </summary>
        private int _TipoConnect = 0;    // 0=NONE,1=BLT,2=PORTA SERIALE,3=MODEM 
        public int TipoConnect
        {
            // Example: assigning 1 sets ConnectBLT and DirConnect true and the rest false, while 0
            // sets both ConnectOffLine and NoConnect. A value outside 0 to 3 clears every flag.
            set
            {
                _TipoConnect = value;
                ConnectOffLine = (value == (int)TTConnect.NONE);
                ConnectBLT = (value == (int)TTConnect.BLT);
                ConnectCavo = (value == (int)TTConnect.CAVO);
                ConnectModem = (value == (int)TTConnect.MODEM);
                DirConnect = (value == (int)TTConnect.BLT ||
                               value == (int)TTConnect.CAVO);
                NoConnect = (value == (int)TTConnect.NONE);
            }
            get
            {
                return _TipoConnect;
            }
        }

        public MainForm MForm = null;
        public C_CE33 centrale;
        public C_Comm CComm;

        /// <summary>
        /// Keep-alive timer; it is a Windows Forms timer, so Tick runs on the UI thread and the
        /// timer stays disabled until enabled elsewhere.
        /// </summary>
        public System.Windows.Forms.Timer TmrAck;

        public C_oApp()
        {
            TmrAck = new System.Windows.Forms.Timer();
            // 30000 ms, so at most one acknowledge is sent every 30 seconds.
            TmrAck.Interval = 30000;
            TmrAck.Tick += new System.EventHandler(TmrAck_Tick);
            AskTipoAppre = true;
        }
        public delegate string StringArgReturningStringDelegate(string ss);

        /// <summary>
        /// Sends the acknowledge only over Bluetooth and only while no transmission or sensor test
        /// is running, so it does not interleave with those exchanges. centrale must be assigned
        /// before the timer ticks in that state.
        /// </summary>
        private void TmrAck_Tick(object sender, EventArgs e)
        {
            if (!ConnectBLT)
                return;
            if (!InTX && !InTestSensori)
            {
                centrale.SendCommand((byte)C_CE33.TCmd.CmdBLTACK, 0);
            }
        }
    }
}
