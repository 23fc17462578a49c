namespace CECommunicator
{
    partial class SensBidirez
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing) { FontStrik.Dispose(); TimerApprendi.Dispose(); }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.BTNElimina = new System.Windows.Forms.Button();
            this.TDescr = new System.Windows.Forms.TextBox();
            this.LblNum = new System.Windows.Forms.Label();
            this.TCodRadio = new CodRadio();
            this.SuspendLayout();
            // 
            // BTNElimina
            // 
            this.BTNElimina.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTNElimina.Location = new System.Drawing.Point(305, 5);
            this.BTNElimina.Name = "BTNElimina";
            this.BTNElimina.Size = new System.Drawing.Size(100, 24);
            this.BTNElimina.TabIndex = 35;
            this.BTNElimina.Text = "----------";
            this.BTNElimina.UseVisualStyleBackColor = true;
            this.BTNElimina.Click += new System.EventHandler(this.BTNElimina_Click);
            // 
            // TDescr
            // 
            this.TDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TDescr.Location = new System.Drawing.Point(39, 6);
            this.TDescr.MaxLength = 25;
            this.TDescr.Name = "TDescr";
            this.TDescr.Size = new System.Drawing.Size(189, 23);
            this.TDescr.TabIndex = 37;
            // 
            // LblNum
            // 
            this.LblNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNum.Location = new System.Drawing.Point(7, 9);
            this.LblNum.Name = "LblNum";
            this.LblNum.Size = new System.Drawing.Size(29, 17);
            this.LblNum.TabIndex = 38;
            this.LblNum.Text = "00";
            this.LblNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TCodRadio
            // 
            this.TCodRadio.Location = new System.Drawing.Point(478, 8);
            this.TCodRadio.MaxLength = 6;
            this.TCodRadio.Name = "TCodRadio";
            this.TCodRadio.Size = new System.Drawing.Size(56, 20);
            this.TCodRadio.TabIndex = 39;
            this.TCodRadio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TCodRadio.TextChanged += new System.EventHandler(this.TCodRadio_TextChanged);
            // 
            // SensBidirez
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.TCodRadio);
            this.Controls.Add(this.LblNum);
            this.Controls.Add(this.TDescr);
            this.Controls.Add(this.BTNElimina);
            this.Name = "SensBidirez";
            this.Size = new System.Drawing.Size(547, 35);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BTNElimina;
        private System.Windows.Forms.TextBox TDescr;
        private System.Windows.Forms.Label LblNum;
        private CodRadio TCodRadio;
    }
}
