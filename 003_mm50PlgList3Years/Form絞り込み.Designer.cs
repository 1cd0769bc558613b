namespace mm50PlgList3Years
{
    partial class Form絞り込み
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
            this.numeric健診年度 = new System.Windows.Forms.NumericUpDown();
            this.label年度1 = new System.Windows.Forms.Label();
            this.ucCombo階層化1 = new mm50PlgList3Years.ucCombo階層化();
            this.label年度2 = new System.Windows.Forms.Label();
            this.ucCombo階層化2 = new mm50PlgList3Years.ucCombo階層化();
            this.label年度3 = new System.Windows.Forms.Label();
            this.ucCombo階層化3 = new mm50PlgList3Years.ucCombo階層化();
            this.label年度4 = new System.Windows.Forms.Label();
            this.ucCombo階層化4 = new mm50PlgList3Years.ucCombo階層化();
            this.label年度5 = new System.Windows.Forms.Label();
            this.ucCombo階層化5 = new mm50PlgList3Years.ucCombo階層化();
            this.label振り返り = new System.Windows.Forms.Label();
            this.ucCombo階層化振り返り = new mm50PlgList3Years.ucCombo階層化();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numeric健診年度)).BeginInit();
            this.SuspendLayout();
            // 
            // label団体
            // 
            this.label団体.AutoSize = true;
            this.label団体.Location = new System.Drawing.Point(8, 8);
            this.label団体.Name = "label団体";
            // 
            // numeric健診年度
            // 
            this.numeric健診年度.Location = new System.Drawing.Point(680, 8);
            this.numeric健診年度.Maximum = new decimal(new int[] { 2100, 0, 0, 0 });
            this.numeric健診年度.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numeric健診年度.Name = "numeric健診年度";
            this.numeric健診年度.Size = new System.Drawing.Size(88, 24);
            this.numeric健診年度.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numeric健診年度.ValueChanged += new System.EventHandler(this.numeric健診年度_ValueChanged);
            // 
            // label年度1
            // 
            this.label年度1.Location = new System.Drawing.Point(8, 48);
            this.label年度1.Name = "label年度1";
            this.label年度1.Size = new System.Drawing.Size(160, 20);
            // 
            // ucCombo階層化1
            // 
            this.ucCombo階層化1.Location = new System.Drawing.Point(8, 72);
            this.ucCombo階層化1.Name = "ucCombo階層化1";
            this.ucCombo階層化1.Size = new System.Drawing.Size(160, 280);
            // 
            // label年度2
            // 
            this.label年度2.Location = new System.Drawing.Point(176, 48);
            this.label年度2.Name = "label年度2";
            this.label年度2.Size = new System.Drawing.Size(160, 20);
            // 
            // ucCombo階層化2
            // 
            this.ucCombo階層化2.Location = new System.Drawing.Point(176, 72);
            this.ucCombo階層化2.Name = "ucCombo階層化2";
            this.ucCombo階層化2.Size = new System.Drawing.Size(160, 280);
            // 
            // label年度3
            // 
            this.label年度3.Location = new System.Drawing.Point(344, 48);
            this.label年度3.Name = "label年度3";
            this.label年度3.Size = new System.Drawing.Size(160, 20);
            // 
            // ucCombo階層化3
            // 
            this.ucCombo階層化3.Location = new System.Drawing.Point(344, 72);
            this.ucCombo階層化3.Name = "ucCombo階層化3";
            this.ucCombo階層化3.Size = new System.Drawing.Size(160, 280);
            // 
            // label年度4
            // 
            this.label年度4.Location = new System.Drawing.Point(512, 48);
            this.label年度4.Name = "label年度4";
            this.label年度4.Size = new System.Drawing.Size(160, 20);
            // 
            // ucCombo階層化4
            // 
            this.ucCombo階層化4.Location = new System.Drawing.Point(512, 72);
            this.ucCombo階層化4.Name = "ucCombo階層化4";
            this.ucCombo階層化4.Size = new System.Drawing.Size(160, 280);
            // 
            // label年度5
            // 
            this.label年度5.Location = new System.Drawing.Point(680, 48);
            this.label年度5.Name = "label年度5";
            this.label年度5.Size = new System.Drawing.Size(160, 20);
            // 
            // ucCombo階層化5
            // 
            this.ucCombo階層化5.Location = new System.Drawing.Point(680, 72);
            this.ucCombo階層化5.Name = "ucCombo階層化5";
            this.ucCombo階層化5.Size = new System.Drawing.Size(160, 280);
            // 
            // label振り返り
            // 
            this.label振り返り.AutoSize = true;
            this.label振り返り.Location = new System.Drawing.Point(848, 48);
            this.label振り返り.Name = "label振り返り";
            this.label振り返り.Text = "振り返り（いずれかの年度）";
            // 
            // ucCombo階層化振り返り
            // 
            this.ucCombo階層化振り返り.Location = new System.Drawing.Point(848, 72);
            this.ucCombo階層化振り返り.Name = "ucCombo階層化振り返り";
            this.ucCombo階層化振り返り.Size = new System.Drawing.Size(160, 280);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(800, 360);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(112, 32);
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(920, 360);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.Text = "キャンセル";
            // 
            // Form絞り込み
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(1040, 400);
            this.Controls.Add(this.label団体);
            this.Controls.Add(this.numeric健診年度);
            this.Controls.Add(this.label年度1);
            this.Controls.Add(this.ucCombo階層化1);
            this.Controls.Add(this.label年度2);
            this.Controls.Add(this.ucCombo階層化2);
            this.Controls.Add(this.label年度3);
            this.Controls.Add(this.ucCombo階層化3);
            this.Controls.Add(this.label年度4);
            this.Controls.Add(this.ucCombo階層化4);
            this.Controls.Add(this.label年度5);
            this.Controls.Add(this.ucCombo階層化5);
            this.Controls.Add(this.label振り返り);
            this.Controls.Add(this.ucCombo階層化振り返り);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F);
            this.Name = "Form絞り込み";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "絞り込み";
            this.Load += new System.EventHandler(this.Form絞り込み_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numeric健診年度)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label団体;
        private System.Windows.Forms.NumericUpDown numeric健診年度;
        private System.Windows.Forms.Label label年度1;
        private mm50PlgList3Years.ucCombo階層化 ucCombo階層化1;
        private System.Windows.Forms.Label label年度2;
        private mm50PlgList3Years.ucCombo階層化 ucCombo階層化2;
        private System.Windows.Forms.Label label年度3;
        private mm50PlgList3Years.ucCombo階層化 ucCombo階層化3;
        private System.Windows.Forms.Label label年度4;
        private mm50PlgList3Years.ucCombo階層化 ucCombo階層化4;
        private System.Windows.Forms.Label label年度5;
        private mm50PlgList3Years.ucCombo階層化 ucCombo階層化5;
        private System.Windows.Forms.Label label振り返り;
        private mm50PlgList3Years.ucCombo階層化 ucCombo階層化振り返り;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
