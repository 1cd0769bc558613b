namespace mm50app
{
    partial class FormPanels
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
            this.panel検索その他 = new System.Windows.Forms.Panel();
            this.bt評価表 = new System.Windows.Forms.Button();
            this.bt保健指導報告 = new System.Windows.Forms.Button();
            this.panel検索その他.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel検索その他
            // 
            this.panel検索その他.Controls.Add(this.bt評価表);
            this.panel検索その他.Controls.Add(this.bt保健指導報告);
            this.panel検索その他.Location = new System.Drawing.Point(0, 0);
            this.panel検索その他.Name = "panel検索その他";
            this.panel検索その他.Size = new System.Drawing.Size(256, 96);
            // 
            // bt評価表
            // 
            this.bt評価表.Location = new System.Drawing.Point(8, 8);
            this.bt評価表.Name = "bt評価表";
            this.bt評価表.Size = new System.Drawing.Size(240, 36);
            this.bt評価表.Tag = "mm50PlgList3Years";
            this.bt評価表.Text = "評価表（５年経年）";
            this.bt評価表.Click += new System.EventHandler(this.btShowPlugin_Click);
            // 
            // bt保健指導報告
            // 
            this.bt保健指導報告.Location = new System.Drawing.Point(8, 52);
            this.bt保健指導報告.Name = "bt保健指導報告";
            this.bt保健指導報告.Size = new System.Drawing.Size(240, 36);
            this.bt保健指導報告.Tag = "mm70PlgHg簡易入力シート作成";
            this.bt保健指導報告.Text = "保健指導の報告データ作成";
            this.bt保健指導報告.Click += new System.EventHandler(this.btShowPlugin_Click);
            // 
            // FormPanels
            // 
            this.ClientSize = new System.Drawing.Size(256, 96);
            this.Controls.Add(this.panel検索その他);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F);
            this.Name = "FormPanels";
            this.Text = "検索その他";
            this.panel検索その他.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Panel panel検索その他;
        private System.Windows.Forms.Button bt評価表;
        private System.Windows.Forms.Button bt保健指導報告;
    }
}
