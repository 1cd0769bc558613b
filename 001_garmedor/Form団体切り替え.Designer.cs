namespace mm50app
{
    partial class Form団体切り替え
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
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // list団体
            // 
            this.list団体.Location = new System.Drawing.Point(8, 8);
            this.list団体.Name = "list団体";
            this.list団体.Size = new System.Drawing.Size(320, 200);
            this.list団体.TabIndex = 0;
            this.list団体.DoubleClick += new System.EventHandler(this.btOK_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(96, 216);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(112, 28);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "切り替え";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(216, 216);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 28);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "キャンセル";
            // 
            // Form団体切り替え
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(336, 252);
            this.Controls.Add(this.list団体);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F);
            this.Name = "Form団体切り替え";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "団体の切り替え";
            this.Load += new System.EventHandler(this.Form団体切り替え_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox list団体;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
