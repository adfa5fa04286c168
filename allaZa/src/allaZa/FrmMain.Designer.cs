namespace allaZa
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.CheckOrderInfoTimer = new System.Windows.Forms.Timer(this.components);
            this.ShowNewNoticetimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // CheckOrderInfoTimer
            // 
            this.CheckOrderInfoTimer.Interval = 20000;
            this.CheckOrderInfoTimer.Tick += new System.EventHandler(this._checkOrdrTimer_Tick);
            // 
            // ShowNewNoticetimer
            // 
            this.ShowNewNoticetimer.Interval = 10000;
            this.ShowNewNoticetimer.Tick += new System.EventHandler(this._showLastOrderTimer_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::allaZa.Properties.Resources.DaskTop;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(101, 101);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.Text = "美团外卖";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Black;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmMain_Paint);
            this.DoubleClick += new System.EventHandler(this.FrmMain_DoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FrmMain_MouseUp);
            this.ResumeLayout(false);

        }
    }
}
