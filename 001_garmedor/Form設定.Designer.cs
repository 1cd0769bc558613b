namespace mm50app
{
    partial class Form設定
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
            this.label製品名 = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label製品名
            // 
            this.label製品名.AutoSize = true;
            this.label製品名.Font = new System.Drawing.Font("Meiryo UI", 18F);
            this.label製品名.Location = new System.Drawing.Point(16, 16);
            this.label製品名.Name = "label製品名";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(16, 64);
            this.labelVersion.Name = "labelVersion";
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(216, 104);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(112, 28);
            this.btOK.Text = "OK";
            // 
            // Form設定
            // 
            this.AcceptButton = this.btOK;
            this.ClientSize = new System.Drawing.Size(336, 140);
            this.Controls.Add(this.label製品名);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.btOK);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F);
            this.Name = "Form設定";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ソフトについて";
            this.Load += new System.EventHandler(this.Form設定_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label製品名;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Button btOK;
    }
}
