namespace CECommunicator
{
    partial class TestControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LDescr = new System.Windows.Forms.Label();
            this.LVolte = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LDescr
            // 
            this.LDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LDescr.Location = new System.Drawing.Point(10, 7);
            this.LDescr.Name = "LDescr";
            this.LDescr.Size = new System.Drawing.Size(149, 17);
            this.LDescr.TabIndex = 0;
            this.LDescr.Text = "Label";
            this.LDescr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LVolte
            // 
            this.LVolte.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LVolte.Location = new System.Drawing.Point(10, 30);
            this.LVolte.Name = "LVolte";
            this.LVolte.Size = new System.Drawing.Size(149, 17);
            this.LVolte.TabIndex = 2;
            this.LVolte.Text = "0";
            this.LVolte.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TestControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.LVolte);
            this.Controls.Add(this.LDescr);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "TestControl";
            this.Size = new System.Drawing.Size(169, 54);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LDescr;
        private System.Windows.Forms.Label LVolte;
    }
}
