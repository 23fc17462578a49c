/*
 * A WinForms user control for one phone-number entry: an on/off toggle showing its index, a number
 * field, and nine toggle buttons split into a "Chiamate" group of three and an "SMS" group of six.
 * The public properties push values into the controls when set, but their getters return backing
 * fields that change from the UI only when SaveValori copies the controls back. Callers must
 * therefore call SaveValori before reading what the user edited. SetControl expands or collapses
 * the control from the toggle, and SetBackColor tints it whenever the number field holds any
 * visible character.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace CECommunicator
{
    public  class Modem : System.Windows.Forms.UserControl
    {
        private C_oApp oApp;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox CB10;
        private System.Windows.Forms.CheckBox CB09;
        private System.Windows.Forms.CheckBox CB03;
        private System.Windows.Forms.CheckBox CB06;
        private System.Windows.Forms.CheckBox CB08;
        private System.Windows.Forms.CheckBox CB05;
        private System.Windows.Forms.TextBox NTel;
        private System.Windows.Forms.Label LblTel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox CB01;
        private System.Windows.Forms.CheckBox CB02;
        private System.Windows.Forms.CheckBox CB07;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox CBNum;

        private int _numero;
        /// <summary>
        /// The setter writes CBNum.Checked, then SetControl reads the checkbox back into
        /// _AbilNumero, so the field always ends up matching the checkbox. The explicit call also
        /// covers the case where the value is unchanged and no CheckedChanged event fires.
        /// </summary>
        public bool AbilNumero
        {
            get { return _AbilNumero; }
            set { _AbilNumero = value;
                CBNum.Checked = value;
                SetControl();
            }
        }
        /// <summary>
        /// Changes only the toggle's caption, for example 7 shows as "7"; it does not affect the
        /// enabled state.
        /// </summary>
        public int Numero
        {
            get { return _numero; }
            set { _numero = value;
                CBNum.Text = value.ToString();
            }
        }

        private bool _AbilNumero;
        private string _Telefono;
        public string Telefono
        {
            get { return _Telefono; }
            // TrimEnd strips the padding SaveValori adds, so "0123" followed by eleven spaces
            // round-trips to "0123". SetBackColor is called directly because TextChanged does not
            // fire when the text is unchanged.
            set { _Telefono = value.TrimEnd();
                NTel.Text = _Telefono;
                    SetBackColor();
            }
        }
        private bool _SMSAll;
        /// <summary>
        /// This and the following flag setters write only the checkbox. Field and checkbox differ
        /// once the user toggles it, until SaveValori runs.
        /// </summary>
        public bool SMSAll
        {
            get { return _SMSAll; }
            set { _SMSAll = value;
                CB01.Checked = value;
            }
        }
        private bool _SMSStAlim;
        public bool SMSStAlim
        {
            get { return _SMSStAlim; }
            set { _SMSStAlim = value;
                CB02.Checked = value;
            }
        }
        private bool _SMSPanico;
        public bool SMSPanico
        {
            get { return _SMSPanico; }
            set { _SMSPanico = value;
                CB03.Checked = value;
            }
        }
        private bool _SMSAllSil;
        public bool SMSAllSil
        {
            get { return _SMSAllSil; }
            set { _SMSAllSil = value;
                CB05.Checked = value;
            }
        }
        private bool _SMSStIns;
        public bool SMSStIns
        {
            get { return _SMSStIns; }
            set { _SMSStIns = value;
                CB06.Checked = value;
            }
        }
        private bool _SMSSuper;
        public bool SMSSuper
        {
            get { return _SMSSuper; }
            set { _SMSSuper = value;
                CB07.Checked = value;
            }
        }
        private bool _ChiaAll;
        public bool ChiaAll
        {
            get { return _ChiaAll; }
            set { _ChiaAll = value;
                CB08.Checked = value;
            }
        }
        private bool _ChiaPanico;
        public bool ChiaPanico
        {
            get { return _ChiaPanico; }
            set { _ChiaPanico = value;
                CB09.Checked = value;
            }
        }
        private bool _ChiaAllSil;
        public bool ChiaAllSil
        {
            get { return _ChiaAllSil; }
            set { _ChiaAllSil = value;
                CB10.Checked = value;
            }
        }

        /// <summary>
        /// FontNorm is NTel's own font. FontStrik is created here, owned by this control, and
        /// disposed in Dispose.
        /// </summary>
        private System.Drawing.Font FontNorm;
        private System.Drawing.Font FontStrik;

        public Modem( C_oApp Ca)
        {
            InitializeComponent();
            oApp = Ca;
            FontNorm = NTel.Font;
            FontStrik = new System.Drawing.Font(NTel.Font, System.Drawing.FontStyle.Strikeout);
            // SetControl must run after both fonts exist, because it assigns one of them to NTel.
            // With CBNum unchecked at start, the control opens collapsed and the number is struck
            // through.
            SetControl();

            oApp.ToolTip1.SetToolTip(this.LblTel, LocRM.GetString("String108"));
            oApp.ToolTip1.SetToolTip(this.CB01, LocRM.GetString("String109"));
            oApp.ToolTip1.SetToolTip(this.CB05, LocRM.GetString("String110"));
            oApp.ToolTip1.SetToolTip(this.CB03, LocRM.GetString("String111"));
            oApp.ToolTip1.SetToolTip(this.CB02, LocRM.GetString("String112"));
            oApp.ToolTip1.SetToolTip(this.CB07, LocRM.GetString("String113"));
            oApp.ToolTip1.SetToolTip(this.CB06, LocRM.GetString("String114"));
            oApp.ToolTip1.SetToolTip(this.CB08, LocRM.GetString("String115"));
            oApp.ToolTip1.SetToolTip(this.CB10, LocRM.GetString("String116"));
            oApp.ToolTip1.SetToolTip(this.CB09, LocRM.GetString("String117"));
        }

        public void SaveValori()
        {
            // An empty number forces the toggle off. If it was on, CheckedChanged runs SetControl,
            // which collapses the control and clears _AbilNumero.
            if (String.IsNullOrEmpty(NTel.Text))
            {
                CBNum.Checked = false;
            }

            // Pads to NTel.MaxLength (15), so "0123" is stored with 11 trailing spaces.
            _Telefono = NTel.Text.PadRight(NTel.MaxLength);
            _SMSAll = CB01.Checked;
            _SMSStAlim = CB02.Checked;
            _SMSPanico = CB03.Checked;
            _SMSAllSil = CB05.Checked;
            _SMSStIns = CB06.Checked;
            _SMSSuper = CB07.Checked;
            _ChiaAll = CB08.Checked;
            _ChiaPanico = CB09.Checked;
            _ChiaAllSil = CB10.Checked;

        }     

        /// <summary>
        /// Scans for the first character that is neither a space nor '\0'. Text that is empty or
        /// made only of those characters keeps the system control color.
        /// </summary>
        public void SetBackColor()
        {
            bool trovato = false;
            for (int i = 0; i < NTel.Text.Length; i++)
            {
                if (NTel.Text.ElementAt(i) != ' ' && NTel.Text.ElementAt(i) != '\0')
                {
                    trovato = true;
                    break;
                }
            }

            this.BackColor = trovato ? Constants.ColorAcquisito : SystemColors.Control;

        }
        private void NTel_TextChanged(object sender, EventArgs e)
        {
            SetBackColor();
        }
        
        private void CBNum_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        private void CBAbilitato_CheckedChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        /// <summary>
        /// 112 is the designed full height. 33 is the y position where both group boxes start, so
        /// collapsing leaves only the toggle, label and number row visible.
        /// </summary>
        private void SetControl()
        {
            _AbilNumero = CBNum.Checked;
            CBNum.BackColor = _AbilNumero ? Color.Lime : SystemColors.Control;
            NTel.Font = _AbilNumero ? FontNorm : FontStrik;
            groupBox1.Visible = _AbilNumero;
            groupBox2.Visible = _AbilNumero;
            this.Height = _AbilNumero ? 112 : 33;
        }

        /// <summary>
        /// FontStrik is disposed here; FontNorm is not, because it belongs to NTel.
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
        /// NTel.MaxLength set here (15) is the width SaveValori pads the stored number to.
        /// </summary>
        private void InitializeComponent()
        {
            this.CB10 = new System.Windows.Forms.CheckBox();
            this.CB09 = new System.Windows.Forms.CheckBox();
            this.CB03 = new System.Windows.Forms.CheckBox();
            this.CB06 = new System.Windows.Forms.CheckBox();
            this.CB08 = new System.Windows.Forms.CheckBox();
            this.CB05 = new System.Windows.Forms.CheckBox();
            this.NTel = new System.Windows.Forms.TextBox();
            this.LblTel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CB01 = new System.Windows.Forms.CheckBox();
            this.CB02 = new System.Windows.Forms.CheckBox();
            this.CB07 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CBNum = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // CB10
            // 
            this.CB10.Appearance = System.Windows.Forms.Appearance.Button;
            this.CB10.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CB10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB10.Location = new System.Drawing.Point(90, 19);
            this.CB10.Name = "CB10";
            this.CB10.Size = new System.Drawing.Size(86, 25);
            this.CB10.TabIndex = 92;
            this.CB10.Text = "All. Silenz.";
            this.CB10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CB10.UseVisualStyleBackColor = true;
            // 
            // CB09
            // 
            this.CB09.Appearance = System.Windows.Forms.Appearance.Button;
            this.CB09.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CB09.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB09.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB09.Location = new System.Drawing.Point(178, 19);
            this.CB09.Name = "CB09";
            this.CB09.Size = new System.Drawing.Size(86, 25);
            this.CB09.TabIndex = 93;
            this.CB09.Text = "Panico";
            this.CB09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CB09.UseVisualStyleBackColor = true;
            // 
            // CB03
            // 
            this.CB03.Appearance = System.Windows.Forms.Appearance.Button;
            this.CB03.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CB03.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB03.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB03.Location = new System.Drawing.Point(2, 47);
            this.CB03.Name = "CB03";
            this.CB03.Size = new System.Drawing.Size(86, 25);
            this.CB03.TabIndex = 87;
            this.CB03.Text = "Panico";
            this.CB03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CB03.UseVisualStyleBackColor = true;
            // 
            // CB06
            // 
            this.CB06.Appearance = System.Windows.Forms.Appearance.Button;
            this.CB06.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CB06.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB06.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB06.Location = new System.Drawing.Point(182, 47);
            this.CB06.Name = "CB06";
            this.CB06.Size = new System.Drawing.Size(86, 25);
            this.CB06.TabIndex = 90;
            this.CB06.Text = "Stato Inser.";
            this.CB06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CB06.UseVisualStyleBackColor = true;
            // 
            // CB08
            // 
            this.CB08.Appearance = System.Windows.Forms.Appearance.Button;
            this.CB08.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CB08.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB08.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB08.Location = new System.Drawing.Point(2, 19);
            this.CB08.Name = "CB08";
            this.CB08.Size = new System.Drawing.Size(86, 25);
            this.CB08.TabIndex = 85;
            this.CB08.Text = "Allarme";
            this.CB08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CB08.UseVisualStyleBackColor = true;
            // 
            // CB05
            // 
            this.CB05.Appearance = System.Windows.Forms.Appearance.Button;
            this.CB05.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CB05.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB05.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB05.Location = new System.Drawing.Point(92, 47);
            this.CB05.Name = "CB05";
            this.CB05.Size = new System.Drawing.Size(86, 25);
            this.CB05.TabIndex = 84;
            this.CB05.Text = "All. Silenz.";
            this.CB05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CB05.UseVisualStyleBackColor = true;
            // 
            // NTel
            // 
            this.NTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NTel.Location = new System.Drawing.Point(146, 5);
            this.NTel.MaxLength = 15;
            this.NTel.Name = "NTel";
            this.NTel.Size = new System.Drawing.Size(121, 23);
            this.NTel.TabIndex = 95;
            this.NTel.TextChanged += new System.EventHandler(this.NTel_TextChanged);
            // 
            // LblTel
            // 
            this.LblTel.AutoSize = true;
            this.LblTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTel.Location = new System.Drawing.Point(40, 8);
            this.LblTel.Name = "LblTel";
            this.LblTel.Size = new System.Drawing.Size(101, 17);
            this.LblTel.TabIndex = 94;
            this.LblTel.Text = "Num. Telefono";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CB10);
            this.groupBox1.Controls.Add(this.CB09);
            this.groupBox1.Controls.Add(this.CB08);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(4, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 50);
            this.groupBox1.TabIndex = 96;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Chiamate";
            // 
            // CB01
            // 
            this.CB01.Appearance = System.Windows.Forms.Appearance.Button;
            this.CB01.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CB01.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB01.Location = new System.Drawing.Point(2, 18);
            this.CB01.Name = "CB01";
            this.CB01.Size = new System.Drawing.Size(86, 25);
            this.CB01.TabIndex = 83;
            this.CB01.Text = "Allarme";
            this.CB01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CB01.UseVisualStyleBackColor = true;
            // 
            // CB02
            // 
            this.CB02.Appearance = System.Windows.Forms.Appearance.Button;
            this.CB02.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CB02.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB02.Location = new System.Drawing.Point(92, 18);
            this.CB02.Name = "CB02";
            this.CB02.Size = new System.Drawing.Size(86, 25);
            this.CB02.TabIndex = 88;
            this.CB02.Text = "Stato Alim.";
            this.CB02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CB02.UseVisualStyleBackColor = true;
            // 
            // CB07
            // 
            this.CB07.Appearance = System.Windows.Forms.Appearance.Button;
            this.CB07.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CB07.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CB07.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB07.Location = new System.Drawing.Point(182, 18);
            this.CB07.Name = "CB07";
            this.CB07.Size = new System.Drawing.Size(86, 25);
            this.CB07.TabIndex = 89;
            this.CB07.Text = "Supervis.";
            this.CB07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CB07.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CB07);
            this.groupBox2.Controls.Add(this.CB03);
            this.groupBox2.Controls.Add(this.CB06);
            this.groupBox2.Controls.Add(this.CB02);
            this.groupBox2.Controls.Add(this.CB05);
            this.groupBox2.Controls.Add(this.CB01);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(274, 33);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(270, 75);
            this.groupBox2.TabIndex = 97;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SMS";
            // 
            // CBNum
            // 
            this.CBNum.Appearance = System.Windows.Forms.Appearance.Button;
            this.CBNum.BackColor = System.Drawing.SystemColors.Control;
            this.CBNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBNum.Location = new System.Drawing.Point(5, 2);
            this.CBNum.Name = "CBNum";
            this.CBNum.Size = new System.Drawing.Size(35, 24);
            this.CBNum.TabIndex = 98;
            this.CBNum.Text = "00";
            this.CBNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CBNum.UseVisualStyleBackColor = false;
            this.CBNum.CheckedChanged += new System.EventHandler(this.CBNum_CheckedChanged);
            // 
            // Modem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.CBNum);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.NTel);
            this.Controls.Add(this.LblTel);
            this.Name = "Modem";
            this.Size = new System.Drawing.Size(547, 112);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
