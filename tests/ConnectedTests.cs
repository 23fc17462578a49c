using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static CECommunicator.Tests.Ui;

namespace CECommunicator.Tests
{
    /// <summary>
    /// The jobs that need a panel, against the panel stand-in, through the start window and the
    /// panel window as the program joins them.
    /// </summary>
    public class ConnectedTests
    {
        /// <summary>Bluetooth and Connetti on the start window (a new one unless given).</summary>
        private static FCE33STD ConnectBluetooth(Ui ui, string pin = "1234", MainForm main = null)
        {
            // Passing the existing start window lets a second connect go through it after the
            // panel window is closed.
            main = main ?? ui.Start();
            main.Show();
            ui.Pin = pin;
            Click(main, "BtnConnect");
            return ui.WaitForm<FCE33STD>();
        }

        /// <summary>
        /// Presses the row's learn button and, once the wait window is up, a device transmits.
        /// </summary>
        private static void Learn(Ui ui, PanelStandIn panel, Control row, string code)
        {
            Click(row, "BTNElimina");
            ui.WaitForm<ProgBarApprendi>();
            panel.WaitOutput("learn ");
            Thread.Sleep(1500);
            panel.Type(code);
            // The learn is over once the wait window is no longer visible, whether the code was
            // taken or refused.
            ui.WaitFor(() => !Application.OpenForms.OfType<ProgBarApprendi>().Any(f => f.Visible));
        }

        [Fact]
        public void BluetoothOpensThePanelWindowOnlyWithTheRightPin() => Run(ui =>
        {
            // Nothing is expected to listen on loopback port 1, so the first connect fails with
            // the program's own message.
            Environment.SetEnvironmentVariable("CE33_BLUETOOTH", "CE33=127.0.0.1:1");
            MainForm main = ui.Start();
            main.Show();
            ui.Pin = "1234";
            Click(main, "BtnConnect");
            Assert.Contains("Bluetooth connection failed", ui.Messages.Single());

            using (var panel = new PanelStandIn())
            {
                ui.Messages.Clear();
                ui.Pin = "9999";
                Click(main, "BtnConnect");
                ui.WaitFor(() => ui.Messages.Count > 0);
                Assert.Equal(LocRM.GetString("String46") + "|" + LocRM.GetString("String56"), ui.Messages.Single());
                Assert.Empty(Application.OpenForms.OfType<FCE33STD>());

                ui.Pin = "1234";
                Click(main, "BtnConnect");
                FCE33STD w = ui.WaitForm<FCE33STD>();
                Assert.Equal("CE33   v. 1.10", w.Text);
                // The stand-in's tables start blank, unlike the program's defaults.
                Assert.Equal(0, Find<CBox>(w, "TxTempoSir").Value);
                Assert.True(Find<Button>(w, "BtnScrivi").Enabled);
                // An empty radio slot labels its learn button Apprendi; once a code has been
                // learned it reads Elimina.
                Assert.Equal("Apprendi", Find<Button>(Find<SensRadio>(w, "sensRadio1"), "BTNElimina").Text);
                w.Close();
            }
        });

        [Fact]
        public void WrittenEditsAreReadBackAfterReconnecting() => Run(ui =>
        {
            using (var panel = new PanelStandIn())
            {
                FCE33STD w = ConnectBluetooth(ui);
                Find<CBox>(w, "TxTempoSir").Value = 120;
                Find<CheckBox>(w, "CBBeep").Checked = true;
                Find<TextBox>(w, "Passw").Text = "4321";
                Find<TextBox>(Find<SensFilo>(w, "sensFilo2"), "TDescr").Text = "Finestra";
                Find<TextBox>(Find<Inseritore>(w, "inseritore4"), "TDescr").Text = "Tastiera";
                Find<CheckBox>(Find<Modem>(w, "modem1"), "CBNum").Checked = true;
                Find<TextBox>(Find<Modem>(w, "modem1"), "NTel").Text = "3331234567";
                Click(w, "BtnScrivi");
                Assert.Equal("Configurazione scritta in centrale.", ui.Messages.Last().Split('|')[1]);
                w.Close();

                w = ConnectBluetooth(ui, "4321", Application.OpenForms.OfType<MainForm>().Single());
                Assert.Equal(120, Find<CBox>(w, "TxTempoSir").Value);
                Assert.True(Find<CheckBox>(w, "CBBeep").Checked);
                Assert.Equal("Finestra", Find<SensFilo>(w, "sensFilo2").Descr);
                Assert.Equal("Tastiera", Find<Inseritore>(w, "inseritore4").Descr);
                Assert.Equal("3331234567", Find<Modem>(w, "modem1").Telefono);
                Assert.True(Find<Modem>(w, "modem1").AbilNumero);
                w.Close();
            }
        });

