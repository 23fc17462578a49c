/*
 * Drives the off-line panel window through the real start window, on the UI thread that Ui.Run
 * provides. OpenOffLine is the shared entry: it selects Off line, presses Connetti and waits for
 * the panel window. The tests then check its defaults, a save and reopen, an older file with keys
 * stripped, a binary .303 import, and closing or exiting. File names go through ui.Files, which
 * Ui.Answer types into the next file dialog; each message box it dismisses is recorded in
 * ui.Messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CECommunicator.Tests.Ui;

namespace CECommunicator.Tests
{
    public class OffLineTests
    {
        /// <summary>Start window: Off line, then Connetti; returns the panel window.</summary>
        internal static FCE33STD OpenOffLine(Ui ui, out MainForm main)
        {
            // ui.Start records the window so that Run can unhook its handler from the static
            // connect timer after the test.
            main = ui.Start();
            main.Show();
            Find<RadioButton>(main, "RBOffLine").Checked = true;
            Click(main, "BtnConnect");
            // WaitForm pumps the message loop until a visible FCE33STD exists, so the connect
            // click has time to open it.
            return ui.WaitForm<FCE33STD>();
        }

        [Fact]
        public void OffLineWindowShowsTheDefaults() => Run(ui =>
        {
            FCE33STD w = OpenOffLine(ui, out MainForm main);

            Assert.Equal("CE33   OFF LINE", w.Text);
            // The start window stays hidden while the panel window is open;
            // ClosingShowsTheStartWindow checks that it comes back.
            Assert.False(main.Visible);
            Assert.Equal("Sens.radio1", Find<TextBox>(w.Controls.Find("sensRadio1", true)[0], "TDescr").Text);
            Assert.Equal("Zona Filo 1", Find<SensFilo>(w, "sensFilo1").Descr);
            Assert.Equal("Per.Bidirez.16", Find<SensBidirez>(w, "sensBidirez16").Descr);
            Assert.Equal("Inseritore 1", Find<Inseritore>(w, "inseritore1").Descr);
            // An empty slot shows dashes on its button; the import test expects "Elimina" on a
            // sensor that has a learned code.
            Assert.Equal("--------", Find<Button>(Find<SensRadio>(w, "sensRadio30"), "BTNElimina").Text);
            Assert.Equal(180, Find<CBox>(w, "TxTempoSir").Value);
            Assert.False(Find<Button>(w, "BtnScrivi").Enabled);
        });

        [Fact]
        public void SavedFileBringsBackTheEditsAfterTheDefaults() => Run(ui =>
        {
            // A fresh GUID name keeps runs from reading each other's files.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ce33");
            FCE33STD w = OpenOffLine(ui, out _);
            Find<CheckBox>(w, "CBChime").Checked = true;
            Find<CBox>(w, "TxTempoSir").Value = 60;
            Find<TextBox>(Find<SensRadio>(w, "sensRadio2"), "TDescr").Text = "Porta ingresso";
            Find<CheckBox>(Find<Modem>(w, "modem3"), "CBNum").Checked = true;
            Find<TextBox>(Find<Modem>(w, "modem3"), "NTel").Text = "0612345";

            ui.Files.Enqueue(file);
            Click(w, "BtnSalva");
            Assert.True(File.Exists(file));
            // Defaults are restored before reopening, so the asserts after BtnApri can only pass
            // if the values come from the file.
            Click(w, "BtnDefault");
            Assert.False(Find<CheckBox>(w, "CBChime").Checked);
            Assert.Equal("Sens.radio2", Find<SensRadio>(w, "sensRadio2").Descr);

            ui.Files.Enqueue(file);
            Click(w, "BtnApri");
            Assert.True(Find<CheckBox>(w, "CBChime").Checked);
            Assert.Equal(60, Find<CBox>(w, "TxTempoSir").Value);
            Assert.Equal("Porta ingresso", Find<SensRadio>(w, "sensRadio2").Descr);
            Assert.Equal("0612345", Find<Modem>(w, "modem3").Telefono);
            Assert.True(Find<Modem>(w, "modem3").AbilNumero);
            // An untouched sensor keeps its default, which shows that loading does not shift
            // values between slots.
            Assert.Equal("Sens.radio3", Find<SensRadio>(w, "sensRadio3").Descr);
            // Ui.Answer records every message box it dismisses, and the save and open together
            // must produce exactly two.
            Assert.Equal(2, ui.Messages.Count);
            File.Delete(file);
        });

        [Fact]
        public void OlderFileWithoutTheNewerKeysStillOpens() => Run(ui =>
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ce33");
            FCE33STD w = OpenOffLine(ui, out _);
            Find<CheckBox>(w, "CBTeleAll").Checked = true;
            Find<CheckBox>(w, "CBChime").Checked = true;
            ui.Files.Enqueue(file);
            Click(w, "BtnSalva");
            // Dropping every line that starts with NW_ or AvvisiSMS imitates an older file;
            // CBTeleAll must come back unchecked while CBChime is still restored.
            File.WriteAllLines(file, File.ReadAllLines(file).Where(l => !l.StartsWith("NW_") && !l.StartsWith("AvvisiSMS")));

            ui.Files.Enqueue(file);
            Click(w, "BtnApri");
            Assert.False(Find<CheckBox>(w, "CBTeleAll").Checked);
            Assert.True(Find<CheckBox>(w, "CBChime").Checked);
            Assert.Equal("Sens.radio30", Find<SensRadio>(w, "sensRadio30").Descr);
            File.Delete(file);
        });

        /// <summary>
        /// A .303 file laid out as LoadOldConfigFromFile reads it: 304 unused bytes, 33 flag bytes,
        /// 122 settings, 85 messages, 50 sensors of 40, 16 keyfobs of 21, 8 numbers of 26, 79 and
        /// 139 CID bytes, 2 x 19 events of 4.
        /// </summary>
        [Fact]
        public void ImportedOldFileShowsItsValues() => Run(ui =>
        {
            // Offsets follow the layout: sensors start at 304+33+122+85 = 544, keyfobs at 544+2000
            // = 2544, numbers at 2544+336 = 2880.
            var data = new byte[304 + 33 + 122 + 85 + 50 * 40 + 16 * 21 + 8 * 26 + 79 + 139 + 38 * 4];
            int flags = 304, sensors = flags + 33 + 122 + 85, keyfobs = sensors + 50 * 40, numbers = keyfobs + 16 * 21;
            data[flags + 0] = 1;                      // chime
            data[flags + 30] = 120;                   // siren time
            // Index 4 counted from zero is the fifth sensor, so s = 544+160 = 704.
            int s = sensors + 40 * 4;                 // radio sensor 5
            data[s] = 1;                              // active
            // A length of 5 matches the five characters written from s+12.
            data[s + 11] = 5;
            for (int i = 0; i < 5; i++)
                data[s + 12 + i] = (byte)"Porta"[i];
            // These three bytes read back as the hex text "A1B2C3", and the sensor then counts as
            // learned.
            data[s + 37] = 0xA1; data[s + 38] = 0xB2; data[s + 39] = 0xC3;
            // Keyfob 2 starts 21 bytes in; bytes 18 and 20 are set and 19 stays zero, which gives
            // "120034".
            data[keyfobs + 21 + 18] = 0x12; data[keyfobs + 21 + 20] = 0x34;   // keyfob 2 code
            data[numbers] = 1;                         // number 1 enabled
            // A count of 3 matches the digits written at offsets 11 to 13, which read back as
            // "112".
            data[numbers + 10] = 3;
            data[numbers + 11] = (byte)'1'; data[numbers + 12] = (byte)'1'; data[numbers + 13] = (byte)'2';
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".303");
            File.WriteAllBytes(file, data);

            FCE33STD w = OpenOffLine(ui, out _);
            ui.Files.Enqueue(file);
            Click(w, "BtnImporta");

            Assert.True(Find<CheckBox>(w, "CBChime").Checked);
            Assert.Equal(120, Find<CBox>(w, "TxTempoSir").Value);
            SensRadio r = Find<SensRadio>(w, "sensRadio5");
            Assert.Equal("Porta", r.Descr);
            Assert.Equal("A1B2C3", r.CodRadio);
            Assert.True(r.Appreso);
            Assert.True(Find<RadioButton>(r, "RBIstantaneo").Checked);
            Assert.Equal("Elimina", Find<Button>(r, "BTNElimina").Text);
            Assert.Equal("120034", Find<Inseritore>(w, "inseritore2").CodRadio);
            Assert.Equal("112", Find<Modem>(w, "modem1").Telefono);
            File.Delete(file);
        });

        [Fact]
        public void ClosingShowsTheStartWindow() => Run(ui =>
        {
            FCE33STD w = OpenOffLine(ui, out MainForm main);
            w.Close();
            Assert.True(main.Visible);
        });

        [Fact]
        public void ExitEndsTheProgram() => Run(ui =>
        {
            // As the program runs it: Application.Run returns only when the program ends.
            MainForm main = ui.Start();
            // Polls every 100 ms for the visible panel window, and stops before clicking Esci so
            // the click happens only once.
            var exit = new Timer { Interval = 100 };
            exit.Tick += (s, e) =>
            {
                foreach (FCE33STD f in Application.OpenForms.OfType<FCE33STD>().Where(f => f.Visible).ToArray())
                {
                    exit.Stop();
                    Click(f, "BtnEsci");
                }
            };
            // Connecting from Shown means the message loop that Application.Run starts is already
            // pumping.
            main.Shown += (s, e) =>
            {
                Find<RadioButton>(main, "RBOffLine").Checked = true;
                Click(main, "BtnConnect");
                exit.Start();
            };
            // Run blocks until Esci ends the program, so reaching the assert shows that the exit
            // path has marked the start window with DaChiudere.
            Application.Run(main);
            Assert.True(main.DaChiudere);
        });
    }
}
