namespace mm50PlgList3Years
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label団体 = new System.Windows.Forms.Label();
            this.panelLabel = new System.Windows.Forms.Panel();
            this.ucVersion1 = new mm50toolbox.ucVersion();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btShowRz = new System.Windows.Forms.Button();
            this.btExcel = new System.Windows.Forms.Button();
            this.panelLabel2 = new System.Windows.Forms.Panel();
            this.bt変更 = new System.Windows.Forms.Button();
            this.label件数 = new System.Windows.Forms.Label();
            this.label健診年度 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.uc個人経年表３年分1 = new mm50toolbox.uc個人経年表３年分();
            this.ckShow経年表 = new System.Windows.Forms.CheckBox();
            this.ucHelp1 = new mm50toolbox.ucHelp();
            this.ucCombo健診年度1 = new mm50toolbox.ucCombo健診年度();
            this.bt検索 = new System.Windows.Forms.Button();
            this.label絞込み = new System.Windows.Forms.Label();
            this.bt項目選択 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelLabel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.Size = new System.Drawing.Size(470, 460);
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            this.dataGridView1.Sorted += new System.EventHandler(this.dataGridView1_Sorted);
            // 
            // label団体
            // 
            this.label団体.AutoSize = true;
            this.label団体.Location = new System.Drawing.Point(80, 0);
            this.label団体.Name = "label団体";
            this.label団体.Size = new System.Drawing.Size(84, 19);
            this.label団体.TabIndex = 6;
            this.label団体.Text = "団体＠＠＠";
            // 
            // panelLabel
            // 
            this.panelLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelLabel.Controls.Add(this.ucVersion1);
            this.panelLabel.Controls.Add(this.label6);
            this.panelLabel.Controls.Add(this.label2);
            this.panelLabel.Controls.Add(this.label4);
            this.panelLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLabel.Location = new System.Drawing.Point(0, 0);
            this.panelLabel.Name = "panelLabel";
            this.panelLabel.Size = new System.Drawing.Size(80, 562);
            this.panelLabel.TabIndex = 10;
            // 
            // ucVersion1
            // 
            this.ucVersion1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucVersion1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucVersion1.Location = new System.Drawing.Point(0, 536);
            this.ucVersion1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucVersion1.Name = "ucVersion1";
            this.ucVersion1.Size = new System.Drawing.Size(80, 26);
            this.ucVersion1.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0, 32);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 19);
            this.label6.TabIndex = 7;
            this.label6.Text = "絞り込み";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "団体";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 16);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 19);
            this.label4.TabIndex = 5;
            this.label4.Text = "評価年度";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btShowRz);
            this.panel2.Controls.Add(this.btExcel);
            this.panel2.Location = new System.Drawing.Point(504, 520);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(280, 40);
            this.panel2.TabIndex = 65;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 19);
            this.label3.TabIndex = 66;
            this.label3.Text = "選択";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(144, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 19);
            this.label1.TabIndex = 65;
            this.label1.Text = "一覧";
            // 
            // btShowRz
            // 
            this.btShowRz.Location = new System.Drawing.Point(40, 0);
            this.btShowRz.Name = "btShowRz";
            this.btShowRz.Size = new System.Drawing.Size(96, 40);
            this.btShowRz.TabIndex = 2;
            this.btShowRz.Text = "詳細";
            this.btShowRz.UseVisualStyleBackColor = true;
            this.btShowRz.Click += new System.EventHandler(this.btShowRz_Click);
            // 
            // btExcel
            // 
            this.btExcel.Location = new System.Drawing.Point(184, 0);
            this.btExcel.Name = "btExcel";
            this.btExcel.Size = new System.Drawing.Size(96, 40);
            this.btExcel.TabIndex = 3;
            this.btExcel.Text = "エクセル出力";
            this.btExcel.UseVisualStyleBackColor = true;
            this.btExcel.Click += new System.EventHandler(this.btExcel_Click);
            // 
            // panelLabel2
            // 
            this.panelLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelLabel2.Location = new System.Drawing.Point(368, 528);
            this.panelLabel2.Name = "panelLabel2";
            this.panelLabel2.Size = new System.Drawing.Size(80, 72);
            this.panelLabel2.TabIndex = 10;
            this.panelLabel2.Visible = false;
            // 
            // bt変更
            // 
            this.bt変更.Location = new System.Drawing.Point(168, 24);
            this.bt変更.Name = "bt変更";
            this.bt変更.Size = new System.Drawing.Size(56, 32);
            this.bt変更.TabIndex = 10;
            this.bt変更.Text = "変更";
            this.bt変更.UseVisualStyleBackColor = true;
            this.bt変更.Visible = false;
            this.bt変更.Click += new System.EventHandler(this.bt変更_Click);
            // 
            // label件数
            // 
            this.label件数.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label件数.AutoSize = true;
            this.label件数.Font = new System.Drawing.Font("Meiryo UI", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label件数.Location = new System.Drawing.Point(80, 520);
            this.label件数.Name = "label件数";
            this.label件数.Size = new System.Drawing.Size(138, 41);
            this.label件数.TabIndex = 66;
            this.label件数.Text = "999999";
            // 
            // label健診年度
            // 
            this.label健診年度.AutoSize = true;
            this.label健診年度.Location = new System.Drawing.Point(80, 16);
            this.label健診年度.Name = "label健診年度";
            this.label健診年度.Size = new System.Drawing.Size(60, 19);
            this.label健診年度.TabIndex = 70;
            this.label健診年度.Text = "@9999";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 56);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.uc個人経年表３年分1);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(784, 464);
            this.splitContainer1.SplitterDistance = 474;
            this.splitContainer1.TabIndex = 73;
            this.splitContainer1.TabStop = false;
            // 
            // uc個人経年表３年分1
            // 
            this.uc個人経年表３年分1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc個人経年表３年分1.Location = new System.Drawing.Point(0, 0);
            this.uc個人経年表３年分1.Margin = new System.Windows.Forms.Padding(4);
            this.uc個人経年表３年分1.Name = "uc個人経年表３年分1";
            this.uc個人経年表３年分1.Size = new System.Drawing.Size(302, 460);
            this.uc個人経年表３年分1.TabIndex = 0;
            // 
            // ckShow経年表
            // 
            this.ckShow経年表.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckShow経年表.Appearance = System.Windows.Forms.Appearance.Button;
            this.ckShow経年表.Location = new System.Drawing.Point(640, 16);
            this.ckShow経年表.Name = "ckShow経年表";
            this.ckShow経年表.Size = new System.Drawing.Size(88, 32);
            this.ckShow経年表.TabIndex = 15;
            this.ckShow経年表.Text = "ミニ経年表";
            this.ckShow経年表.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckShow経年表.UseVisualStyleBackColor = true;
            this.ckShow経年表.CheckedChanged += new System.EventHandler(this.ckShow経年表_CheckedChanged);
            // 
            // ucHelp1
            // 
            this.ucHelp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucHelp1.BackColor = System.Drawing.Color.Transparent;
            this.ucHelp1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucHelp1.Location = new System.Drawing.Point(736, 0);
            this.ucHelp1.Margin = new System.Windows.Forms.Padding(4);
            this.ucHelp1.mmHelpPath = ".";
            this.ucHelp1.mmIconSize = mm50toolbox.ucHelp.mmSize_e.size48;
            this.ucHelp1.mmTitle = "評価表";
            this.ucHelp1.Name = "ucHelp1";
            this.ucHelp1.Size = new System.Drawing.Size(48, 48);
            this.ucHelp1.TabIndex = 74;
            // 
            // ucCombo健診年度1
            // 
            this.ucCombo健診年度1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucCombo健診年度1.Location = new System.Drawing.Point(280, 530);
            this.ucCombo健診年度1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ucCombo健診年度1.Name = "ucCombo健診年度1";
            this.ucCombo健診年度1.Size = new System.Drawing.Size(80, 32);
            this.ucCombo健診年度1.TabIndex = 71;
            this.ucCombo健診年度1.TabStop = false;
            this.ucCombo健診年度1.Visible = false;
            // 
            // bt検索
            // 
            this.bt検索.Location = new System.Drawing.Point(376, 16);
            this.bt検索.Name = "bt検索";
            this.bt検索.Size = new System.Drawing.Size(96, 40);
            this.bt検索.TabIndex = 80;
            this.bt検索.Text = "検索";
            this.bt検索.UseVisualStyleBackColor = true;
            this.bt検索.Click += new System.EventHandler(this.bt検索_Click);
            // 
            // label絞込み
            // 
            this.label絞込み.AutoSize = true;
            this.label絞込み.Location = new System.Drawing.Point(80, 32);
            this.label絞込み.Name = "label絞込み";
            this.label絞込み.Size = new System.Drawing.Size(33, 19);
            this.label絞込み.TabIndex = 81;
            this.label絞込み.Text = "なし";
            // 
            // bt項目選択
            // 
            this.bt項目選択.Location = new System.Drawing.Point(248, 24);
            this.bt項目選択.Name = "bt項目選択";
            this.bt項目選択.Size = new System.Drawing.Size(96, 32);
            this.bt項目選択.TabIndex = 82;
            this.bt項目選択.Text = "項目選択";
            this.bt項目選択.UseVisualStyleBackColor = true;
            this.bt項目選択.Click += new System.EventHandler(this.bt項目選択_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.bt項目選択);
            this.Controls.Add(this.bt検索);
            this.Controls.Add(this.label団体);
            this.Controls.Add(this.ucCombo健診年度1);
            this.Controls.Add(this.ucHelp1);
            this.Controls.Add(this.ckShow経年表);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.label健診年度);
            this.Controls.Add(this.label件数);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelLabel2);
            this.Controls.Add(this.panelLabel);
            this.Controls.Add(this.bt変更);
            this.Controls.Add(this.label絞込み);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormMain";
            this.Text = "評価表を作ります";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelLabel.ResumeLayout(false);
            this.panelLabel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label団体;
        private System.Windows.Forms.Panel panelLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btShowRz;
        private System.Windows.Forms.Button btExcel;
        private System.Windows.Forms.Panel panelLabel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label件数;
        private System.Windows.Forms.Button bt変更;
        private System.Windows.Forms.Label label健診年度;
        private mm50toolbox.ucCombo健診年度 ucCombo健診年度1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckBox ckShow経年表;
        private mm50toolbox.ucHelp ucHelp1;
        private mm50toolbox.uc個人経年表３年分 uc個人経年表３年分1;
        private System.Windows.Forms.Button bt検索;
        private System.Windows.Forms.Label label絞込み;
        private mm50toolbox.ucVersion ucVersion1;
        private System.Windows.Forms.Button bt項目選択;
    }
}
