namespace mm50SimpleList
{
    partial class FormSimpleList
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label件数 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            // 
            // label件数
            // 
            this.label件数.Dock = System.Windows.Forms.DockStyle.Top;
            this.label件数.Name = "label件数";
            // 
            // FormSimpleList
            // 
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label件数);
            this.Font = new System.Drawing.Font("Meiryo UI", 11.25F);
            this.Name = "FormSimpleList";
            this.Load += new System.EventHandler(this.FormSimpleList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label件数;
    }
}
