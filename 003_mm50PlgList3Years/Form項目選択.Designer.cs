namespace mm50PlgList3Years
{
    partial class Form項目選択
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
            this.ckList個人情報 = new System.Windows.Forms.CheckedListBox();
            this.ckList健診データ = new System.Windows.Forms.CheckedListBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ckList個人情報
            // 
            this.ckList個人情報.CheckOnClick = true;
            this.ckList個人情報.Location = new System.Drawing.Point(8, 8);
            this.ckList個人情報.Name = "ckList個人情報";
            this.ckList個人情報.Size = new System.Drawing.Size(240, 400);
            this.ckList個人情報.TabIndex = 0;
            // 
            // ckList健診データ
            // 
            this.ckList健診データ.CheckOnClick = true;
            this.ckList健診データ.Location = new System.Drawing.Point(256, 8);
            this.ckList健診データ.Name = "ckList健診データ";
            this.ckList健診データ.Size = new System.Drawing.Size(320, 400);
            this.ckList健診データ.TabIndex = 1;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(344, 416);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(112, 32);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(464, 416);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "キャンセル";
            // 
            // Form項目選択
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(584, 456);
            this.Controls.Add(this.ckList個人情報);
            this.Controls.Add(this.ckList健診データ);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F);
            this.Name = "Form項目選択";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "項目選択";
            this.Load += new System.EventHandler(this.Form項目選択_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckedListBox ckList個人情報;
        private System.Windows.Forms.CheckedListBox ckList健診データ;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
