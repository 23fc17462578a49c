// Stand-in for the 32feet.NET 3.x Bluetooth API that BLT calls. That API is not served and no
// Bluetooth adapter exists here, so a "device" is a TCP endpoint on this machine, named by the
// setting CE33_BLUETOOTH (an environment variable): "name=host:port", several joined by ';',
// for example "CE33=127.0.0.1:4533". Connecting opens TCP to the chosen device's endpoint.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using InTheHand.Net;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    public class BluetoothAddress
    {
        internal BluetoothAddress(string endPoint)
        {
            EndPoint = endPoint;
        }

        /// <summary>host:port of the device, as the setting gives it.</summary>
        internal string EndPoint { get; }
    }

    public class BluetoothEndPoint
    {
    }
}

namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothService
    {
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }
}

namespace InTheHand.Net.Sockets
{
    public class BluetoothDeviceInfo
    {
        internal BluetoothDeviceInfo(string name, BluetoothAddress address)
        {
            DeviceName = name;
            DeviceAddress = address;
        }

        public string DeviceName { get; }

        public BluetoothAddress DeviceAddress { get; }

        public override string ToString() => DeviceName;
    }

    public class BluetoothClient
    {
        public const string Setting = "CE33_BLUETOOTH";
        private TcpClient tcp;

        public BluetoothEndPoint RemoteEndPoint { get; private set; }

        /// <summary>Lists the devices of the setting; none when it is not set.</summary>
        public BluetoothDeviceInfo[] DiscoverDevices()
        {
            var devices = new List<BluetoothDeviceInfo>();
            foreach (string entry in (Environment.GetEnvironmentVariable(Setting) ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = entry.IndexOf('=');
                if (eq > 0)
                    devices.Add(new BluetoothDeviceInfo(entry.Substring(0, eq).Trim(), new BluetoothAddress(entry.Substring(eq + 1).Trim())));
            }
            return devices.ToArray();
        }

        public void Connect(BluetoothAddress address, Guid service)
        {
            int colon = address.EndPoint.LastIndexOf(':');
            tcp = new TcpClient();
            tcp.Connect(address.EndPoint.Substring(0, colon), int.Parse(address.EndPoint.Substring(colon + 1)));
            RemoteEndPoint = new BluetoothEndPoint();
        }

        public NetworkStream GetStream() => tcp.GetStream();

        public void Close()
        {
            tcp?.Close();
        }
    }
}

namespace InTheHand.Windows.Forms
{
    /// <summary>Lists the devices of the setting; OK with one chosen returns OK.</summary>
    public class SelectBluetoothDeviceDialog : Form
    {
        private readonly ListBox list = new ListBox();

        public SelectBluetoothDeviceDialog()
        {
            Text = "Select Bluetooth Device";
            ClientSize = new Size(300, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            list.SetBounds(10, 10, 280, 140);
            list.Items.AddRange(new BluetoothClient().DiscoverDevices());
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(130, 160, 75, 25);
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(215, 160, 75, 25);
            Controls.AddRange(new Control[] { list, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public BluetoothDeviceInfo SelectedDevice => list.SelectedItem as BluetoothDeviceInfo;

        public new DialogResult ShowDialog()
        {
            DialogResult result = base.ShowDialog();
            return SelectedDevice == null ? DialogResult.Cancel : result;
        }
    }
}
