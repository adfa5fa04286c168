namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmParameterBackUp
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
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnOk = new MetroFramework.Controls.MetroButton();
            this.lbltext = new MetroFramework.Controls.MetroLabel();
            this.lbltitile = new MetroFramework.Controls.MetroLabel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.metrolab = new MetroFramework.Controls.MetroLabel();
            this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
            this.recoverCodeLab = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Controls.Add(this.btnOk);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 181);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(494, 41);
            this.metroPanel1.TabIndex = 2;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.btnOk.BackgroundImageDown = null;
            this.btnOk.BackgroundImageUp = null;
            this.btnOk.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnOk.DisplayFocus = true;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOk.FontSize = MetroFramework.MetroButtonSize.Largest;
            this.btnOk.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.IsChecked = false;
            this.btnOk.IsShowBottomLine = false;
            this.btnOk.Location = new System.Drawing.Point(246, 0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(248, 41);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确认";
            this.btnOk.UseCustomBackColor = true;
            this.btnOk.UseCustomForeColor = true;
            this.btnOk.UseSelectable = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lbltext
            // 
            this.lbltext.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lbltext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbltext.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lbltext.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lbltext.Location = new System.Drawing.Point(20, 60);
            this.lbltext.Name = "lbltext";
            this.lbltext.Size = new System.Drawing.Size(494, 121);
            this.lbltext.TabIndex = 1;
            this.lbltext.Text = "参数备份成功";
            this.lbltext.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbltext.WrapToLine = true;
            // 
            // lbltitile
            // 
            this.lbltitile.AutoSize = true;
            this.lbltitile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.lbltitile.FontSize = MetroFramework.MetroLabelSize.Largest;
            this.lbltitile.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lbltitile.Location = new System.Drawing.Point(12, 9);
            this.lbltitile.Name = "lbltitile";
            this.lbltitile.Size = new System.Drawing.Size(92, 27);
            this.lbltitile.TabIndex = 0;
            this.lbltitile.Text = "参数备份";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.Location = new System.Drawing.Point(20, 48);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(488, 118);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = "";
            this.richTextBox1.Visible = false;
            // 
            // metrolab
            // 
            this.metrolab.BackColor = System.Drawing.Color.White;
            this.metrolab.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metrolab.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metrolab.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.metrolab.Location = new System.Drawing.Point(20, 129);
            this.metrolab.Name = "metrolab";
            this.metrolab.Size = new System.Drawing.Size(494, 52);
            this.metrolab.TabIndex = 53;
            this.metrolab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metrolab.UseCustomBackColor = true;
            // 
            // metroLabel9
            // 
            this.metroLabel9.AutoSize = true;
            this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel9.FontSize = MetroFramework.MetroLabelSize.Largest;
            this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel9.Location = new System.Drawing.Point(74, 144);
            this.metroLabel9.Name = "metroLabel9";
            this.metroLabel9.Size = new System.Drawing.Size(92, 27);
            this.metroLabel9.TabIndex = 54;
            this.metroLabel9.Text = "恢复码：";
            this.metroLabel9.Visible = false;
            // 
            // recoverCodeLab
            // 
            this.recoverCodeLab.BackColor = System.Drawing.Color.White;
            this.recoverCodeLab.FontWeight = MetroFramework.MetroTextBoxWeight.Bold;
            this.recoverCodeLab.IsNumonly = true;
            this.recoverCodeLab.IsShowBorder = true;
            this.recoverCodeLab.Lines = new string[0];
            this.recoverCodeLab.Location = new System.Drawing.Point(186, 140);
            this.recoverCodeLab.MaxLength = 50;
            this.recoverCodeLab.Name = "recoverCodeLab";
            this.recoverCodeLab.PasswordChar = '\0';
            this.recoverCodeLab.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.recoverCodeLab.SelectedText = "";
            this.recoverCodeLab.SelectionLength = 0;
            this.recoverCodeLab.SelectionStart = 0;
            this.recoverCodeLab.Size = new System.Drawing.Size(193, 31);
            this.recoverCodeLab.TabIndex = 55;
            this.recoverCodeLab.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.recoverCodeLab.UseCustomBackColor = true;
            this.recoverCodeLab.UseSelectable = true;
            this.recoverCodeLab.Visible = false;
            this.recoverCodeLab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.recoverCodeLab_KeyPress);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.FontSize = MetroFramework.MetroButtonSize.Largest;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(246, 41);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmParameterBackUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 242);
            this.ControlBox = false;
            this.Controls.Add(this.recoverCodeLab);
            this.Controls.Add(this.metroLabel9);
            this.Controls.Add(this.metrolab);
            this.Controls.Add(this.lbltext);
            this.Controls.Add(this.lbltitile);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.richTextBox1);
            this.KeyPreview = true;
            this.Movable = false;
            this.Name = "FrmParameterBackUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MetroFramework.Controls.MetroLabel lbltitile;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        public MetroFramework.Controls.MetroLabel lbltext;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private MetroFramework.Controls.MetroLabel metrolab;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox recoverCodeLab;
        private MetroFramework.Controls.MetroButton btnOk;
        private MetroFramework.Controls.MetroButton btnCancel;
    }
}
