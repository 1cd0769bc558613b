namespace mm50app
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.imageList気になる人 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.bt学習教材 = new System.Windows.Forms.Button();
            this.pictソフトについて = new System.Windows.Forms.PictureBox();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.btKdbApp = new System.Windows.Forms.Button();
            this.btそのまま集計 = new System.Windows.Forms.Button();
            this.bt集計 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucCombo健診年度1 = new mm50toolbox.ucCombo健診年度();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.bt検索その他 = new System.Windows.Forms.Button();
            this.bt団体管理 = new System.Windows.Forms.Button();
            this.bt保健指導 = new System.Windows.Forms.Button();
            this.bt単年度検索 = new System.Windows.Forms.Button();
            this.label管理機能 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.bt再描画 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.uc団体情報1 = new rz30appUc.uc団体情報();
            ((System.ComponentModel.ISupportInitialize)(this.pictソフトについて)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList気になる人
            // 
            this.imageList気になる人.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList気になる人.ImageStream")));
            this.imageList気になる人.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList気になる人.Images.SetKeyName(0, "Users.png");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "info.ico");
            // 
            // bt学習教材
            // 
            this.bt学習教材.BackColor = System.Drawing.Color.BlanchedAlmond;
            this.bt学習教材.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.bt学習教材.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt学習教材.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bt学習教材.Image = global::mm50app.Properties.Resources.WPFResourceDictionary_48x;
            this.bt学習教材.Location = new System.Drawing.Point(136, 264);
            this.bt学習教材.Margin = new System.Windows.Forms.Padding(4);
            this.bt学習教材.Name = "bt学習教材";
            this.bt学習教材.Size = new System.Drawing.Size(120, 120);
            this.bt学習教材.TabIndex = 5;
            this.bt学習教材.Tag = "学習教材";
            this.bt学習教材.Text = "学習教材";
            this.bt学習教材.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.bt学習教材, "学習教材（からだノート）を開きます。");
            this.bt学習教材.UseVisualStyleBackColor = false;
            this.bt学習教材.Click += new System.EventHandler(this.btAppExec_Click);
            // 
            // pictソフトについて
            // 
            this.pictソフトについて.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictソフトについて.Image = global::mm50app.Properties.Resources.StatusInformation_48x;
            this.pictソフトについて.Location = new System.Drawing.Point(864, 0);
            this.pictソフトについて.Name = "pictソフトについて";
            this.pictソフトについて.Size = new System.Drawing.Size(48, 48);
            this.pictソフトについて.TabIndex = 78;
            this.pictソフトについて.TabStop = false;
            this.toolTip1.SetToolTip(this.pictソフトについて, "ソフトについて");
            this.pictソフトについて.Click += new System.EventHandler(this.pictソフトについて_Click);
            // 
            // picHelp
            // 
            this.picHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picHelp.Image = global::mm50app.Properties.Resources.StatusHelp_cyan_48x;
            this.picHelp.Location = new System.Drawing.Point(912, 0);
            this.picHelp.Name = "picHelp";
            this.picHelp.Size = new System.Drawing.Size(48, 48);
            this.picHelp.TabIndex = 81;
            this.picHelp.TabStop = false;
            this.toolTip1.SetToolTip(this.picHelp, "画面の「？」マーをクリックするとヘルプを開きます。");
            this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
            // 
            // btKdbApp
            // 
            this.btKdbApp.BackColor = System.Drawing.Color.Cornsilk;
            this.btKdbApp.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btKdbApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btKdbApp.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btKdbApp.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btKdbApp.ImageKey = "(なし)";
            this.btKdbApp.Location = new System.Drawing.Point(136, 392);
            this.btKdbApp.Margin = new System.Windows.Forms.Padding(4);
            this.btKdbApp.Name = "btKdbApp";
            this.btKdbApp.Size = new System.Drawing.Size(120, 120);
            this.btKdbApp.TabIndex = 5;
            this.btKdbApp.Tag = "KDB分析";
            this.btKdbApp.Text = "KDB分析";
            this.btKdbApp.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.btKdbApp, "KDBのCSVファイルを分析します");
            this.btKdbApp.UseVisualStyleBackColor = false;
            this.btKdbApp.Click += new System.EventHandler(this.btAppExec_Click);
            // 
            // btそのまま集計
            // 
            this.btそのまま集計.BackColor = System.Drawing.Color.White;
            this.btそのまま集計.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btそのまま集計.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btそのまま集計.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btそのまま集計.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btそのまま集計.ImageKey = "(なし)";
            this.btそのまま集計.Location = new System.Drawing.Point(8, 136);
            this.btそのまま集計.Margin = new System.Windows.Forms.Padding(4);
            this.btそのまま集計.Name = "btそのまま集計";
            this.btそのまま集計.Size = new System.Drawing.Size(120, 120);
            this.btそのまま集計.TabIndex = 2;
            this.btそのまま集計.Tag = "そのまま集計";
            this.btそのまま集計.Text = "そのまま集計";
            this.btそのまま集計.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btそのまま集計.UseVisualStyleBackColor = false;
            this.btそのまま集計.Click += new System.EventHandler(this.btAppExec_Click);
            // 
            // bt集計
            // 
            this.bt集計.BackColor = System.Drawing.Color.AntiqueWhite;
            this.bt集計.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.bt集計.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt集計.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bt集計.Image = global::mm50app.Properties.Resources.TableGroup_48x;
            this.bt集計.Location = new System.Drawing.Point(136, 136);
            this.bt集計.Name = "bt集計";
            this.bt集計.Size = new System.Drawing.Size(120, 120);
            this.bt集計.TabIndex = 3;
            this.bt集計.Tag = "集計";
            this.bt集計.Text = "集計";
            this.bt集計.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt集計.UseVisualStyleBackColor = false;
            this.bt集計.Click += new System.EventHandler(this.btAppExec_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucCombo健診年度1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(272, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(272, 40);
            this.panel1.TabIndex = 73;
            // 
            // ucCombo健診年度1
            // 
            this.ucCombo健診年度1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ucCombo健診年度1.Location = new System.Drawing.Point(72, 0);
            this.ucCombo健診年度1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ucCombo健診年度1.Name = "ucCombo健診年度1";
            this.ucCombo健診年度1.Size = new System.Drawing.Size(88, 32);
            this.ucCombo健診年度1.TabIndex = 71;
            this.ucCombo健診年度1.onChange += new mm50toolbox.ucCombo健診年度.onChangeHandler(this.ucCombo健診年度1_onChange);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 19);
            this.label1.TabIndex = 70;
            this.label1.Text = "健診年度";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 30000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bt検索その他);
            this.panel2.Controls.Add(this.bt団体管理);
            this.panel2.Controls.Add(this.bt保健指導);
            this.panel2.Controls.Add(this.bt単年度検索);
            this.panel2.Controls.Add(this.label管理機能);
            this.panel2.Controls.Add(this.btKdbApp);
            this.panel2.Controls.Add(this.bt学習教材);
            this.panel2.Controls.Add(this.btそのまま集計);
            this.panel2.Controls.Add(this.bt集計);
            this.panel2.Location = new System.Drawing.Point(0, 104);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(264, 520);
            this.panel2.TabIndex = 45;
            // 
            // bt検索その他
            // 
            this.bt検索その他.Image = global::mm50app.Properties.Resources.SearchMember;
            this.bt検索その他.Location = new System.Drawing.Point(136, 8);
            this.bt検索その他.Name = "bt検索その他";
            this.bt検索その他.Size = new System.Drawing.Size(120, 120);
            this.bt検索その他.TabIndex = 15;
            this.bt検索その他.Text = "検索その他";
            this.bt検索その他.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt検索その他.UseVisualStyleBackColor = true;
            this.bt検索その他.Click += new System.EventHandler(this.bt検索その他_Click);
            // 
            // bt団体管理
            // 
            this.bt団体管理.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.bt団体管理.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt団体管理.Image = global::mm50app.Properties.Resources.Settings_24x;
            this.bt団体管理.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt団体管理.Location = new System.Drawing.Point(8, 464);
            this.bt団体管理.Name = "bt団体管理";
            this.bt団体管理.Size = new System.Drawing.Size(120, 48);
            this.bt団体管理.TabIndex = 6;
            this.bt団体管理.Text = "団体管理";
            this.bt団体管理.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt団体管理.UseVisualStyleBackColor = true;
            this.bt団体管理.Click += new System.EventHandler(this.bt団体管理_Click);
            // 
            // bt保健指導
            // 
            this.bt保健指導.BackColor = System.Drawing.Color.NavajoWhite;
            this.bt保健指導.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.bt保健指導.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt保健指導.Image = global::mm50app.Properties.Resources.hokenshidow_32;
            this.bt保健指導.Location = new System.Drawing.Point(8, 264);
            this.bt保健指導.Name = "bt保健指導";
            this.bt保健指導.Size = new System.Drawing.Size(120, 120);
            this.bt保健指導.TabIndex = 14;
            this.bt保健指導.Tag = "mm50PlgGgtHg";
            this.bt保健指導.Text = "保健指導";
            this.bt保健指導.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt保健指導.UseVisualStyleBackColor = false;
            this.bt保健指導.Click += new System.EventHandler(this.btShowPlugin_Click);
            // 
            // bt単年度検索
            // 
            this.bt単年度検索.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt単年度検索.Image = global::mm50app.Properties.Resources.Search_48x;
            this.bt単年度検索.Location = new System.Drawing.Point(8, 8);
            this.bt単年度検索.Name = "bt単年度検索";
            this.bt単年度検索.Size = new System.Drawing.Size(120, 120);
            this.bt単年度検索.TabIndex = 11;
            this.bt単年度検索.Tag = "mm70PlgSearch";
            this.bt単年度検索.Text = "検索";
            this.bt単年度検索.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.bt単年度検索.UseVisualStyleBackColor = true;
            this.bt単年度検索.Click += new System.EventHandler(this.btShowPlugin_Click);
            // 
            // label管理機能
            // 
            this.label管理機能.AutoSize = true;
            this.label管理機能.Location = new System.Drawing.Point(8, 440);
            this.label管理機能.Name = "label管理機能";
            this.label管理機能.Size = new System.Drawing.Size(69, 19);
            this.label管理機能.TabIndex = 7;
            this.label管理機能.Text = "管理機能";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(272, 104);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(684, 574);
            this.flowLayoutPanel1.TabIndex = 46;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 19);
            this.label2.TabIndex = 8;
            this.label2.Text = "画面が変わらないときは";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel3.Controls.Add(this.labelStatus);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.bt再描画);
            this.panel3.Location = new System.Drawing.Point(0, 630);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(272, 49);
            this.panel3.TabIndex = 79;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(128, 24);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(18, 19);
            this.labelStatus.TabIndex = 9;
            this.labelStatus.Text = "*";
            // 
            // bt再描画
            // 
            this.bt再描画.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.bt再描画.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt再描画.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bt再描画.Image = global::mm50app.Properties.Resources.RepeatHS;
            this.bt再描画.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt再描画.Location = new System.Drawing.Point(8, 20);
            this.bt再描画.Name = "bt再描画";
            this.bt再描画.Size = new System.Drawing.Size(120, 28);
            this.bt再描画.TabIndex = 0;
            this.bt再描画.Text = "再描画";
            this.bt再描画.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bt再描画.UseVisualStyleBackColor = true;
            this.bt再描画.Click += new System.EventHandler(this.bt再描画_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(912, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 19);
            this.label3.TabIndex = 82;
            this.label3.Text = "ヘルプ";
            // 
            // uc団体情報1
            // 
            this.uc団体情報1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uc団体情報1.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.uc団体情報1.Location = new System.Drawing.Point(0, 0);
            this.uc団体情報1.Margin = new System.Windows.Forms.Padding(5);
            this.uc団体情報1.Name = "uc団体情報1";
            this.uc団体情報1.Size = new System.Drawing.Size(828, 104);
            this.uc団体情報1.TabIndex = 20;
            this.uc団体情報1.onClick設定 += new rz30appUc.uc団体情報.handlerOnClick設定(this.uc団体情報1_onClick設定);
            this.uc団体情報1.Load += new System.EventHandler(this.uc団体情報1_Load);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(960, 681);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.picHelp);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pictソフトについて);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.uc団体情報1);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(780, 680);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "＊＊＊";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.ResizeEnd += new System.EventHandler(this.FormMain_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.pictソフトについて)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolTip toolTip1;
        private rz30appUc.uc団体情報 uc団体情報1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt集計;
        private System.Windows.Forms.ImageList imageList気になる人;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bt学習教材;
        private System.Windows.Forms.Button btそのまま集計;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox pictソフトについて;
        private System.Windows.Forms.Button bt団体管理;
        private System.Windows.Forms.Button bt再描画;
        private System.Windows.Forms.Label label管理機能;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox picHelp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button btKdbApp;
        private System.Windows.Forms.Button bt単年度検索;
        private mm50toolbox.ucCombo健診年度 ucCombo健診年度1;
        private System.Windows.Forms.Button bt保健指導;
        private System.Windows.Forms.Button bt検索その他;
    }
}
