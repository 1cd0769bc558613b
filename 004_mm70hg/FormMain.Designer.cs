namespace mm70PlgHg簡易入力シート作成
{
    partial class FormMain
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
            this.label団体 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ucCombo健診年度_保健指導1 = new mm70PlgHg簡易入力シート作成.共通.ucCombo健診年度_保健指導();
            this.ck期間 = new System.Windows.Forms.CheckBox();
            this.date期間_start = new System.Windows.Forms.DateTimePicker();
            this.date期間_end = new System.Windows.Forms.DateTimePicker();
            this.radio実施日 = new System.Windows.Forms.RadioButton();
            this.radio初回 = new System.Windows.Forms.RadioButton();
            this.radio終了 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.combo代表指導機関 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.text保険者名 = new System.Windows.Forms.TextBox();
            this.bt保険者名保存 = new System.Windows.Forms.Button();
            this.bt作成 = new System.Windows.Forms.Button();
            this.pictureHelp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // label団体
            // 
            this.label団体.AutoSize = true;
            this.label団体.Font = new System.Drawing.Font("Meiryo UI", 14.25F);
            this.label団体.Location = new System.Drawing.Point(8, 8);
            this.label団体.Name = "label団体";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 56);
            this.label1.Name = "label1";
            this.label1.Text = "健診年度";
            // 
            // ucCombo健診年度_保健指導1
            // 
            this.ucCombo健診年度_保健指導1.Location = new System.Drawing.Point(136, 52);
            this.ucCombo健診年度_保健指導1.Name = "ucCombo健診年度_保健指導1";
            this.ucCombo健診年度_保健指導1.Size = new System.Drawing.Size(141, 30);
            this.ucCombo健診年度_保健指導1.onChange += new mm70PlgHg簡易入力シート作成.共通.ucCombo健診年度_保健指導.onChangeHandler(this.ucCombo健診年度_保健指導1_onChange);
            // 
            // ck期間
            // 
            this.ck期間.AutoSize = true;
            this.ck期間.Location = new System.Drawing.Point(8, 96);
            this.ck期間.Name = "ck期間";
            this.ck期間.Text = "期間を指定する";
            // 
            // date期間_start
            // 
            this.date期間_start.Location = new System.Drawing.Point(136, 96);
            this.date期間_start.Name = "date期間_start";
            this.date期間_start.Size = new System.Drawing.Size(160, 24);
            // 
            // date期間_end
            // 
            this.date期間_end.Location = new System.Drawing.Point(304, 96);
            this.date期間_end.Name = "date期間_end";
            this.date期間_end.Size = new System.Drawing.Size(160, 24);
            // 
            // radio実施日
            // 
            this.radio実施日.AutoSize = true;
            this.radio実施日.Checked = true;
            this.radio実施日.Location = new System.Drawing.Point(136, 128);
            this.radio実施日.Name = "radio実施日";
            this.radio実施日.Text = "実施日";
            // 
            // radio初回
            // 
            this.radio初回.AutoSize = true;
            this.radio初回.Location = new System.Drawing.Point(232, 128);
            this.radio初回.Name = "radio初回";
            this.radio初回.Text = "初回面接日";
            // 
            // radio終了
            // 
            this.radio終了.AutoSize = true;
            this.radio終了.Location = new System.Drawing.Point(352, 128);
            this.radio終了.Name = "radio終了";
            this.radio終了.Text = "評価・終了日";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 168);
            this.label2.Name = "label2";
            this.label2.Text = "代表の指導機関";
            // 
            // combo代表指導機関
            // 
            this.combo代表指導機関.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo代表指導機関.Location = new System.Drawing.Point(136, 164);
            this.combo代表指導機関.Name = "combo代表指導機関";
            this.combo代表指導機関.Size = new System.Drawing.Size(328, 24);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 208);
            this.label3.Name = "label3";
            this.label3.Text = "保険者名";
            // 
            // text保険者名
            // 
            this.text保険者名.Location = new System.Drawing.Point(136, 204);
            this.text保険者名.MaxLength = 20;
            this.text保険者名.Name = "text保険者名";
            this.text保険者名.Size = new System.Drawing.Size(240, 24);
            // 
            // bt保険者名保存
            // 
            this.bt保険者名保存.Location = new System.Drawing.Point(384, 202);
            this.bt保険者名保存.Name = "bt保険者名保存";
            this.bt保険者名保存.Size = new System.Drawing.Size(80, 28);
            this.bt保険者名保存.Text = "保存";
            this.bt保険者名保存.Click += new System.EventHandler(this.bt保険者名保存_Click);
            // 
            // bt作成
            // 
            this.bt作成.Image = global::mm70PlgHg簡易入力シート作成.Properties.Resources.Move;
            this.bt作成.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt作成.Location = new System.Drawing.Point(304, 248);
            this.bt作成.Name = "bt作成";
            this.bt作成.Size = new System.Drawing.Size(160, 40);
            this.bt作成.Text = "作成";
            this.bt作成.Click += new System.EventHandler(this.bt作成_Click);
            // 
            // pictureHelp
            // 
            this.pictureHelp.Image = global::mm70PlgHg簡易入力シート作成.Properties.Resources.StatusAnnotations_Help_and_inconclusive_16xLG_color;
            this.pictureHelp.Location = new System.Drawing.Point(448, 8);
            this.pictureHelp.Name = "pictureHelp";
            this.pictureHelp.Size = new System.Drawing.Size(16, 16);
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(472, 296);
            this.Controls.Add(this.label団体);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ucCombo健診年度_保健指導1);
            this.Controls.Add(this.ck期間);
            this.Controls.Add(this.date期間_start);
            this.Controls.Add(this.date期間_end);
            this.Controls.Add(this.radio実施日);
            this.Controls.Add(this.radio初回);
            this.Controls.Add(this.radio終了);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.combo代表指導機関);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.text保険者名);
            this.Controls.Add(this.bt保険者名保存);
            this.Controls.Add(this.bt作成);
            this.Controls.Add(this.pictureHelp);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F);
            this.Name = "FormMain";
            this.Text = "保健指導の報告データ作成";
            this.Load += new System.EventHandler(this.FormMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label団体;
        private System.Windows.Forms.Label label1;
        private mm70PlgHg簡易入力シート作成.共通.ucCombo健診年度_保健指導 ucCombo健診年度_保健指導1;
        private System.Windows.Forms.CheckBox ck期間;
        private System.Windows.Forms.DateTimePicker date期間_start;
        private System.Windows.Forms.DateTimePicker date期間_end;
        private System.Windows.Forms.RadioButton radio実施日;
        private System.Windows.Forms.RadioButton radio初回;
        private System.Windows.Forms.RadioButton radio終了;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox combo代表指導機関;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox text保険者名;
        private System.Windows.Forms.Button bt保険者名保存;
        private System.Windows.Forms.Button bt作成;
        private System.Windows.Forms.PictureBox pictureHelp;
    }
}
