namespace CECommunicator
{
    partial class PGCentrale
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox CBChime;
        private System.Windows.Forms.CheckBox CBBeep;
        private System.Windows.Forms.CheckBox CBCkPorte;
        private System.Windows.Forms.CheckBox CBSpvSens;
        private System.Windows.Forms.CheckBox CBSingoloAll;
        private System.Windows.Forms.CheckBox CBSensEstInc;
        private System.Windows.Forms.CheckBox CBAbilMsgVoc;
        private System.Windows.Forms.CheckBox CBSmsNoSpv;
        private System.Windows.Forms.CheckBox CBNoSirParz;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.ComboBox CBAux2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.ComboBox CBAux1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox CBLingua;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private TextNum TxCodRadio;
        private CBox TxTempoIn;
        private CBox TxTempoOut;
        private CBox TxTempoSirEst;
        private CBox TxTempoAssRete;
        private CBox TxNumRing;
        private CBox TxNumVoce;
        private CBox TxTempoSir;
        private CBox TxAntiAcceca;
        private CBox TxTempoPre;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox Passw;
        private System.Windows.Forms.CheckBox CBPanico;
        private System.Windows.Forms.CheckBox CBTeleAll;


        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PGCentrale));
            this.panel6 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.Passw = new System.Windows.Forms.TextBox();
            this.CBChime = new System.Windows.Forms.CheckBox();
            this.CBBeep = new System.Windows.Forms.CheckBox();
            this.CBCkPorte = new System.Windows.Forms.CheckBox();
            this.CBSpvSens = new System.Windows.Forms.CheckBox();
            this.CBSingoloAll = new System.Windows.Forms.CheckBox();
            this.CBSensEstInc = new System.Windows.Forms.CheckBox();
            this.CBAbilMsgVoc = new System.Windows.Forms.CheckBox();
            this.CBSmsNoSpv = new System.Windows.Forms.CheckBox();
            this.CBNoSirParz = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.TxTempoSir = new CECommunicator.CBox();
            this.TxAntiAcceca = new CECommunicator.CBox();
            this.TxTempoPre = new CECommunicator.CBox();
            this.TxNumRing = new CECommunicator.CBox();
            this.TxNumVoce = new CECommunicator.CBox();
            this.TxTempoAssRete = new CECommunicator.CBox();
            this.TxTempoSirEst = new CECommunicator.CBox();
            this.TxTempoOut = new CECommunicator.CBox();
            this.TxTempoIn = new CECommunicator.CBox();
            this.TxCodRadio = new CECommunicator.TextNum();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.CBAux2 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.CBAux1 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.CBLingua = new System.Windows.Forms.ComboBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.CBTeleAll = new System.Windows.Forms.CheckBox();
            this.CBPanico = new System.Windows.Forms.CheckBox();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.CBPanico);
            this.panel6.Controls.Add(this.CBTeleAll);
            this.panel6.Controls.Add(this.label21);
            this.panel6.Controls.Add(this.Passw);
            this.panel6.Controls.Add(this.CBChime);
            this.panel6.Controls.Add(this.CBBeep);
            this.panel6.Controls.Add(this.CBCkPorte);
            this.panel6.Controls.Add(this.CBSpvSens);
            this.panel6.Controls.Add(this.CBSingoloAll);
            this.panel6.Controls.Add(this.CBSensEstInc);
            this.panel6.Controls.Add(this.CBAbilMsgVoc);
            this.panel6.Controls.Add(this.CBSmsNoSpv);
            this.panel6.Controls.Add(this.CBNoSirParz);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // Passw
            // 
            resources.ApplyResources(this.Passw, "Passw");
            this.Passw.Name = "Passw";
            this.Passw.TabStop = false;
            // 
            // CBChime
            // 
            resources.ApplyResources(this.CBChime, "CBChime");
            this.CBChime.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CBChime.Name = "CBChime";
            this.CBChime.UseVisualStyleBackColor = true;
            // 
            // CBBeep
            // 
            resources.ApplyResources(this.CBBeep, "CBBeep");
            this.CBBeep.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CBBeep.Name = "CBBeep";
            this.CBBeep.UseVisualStyleBackColor = true;
            // 
            // CBCkPorte
            // 
            resources.ApplyResources(this.CBCkPorte, "CBCkPorte");
            this.CBCkPorte.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CBCkPorte.Name = "CBCkPorte";
            this.CBCkPorte.UseVisualStyleBackColor = true;
            // 
            // CBSpvSens
            // 
            resources.ApplyResources(this.CBSpvSens, "CBSpvSens");
            this.CBSpvSens.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CBSpvSens.Name = "CBSpvSens";
            this.CBSpvSens.UseVisualStyleBackColor = true;
            // 
            // CBSingoloAll
            // 
            resources.ApplyResources(this.CBSingoloAll, "CBSingoloAll");
            this.CBSingoloAll.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CBSingoloAll.Name = "CBSingoloAll";
            this.CBSingoloAll.UseVisualStyleBackColor = true;
            // 
            // CBSensEstInc
            // 
            resources.ApplyResources(this.CBSensEstInc, "CBSensEstInc");
            this.CBSensEstInc.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CBSensEstInc.Name = "CBSensEstInc";
            this.CBSensEstInc.UseVisualStyleBackColor = true;
            // 
            // CBAbilMsgVoc
            // 
            resources.ApplyResources(this.CBAbilMsgVoc, "CBAbilMsgVoc");
            this.CBAbilMsgVoc.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CBAbilMsgVoc.Name = "CBAbilMsgVoc";
            this.CBAbilMsgVoc.UseVisualStyleBackColor = true;
            // 
            // CBSmsNoSpv
            // 
            resources.ApplyResources(this.CBSmsNoSpv, "CBSmsNoSpv");
            this.CBSmsNoSpv.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CBSmsNoSpv.Name = "CBSmsNoSpv";
            this.CBSmsNoSpv.UseVisualStyleBackColor = true;
            // 
            // CBNoSirParz
            // 
            resources.ApplyResources(this.CBNoSirParz, "CBNoSirParz");
            this.CBNoSirParz.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CBNoSirParz.Name = "CBNoSirParz";
            this.CBNoSirParz.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.TxTempoSir);
            this.panel7.Controls.Add(this.TxAntiAcceca);
            this.panel7.Controls.Add(this.TxTempoPre);
            this.panel7.Controls.Add(this.TxNumRing);
            this.panel7.Controls.Add(this.TxNumVoce);
            this.panel7.Controls.Add(this.TxTempoAssRete);
            this.panel7.Controls.Add(this.TxTempoSirEst);
            this.panel7.Controls.Add(this.TxTempoOut);
            this.panel7.Controls.Add(this.TxTempoIn);
            this.panel7.Controls.Add(this.TxCodRadio);
            this.panel7.Controls.Add(this.label2);
            this.panel7.Controls.Add(this.label5);
            this.panel7.Controls.Add(this.label1);
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.label7);
            this.panel7.Controls.Add(this.label4);
            this.panel7.Controls.Add(this.label11);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.label10);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // TxTempoSir
            // 
            this.TxTempoSir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TxTempoSir, "TxTempoSir");
            this.TxTempoSir.FormattingEnabled = true;
            this.TxTempoSir.Items.AddRange(new object[] {
            resources.GetString("TxTempoSir.Items"),
            resources.GetString("TxTempoSir.Items1"),
            resources.GetString("TxTempoSir.Items2"),
            resources.GetString("TxTempoSir.Items3"),
            resources.GetString("TxTempoSir.Items4"),
            resources.GetString("TxTempoSir.Items5"),
            resources.GetString("TxTempoSir.Items6"),
            resources.GetString("TxTempoSir.Items7"),
            resources.GetString("TxTempoSir.Items8"),
            resources.GetString("TxTempoSir.Items9"),
            resources.GetString("TxTempoSir.Items10"),
            resources.GetString("TxTempoSir.Items11"),
            resources.GetString("TxTempoSir.Items12"),
            resources.GetString("TxTempoSir.Items13"),
            resources.GetString("TxTempoSir.Items14"),
            resources.GetString("TxTempoSir.Items15"),
            resources.GetString("TxTempoSir.Items16"),
            resources.GetString("TxTempoSir.Items17"),
            resources.GetString("TxTempoSir.Items18"),
            resources.GetString("TxTempoSir.Items19")});
            this.TxTempoSir.Name = "TxTempoSir";
            this.TxTempoSir.Value = 0;
            // 
            // TxAntiAcceca
            // 
            this.TxAntiAcceca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TxAntiAcceca, "TxAntiAcceca");
            this.TxAntiAcceca.FormattingEnabled = true;
            this.TxAntiAcceca.Items.AddRange(new object[] {
            resources.GetString("TxAntiAcceca.Items"),
            resources.GetString("TxAntiAcceca.Items1"),
            resources.GetString("TxAntiAcceca.Items2"),
            resources.GetString("TxAntiAcceca.Items3"),
            resources.GetString("TxAntiAcceca.Items4")});
            this.TxAntiAcceca.Name = "TxAntiAcceca";
            this.TxAntiAcceca.Value = 0;
            // 
            // TxTempoPre
            // 
            this.TxTempoPre.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TxTempoPre, "TxTempoPre");
            this.TxTempoPre.FormattingEnabled = true;
            this.TxTempoPre.Items.AddRange(new object[] {
            resources.GetString("TxTempoPre.Items"),
            resources.GetString("TxTempoPre.Items1"),
            resources.GetString("TxTempoPre.Items2"),
            resources.GetString("TxTempoPre.Items3"),
            resources.GetString("TxTempoPre.Items4"),
            resources.GetString("TxTempoPre.Items5"),
            resources.GetString("TxTempoPre.Items6"),
            resources.GetString("TxTempoPre.Items7"),
            resources.GetString("TxTempoPre.Items8"),
            resources.GetString("TxTempoPre.Items9"),
            resources.GetString("TxTempoPre.Items10"),
            resources.GetString("TxTempoPre.Items11"),
            resources.GetString("TxTempoPre.Items12")});
            this.TxTempoPre.Name = "TxTempoPre";
            this.TxTempoPre.Value = 0;
            // 
            // TxNumRing
            // 
            this.TxNumRing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TxNumRing, "TxNumRing");
            this.TxNumRing.FormattingEnabled = true;
            this.TxNumRing.Items.AddRange(new object[] {
            resources.GetString("TxNumRing.Items"),
            resources.GetString("TxNumRing.Items1"),
            resources.GetString("TxNumRing.Items2"),
            resources.GetString("TxNumRing.Items3"),
            resources.GetString("TxNumRing.Items4"),
            resources.GetString("TxNumRing.Items5"),
            resources.GetString("TxNumRing.Items6"),
            resources.GetString("TxNumRing.Items7"),
            resources.GetString("TxNumRing.Items8")});
            this.TxNumRing.Name = "TxNumRing";
            this.TxNumRing.Value = 0;
            // 
            // TxNumVoce
            // 
            this.TxNumVoce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TxNumVoce, "TxNumVoce");
            this.TxNumVoce.FormattingEnabled = true;
            this.TxNumVoce.Items.AddRange(new object[] {
            resources.GetString("TxNumVoce.Items"),
            resources.GetString("TxNumVoce.Items1"),
            resources.GetString("TxNumVoce.Items2"),
            resources.GetString("TxNumVoce.Items3"),
            resources.GetString("TxNumVoce.Items4"),
            resources.GetString("TxNumVoce.Items5"),
            resources.GetString("TxNumVoce.Items6"),
            resources.GetString("TxNumVoce.Items7"),
            resources.GetString("TxNumVoce.Items8")});
            this.TxNumVoce.Name = "TxNumVoce";
            this.TxNumVoce.Value = 0;
            // 
            // TxTempoAssRete
            // 
            this.TxTempoAssRete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TxTempoAssRete, "TxTempoAssRete");
            this.TxTempoAssRete.FormattingEnabled = true;
            this.TxTempoAssRete.Items.AddRange(new object[] {
            resources.GetString("TxTempoAssRete.Items"),
            resources.GetString("TxTempoAssRete.Items1"),
            resources.GetString("TxTempoAssRete.Items2"),
            resources.GetString("TxTempoAssRete.Items3"),
            resources.GetString("TxTempoAssRete.Items4"),
            resources.GetString("TxTempoAssRete.Items5"),
            resources.GetString("TxTempoAssRete.Items6"),
            resources.GetString("TxTempoAssRete.Items7"),
            resources.GetString("TxTempoAssRete.Items8"),
            resources.GetString("TxTempoAssRete.Items9"),
            resources.GetString("TxTempoAssRete.Items10"),
            resources.GetString("TxTempoAssRete.Items11"),
            resources.GetString("TxTempoAssRete.Items12"),
            resources.GetString("TxTempoAssRete.Items13"),
            resources.GetString("TxTempoAssRete.Items14"),
            resources.GetString("TxTempoAssRete.Items15")});
            this.TxTempoAssRete.Name = "TxTempoAssRete";
            this.TxTempoAssRete.Value = 0;
            // 
            // TxTempoSirEst
            // 
            this.TxTempoSirEst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TxTempoSirEst, "TxTempoSirEst");
            this.TxTempoSirEst.FormattingEnabled = true;
            this.TxTempoSirEst.Items.AddRange(new object[] {
            resources.GetString("TxTempoSirEst.Items"),
            resources.GetString("TxTempoSirEst.Items1"),
            resources.GetString("TxTempoSirEst.Items2"),
            resources.GetString("TxTempoSirEst.Items3"),
            resources.GetString("TxTempoSirEst.Items4"),
            resources.GetString("TxTempoSirEst.Items5"),
            resources.GetString("TxTempoSirEst.Items6"),
            resources.GetString("TxTempoSirEst.Items7"),
            resources.GetString("TxTempoSirEst.Items8"),
            resources.GetString("TxTempoSirEst.Items9"),
            resources.GetString("TxTempoSirEst.Items10"),
            resources.GetString("TxTempoSirEst.Items11"),
            resources.GetString("TxTempoSirEst.Items12"),
            resources.GetString("TxTempoSirEst.Items13"),
            resources.GetString("TxTempoSirEst.Items14"),
            resources.GetString("TxTempoSirEst.Items15")});
            this.TxTempoSirEst.Name = "TxTempoSirEst";
            this.TxTempoSirEst.Value = 0;
            // 
            // TxTempoOut
            // 
            this.TxTempoOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TxTempoOut, "TxTempoOut");
            this.TxTempoOut.FormattingEnabled = true;
            this.TxTempoOut.Items.AddRange(new object[] {
            resources.GetString("TxTempoOut.Items"),
            resources.GetString("TxTempoOut.Items1"),
            resources.GetString("TxTempoOut.Items2"),
            resources.GetString("TxTempoOut.Items3"),
            resources.GetString("TxTempoOut.Items4"),
            resources.GetString("TxTempoOut.Items5"),
            resources.GetString("TxTempoOut.Items6"),
            resources.GetString("TxTempoOut.Items7"),
            resources.GetString("TxTempoOut.Items8"),
            resources.GetString("TxTempoOut.Items9"),
            resources.GetString("TxTempoOut.Items10"),
            resources.GetString("TxTempoOut.Items11"),
            resources.GetString("TxTempoOut.Items12")});
            this.TxTempoOut.Name = "TxTempoOut";
            this.TxTempoOut.Value = 0;
            // 
            // TxTempoIn
            // 
            this.TxTempoIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.TxTempoIn, "TxTempoIn");
            this.TxTempoIn.FormattingEnabled = true;
            this.TxTempoIn.Items.AddRange(new object[] {
            resources.GetString("TxTempoIn.Items"),
            resources.GetString("TxTempoIn.Items1"),
            resources.GetString("TxTempoIn.Items2"),
            resources.GetString("TxTempoIn.Items3"),
            resources.GetString("TxTempoIn.Items4"),
            resources.GetString("TxTempoIn.Items5"),
            resources.GetString("TxTempoIn.Items6"),
            resources.GetString("TxTempoIn.Items7"),
            resources.GetString("TxTempoIn.Items8"),
            resources.GetString("TxTempoIn.Items9"),
            resources.GetString("TxTempoIn.Items10"),
            resources.GetString("TxTempoIn.Items11"),
            resources.GetString("TxTempoIn.Items12")});
            this.TxTempoIn.Name = "TxTempoIn";
            this.TxTempoIn.Value = 0;
            // 
            // TxCodRadio
            // 
            this.TxCodRadio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.TxCodRadio, "TxCodRadio");
            this.TxCodRadio.Maximum = 999;
            this.TxCodRadio.Minimum = 0;
            this.TxCodRadio.Name = "TxCodRadio";
            this.TxCodRadio.Value = 0;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.panel13);
            this.panel10.Controls.Add(this.panel9);
            this.panel10.Controls.Add(this.panel4);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // panel13
            // 
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.CBAux2);
            this.panel13.Controls.Add(this.label13);
            this.panel13.Controls.Add(this.radioButton4);
            this.panel13.Controls.Add(this.radioButton3);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // CBAux2
            // 
            this.CBAux2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CBAux2, "CBAux2");
            this.CBAux2.FormattingEnabled = true;
            this.CBAux2.Items.AddRange(new object[] {
            resources.GetString("CBAux2.Items"),
            resources.GetString("CBAux2.Items1"),
            resources.GetString("CBAux2.Items2"),
            resources.GetString("CBAux2.Items3"),
            resources.GetString("CBAux2.Items4"),
            resources.GetString("CBAux2.Items5"),
            resources.GetString("CBAux2.Items6"),
            resources.GetString("CBAux2.Items7"),
            resources.GetString("CBAux2.Items8"),
            resources.GetString("CBAux2.Items9"),
            resources.GetString("CBAux2.Items10"),
            resources.GetString("CBAux2.Items11"),
            resources.GetString("CBAux2.Items12"),
            resources.GetString("CBAux2.Items13"),
            resources.GetString("CBAux2.Items14"),
            resources.GetString("CBAux2.Items15"),
            resources.GetString("CBAux2.Items16"),
            resources.GetString("CBAux2.Items17"),
            resources.GetString("CBAux2.Items18"),
            resources.GetString("CBAux2.Items19"),
            resources.GetString("CBAux2.Items20"),
            resources.GetString("CBAux2.Items21"),
            resources.GetString("CBAux2.Items22"),
            resources.GetString("CBAux2.Items23"),
            resources.GetString("CBAux2.Items24"),
            resources.GetString("CBAux2.Items25"),
            resources.GetString("CBAux2.Items26")});
            this.CBAux2.Name = "CBAux2";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // radioButton4
            // 
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabStop = true;
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabStop = true;
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.radioButton2);
            this.panel9.Controls.Add(this.radioButton1);
            this.panel9.Controls.Add(this.CBAux1);
            this.panel9.Controls.Add(this.label12);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // CBAux1
            // 
            this.CBAux1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CBAux1, "CBAux1");
            this.CBAux1.FormattingEnabled = true;
            this.CBAux1.Items.AddRange(new object[] {
            resources.GetString("CBAux1.Items"),
            resources.GetString("CBAux1.Items1"),
            resources.GetString("CBAux1.Items2"),
            resources.GetString("CBAux1.Items3"),
            resources.GetString("CBAux1.Items4"),
            resources.GetString("CBAux1.Items5"),
            resources.GetString("CBAux1.Items6"),
            resources.GetString("CBAux1.Items7"),
            resources.GetString("CBAux1.Items8"),
            resources.GetString("CBAux1.Items9"),
            resources.GetString("CBAux1.Items10"),
            resources.GetString("CBAux1.Items11"),
            resources.GetString("CBAux1.Items12"),
            resources.GetString("CBAux1.Items13"),
            resources.GetString("CBAux1.Items14"),
            resources.GetString("CBAux1.Items15"),
            resources.GetString("CBAux1.Items16"),
            resources.GetString("CBAux1.Items17"),
            resources.GetString("CBAux1.Items18"),
            resources.GetString("CBAux1.Items19"),
            resources.GetString("CBAux1.Items20"),
            resources.GetString("CBAux1.Items21"),
            resources.GetString("CBAux1.Items22"),
            resources.GetString("CBAux1.Items23"),
            resources.GetString("CBAux1.Items24"),
            resources.GetString("CBAux1.Items25"),
            resources.GetString("CBAux1.Items26")});
            this.CBAux1.Name = "CBAux1";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.CBLingua);
            this.panel4.Controls.Add(this.textBox10);
            this.panel4.Controls.Add(this.label25);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // CBLingua
            // 
            this.CBLingua.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.CBLingua, "CBLingua");
            this.CBLingua.FormattingEnabled = true;
            this.CBLingua.Items.AddRange(new object[] {
            resources.GetString("CBLingua.Items"),
            resources.GetString("CBLingua.Items1"),
            resources.GetString("CBLingua.Items2"),
            resources.GetString("CBLingua.Items3")});
            this.CBLingua.Name = "CBLingua";
            // 
            // textBox10
            // 
            resources.ApplyResources(this.textBox10, "textBox10");
            this.textBox10.Name = "textBox10";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.flowLayoutPanel1.Controls.Add(this.panel7);
            this.flowLayoutPanel1.Controls.Add(this.panel10);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // CBTeleAll
            // 
            resources.ApplyResources(this.CBTeleAll, "CBTeleAll");
            this.CBTeleAll.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CBTeleAll.Name = "CBTeleAll";
            this.CBTeleAll.UseVisualStyleBackColor = true;
            // 
            // CBPanico
            // 
            resources.ApplyResources(this.CBPanico, "CBPanico");
            this.CBPanico.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.CBPanico.Name = "CBPanico";
            this.CBPanico.UseVisualStyleBackColor = true;
            // 
            // PGCentrale
            // 
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "PGCentrale";
            resources.ApplyResources(this, "$this");
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
