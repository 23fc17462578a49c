/*
 * Wraps one Bluetooth serial-port link to a remote device. ConnectBySelect checks that a Bluetooth
 * stack is present, lets the user pick a device in a dialog, then connects and keeps the resulting
 * stream in peer. Callers then send with Invia, read one byte at a time with ReadByte, and can
 * throw away pending input with ClearInBuffer. The fields cli and peer are shared by all these
 * methods; BluetoothDisconnect, or a failed send, tears them down through ConnectionCleanup.
 * Failures are reported to the user in message boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using InTheHand.Net;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;
using InTheHand.Windows.Forms;

namespace CECommunicator
{
    public class BLT
    {
        // Get the service class which represents the protocol, this app's main protocol is the Serial Port Protocol.
        readonly Guid OurServiceClassId = BluetoothService.SerialPort;

        // Object representing the other device during a connection
        BluetoothClient cli;
        /// <summary>
        /// Address picked in the selection dialog; BluetoothSelect sets it and ConnectBySelect
        /// passes it to BluetoothConnect.
        /// </summary>
        private BluetoothAddress BLTAddr;

        /// <summary>
        /// Stream of the current connection: null until a connect succeeds and again after cleanup,
        /// and Invia refuses to write while it is null.
        /// </summary>
        System.Net.Sockets.NetworkStream peer = null;
        public byte[] Result;
        public int NByte;

        //_________________________________________________________
        public BLT(byte[] rr)
        {
            // Stores the caller's array reference, so the caller and this object see the same
            // buffer.
            Result = rr;
        }

        public bool ConnectBySelect()
        {
            // The nested ifs short-circuit, so each step runs only if the previous one succeeded:
            // a cancelled dialog skips the connect, and any failed step returns false.
            if(StartBluetooth())
                if(BluetoothSelect())
                    if(BluetoothConnect(BLTAddr))
                        return true;
            return false;
        }
      
        private bool StartBluetooth()
        {
            // Try and connect.
            try
            {
                // Creating a client here only checks that a Bluetooth stack is available; the
                // instance is closed at once.
                new BluetoothClient().Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bluetooth init failed: " + ex);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Binds the ListBox to the discovered devices so that it shows DeviceName and
        /// SelectedValue yields the DeviceAddress.
        /// </summary>
        public void BluetoothXSelect(ListBox vv)
        {
            cli = new BluetoothClient();
            BluetoothDeviceInfo[] devices = cli.DiscoverDevices();
            vv.DisplayMember = "DeviceName";
            vv.ValueMember = "DeviceAddress";
            vv.DataSource = devices;
        }

        private bool BluetoothSelect()
        {
            SelectBluetoothDeviceDialog dialog = new SelectBluetoothDeviceDialog();
            
            // Any result other than OK, including closing the dialog, counts as a cancel.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                AddMessage(MessageSource.Info, "Cancelled select device.");
                return false;
            }
            BLTAddr = dialog.SelectedDevice.DeviceAddress;
            return true;
        }

        private bool BluetoothConnect(BluetoothAddress addr)
        {
            bool cc = false;
            // Releases any earlier link before creating a fresh client, so a reconnect does not
            // leave the previous one open.
            ConnectionCleanup();
            cli = new BluetoothClient();
            try
            {
                // Connects by Serial Port service class rather than by a fixed channel, so the
                // remote device's service record must advertise that service.
                cli.Connect(addr, OurServiceClassId);
                peer = cli.GetStream();
                // A read that waits longer than one second throws, and ReadByte turns that into
                // -1.
                peer.ReadTimeout = 1000;                 // Abilitato ricezione
                SetConnection(peer, outbound: true, remoteEndPoint: cli.RemoteEndPoint);
                cc=true;
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                // Known socket error codes get a readable hint; any other code yields null, which
                // concatenates as empty, so a code of 10060 gives "Timed-out (10060) -- Bluetooth
                // connection failed: ..." and an unlisted code gives " (code) -- Bluetooth
                // connection failed: ...".
                string msg = 
                    (ex.ErrorCode == 10048 ? "There is an existing connection to the remote Chat2 Service"
                    : ex.ErrorCode == 10049 ? "Chat2 Service not running on remote device"
                    : ex.ErrorCode == 10064 ? "Chat2 Service not using RFCOMM (huh!!!)"
                    : ex.ErrorCode == 10013 ? "Authentication required"
                    : ex.ErrorCode == 10060 ? "Timed-out"
                    : null)
                    + " (" + ex.ErrorCode + ") -- ";

                msg = msg + "Bluetooth connection failed: " + MakeExceptionMessage(ex);
                AddMessage(MessageSource.Error, msg);
                MessageBox.Show(msg);
            }
            catch (Exception ex)
            {
                string msg = "Bluetooth connection failed: " + MakeExceptionMessage(ex);
                AddMessage(MessageSource.Error, msg);
                MessageBox.Show(msg);
            }
            return cc;
        }

       public void BluetoothDisconnect()
        {
            // Disconnect peer
            AddMessage(MessageSource.Info, "Disconnecting");
            ConnectionCleanup();      
        }

        /// <summary>
        /// Drops the stream reference and closes the client, ignoring any error from Close so
        /// cleanup itself cannot throw; cli keeps its reference.
        /// </summary>
        void ConnectionCleanup()
        {
            // Clean-up
            peer = null;
            if (cli != null)
            {
                try { cli.Close(); }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Discards only bytes already received, stopping as soon as DataAvailable is false, so
        /// stale bytes are not mistaken for the next reply; bytes still in transit are not waited
        /// for.
        /// </summary>
        public void ClearInBuffer()
        {
            while (peer.DataAvailable)
            {
                peer.ReadByte();
            }
        }
 
        /// <summary>
        /// Returns 0 to 255 for a byte, and -1 both at end of stream and when the read throws (for
        /// example on the one-second timeout or with no stream), so callers cannot tell these cases
        /// apart.
        /// </summary>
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
        /// Writes the first vv bytes of ar; on a write error it shows the message and tears the
        /// connection down, so later calls report "No connection." until a reconnect.
        /// </summary>
        public bool Invia(byte[] ar, int vv)
        {
            if (peer == null)
            {
                MessageBox.Show("No connection.");
                return false;
            }
            // Send user's text
            try
            {
                peer.Write(ar, 0, vv);
                // Pauses 3 ms after each write, so back-to-back sends are spaced at least that far
                // apart.
                System.Threading.Thread.Sleep(3);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Connection lost! (" + MakeExceptionMessage(ex) + ")");
                ConnectionCleanup();
                return false;
            }
            return true;
        }


        #region Connection 

        private void SetConnection(System.IO.Stream peerStream, bool outbound,
            InTheHand.Net.BluetoothEndPoint remoteEndPoint)
        {
        }

        private void AddMessage(MessageSource source, string message)
        {
            EventHandler show = delegate
            {
                string prefix;
                switch (source)
                {
                    case MessageSource.Local: prefix = "Me: "; break;
                    case MessageSource.Remote: prefix = "You: "; break;
                    case MessageSource.Info: prefix = "Info: "; break;
                    case MessageSource.Error: prefix = "Error: "; break;
                    default: prefix = "???:"; break;
                }
                SetText(prefix + message);
            };
        }

        /// <summary>
        /// Returns only the exception's message, without its type or stack trace.
        /// </summary>
        private static string MakeExceptionMessage(Exception ex)
        {
            return ex.Message;
        }

        private enum MessageSource : byte
        {
            Local, Remote, Info, Error
        }

#endregion
         
        private void SetText(string ss)
        {
            MessageBox.Show(ss);
        }
    }
}
