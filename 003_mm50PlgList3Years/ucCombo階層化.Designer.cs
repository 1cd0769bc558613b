namespace mm50PlgList3Years
{
    partial class ucCombo階層化
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.ckList階層化 = new System.Windows.Forms.CheckedListBox();
            this.ckList保健指導 = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // ckList階層化
            // 
            this.ckList階層化.CheckOnClick = true;
            this.ckList階層化.FormattingEnabled = true;
            this.ckList階層化.Location = new System.Drawing.Point(0, 0);
            this.ckList階層化.Name = "ckList階層化";
            this.ckList階層化.Size = new System.Drawing.Size(152, 92);
            this.ckList階層化.TabIndex = 1;
            this.ckList階層化.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckList階層化_ItemCheck);
            // 
            // ckList保健指導
            // 
            this.ckList保健指導.CheckOnClick = true;
            this.ckList保健指導.FormattingEnabled = true;
            this.ckList保健指導.Location = new System.Drawing.Point(0, 104);
            this.ckList保健指導.Name = "ckList保健指導";
            this.ckList保健指導.Size = new System.Drawing.Size(152, 114);
            this.ckList保健指導.TabIndex = 3;
            // 
            // ucCombo階層化
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckList保健指導);
            this.Controls.Add(this.ckList階層化);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucCombo階層化";
            this.Size = new System.Drawing.Size(169, 248);
            this.Load += new System.EventHandler(this.ucCombo階層化_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox ckList階層化;
        private System.Windows.Forms.CheckedListBox ckList保健指導;


    }
}
