namespace PRINOLIO
{
    partial class TELNOLOR_MDIParent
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.materialReceiptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialReceiptAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.materialReceiptModifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.materialReceiptToolStripMenuItem,
            this.stockRegisterToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // materialReceiptToolStripMenuItem
            // 
            this.materialReceiptToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.materialReceiptAddToolStripMenuItem,
            this.materialReceiptModifyToolStripMenuItem});
            this.materialReceiptToolStripMenuItem.Name = "materialReceiptToolStripMenuItem";
            this.materialReceiptToolStripMenuItem.Text = "Material Receipt";
            // 
            // materialReceiptAddToolStripMenuItem
            // 
            this.materialReceiptAddToolStripMenuItem.Name = "materialReceiptAddToolStripMenuItem";
            this.materialReceiptAddToolStripMenuItem.Text = "Add";
            this.materialReceiptAddToolStripMenuItem.Click += new System.EventHandler(this.materialReceiptAddToolStripMenuItem_Click);
            // 
            // materialReceiptModifyToolStripMenuItem
            // 
            this.materialReceiptModifyToolStripMenuItem.Name = "materialReceiptModifyToolStripMenuItem";
            this.materialReceiptModifyToolStripMenuItem.Text = "Modify";
            this.materialReceiptModifyToolStripMenuItem.Click += new System.EventHandler(this.materialReceiptModifyToolStripMenuItem_Click);
            // 
            // stockRegisterToolStripMenuItem
            // 
            this.stockRegisterToolStripMenuItem.Name = "stockRegisterToolStripMenuItem";
            this.stockRegisterToolStripMenuItem.Text = "Stock Register";
            this.stockRegisterToolStripMenuItem.Click += new System.EventHandler(this.stockRegisterToolStripMenuItem_Click);
            // 
            // TELNOLOR_MDIParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 720);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "TELNOLOR_MDIParent";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TELNOLOR_MDIParent_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem materialReceiptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem materialReceiptAddToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem materialReceiptModifyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockRegisterToolStripMenuItem;
    }
}
