/*
 * Provides a one-row editor for a numbered entry: a description box plus toggle buttons for alert,
 * 24 ore, mode (disabled, instant, delayed), area (total, partial, external) and notification
 * options. Each property setter stores a backing field and pushes the value to its control, but
 * getters return only the backing field. UI edits therefore show through the properties only after
 * SaveValori copies the controls back. CheckedChanged handlers route to SetControl, which
 * recomputes font, visibility and background colour from the control states.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CECommunicator
{
    public class SensFilo : UserControl
    {
        /// <summary>
        /// Kept from the constructor; only its ToolTip1 is used here.
        /// </summary>
        private C_oApp oApp;
        /// <summary>
        /// Shown in LblNum without padding, so 7 displays as "7" although the designer text is
        /// "00".
        /// </summary>
        public int Numero
        {
            get
            {
                return _numero;
            }
            set
            {
                _numero = value;
                LblNum.Text = value.ToString();

            }
        }
        /// <summary>
        /// The setter trims trailing spaces while SaveValori pads to TDescr.MaxLength (25), so
        /// setting "Porta" and then saving yields "Porta" followed by 20 spaces.
        /// </summary>
        public string Descr
        {
            get
            {
                return _Descr;
            }
            set
            {
                _Descr = value.TrimEnd();
                TDescr.Text = _Descr;

            }
        }
        public bool Allert
        {
            get
            {
                return _Allert;
            }
            set
            {
                _Allert = value;
                CBAllert.Checked = value;
            }
        }
        public bool Tamper
        {
            get
            {
                return _Tamper;
            }
            set
            {
                _Tamper = value;
                CB24ore.Checked = value;
            }
        }
        /// <summary>
        /// Each mode property mirrors one radio button. Setting one true lets the group uncheck its
        /// siblings in the UI, but the siblings' backing fields keep their old values until
        /// SaveValori runs.
        /// </summary>
        public bool Disabilitato
        {
            get
            {
                return _Disabilitato;
            }
            set
            {
                _Disabilitato = value;
                RBDisabilitato.Checked = value;
            }
        }
        public bool Istantaneo
        {
            get
            {
                return _Istantaneo;
            }
            set
            {
                _Istantaneo = value;
                RBIstantaneo.Checked = value;
            }
        }
        public bool Ritardato
        {
            get
            {
                return _Ritardato;
            }
            set
            {
                _Ritardato = value;
                RBRitardato.Checked = value;
            }
        }
        public bool Totale
        {
            get
            {
                return _Totale;
            }
            set
            {
                _Totale = value;
                RBTotale.Checked = value;
            }
        }
        public bool Parziale
        {
            get
            {
                return _Parziale;
            }
            set
            {
                _Parziale = value;
                RBParziale.Checked = value;
            }
        }
        public bool Esterno
        {
            get
            {
                return _Esterno;
            }
            set
            {
                _Esterno = value;
                RBEsterno.Checked = value;
            }
        }
        public bool AvvSMS
        {
            get
            {
                return _AvvSMS;
            }
            set
            {
                _AvvSMS = value;
                CBSms.Checked = value;
            }
        }
        public bool AvvVocali
        {
            get
            {
                return _AvvVocali;
            }
            set
            {
                _AvvVocali = value;
                CBVocali.Checked = value;
            }
        }
        /// <summary>
        /// Setting Sirena or Suoneria true fires the exclusion handlers below, which clear the
        /// other checkbox in the UI but not its field.
        /// </summary>
        public bool Sirena
        {
            get
            {
                return _Sirena;
            }
            set
            {
                _Sirena = value;
                CBSirena.Checked = value;
            }
        }
        public bool Suoneria
        {
            get
            {
                return _Suoneria;
            }
            set
            {
                _Suoneria = value;
                CBSuoneria.Checked = value;
            }
        }
        /// <summary>
        /// Backing fields read by the getters; they change only through the setters or SaveValori.
        /// </summary>
        private int _numero;
        private string _Descr;
        private bool _Allert;
        private bool _Tamper;
        private bool _Disabilitato;
        private bool _Istantaneo;
        private bool _Ritardato;
        private bool _Totale;
        private bool _Parziale;
        private bool _Esterno;
        private bool _AvvSMS;
        private bool _AvvVocali;
        private bool _Sirena;
        private bool _Suoneria;
        /// <summary>
        /// FontNorm is the designer font of TDescr; FontStrik is a strikeout copy of it, created in
        /// the constructor and disposed in Dispose.
        /// </summary>
        private Font FontNorm;
        private Font FontStrik;
        /// <summary>
        /// InitializeComponent must run first, since every control field is null before it, and the
        /// fonts are captured from TDescr afterwards. Totale, Parziale and Esterno share one
        /// tooltip text.
        /// </summary>
        public SensFilo(C_oApp Ca)
        {
            InitializeComponent();
            oApp = Ca;
            FontNorm = TDescr.Font; 
            FontStrik = new Font(TDescr.Font, FontStyle.Strikeout);
            oApp.ToolTip1.SetToolTip(this.TDescr, LocRM.GetString("String91"));
            oApp.ToolTip1.SetToolTip(this.CBAllert, LocRM.GetString("String104"));
            oApp.ToolTip1.SetToolTip(this.CB24ore, LocRM.GetString("String103"));
            oApp.ToolTip1.SetToolTip(this.RBTotale, LocRM.GetString("String92"));
            oApp.ToolTip1.SetToolTip(this.RBParziale, LocRM.GetString("String92"));
            oApp.ToolTip1.SetToolTip(this.RBEsterno, LocRM.GetString("String92"));
            oApp.ToolTip1.SetToolTip(this.RBDisabilitato, LocRM.GetString("String95"));
            oApp.ToolTip1.SetToolTip(this.RBIstantaneo, LocRM.GetString("String96"));
            oApp.ToolTip1.SetToolTip(this.RBRitardato, LocRM.GetString("String97"));
            oApp.ToolTip1.SetToolTip(this.CBSms, LocRM.GetString("String98"));
            oApp.ToolTip1.SetToolTip(this.CBVocali, LocRM.GetString("String99"));
            oApp.ToolTip1.SetToolTip(this.CBSirena, LocRM.GetString("String100"));
            oApp.ToolTip1.SetToolTip(this.CBSuoneria, LocRM.GetString("String101"));
     


        }
        /// <summary>
        /// Copies the current control states into the backing fields; call it before reading the
        /// properties if the user may have edited the row.
        /// </summary>
        public void SaveValori()
        {
            _Descr = TDescr.Text.PadRight(TDescr.MaxLength);
            _Allert = this.CBAllert.Checked;
            _Tamper = this.CB24ore.Checked;
            _Disabilitato = this.RBDisabilitato.Checked;
            _Istantaneo = this.RBIstantaneo.Checked;
            _Ritardato = this.RBRitardato.Checked;
            _Totale = this.RBTotale.Checked;
            _Parziale = this.RBParziale.Checked;
            _Esterno = this.RBEsterno.Checked;
            _AvvSMS = CBSms.Checked;
            _AvvVocali = CBVocali.Checked;
            _Sirena = CBSirena.Checked;
            _Suoneria = CBSuoneria.Checked;
        }
        /// <summary>
        /// RadioButton CheckedChanged fires on both check and uncheck, so this single handler also
        /// covers switching from Esterno to Totale or Parziale, which have no handler.
        /// </summary>
        private void RBEsterno_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }
        /// <summary>
        /// Grey system colour when disabled, otherwise Constants.ColorAcquisito.
        /// </summary>
        public void SetBackColor()
        {
            if (RBDisabilitato.Checked)
                this.BackColor = System.Drawing.SystemColors.Control;
            else
                this.BackColor = Constants.ColorAcquisito;
        }
        /// <summary>
        /// Derives the layout from the controls, not the backing fields. For example, with 24 ore
        /// checked and Esterno unchecked, Alert, Ritardato and the area group hide and the
        /// notification group shows. With neither checked, the notification group hides.
        /// </summary>
        public void SetControl()
        {
            if (RBDisabilitato.Checked)
            {
                TDescr.Font = FontStrik;
            }
            else
            {
                TDescr.Font = FontNorm;
            }
            CBAllert.Visible = !CB24ore.Checked;
            RBRitardato.Visible = !CB24ore.Checked;
            GBox2.Visible = !CB24ore.Checked;
            GBox3.Visible = (RBEsterno.Checked | CB24ore.Checked);
            // Height is forced to 102 on every call, whichever groups are hidden.
            this.Height = 102;

            SetBackColor();
        }

        /// <summary>
        /// All three mode buttons call SetControl, so switching between two of them runs it twice:
        /// once for the uncheck and once for the check.
        /// </summary>
        private void RBDisabilitato_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }
        private void RBIstantaneo_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }
        private void RBRitardato_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }
        private void CB24ore_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        /// <summary>
        /// Sirena and Suoneria are mutually exclusive: checking one clears the other, whose own
        /// handler then sees it unchecked and stops there.
        /// </summary>
        private void CBSirena_CheckedChanged(object sender, EventArgs e)
        {
            if (CBSirena.Checked)
            {
                CBSuoneria.Checked = false;
            }
        }

        private void CBSuoneria_CheckedChanged(object sender, EventArgs e)
        {
            if (CBSuoneria.Checked)
            {
                CBSirena.Checked = false;
            }
        }
        private void CBNum_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();

        }

        private System.ComponentModel.IContainer components = null;
        private TextBox TDescr;
        private CheckBox CBAllert;
        private CheckBox CB24ore;
        private GroupBox GBox1;
        private RadioButton RBRitardato;
        private RadioButton RBIstantaneo;
        private RadioButton RBDisabilitato;
        private GroupBox GBox2;
        private RadioButton RBEsterno;
        private RadioButton RBParziale;
        private RadioButton RBTotale;
        private CheckBox CBSms;
        private CheckBox CBVocali;
        private CheckBox CBSuoneria;
        private CheckBox CBSirena;
        private GroupBox GBox3;
        private Label LblNum;

        /// <summary>
        /// FontStrik is released here because it was created in the constructor rather than through
        /// the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing) FontStrik.Dispose();
        }

        /// <summary>
        /// RBDisabilitato and RBTotale start checked, and TDescr.MaxLength of 25 sets the padding
        /// in SaveValori. Checked is set before the handlers are attached, so SetControl does not
        /// run during construction and the backing fields stay false.
        /// </summary>
        private void InitializeComponent()
        {
            this.TDescr = new TextBox();
            this.CBAllert = new CheckBox();
            this.CB24ore = new CheckBox();
            this.GBox1 = new GroupBox();
            this.RBRitardato = new RadioButton();
            this.RBIstantaneo = new RadioButton();
            this.RBDisabilitato = new RadioButton();
            this.GBox2 = new GroupBox();
            this.RBEsterno = new RadioButton();
            this.RBParziale = new RadioButton();
            this.RBTotale = new RadioButton();
            this.CBSms = new CheckBox();
            this.CBVocali = new CheckBox();
            this.CBSuoneria = new CheckBox();
            this.CBSirena = new CheckBox();
            this.GBox3 = new GroupBox();
            this.LblNum = new Label();
            this.GBox1.SuspendLayout();
            this.GBox2.SuspendLayout();
            this.GBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // TDescr
            // 
            this.TDescr.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TDescr.Location = new Point(45, 6);
            this.TDescr.MaxLength = 25;
            this.TDescr.Name = "TDescr";
            this.TDescr.Size = new Size(189, 23);
            this.TDescr.TabIndex = 42;
            // 
            // CBAllert
            // 
            this.CBAllert.Appearance = Appearance.Button;
            this.CBAllert.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBAllert.FlatStyle = FlatStyle.Flat;
            this.CBAllert.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBAllert.Location = new Point(304, 5);
            this.CBAllert.Name = "CBAllert";
            this.CBAllert.Size = new Size(66, 24);
            this.CBAllert.TabIndex = 39;
            this.CBAllert.Text = "Alert";
            this.CBAllert.TextAlign = ContentAlignment.MiddleCenter;
            this.CBAllert.UseVisualStyleBackColor = true;
            // 
            // CB24ore
            // 
            this.CB24ore.Appearance = Appearance.Button;
            this.CB24ore.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CB24ore.FlatStyle = FlatStyle.Flat;
            this.CB24ore.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CB24ore.Location = new Point(374, 6);
            this.CB24ore.Name = "CB24ore";
            this.CB24ore.Size = new Size(66, 24);
            this.CB24ore.TabIndex = 44;
            this.CB24ore.Text = "24 ore";
            this.CB24ore.TextAlign = ContentAlignment.MiddleCenter;
            this.CB24ore.UseVisualStyleBackColor = true;
            this.CB24ore.CheckedChanged += new EventHandler(this.CB24ore_CheckedChanged);
            // 
            // GBox1
            // 
            this.GBox1.Controls.Add(this.RBRitardato);
            this.GBox1.Controls.Add(this.RBIstantaneo);
            this.GBox1.Controls.Add(this.RBDisabilitato);
            this.GBox1.Location = new Point(42, 31);
            this.GBox1.Name = "GBox1";
            this.GBox1.Size = new Size(250, 37);
            this.GBox1.TabIndex = 45;
            this.GBox1.TabStop = false;
            // 
            // RBRitardato
            // 
            this.RBRitardato.Appearance = Appearance.Button;
            this.RBRitardato.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBRitardato.FlatStyle = FlatStyle.Flat;
            this.RBRitardato.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBRitardato.Location = new Point(171, 9);
            this.RBRitardato.Name = "RBRitardato";
            this.RBRitardato.Size = new Size(73, 24);
            this.RBRitardato.TabIndex = 2;
            this.RBRitardato.Text = "Ritardato";
            this.RBRitardato.TextAlign = ContentAlignment.MiddleCenter;
            this.RBRitardato.UseVisualStyleBackColor = true;
            this.RBRitardato.CheckedChanged += new EventHandler(this.RBRitardato_CheckedChanged);
            // 
            // RBIstantaneo
            // 
            this.RBIstantaneo.Appearance = Appearance.Button;
            this.RBIstantaneo.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBIstantaneo.FlatStyle = FlatStyle.Flat;
            this.RBIstantaneo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBIstantaneo.Location = new Point(88, 9);
            this.RBIstantaneo.Name = "RBIstantaneo";
            this.RBIstantaneo.Size = new Size(80, 24);
            this.RBIstantaneo.TabIndex = 1;
            this.RBIstantaneo.Text = "Istantaneo";
            this.RBIstantaneo.TextAlign = ContentAlignment.MiddleCenter;
            this.RBIstantaneo.UseVisualStyleBackColor = true;
            this.RBIstantaneo.CheckedChanged += new EventHandler(this.RBIstantaneo_CheckedChanged);
            // 
            // RBDisabilitato
            // 
            this.RBDisabilitato.Appearance = Appearance.Button;
            this.RBDisabilitato.Checked = true;
            this.RBDisabilitato.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBDisabilitato.FlatStyle = FlatStyle.Flat;
            this.RBDisabilitato.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBDisabilitato.Location = new Point(5, 9);
            this.RBDisabilitato.Name = "RBDisabilitato";
            this.RBDisabilitato.Size = new Size(80, 24);
            this.RBDisabilitato.TabIndex = 0;
            this.RBDisabilitato.TabStop = true;
            this.RBDisabilitato.Text = "Disabilitato";
            this.RBDisabilitato.TextAlign = ContentAlignment.MiddleCenter;
            this.RBDisabilitato.UseVisualStyleBackColor = true;
            this.RBDisabilitato.CheckedChanged += new EventHandler(this.RBDisabilitato_CheckedChanged);
            // 
            // GBox2
            // 
            this.GBox2.Controls.Add(this.RBEsterno);
            this.GBox2.Controls.Add(this.RBParziale);
            this.GBox2.Controls.Add(this.RBTotale);
            this.GBox2.Location = new Point(296, 31);
            this.GBox2.Name = "GBox2";
            this.GBox2.Size = new Size(221, 37);
            this.GBox2.TabIndex = 46;
            this.GBox2.TabStop = false;
            // 
            // RBEsterno
            // 
            this.RBEsterno.Appearance = Appearance.Button;
            this.RBEsterno.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBEsterno.FlatStyle = FlatStyle.Flat;
            this.RBEsterno.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBEsterno.Location = new Point(148, 9);
            this.RBEsterno.Name = "RBEsterno";
            this.RBEsterno.Size = new Size(66, 24);
            this.RBEsterno.TabIndex = 2;
            this.RBEsterno.Text = "Esterno";
            this.RBEsterno.TextAlign = ContentAlignment.MiddleCenter;
            this.RBEsterno.UseVisualStyleBackColor = true;
            this.RBEsterno.CheckedChanged += new EventHandler(this.RBEsterno_CheckedChanged);
            // 
            // RBParziale
            // 
            this.RBParziale.Appearance = Appearance.Button;
            this.RBParziale.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBParziale.FlatStyle = FlatStyle.Flat;
            this.RBParziale.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBParziale.Location = new Point(78, 9);
            this.RBParziale.Name = "RBParziale";
            this.RBParziale.Size = new Size(66, 24);
            this.RBParziale.TabIndex = 1;
            this.RBParziale.Text = "Parziale";
            this.RBParziale.TextAlign = ContentAlignment.MiddleCenter;
            this.RBParziale.UseVisualStyleBackColor = true;
            // 
            // RBTotale
            // 
            this.RBTotale.Appearance = Appearance.Button;
            this.RBTotale.Checked = true;
            this.RBTotale.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.RBTotale.FlatStyle = FlatStyle.Flat;
            this.RBTotale.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RBTotale.Location = new Point(8, 9);
            this.RBTotale.Name = "RBTotale";
            this.RBTotale.Size = new Size(66, 24);
            this.RBTotale.TabIndex = 0;
            this.RBTotale.TabStop = true;
            this.RBTotale.Text = "Totale";
            this.RBTotale.TextAlign = ContentAlignment.MiddleCenter;
            this.RBTotale.UseVisualStyleBackColor = true;
            // 
            // CBSms
            // 
            this.CBSms.Appearance = Appearance.Button;
            this.CBSms.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBSms.FlatStyle = FlatStyle.Flat;
            this.CBSms.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBSms.Location = new Point(6, 9);
            this.CBSms.Name = "CBSms";
            this.CBSms.Size = new Size(84, 24);
            this.CBSms.TabIndex = 47;
            this.CBSms.Text = "Avvisi SMS";
            this.CBSms.TextAlign = ContentAlignment.MiddleCenter;
            this.CBSms.UseVisualStyleBackColor = true;
            // 
            // CBVocali
            // 
            this.CBVocali.Appearance = Appearance.Button;
            this.CBVocali.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBVocali.FlatStyle = FlatStyle.Flat;
            this.CBVocali.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBVocali.Location = new Point(96, 9);
            this.CBVocali.Name = "CBVocali";
            this.CBVocali.Size = new Size(84, 24);
            this.CBVocali.TabIndex = 48;
            this.CBVocali.Text = "Avvisi Vocali";
            this.CBVocali.TextAlign = ContentAlignment.MiddleCenter;
            this.CBVocali.UseVisualStyleBackColor = true;
            // 
            // CBSuoneria
            // 
            this.CBSuoneria.Appearance = Appearance.Button;
            this.CBSuoneria.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBSuoneria.FlatStyle = FlatStyle.Flat;
            this.CBSuoneria.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBSuoneria.Location = new Point(276, 9);
            this.CBSuoneria.Name = "CBSuoneria";
            this.CBSuoneria.Size = new Size(84, 24);
            this.CBSuoneria.TabIndex = 50;
            this.CBSuoneria.Text = "Suoneria";
            this.CBSuoneria.TextAlign = ContentAlignment.MiddleCenter;
            this.CBSuoneria.UseVisualStyleBackColor = true;
            this.CBSuoneria.CheckedChanged += new EventHandler(this.CBSuoneria_CheckedChanged);
            // 
            // CBSirena
            // 
            this.CBSirena.Appearance = Appearance.Button;
            this.CBSirena.FlatAppearance.CheckedBackColor = Color.FromArgb(128, 255, 128);
            this.CBSirena.FlatStyle = FlatStyle.Flat;
            this.CBSirena.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CBSirena.Location = new Point(186, 9);
            this.CBSirena.Name = "CBSirena";
            this.CBSirena.Size = new Size(84, 24);
            this.CBSirena.TabIndex = 49;
            this.CBSirena.Text = "Sirena";
            this.CBSirena.TextAlign = ContentAlignment.MiddleCenter;
            this.CBSirena.UseVisualStyleBackColor = true;
            this.CBSirena.CheckedChanged += new EventHandler(this.CBSirena_CheckedChanged);
            // 
            // GBox3
            // 
            this.GBox3.Controls.Add(this.CBSuoneria);
            this.GBox3.Controls.Add(this.CBSirena);
            this.GBox3.Controls.Add(this.CBVocali);
            this.GBox3.Controls.Add(this.CBSms);
            this.GBox3.Location = new Point(41, 64);
            this.GBox3.Name = "GBox3";
            this.GBox3.Size = new Size(367, 37);
            this.GBox3.TabIndex = 100;
            this.GBox3.TabStop = false;
            // 
            // LblNum
            // 
            this.LblNum.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LblNum.Location = new Point(5, 9);
            this.LblNum.Name = "LblNum";
            this.LblNum.Size = new Size(29, 17);
            this.LblNum.TabIndex = 101;
            this.LblNum.Text = "00";
            this.LblNum.TextAlign = ContentAlignment.MiddleRight;
            // 
            // SensFilo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.GBox2);
            this.Controls.Add(this.GBox1);
            this.Controls.Add(this.LblNum);
            this.Controls.Add(this.GBox3);
            this.Controls.Add(this.CB24ore);
            this.Controls.Add(this.TDescr);
            this.Controls.Add(this.CBAllert);
            this.Name = "SensFilo";
            this.Size = new Size(547, 104);
            this.GBox1.ResumeLayout(false);
            this.GBox2.ResumeLayout(false);
            this.GBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
