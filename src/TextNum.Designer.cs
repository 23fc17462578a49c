namespace CECommunicator
{
    partial class TextNum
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
            this.SuspendLayout();
            // 
            // TextNum
            // 
            this.Name = "TextNum";
            this.Size = new System.Drawing.Size(77, 23);
            this.ResumeLayout(false);
        }
    }
}
