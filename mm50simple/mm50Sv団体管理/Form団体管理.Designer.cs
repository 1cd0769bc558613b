namespace mm50Sv団体管理
{
    partial class Form団体管理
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
            this.list団体 = new System.Windows.Forms.ListBox();
            this.text名称 = new System.Windows.Forms.TextBox();
            this.bt作成 = new System.Windows.Forms.Button();
            this.bt選択 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // list団体
            // 
            this.list団体.Location = new System.Drawing.Point(8, 8);
            this.list団体.Name = "list団体";
            this.list団体.Size = new System.Drawing.Size(320, 200);
            this.list団体.TabIndex = 0;
            // 
            // text名称
            // 
            this.text名称.Location = new System.Drawing.Point(8, 216);
            this.text名称.Name = "text名称";
            this.text名称.Size = new System.Drawing.Size(200, 24);
            this.text名称.TabIndex = 1;
            // 
            // bt作成
            // 
            this.bt作成.Location = new System.Drawing.Point(216, 216);
            this.bt作成.Name = "bt作成";
            this.bt作成.Size = new System.Drawing.Size(112, 28);
            this.bt作成.TabIndex = 2;
            this.bt作成.Text = "団体を作成";
            this.bt作成.Click += new System.EventHandler(this.bt作成_Click);
            // 
            // bt選択
            // 
            this.bt選択.Location = new System.Drawing.Point(216, 256);
            this.bt選択.Name = "bt選択";
            this.bt選択.Size = new System.Drawing.Size(112, 28);
            this.bt選択.TabIndex = 3;
            this.bt選択.Text = "この団体を開く";
            this.bt選択.Click += new System.EventHandler(this.bt選択_Click);
            // 
            // Form団体管理
            // 
            this.ClientSize = new System.Drawing.Size(336, 292);
            this.Controls.Add(this.list団体);
            this.Controls.Add(this.text名称);
            this.Controls.Add(this.bt作成);
            this.Controls.Add(this.bt選択);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F);
            this.Name = "Form団体管理";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "団体管理";
            this.Load += new System.EventHandler(this.Form団体管理_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox list団体;
        private System.Windows.Forms.TextBox text名称;
        private System.Windows.Forms.Button bt作成;
        private System.Windows.Forms.Button bt選択;
    }
}
