namespace mm50app
{
    partial class Form接続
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
            this.labelMessage = new System.Windows.Forms.Label();
            this.bt接続 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(8, 8);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(304, 40);
            this.labelMessage.Text = "データベースサーバーに接続します。";
            // 
            // bt接続
            // 
            this.bt接続.Location = new System.Drawing.Point(200, 56);
            this.bt接続.Name = "bt接続";
            this.bt接続.Size = new System.Drawing.Size(112, 28);
            this.bt接続.Text = "接続";
            this.bt接続.Click += new System.EventHandler(this.bt接続_Click);
            // 
            // Form接続
            // 
            this.ClientSize = new System.Drawing.Size(320, 92);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.bt接続);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F);
            this.Name = "Form接続";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "接続";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button bt接続;
    }
}
