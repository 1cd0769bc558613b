namespace kdbPlg疾病管理一覧
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlplVbls = new System.Windows.Forms.Panel();
            this.chkVbls_薬剤 = new System.Windows.Forms.CheckBox();
            this.chkVbls_レセプト = new System.Windows.Forms.CheckBox();
            this.chkVbls_保健指導 = new System.Windows.Forms.CheckBox();
            this.chkVbls_健診 = new System.Windows.Forms.CheckBox();
            this.lblVbls_薬剤 = new System.Windows.Forms.Label();
            this.lblVbls_Software_保健指導 = new System.Windows.Forms.Label();
            this.lblVbls_Software_健診 = new System.Windows.Forms.Label();
            this.lblVbls_レセプト = new System.Windows.Forms.Label();
            this.lblVbls_保健指導 = new System.Windows.Forms.Label();
            this.lblVbls_健診 = new System.Windows.Forms.Label();
            this.lblVbls_切り替え = new System.Windows.Forms.Label();
            this.lblVbls_表示非表示 = new System.Windows.Forms.Label();
            this.pictVbls_Image = new System.Windows.Forms.PictureBox();
            this.lblplVersion = new System.Windows.Forms.Label();
            this.ucHelp1 = new mm50toolbox.ucHelp();
            this.pnlElapsedTbl_C = new System.Windows.Forms.Panel();
            this.dgvElapsedTbl_C = new System.Windows.Forms.DataGridView();
            this.pnlElapsedTbl_B = new System.Windows.Forms.Panel();
            this.btnエクセル出力 = new System.Windows.Forms.Button();
            this.lblEmblem = new System.Windows.Forms.Label();
            this.picCg健診はMM = new System.Windows.Forms.PictureBox();
            this.lblCg健診はMM = new System.Windows.Forms.Label();
            this.pnlLeft.SuspendLayout();
            this.pnlplVbls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictVbls_Image)).BeginInit();
            this.pnlElapsedTbl_C.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvElapsedTbl_C)).BeginInit();
            this.pnlElapsedTbl_B.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCg健診はMM)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(102, 51);
            this.lblDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(53, 19);
            this.lblDesc.TabIndex = 59;
            this.lblDesc.Text = "(説明)";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Meiryo UI", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(90, 5);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(153, 36);
            this.lblTitle.TabIndex = 58;
            this.lblTitle.Text = "（タイトル）";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlLeft.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlLeft.Controls.Add(this.pnlplVbls);
            this.pnlLeft.Controls.Add(this.lblplVersion);
            this.pnlLeft.Location = new System.Drawing.Point(0, 88);
            this.pnlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(90, 622);
            this.pnlLeft.TabIndex = 64;
            // 
            // pnlplVbls
            // 
            this.pnlplVbls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlplVbls.Controls.Add(this.chkVbls_薬剤);
            this.pnlplVbls.Controls.Add(this.chkVbls_レセプト);
            this.pnlplVbls.Controls.Add(this.chkVbls_保健指導);
            this.pnlplVbls.Controls.Add(this.chkVbls_健診);
            this.pnlplVbls.Controls.Add(this.lblVbls_薬剤);
            this.pnlplVbls.Controls.Add(this.lblVbls_Software_保健指導);
            this.pnlplVbls.Controls.Add(this.lblVbls_Software_健診);
            this.pnlplVbls.Controls.Add(this.lblVbls_レセプト);
            this.pnlplVbls.Controls.Add(this.lblVbls_保健指導);
            this.pnlplVbls.Controls.Add(this.lblVbls_健診);
            this.pnlplVbls.Controls.Add(this.lblVbls_切り替え);
            this.pnlplVbls.Controls.Add(this.lblVbls_表示非表示);
            this.pnlplVbls.Controls.Add(this.pictVbls_Image);
            this.pnlplVbls.Location = new System.Drawing.Point(0, 0);
            this.pnlplVbls.Name = "pnlplVbls";
            this.pnlplVbls.Size = new System.Drawing.Size(90, 592);
            this.pnlplVbls.TabIndex = 74;
            // 
            // chkVbls_薬剤
            // 
            this.chkVbls_薬剤.AutoSize = true;
            this.chkVbls_薬剤.Location = new System.Drawing.Point(73, 263);
            this.chkVbls_薬剤.Name = "chkVbls_薬剤";
            this.chkVbls_薬剤.Size = new System.Drawing.Size(15, 14);
            this.chkVbls_薬剤.TabIndex = 17;
            this.chkVbls_薬剤.UseVisualStyleBackColor = true;
            this.chkVbls_薬剤.CheckStateChanged += new System.EventHandler(this.chkVbls_CheckStateChanged);
            // 
            // chkVbls_レセプト
            // 
            this.chkVbls_レセプト.AutoSize = true;
            this.chkVbls_レセプト.Location = new System.Drawing.Point(73, 213);
            this.chkVbls_レセプト.Name = "chkVbls_レセプト";
            this.chkVbls_レセプト.Size = new System.Drawing.Size(15, 14);
            this.chkVbls_レセプト.TabIndex = 16;
            this.chkVbls_レセプト.UseVisualStyleBackColor = true;
            this.chkVbls_レセプト.CheckStateChanged += new System.EventHandler(this.chkVbls_CheckStateChanged);
            // 
            // chkVbls_保健指導
            // 
            this.chkVbls_保健指導.AutoSize = true;
            this.chkVbls_保健指導.Location = new System.Drawing.Point(73, 163);
            this.chkVbls_保健指導.Name = "chkVbls_保健指導";
            this.chkVbls_保健指導.Size = new System.Drawing.Size(15, 14);
            this.chkVbls_保健指導.TabIndex = 15;
            this.chkVbls_保健指導.UseVisualStyleBackColor = true;
            this.chkVbls_保健指導.CheckStateChanged += new System.EventHandler(this.chkVbls_CheckStateChanged);
            // 
            // chkVbls_健診
            // 
            this.chkVbls_健診.AutoSize = true;
            this.chkVbls_健診.Location = new System.Drawing.Point(73, 113);
            this.chkVbls_健診.Name = "chkVbls_健診";
            this.chkVbls_健診.Size = new System.Drawing.Size(15, 14);
            this.chkVbls_健診.TabIndex = 14;
            this.chkVbls_健診.UseVisualStyleBackColor = true;
            this.chkVbls_健診.CheckStateChanged += new System.EventHandler(this.chkVbls_CheckStateChanged);
            // 
            // lblVbls_薬剤
            // 
            this.lblVbls_薬剤.AutoSize = true;
            this.lblVbls_薬剤.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVbls_薬剤.Location = new System.Drawing.Point(-1, 260);
            this.lblVbls_薬剤.Name = "lblVbls_薬剤";
            this.lblVbls_薬剤.Size = new System.Drawing.Size(39, 19);
            this.lblVbls_薬剤.TabIndex = 12;
            this.lblVbls_薬剤.Text = "薬剤";
            // 
            // lblVbls_Software_保健指導
            // 
            this.lblVbls_Software_保健指導.AutoSize = true;
            this.lblVbls_Software_保健指導.Location = new System.Drawing.Point(3, 180);
            this.lblVbls_Software_保健指導.Name = "lblVbls_Software_保健指導";
            this.lblVbls_Software_保健指導.Size = new System.Drawing.Size(79, 19);
            this.lblVbls_Software_保健指導.TabIndex = 11;
            this.lblVbls_Software_保健指導.Text = "(ﾏﾙﾁﾏｰｶｰ)";
            // 
            // lblVbls_Software_健診
            // 
            this.lblVbls_Software_健診.AutoSize = true;
            this.lblVbls_Software_健診.Location = new System.Drawing.Point(3, 130);
            this.lblVbls_Software_健診.Name = "lblVbls_Software_健診";
            this.lblVbls_Software_健診.Size = new System.Drawing.Size(79, 19);
            this.lblVbls_Software_健診.TabIndex = 10;
            this.lblVbls_Software_健診.Text = "(ﾏﾙﾁﾏｰｶｰ)";
            // 
            // lblVbls_レセプト
            // 
            this.lblVbls_レセプト.AutoSize = true;
            this.lblVbls_レセプト.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVbls_レセプト.Location = new System.Drawing.Point(-2, 210);
            this.lblVbls_レセプト.Name = "lblVbls_レセプト";
            this.lblVbls_レセプト.Size = new System.Drawing.Size(56, 19);
            this.lblVbls_レセプト.TabIndex = 9;
            this.lblVbls_レセプト.Text = "レセプト";
            // 
            // lblVbls_保健指導
            // 
            this.lblVbls_保健指導.AutoSize = true;
            this.lblVbls_保健指導.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVbls_保健指導.Location = new System.Drawing.Point(-2, 160);
            this.lblVbls_保健指導.Name = "lblVbls_保健指導";
            this.lblVbls_保健指導.Size = new System.Drawing.Size(69, 19);
            this.lblVbls_保健指導.TabIndex = 8;
            this.lblVbls_保健指導.Text = "保健指導";
            // 
            // lblVbls_健診
            // 
            this.lblVbls_健診.AutoSize = true;
            this.lblVbls_健診.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVbls_健診.Location = new System.Drawing.Point(-2, 110);
            this.lblVbls_健診.Name = "lblVbls_健診";
            this.lblVbls_健診.Size = new System.Drawing.Size(39, 19);
            this.lblVbls_健診.TabIndex = 7;
            this.lblVbls_健診.Text = "健診";
            // 
            // lblVbls_切り替え
            // 
            this.lblVbls_切り替え.AutoSize = true;
            this.lblVbls_切り替え.Location = new System.Drawing.Point(-2, 70);
            this.lblVbls_切り替え.Name = "lblVbls_切り替え";
            this.lblVbls_切り替え.Size = new System.Drawing.Size(60, 19);
            this.lblVbls_切り替え.TabIndex = 6;
            this.lblVbls_切り替え.Text = "切り替え";
            // 
            // lblVbls_表示非表示
            // 
            this.lblVbls_表示非表示.AutoSize = true;
            this.lblVbls_表示非表示.Location = new System.Drawing.Point(-2, 50);
            this.lblVbls_表示非表示.Name = "lblVbls_表示非表示";
            this.lblVbls_表示非表示.Size = new System.Drawing.Size(92, 19);
            this.lblVbls_表示非表示.TabIndex = 5;
            this.lblVbls_表示非表示.Text = "表示・非表示";
            // 
            // pictVbls_Image
            // 
            this.pictVbls_Image.Image = global::kdbPlg疾病管理一覧.Properties.Resources.AutoList;
            this.pictVbls_Image.Location = new System.Drawing.Point(25, 0);
            this.pictVbls_Image.Name = "pictVbls_Image";
            this.pictVbls_Image.Size = new System.Drawing.Size(47, 50);
            this.pictVbls_Image.TabIndex = 1;
            this.pictVbls_Image.TabStop = false;
            // 
            // lblplVersion
            // 
            this.lblplVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblplVersion.AutoSize = true;
            this.lblplVersion.Location = new System.Drawing.Point(-2, 602);
            this.lblplVersion.Name = "lblplVersion";
            this.lblplVersion.Size = new System.Drawing.Size(60, 19);
            this.lblplVersion.TabIndex = 73;
            this.lblplVersion.Text = "0.0.0.0";
            // 
            // ucHelp1
            // 
            this.ucHelp1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucHelp1.BackColor = System.Drawing.Color.Transparent;
            this.ucHelp1.Location = new System.Drawing.Point(936, 0);
            this.ucHelp1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucHelp1.mmHelpPath = ".";
            this.ucHelp1.mmTitle = "HelpFileNameを定義";
            this.ucHelp1.Name = "ucHelp1";
            this.ucHelp1.Size = new System.Drawing.Size(48, 48);
            this.ucHelp1.TabIndex = 82;
            // 
            // pnlElapsedTbl_C
            // 
            this.pnlElapsedTbl_C.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlElapsedTbl_C.Controls.Add(this.dgvElapsedTbl_C);
            this.pnlElapsedTbl_C.Location = new System.Drawing.Point(90, 88);
            this.pnlElapsedTbl_C.Name = "pnlElapsedTbl_C";
            this.pnlElapsedTbl_C.Size = new System.Drawing.Size(893, 570);
            this.pnlElapsedTbl_C.TabIndex = 101;
            // 
            // dgvElapsedTbl_C
            // 
            this.dgvElapsedTbl_C.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvElapsedTbl_C.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvElapsedTbl_C.Location = new System.Drawing.Point(0, 0);
            this.dgvElapsedTbl_C.Name = "dgvElapsedTbl_C";
            this.dgvElapsedTbl_C.RowTemplate.Height = 21;
            this.dgvElapsedTbl_C.Size = new System.Drawing.Size(893, 570);
            this.dgvElapsedTbl_C.TabIndex = 0;
            this.dgvElapsedTbl_C.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvElapsedTbl_C_RowPostPaint);
            // 
            // pnlElapsedTbl_B
            // 
            this.pnlElapsedTbl_B.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlElapsedTbl_B.Controls.Add(this.picCg健診はMM);
            this.pnlElapsedTbl_B.Controls.Add(this.btnエクセル出力);
            this.pnlElapsedTbl_B.Controls.Add(this.lblCg健診はMM);
            this.pnlElapsedTbl_B.Location = new System.Drawing.Point(92, 660);
            this.pnlElapsedTbl_B.Name = "pnlElapsedTbl_B";
            this.pnlElapsedTbl_B.Size = new System.Drawing.Size(890, 50);
            this.pnlElapsedTbl_B.TabIndex = 102;
            // 
            // btnエクセル出力
            // 
            this.btnエクセル出力.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnエクセル出力.Image = global::kdbPlg疾病管理一覧.Properties.Resources.Office_Excel_Application_32xMD;
            this.btnエクセル出力.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnエクセル出力.Location = new System.Drawing.Point(764, 4);
            this.btnエクセル出力.Name = "btnエクセル出力";
            this.btnエクセル出力.Size = new System.Drawing.Size(120, 40);
            this.btnエクセル出力.TabIndex = 92;
            this.btnエクセル出力.Text = "エクセル出力";
            this.btnエクセル出力.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnエクセル出力.UseVisualStyleBackColor = true;
            this.btnエクセル出力.Click += new System.EventHandler(this.btnエクセル出力_Click);
            // 
            // lblEmblem
            // 
            this.lblEmblem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblEmblem.Font = new System.Drawing.Font("MS UI Gothic", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEmblem.Image = global::kdbPlg疾病管理一覧.Properties.Resources.UseCaseDiagramFile_usecasediagram_13447_32x;
            this.lblEmblem.Location = new System.Drawing.Point(0, 0);
            this.lblEmblem.Name = "lblEmblem";
            this.lblEmblem.Size = new System.Drawing.Size(90, 80);
            this.lblEmblem.TabIndex = 86;
            this.lblEmblem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCg健診はMM
            // 
            this.picCg健診はMM.Image = global::kdbPlg疾病管理一覧.Properties.Resources.Warning_yellow_7231_16x16_cyan;
            this.picCg健診はMM.Location = new System.Drawing.Point(10, 9);
            this.picCg健診はMM.Name = "picCg健診はMM";
            this.picCg健診はMM.Size = new System.Drawing.Size(33, 33);
            this.picCg健診はMM.TabIndex = 104;
            this.picCg健診はMM.TabStop = false;
            // 
            // lblCg健診はMM
            // 
            this.lblCg健診はMM.AutoSize = true;
            this.lblCg健診はMM.Location = new System.Drawing.Point(38, 15);
            this.lblCg健診はMM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCg健診はMM.Name = "lblCg健診はMM";
            this.lblCg健診はMM.Size = new System.Drawing.Size(424, 19);
            this.lblCg健診はMM.TabIndex = 105;
            this.lblCg健診はMM.Text = "カテゴリ【健診】はマルチマーカーに登録しているデータを表示しています。";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 711);
            this.Controls.Add(this.pnlElapsedTbl_B);
            this.Controls.Add(this.pnlElapsedTbl_C);
            this.Controls.Add(this.lblEmblem);
            this.Controls.Add(this.ucHelp1);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlLeft);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Text = "＊＊＊";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.pnlplVbls.ResumeLayout(false);
            this.pnlplVbls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictVbls_Image)).EndInit();
            this.pnlElapsedTbl_C.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvElapsedTbl_C)).EndInit();
            this.pnlElapsedTbl_B.ResumeLayout(false);
            this.pnlElapsedTbl_B.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCg健診はMM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlLeft;
        private mm50toolbox.ucHelp ucHelp1;
        private System.Windows.Forms.Label lblplVersion;
        private System.Windows.Forms.Label lblEmblem;
        private System.Windows.Forms.Button btnエクセル出力;
        private System.Windows.Forms.Panel pnlElapsedTbl_C;
        private System.Windows.Forms.DataGridView dgvElapsedTbl_C;
        private System.Windows.Forms.Panel pnlElapsedTbl_B;
        private System.Windows.Forms.Panel pnlplVbls;
        private System.Windows.Forms.PictureBox pictVbls_Image;
        private System.Windows.Forms.Label lblVbls_表示非表示;
        private System.Windows.Forms.Label lblVbls_切り替え;
        private System.Windows.Forms.Label lblVbls_健診;
        private System.Windows.Forms.Label lblVbls_保健指導;
        private System.Windows.Forms.Label lblVbls_Software_健診;
        private System.Windows.Forms.Label lblVbls_レセプト;
        private System.Windows.Forms.Label lblVbls_Software_保健指導;
        private System.Windows.Forms.Label lblVbls_薬剤;
        private System.Windows.Forms.CheckBox chkVbls_健診;
        private System.Windows.Forms.CheckBox chkVbls_薬剤;
        private System.Windows.Forms.CheckBox chkVbls_レセプト;
        private System.Windows.Forms.CheckBox chkVbls_保健指導;
        private System.Windows.Forms.PictureBox picCg健診はMM;
        private System.Windows.Forms.Label lblCg健診はMM;
    }




}
