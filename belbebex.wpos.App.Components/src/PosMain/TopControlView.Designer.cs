using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosMain
{
    partial class TopControlView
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
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnChangePWD = new MetroFramework.Controls.MetroButton();
            this.btnMin = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnMin);
            this.metroPanel1.Controls.Add(this.btnChangePWD);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.Name = "metroPanel1";
            // 
            // btnChangePWD
            // 
            this.btnChangePWD.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnChangePWD.Name = "btnChangePWD";
            this.btnChangePWD.Size = new System.Drawing.Size(120, 40);
            this.btnChangePWD.TabIndex = 0;
            this.btnChangePWD.Text = "修改密码";
            // 
            // btnMin
            // 
            this.btnMin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(120, 40);
            this.btnMin.TabIndex = 1;
            this.btnMin.Text = "最小化";
            // 
            // TopControlView
            // 
            this.ClientSize = new System.Drawing.Size(120, 80);
            this.Controls.Add(this.metroPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TopControlView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private MetroPanel metroPanel1;
        public MetroButton btnChangePWD;
        public MetroButton btnMin;
    }
}
