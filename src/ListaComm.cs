/*
 * A control that lists the computer's serial port names in a sorted drop-down and exposes the
 * selected one through Porta, with InError set when none exist. The refresh button reloads the
 * list.
 */
namespace CECommunicator
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;

    public class ListaComm : UserControl
    {
        /// <summary>
        /// MainForm checks this before opening the cable connection.
        /// </summary>
        public bool InError;
        public string Porta;
        private IContainer components;
        private Label label1;
        private ComboBox CBListaComm;
        private Button BtnRefresh;

        public ListaComm()
        {
            InitializeComponent();
            LoadComm();
        }

        /// <summary>
        /// InError starts true and is cleared only when ports exist. Selecting index 0 raises
        /// SelectedIndexChanged, which sets Porta; with no ports, Porta keeps its previous value.
        /// </summary>
        public void LoadComm()
        {
            CBListaComm.Items.Clear();
            CBListaComm.Sorted = true;
            string[] portNames = SerialPort.GetPortNames();
            InError = true;
            if (portNames.Count() > 0)
            {
                InError = false;
                CBListaComm.Items.AddRange(portNames);
                CBListaComm.SelectedIndex = 0;
            }
        }

        private void CBListaComm_SelectedIndexChanged(object sender, EventArgs e)
        {
            Porta = CBListaComm.Text;
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            LoadComm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (ListaComm));
            label1 = new Label();
            CBListaComm = new ComboBox();
            BtnRefresh = new Button();
            SuspendLayout();
            componentResourceManager.ApplyResources(label1, "label1");
            label1.Name = "label1";
            CBListaComm.DropDownStyle = ComboBoxStyle.DropDownList;
            componentResourceManager.ApplyResources(CBListaComm, "CBListaComm");
            CBListaComm.FormattingEnabled = true;
            CBListaComm.Name = "CBListaComm";
            CBListaComm.SelectedIndexChanged += CBListaComm_SelectedIndexChanged;
            BtnRefresh.Image = Properties.Resources.refresh;
            componentResourceManager.ApplyResources(BtnRefresh, "BtnRefresh");
            BtnRefresh.Name = "BtnRefresh";
            BtnRefresh.UseVisualStyleBackColor = true;
            BtnRefresh.Click += BtnRefresh_Click;
            componentResourceManager.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(BtnRefresh);
            Controls.Add(label1);
            Controls.Add(CBListaComm);
            Name = nameof(ListaComm);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
