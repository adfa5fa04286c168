namespace belbebex.wpos.App.Components.PosConfig.View
{
    partial class PrintTypeChoose
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.metroButton3 = new MetroFramework.Controls.MetroButton();
            this.metroButton2 = new MetroFramework.Controls.MetroButton();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroQuDongPrint = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // metroButton3
            // 
            this.metroButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton3.BackgroundImageDown = null;
            this.metroButton3.BackgroundImageUp = null;
            this.metroButton3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.metroButton3.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton3.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton3.ForeColor = System.Drawing.Color.White;
            this.metroButton3.IsChecked = false;
            this.metroButton3.Location = new System.Drawing.Point(45, 323);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Size = new System.Drawing.Size(261, 50);
            this.metroButton3.TabIndex = 2;
            this.metroButton3.Text = "放弃添加";
            this.metroButton3.UseCustomBackColor = true;
            this.metroButton3.UseCustomForeColor = true;
            this.metroButton3.UseSelectable = true;
            // 
            // metroButton2
            // 
            this.metroButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton2.BackgroundImageDown = null;
            this.metroButton2.BackgroundImageUp = null;
            this.metroButton2.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.metroButton2.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton2.ForeColor = System.Drawing.Color.White;
            this.metroButton2.IsChecked = false;
            this.metroButton2.Location = new System.Drawing.Point(45, 155);
            this.metroButton2.Name = "metroButton2";
            this.metroButton2.Size = new System.Drawing.Size(261, 50);
            this.metroButton2.TabIndex = 1;
            this.metroButton2.Text = "网口免驱动打印机";
            this.metroButton2.UseCustomBackColor = true;
            this.metroButton2.UseCustomForeColor = true;
            this.metroButton2.UseSelectable = true;
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroButton1.BackgroundImageDown = null;
            this.metroButton1.BackgroundImageUp = null;
            this.metroButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.metroButton1.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroButton1.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.IsChecked = false;
            this.metroButton1.Location = new System.Drawing.Point(45, 76);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(261, 50);
            this.metroButton1.TabIndex = 0;
            this.metroButton1.Text = "串口免驱动打印机";
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            // 
            // metroQuDongPrint
            // 
            this.metroQuDongPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
            this.metroQuDongPrint.BackgroundImageDown = null;
            this.metroQuDongPrint.BackgroundImageUp = null;
            this.metroQuDongPrint.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.metroQuDongPrint.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroQuDongPrint.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroQuDongPrint.ForeColor = System.Drawing.Color.White;
            this.metroQuDongPrint.IsChecked = false;
            this.metroQuDongPrint.Location = new System.Drawing.Point(45, 237);
            this.metroQuDongPrint.Name = "metroQuDongPrint";
            this.metroQuDongPrint.Size = new System.Drawing.Size(261, 50);
            this.metroQuDongPrint.TabIndex = 1;
            this.metroQuDongPrint.Text = "驱动打印机";
            this.metroQuDongPrint.UseCustomBackColor = true;
            this.metroQuDongPrint.UseCustomForeColor = true;
            this.metroQuDongPrint.UseSelectable = true;
            // 
            // PrintTypeChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 408);
            this.ControlBox = false;
            this.Controls.Add(this.metroButton3);
            this.Controls.Add(this.metroQuDongPrint);
            this.Controls.Add(this.metroButton2);
            this.Controls.Add(this.metroButton1);
            this.KeyPreview = true;
            this.Name = "PrintTypeChoose";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "添加打印机";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PrintTypeChoose_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroButton metroButton1;
        private MetroFramework.Controls.MetroButton metroButton2;
        private MetroFramework.Controls.MetroButton metroButton3;
        private MetroFramework.Controls.MetroButton metroQuDongPrint;
    }
}
