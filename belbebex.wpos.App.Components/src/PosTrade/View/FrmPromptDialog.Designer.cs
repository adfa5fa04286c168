namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmPromptDialog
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
            this.SuspendLayout();
            // 
            // FrmPromptDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 242);
            this.ControlBox = false;
            this.KeyPreview = true;
            this.Name = "FrmPromptDialog";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "提示";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPromptDialog_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
