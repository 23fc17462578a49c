/*
 * A fixed, topmost dialog without a control box that shows a caption and a progress bar, driven by
 * callers through Tipo, Valore and Descr.
 */
namespace CECommunicator
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ProgBar : Form
    {
        private IContainer components;
        private ProgressBar PBar;
        private Label Lbl;

        public ProgressBarStyle Tipo
        {
            set => PBar.Style = value;
        }

        /// <summary>
        /// Values outside the bar's Minimum to Maximum range throw.
        /// </summary>
        public int Valore
        {
            get => PBar.Value;
            set => PBar.Value = value;
        }

        /// <summary>
        /// Refresh repaints the label at once, so new text shows even while the UI thread stays
        /// busy.
        /// </summary>
        public string Descr
        {
            get => Lbl.Text;
            set
            {
                Lbl.Text = value;
                Lbl.Refresh();
            }
        }

        public ProgBar()
        {
            InitializeComponent();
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
            PBar = new ProgressBar();
            Lbl = new Label();
            SuspendLayout();
            PBar.Location = new Point(36, 54);
            PBar.Name = nameof(PBar);
            PBar.Size = new Size(516, 23);
            PBar.TabIndex = 0;
            Lbl.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            Lbl.Location = new Point(36, 17);
            Lbl.Name = nameof(Lbl);
            Lbl.Size = new Size(516, 23);
            Lbl.TabIndex = 1;
            Lbl.Text = ".";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(byte.MaxValue, 224, 192);
            ClientSize = new Size(589, 107);
            ControlBox = false;
            Controls.Add(Lbl);
            Controls.Add(PBar);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = nameof(ProgBar);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
