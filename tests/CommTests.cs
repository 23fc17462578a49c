/*
 * Tests the program's frame layer and command checks against a bare TcpListener that plays the
 * panel, with the test writing and reading raw frame bytes itself. Device opens the listener on a
 * free loopback port and points CE33_BLUETOOTH at it, so a Bluetooth OpenPort connects there and
 * AcceptTcpClient hands back the peer's end. Each test runs inside Run and stops its listener at
 * the end.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;
using static CECommunicator.Tests.Ui;

namespace CECommunicator.Tests
{
    public class CommTests
    {
        private static TcpListener Device()
        {
            // Port 0 makes the system pick a free port, and LocalEndpoint reports that port once
            // Start has run.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Environment.SetEnvironmentVariable("CE33_BLUETOOTH", "Prova=127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            return listener;
        }

        [Fact]
        public void FrameGoesOutEscapedAndComesBackWhole() => Run(ui =>
        {
            TcpListener listener = Device();
            var oApp = new C_oApp { TipoConnect = (int)C_oApp.TTConnect.BLT };
            var comm = new C_Comm { oApp = oApp };
            Assert.True(comm.OpenPort());
            NetworkStream peer = listener.AcceptTcpClient().GetStream();

            byte[] payload = { 2, 3, 16, 7 };
            payload.CopyTo(comm.MsgTx, 0);
            comm.MsgTxLen = 4;
            comm.Invia();
            // ETX, STX, length, each of 2, 3 and 16 after a DLE, checksum 256 - 82, ETX, ETX.
            byte[] frame = { 3, 2, 4, 16, 2, 16, 3, 16, 16, 7, 174, 3, 3 };
            var sent = new byte[frame.Length];
            // Read may return fewer bytes than asked, so the loop goes on until every expected
            // byte has come.
            for (int n = 0; n < sent.Length;)
                n += peer.Read(sent, n, sent.Length - n);
            Assert.Equal(frame, sent);

            // A frame whose checksum is off is dropped; the next one is read whole.
            byte[] bad = { 2, 1, 9, 0, 3 };
            // The bad frame sums 2 + 1 + 9 + 0 = 12, not 0 mod 256, so it is dropped up to its
            // ETX. The good frame's leading ETX is then passed over before its STX.
            peer.Write(bad.Concat(frame).ToArray(), 0, bad.Length + frame.Length);
            Assert.True(comm.Ricevi());
            Assert.Equal(4, comm.MsgRxLen);
            Assert.Equal(payload, comm.MsgRx.Take(4).ToArray());

            // A full sensor table whose bytes run 0, 1, 2, 3 goes out whole: ETX, STX, length,
            // the data with each 2 and 3 escaped, checksum, ETX, ETX.
            byte[] table = Enumerable.Range(0, 242).Select(n => (byte)(n % 4)).ToArray();
            table.CopyTo(comm.MsgTx, 0);
            comm.MsgTxLen = 242;
            comm.Invia();
            // The 242 data bytes hold 60 each of 2 and 3, and each of these goes out after a DLE,
            // which gives 120 escapes. The length byte 242 needs none, and the six frame bytes
            // make up the rest.
            var big = new byte[6 + 242 + 120];
            // If the send comes up short or never arrives, Read throws after five seconds instead
            // of blocking the test.
            peer.ReadTimeout = 5000;
            for (int n = 0; n < big.Length;)
                n += peer.Read(big, n, big.Length - n);
            // The frame goes back unchanged, so Ricevi must remove the escapes to give back the
            // table.
            peer.Write(big, 0, big.Length);
            Assert.True(comm.Ricevi());
            Assert.Equal(table, comm.MsgRx.Take(242).ToArray());
            comm.ClosePort();
            listener.Stop();
        });

        [Fact]
        public void ReplyThatDoesNotEchoTheCommandFails() => Run(ui =>
        {
            TcpListener listener = Device();
            var oApp = new C_oApp { TipoConnect = (int)C_oApp.TTConnect.BLT };
            oApp.CComm = new C_Comm { oApp = oApp };
            var centrale = new C_CE33(oApp);
            Assert.True(oApp.CComm.OpenPort());
            NetworkStream peer = listener.AcceptTcpClient().GetStream();

            // The panel answers 26 to 25 (checksum 256 - 2 - 1 - 26), then 25 to the next 25.
            peer.Write(new byte[] { 2, 1, 26, 227, 3, 2, 1, 25, 228, 3 }, 0, 10);
            // The first reply echoes 26, not 25, so SendCommand fails and InTX must be cleared.
            // The second call reads the next frame, already waiting in the stream, which echoes
            // 25.
            Assert.False(centrale.SendCommand((byte)C_CE33.TCmd.CmdTESTSIRENE, 0));
            Assert.False(oApp.InTX);
            Assert.True(centrale.SendCommand((byte)C_CE33.TCmd.CmdTESTSIRENE, 0));

            // A stored PIN shorter than four characters fails the PIN command and frees the link.
            oApp.PassW = "12";
            Assert.False(centrale.SendCommand((byte)C_CE33.TCmd.CmdWRPASSWORD, 0));
            Assert.False(oApp.InTX);
            oApp.CComm.ClosePort();
            listener.Stop();
        });

        [Fact]
        public void CancelledOrShortPinGivesTheMessageAndNoConnection() => Run(ui =>
        {
            TcpListener listener = Device();
            MainForm main = ui.Start();
            main.Show();
            // Each message is recorded as two resource strings joined by |, and both PIN values
            // must give exactly this one message.
            string message = LocRM.GetString("String46") + "|" + LocRM.GetString("String51");
            foreach (string pin in new[] { null, "123" })
            {
                ui.Pin = pin;
                ui.Messages.Clear();
                Click(main, "BtnConnect");
                ui.WaitFor(() => ui.Messages.Count > 0);
                Assert.Equal(message, ui.Messages.Single());
            }
            // No pending connection shows that neither PIN made the program dial the listener.
            Assert.False(listener.Pending());
            Assert.True(main.Visible);
            Assert.Empty(Application.OpenForms.OfType<FCE33STD>());
            listener.Stop();
        });
    }
}