        [Fact]
        public void LearnedDevicesShowTheirCodesAndADuplicateIsRefused() => Run(ui =>
        {
            using (var panel = new PanelStandIn())
            {
                FCE33STD w = ConnectBluetooth(ui);
                SensRadio radio = Find<SensRadio>(w, "sensRadio3");
                Learn(ui, panel, radio, "A1B2C3");
                Assert.Equal("A1B2C3", radio.CodRadio);
                Assert.Equal("Elimina", Find<Button>(radio, "BTNElimina").Text);
                Inseritore fob = Find<Inseritore>(w, "inseritore1");
                Learn(ui, panel, fob, "C0FFEE");
                Assert.Equal("C0FFEE", fob.CodRadio);
                SensBidirez bidirez = Find<SensBidirez>(w, "sensBidirez2");
                Learn(ui, panel, bidirez, "102030");
                Assert.Equal("102030", bidirez.CodRadio);

                ui.Messages.Clear();
                Learn(ui, panel, Find<SensRadio>(w, "sensRadio4"), "A1B2C3");
                Assert.Equal("Attenzione|Codice radio già appreso in questa sessione!", ui.Messages.Single());
                Assert.Equal("", Find<SensRadio>(w, "sensRadio4").CodRadio);
                w.Close();
            }
        });

        [Fact]
        public void SensorTestCountsATrippedSensor() => Run(ui =>
        {
            using (var panel = new PanelStandIn())
            {
                FCE33STD w = ConnectBluetooth(ui);
                Learn(ui, panel, Find<SensRadio>(w, "sensRadio2"), "5A6B7C");
                Click(w, "BtnAvviaTest");
                panel.WaitOutput("sensor test on");
                TestControl cella = All(w).OfType<TestControl>().Single(c => c.NumSens == 1);
                panel.Type("1 1");
                panel.Type("1 1");
                ui.WaitFor(() => cella.Allarm == 2);
                Assert.Equal("2", Find<Label>(cella, "LVolte").Text);
                Click(w, "BtnFermaTest");
                panel.WaitOutput("sensor test off");
                Assert.True(Find<Button>(w, "BtnAvviaTest").Enabled);
                w.Close();
            }
        });

        [Fact]
        public void SerialBridgeOpensThePanelWindow() => Run(ui =>
        {
            using (var panel = new PanelStandIn())
            {
                MainForm main = ui.Start();
                main.Show();
                Find<RadioButton>(main, "RB232").Checked = true;
                // The test waits until the SerialLink path exists, then refreshes the port list so
                // that path can be selected.
                ui.WaitFor(() => File.Exists(PanelStandIn.SerialLink));
                Click(main, "BtnRefresh");
                Find<ComboBox>(main, "CBListaComm").SelectedItem = PanelStandIn.SerialLink;
                Click(main, "BtnConnect");
                FCE33STD w = ui.WaitForm<FCE33STD>();
                Assert.Equal("CE33   v. 1.10", w.Text);
                Assert.Equal(0, Find<CBox>(w, "TxTempoSir").Value);
                w.Close();
            }
        });

        [Fact]
        public void SirenAndModemTestsAnswer() => Run(ui =>
        {
            using (var panel = new PanelStandIn())
            {
                FCE33STD w = ConnectBluetooth(ui);
                ui.Messages.Clear();
                Click(w, "BtnTestSirene");
                Click(w, "BtnTestSireneFilo");
                Click(w, "BtnTestModem");
                Assert.Equal(3, ui.Messages.Count(m => m.EndsWith("|Test eseguito.")));
                w.Close();
            }
        });
    }
}
