namespace belbebex.wpos.App.POS.PosTableView
{
    partial class FrmTableGoods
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
            this.posTopView1 = new belbebex.wpos.App.Components.PosMain.PosTopView();
            this.formMain1 = new belbebex.wpos.App.POS.FormMain();
            this.SuspendLayout();
            // 
            // posTopView1
            // 
            this.posTopView1.Dock = System.Windows.Forms.DockStyle.Top;
            this.posTopView1.Location = new System.Drawing.Point(0, 0);
            this.posTopView1.Name = "posTopView1";
            this.posTopView1.Size = new System.Drawing.Size(1024, 55);
            this.posTopView1.TabIndex = 0;
            // 
            // formMain1
            // 
            this.formMain1.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.formMain1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.formMain1.CausesValidation = false;
            this.formMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formMain1.Location = new System.Drawing.Point(0, 55);
            this.formMain1.Name = "formMain1";
            this.formMain1.Size = new System.Drawing.Size(1024, 713);
            this.formMain1.TabIndex = 1;
            // 
            // FrmTableGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.formMain1);
            this.Controls.Add(this.posTopView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmTableGoods";
            this.Text = "FrmTableGoods";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTableGoods_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion

        private belbebex.wpos.App.Components.PosMain.PosTopView posTopView1;
        private FormMain formMain1;

    }
}
