namespace Zallavo
{
    partial class FrmAllWorkWellStatis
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
            this.zedGraph = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zedGraph
            // 
            this.zedGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraph.Location = new System.Drawing.Point(0, 0);
            this.zedGraph.Name = "zedGraph";
            this.zedGraph.Size = new System.Drawing.Size(613, 395);
            this.zedGraph.TabIndex = 0;
            this.zedGraph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.zedGraph_MouseClick);
            this.zedGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.zedGraph_MouseMove);
            // 
            // FrmAllWorkWellStatis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 395);
            this.Controls.Add(this.zedGraph);
            this.DoubleBuffered = true;
            this.Name = "FrmAllWorkWellStatis";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "井盖数量统计";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAllWorkWellStatis_FormClosing);
            this.Load += new System.EventHandler(this.FrmAllWorkWellStatis_Load);
            this.ResumeLayout(false);

        }

        private ZedGraph.ZedGraphControl zedGraph;
    }
}
