using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosMain
{
    partial class PosTopView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnReturn = new MetroFramework.Controls.MetroButton();
            this.toptitle = new MetroFramework.Controls.MetroLabel();
            this.btnOrderNotice = new MetroFramework.Controls.MetroButton();
            this.metroButton4 = new MetroFramework.Controls.MetroButton();
            this.labname = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // btnReturn
            // 
            this.btnReturn.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(60, 60);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.Text = "返回";
            // 
            // toptitle
            // 
            this.toptitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toptitle.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.toptitle.Name = "toptitle";
            this.toptitle.TabIndex = 1;
            this.toptitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOrderNotice
            // 
            this.btnOrderNotice.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOrderNotice.Name = "btnOrderNotice";
            this.btnOrderNotice.Size = new System.Drawing.Size(60, 60);
            this.btnOrderNotice.TabIndex = 2;
            this.btnOrderNotice.Text = "消息";
            // 
            // metroButton4
            // 
            this.metroButton4.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroButton4.Name = "metroButton4";
            this.metroButton4.Size = new System.Drawing.Size(30, 60);
            this.metroButton4.TabIndex = 3;
            this.metroButton4.Text = "0";
            // 
            // labname
            // 
            this.labname.Dock = System.Windows.Forms.DockStyle.Right;
            this.labname.Name = "labname";
            this.labname.Size = new System.Drawing.Size(160, 60);
            this.labname.TabIndex = 4;
            this.labname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PosTopView
            // 
            this.Controls.Add(this.toptitle);
            this.Controls.Add(this.metroButton4);
            this.Controls.Add(this.btnOrderNotice);
            this.Controls.Add(this.labname);
            this.Controls.Add(this.btnReturn);
            this.Name = "PosTopView";
            this.Size = new System.Drawing.Size(1024, 60);
            this.ResumeLayout(false);
        }

        #endregion

        public MetroButton btnReturn;
        public MetroLabel toptitle;
        public MetroButton btnOrderNotice;
        public MetroButton metroButton4;
        public MetroLabel labname;
    }
}
