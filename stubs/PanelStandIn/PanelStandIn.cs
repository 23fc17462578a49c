// Stand-in for the CE33 alarm panel, which does not exist on this machine: it listens on
// 127.0.0.1:PORT, speaks the frame of C_Comm (Frame.cs), and keeps the panel's tables in memory,
// all zeros at start, so what the program writes is what it reads back. It serves one connection
// at a time and keeps its memory from one connection to the next.
//
// Run:   mono PanelStandIn.exe PORT PIN VERSION      e.g.  mono PanelStandIn.exe 4533 1234 1.10
//        PIN is the 4-character Bluetooth PIN (command 38 changes it); VERSION is MAJOR.MINOR.
//
// Standard input plays the sensors (the stand-in goes on serving if it is closed):
//   while a learn (29, 30, 31) waits:  six hex digits, e.g. "A1B2C3": a device transmits that code;
//   while the sensor test runs:        "SLOT STATE", e.g. "3 1": slot 3 trips (1) or rests (0).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PanelStandIn
{
    class Panel
    {
        private const byte TIPO_CENTRALE = 31;
        private const int LENSENSORE = 30;
        private const int LENINSERIT = 21;

        // The tables, sized as C_CE33 has them.
        static byte[] TCfg = new byte[216];
        static byte[] TOrologio = null;           // null until command 6 sets it
        static byte[] TModemTot = new byte[136];
        static byte[] TSensorTot = new byte[1680]; // 7 blocks of 8 sensors of 30 bytes
        static byte[] TInserTot = new byte[336];   // 2 blocks of 8 keyfobs of 21 bytes
        static byte[] TCid1 = new byte[196];
        static byte[] TCid2 = new byte[114];

        static string Pin;
        static byte Major, Minor;

        static bool InTest;      // sensor test on (24 .. 23)
        static byte Learn;       // 29, 30 or 31 while a learn waits for a device, else 0

        // One lock for the tables, the session state and every send, taken by the socket thread
        // and the standard input thread alike.
        static readonly object sync = new object();
        static Stream peer;

        static int Main(string[] args)
        {
            int port;
            string[] ver = args.Length == 3 ? args[2].Split('.') : new string[0];
            if (args.Length != 3 || !int.TryParse(args[0], out port) || args[1].Length != 4
                || ver.Length != 2 || !byte.TryParse(ver[0], out Major) || !byte.TryParse(ver[1], out Minor))
            {
                Console.Error.WriteLine("usage: PanelStandIn.exe PORT PIN VERSION   e.g. 4533 1234 1.10 (PIN: 4 characters)");
                return 2;
            }
            Pin = args[1];

            Thread operatore = new Thread(ReadOperator);
            operatore.IsBackground = true;
            operatore.Start();

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log("CE33 stand-in on 127.0.0.1:" + port + ", PIN " + Pin + ", version " + Major + "." + Minor);
            while (true)
            {
                TcpClient cli = listener.AcceptTcpClient();
                Log("connected");
                Stream stream = cli.GetStream();
                lock (sync)
                {
                    peer = stream;
                }
                Serve(stream);
                lock (sync)
                {
                    peer = null;
                    Learn = 0;
                    InTest = false;
                }
                cli.Close();
                Log("disconnected");
            }
        }

        // Reads frames until the client closes the connection.
        static void Serve(Stream stream)
        {
            Receiver rx = new Receiver();
            byte[] buf = new byte[512];
            try
            {
                int n;
                while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        if (rx.Feed(buf[i]))
                        {
                            lock (sync)
                            {
                                Comando(rx.Msg, rx.Len);
                            }
                        }
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        // Answers one command, as C_CE33.SendCommand and MainForm.AskTipoCentrale expect it.
        static void Comando(byte[] msg, int len)
        {
            byte cmd = msg[0];
            Log("cmd " + cmd);
            // A new frame ends a pending learn; the keep-alive (32), which the program sends on
            // its own timer, does not.
            if (Learn != 0 && cmd != 32)
            {
                Log("learn " + Learn + " cancelled");
                Learn = 0;
            }
            switch (cmd)
            {
                case 34: // Bluetooth login with the PIN
                    if (len >= 5 && (char)msg[1] == Pin[0] && (char)msg[2] == Pin[1]
                        && (char)msg[3] == Pin[2] && (char)msg[4] == Pin[3])
                        Reply(34, TIPO_CENTRALE, Major, Minor, 0);
                    else
                    {
                        Log("wrong PIN");
                        Reply(34, 0, 0, 0);
                    }
                    break;
                case 1: // serial login
                    Reply(1, TIPO_CENTRALE, Major, Minor, 0);
                    break;
                case 2:
                    Reply(2);
                    break;
                case 3:
                    Reply(Join(new byte[] { 3 }, TCfg, 0, TCfg.Length));
                    break;
                case 4:
                    Store(msg, len, 1, TCfg, 0, TCfg.Length);
                    Reply(4);
                    break;
                case 5:
                    {
                        byte[] ora = TOrologio;
                        if (ora == null)
                        {
                            DateTime dt = DateTime.Now;
                            ora = new byte[] { (byte)dt.Hour, (byte)dt.Minute, (byte)dt.Day, (byte)dt.Month, (byte)(dt.Year - 2000) };
                        }
                        Reply(Join(new byte[] { 5 }, ora, 0, 5));
                        break;
                    }
                case 6:
                    if (TOrologio == null) TOrologio = new byte[5];
                    Store(msg, len, 1, TOrologio, 0, 5);
                    Reply(6);
                    break;
                case 10:
                    Reply(Join(new byte[] { 10 }, TModemTot, 0, TModemTot.Length));
                    break;
                case 11:
                    Store(msg, len, 1, TModemTot, 0, TModemTot.Length);
                    Reply(11);
                    break;
                case 13: // sensors, block 0..6
                    if (len < 2 || msg[1] > 6) { Log("bad block, no reply"); break; }
                    Reply(Join(new byte[] { 13, msg[1] }, TSensorTot, LENSENSORE * 8 * msg[1], LENSENSORE * 8));
                    break;
                case 14:
                    if (len < 2 || msg[1] > 6) { Log("bad block, no reply"); break; }
                    Store(msg, len, 2, TSensorTot, LENSENSORE * 8 * msg[1], LENSENSORE * 8);
                    Reply(14, msg[1]);
                    break;
                case 16: // keyfobs, block 0..1
                    if (len < 2 || msg[1] > 1) { Log("bad block, no reply"); break; }
                    Reply(Join(new byte[] { 16, msg[1] }, TInserTot, LENINSERIT * 8 * msg[1], LENINSERIT * 8));
                    break;
                case 17:
                    if (len < 2 || msg[1] > 1) { Log("bad block, no reply"); break; }
                    Store(msg, len, 2, TInserTot, LENINSERIT * 8 * msg[1], LENINSERIT * 8);
                    Reply(17, msg[1]);
                    break;
                case 18:
                    Reply(Join(new byte[] { 18 }, TCid1, 0, TCid1.Length));
                    break;
                case 19:
                    Store(msg, len, 1, TCid1, 0, TCid1.Length);
                    Reply(19);
                    break;
                case 20:
                    Reply(Join(new byte[] { 20 }, TCid2, 0, TCid2.Length));
                    break;
                case 21:
                    Store(msg, len, 1, TCid2, 0, TCid2.Length);
                    Reply(21);
                    break;
                case 38: // new PIN
                    if (len < 5) { Log("short PIN, no reply"); break; }
                    Pin = "" + (char)msg[1] + (char)msg[2] + (char)msg[3] + (char)msg[4];
                    Log("new PIN " + Pin);
                    Reply(38);
                    break;
                case 24:
                    InTest = true;
                    Log("sensor test on: type SLOT STATE, e.g. \"3 1\"");
                    Reply(24);
                    break;
                case 23:
                    InTest = false;
                    Log("sensor test off");
                    break;
                case 25:
                case 27:
                case 42:
                    Reply(cmd);
                    break;
                case 29:
                case 31:
                    Learn = cmd;
                    Log("learn " + cmd + ": type the device code, six hex digits, e.g. A1B2C3");
                    Reply(cmd);
                    break;
                case 30:
                    if (len < 2) { Log("no type, no reply"); break; }
                    Learn = 30;
                    Log("learn 30 type " + msg[1] + ": type the device code, six hex digits, e.g. A1B2C3");
                    Reply(30, msg[1]);
                    break;
                case 32: // keep-alive
                    break;
                default:
                    Log("unknown command " + cmd + ", no reply");
                    break;
            }
        }

        // A line from the operator: a device that transmits, or a sensor that trips in the test.
        static void ReadOperator()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                lock (sync)
                {
                    int codice, slot, stato;
                    string[] parti = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (Learn != 0 && line.Length == 6
                        && int.TryParse(line, System.Globalization.NumberStyles.HexNumber, null, out codice))
                    {
                        Trasmetti(codice);
                    }
                    else if (InTest && parti.Length == 2 && int.TryParse(parti[0], out slot) && int.TryParse(parti[1], out stato)
                             && slot >= 0 && slot <= 255 && (stato == 0 || stato == 1))
                    {
                        Log("test: slot " + slot + " state " + stato);
                        Reply(24, (byte)slot, (byte)stato);
                    }
                    else
                    {
                        Log("ignored: \"" + line + "\" (learn " + (Learn != 0 ? "waiting" : "off") + ", test " + (InTest ? "on" : "off") + ")");
                    }
                }
            }
            Log("standard input closed; serving goes on");
        }

        // The device with this code transmits during a learn: ACK (6), then the record frame.
        static void Trasmetti(int codice)
        {
            byte c1 = (byte)(codice >> 16), c2 = (byte)(codice >> 8), c3 = (byte)codice;
            if (codice != 0 && GiaAppreso(c1, c2, c3))
            {
                Log("code already learned in the panel");
                c1 = 0;
                c2 = 0;
                c3 = (byte)(Learn == 31 ? 2 : 1);
            }
            byte[] record;
            if (Learn == 29)
            {
                record = new byte[1 + LENINSERIT];
                record[1] = 0;  // flags
            }
            else
            {
                record = new byte[1 + LENSENSORE];
                record[1] = 0x01;  // flags: active
            }
            record[0] = Learn;
            record[3] = c1;
            record[4] = c2;
            record[5] = c3;
            for (int i = 6; i < record.Length; i++) record[i] = (byte)' ';  // blank description
            Log("learn " + Learn + ": sending code " + c1.ToString("X2") + c2.ToString("X2") + c3.ToString("X2"));
            Learn = 0;
            Send(new byte[] { 6 });
            Reply(record);
        }

        // Looks for the code in the panel's own tables: sensor slots 0..49, keyfob slots 0..15.
        static bool GiaAppreso(byte c1, byte c2, byte c3)
        {
            for (int s = 0; s < 50; s++)
            {
                int p = LENSENSORE * s + 2;
                if (TSensorTot[p] == c1 && TSensorTot[p + 1] == c2 && TSensorTot[p + 2] == c3) return true;
            }
            for (int s = 0; s < 16; s++)
            {
                int p = LENINSERIT * s + 2;
                if (TInserTot[p] == c1 && TInserTot[p + 1] == c2 && TInserTot[p + 2] == c3) return true;
            }
            return false;
        }

        // Copies the payload from msg[da] on into table[start .. start + count).
        static void Store(byte[] msg, int len, int da, byte[] table, int start, int count)
        {
            int n = Math.Min(len - da, count);
            if (n < count) Log("short write: " + n + " of " + count + " bytes");
            if (n > 0) Array.Copy(msg, da, table, start, n);
        }

        static byte[] Join(byte[] testa, byte[] table, int start, int count)
        {
            byte[] r = new byte[testa.Length + count];
            Array.Copy(testa, r, testa.Length);
            Array.Copy(table, start, r, testa.Length, count);
            return r;
        }

        static void Reply(params byte[] msg)
        {
            Send(Frame.Build(msg));
        }

        static void Send(byte[] bytes)
        {
            if (peer == null)
            {
                Log("no connection: nothing sent");
                return;
            }
            try
            {
                peer.Write(bytes, 0, bytes.Length);
                peer.Flush();
            }
            catch (Exception ex)
            {
                Log("send failed: " + ex.Message);
            }
        }

        public static void Log(string s)
        {
            Console.Out.WriteLine(s);
            Console.Out.Flush();
        }
    }
}
