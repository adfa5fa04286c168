using MetroFramework.Controls;
namespace belbebex.wpos.App.POS.PosReport
{
    partial class FrmPosReport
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.metroBtnDayWork = new MetroFramework.Controls.MetroButton();
            this.metroBtnCancel = new MetroFramework.Controls.MetroButton();
            this.metroButton3 = new MetroFramework.Controls.MetroButton();
            this.bnzengsong = new MetroFramework.Controls.MetroButton();
            this.btntuicai = new MetroFramework.Controls.MetroButton();
            this.btnchangxiao = new MetroFramework.Controls.MetroButton();
            this.btnbanci = new MetroFramework.Controls.MetroButton();
            this.btnchuzhi = new MetroFramework.Controls.MetroButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.metroBtnDayWork, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroBtnCancel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.metroButton3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.bnzengsong, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btntuicai, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnchangxiao, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnbanci, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnchuzhi, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(25, 45, 25, 45);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1024, 768);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // metroBtnDayWork
            // 
            this.metroBtnDayWork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            this.metroBtnDayWork.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.会员挂失补办;
            this.metroBtnDayWork.BackgroundImageDown = null;
            this.metroBtnDayWork.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroBtnDayWork.BackgroundImageUp = null;
            this.metroBtnDayWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroBtnDayWork.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroBtnDayWork.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnDayWork.ForeColor = System.Drawing.Color.White;
            this.metroBtnDayWork.IsChecked = false;
            this.metroBtnDayWork.Location = new System.Drawing.Point(519, 253);
            this.metroBtnDayWork.Margin = new System.Windows.Forms.Padding(8);
            this.metroBtnDayWork.Name = "metroBtnDayWork";
            this.metroBtnDayWork.Size = new System.Drawing.Size(227, 184);
            this.metroBtnDayWork.TabIndex = 5;
            this.metroBtnDayWork.Text = "\r\n\r\n\r\n\r\n日班次汇总";
            this.metroBtnDayWork.UseCustomBackColor = true;
            this.metroBtnDayWork.UseCustomForeColor = true;
            this.metroBtnDayWork.UseSelectable = true;
            this.metroBtnDayWork.Click+=new System.EventHandler(this.metroBtnDayWork_Click);
            // 
            // metroBtnCancel
            // 
            this.metroBtnCancel.BackColor = System.Drawing.Color.Teal;
            this.metroBtnCancel.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.会员挂失补办;
            this.metroBtnCancel.BackgroundImageDown = null;
            this.metroBtnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroBtnCancel.BackgroundImageUp = null;
            this.metroBtnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroBtnCancel.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroBtnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnCancel.ForeColor = System.Drawing.Color.White;
            this.metroBtnCancel.IsChecked = false;
            this.metroBtnCancel.Location = new System.Drawing.Point(762, 253);
            this.metroBtnCancel.Margin = new System.Windows.Forms.Padding(8);
            this.metroBtnCancel.Name = "metroBtnCancel";
            this.metroBtnCancel.Size = new System.Drawing.Size(229, 184);
            this.metroBtnCancel.TabIndex = 7;
            this.metroBtnCancel.Text = "\r\n\r\n\r\n\r\n卡注销统计";
            this.metroBtnCancel.UseCustomBackColor = true;
            this.metroBtnCancel.UseCustomForeColor = true;
            this.metroBtnCancel.Click += new System.EventHandler(this.metroBtnCancel_Click);
            // 
            // metroButton3
            // 
            this.metroButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(183)))), ((int)(((byte)(111)))));
            this.metroButton3.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.会员挂失补办;
            this.metroButton3.BackgroundImageDown = null;
            this.metroButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroButton3.BackgroundImageUp = null;
            this.metroButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroButton3.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.metroButton3.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroButton3.ForeColor = System.Drawing.Color.White;
            this.metroButton3.IsChecked = false;
            this.metroButton3.Location = new System.Drawing.Point(762, 53);
            this.metroButton3.Margin = new System.Windows.Forms.Padding(8);
            this.metroButton3.Name = "metroButton3";
            this.metroButton3.Size = new System.Drawing.Size(229, 184);
            this.metroButton3.TabIndex = 3;
            this.metroButton3.Text = "\r\n\r\n\r\n\r\n支付方式统计";
            this.metroButton3.UseCustomBackColor = true;
            this.metroButton3.UseCustomForeColor = true;
            this.metroButton3.Click += new System.EventHandler(this.metroButton3_Click);
            // 
            // bnzengsong
            // 
            this.bnzengsong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(134)))), ((int)(((byte)(123)))));
            this.bnzengsong.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.会员挂失补办;
            this.bnzengsong.BackgroundImageDown = null;
            this.bnzengsong.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bnzengsong.BackgroundImageUp = null;
            this.bnzengsong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bnzengsong.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.bnzengsong.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.bnzengsong.ForeColor = System.Drawing.Color.White;
            this.bnzengsong.IsChecked = false;
            this.bnzengsong.Location = new System.Drawing.Point(519, 53);
            this.bnzengsong.Margin = new System.Windows.Forms.Padding(8);
            this.bnzengsong.Name = "bnzengsong";
            this.bnzengsong.Size = new System.Drawing.Size(227, 184);
            this.bnzengsong.TabIndex = 2;
            this.bnzengsong.Text = "\r\n\r\n\r\n\r\n赠送统计";
            this.bnzengsong.UseCustomBackColor = true;
            this.bnzengsong.UseCustomForeColor = true;
            this.bnzengsong.Click += new System.EventHandler(this.bnzengsong_Click);
            // 
            // btntuicai
            // 
            this.btntuicai.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            this.btntuicai.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.会员挂失补办;
            this.btntuicai.BackgroundImageDown = null;
            this.btntuicai.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btntuicai.BackgroundImageUp = null;
            this.btntuicai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btntuicai.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btntuicai.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btntuicai.ForeColor = System.Drawing.Color.White;
            this.btntuicai.IsChecked = false;
            this.btntuicai.Location = new System.Drawing.Point(276, 53);
            this.btntuicai.Margin = new System.Windows.Forms.Padding(8);
            this.btntuicai.Name = "btntuicai";
            this.btntuicai.Size = new System.Drawing.Size(227, 184);
            this.btntuicai.TabIndex = 1;
            this.btntuicai.Text = "\r\n\r\n\r\n\r\n退货统计";
            this.btntuicai.UseCustomBackColor = true;
            this.btntuicai.UseCustomForeColor = true;
            this.btntuicai.Click += new System.EventHandler(this.btntuicai_Click);
            // 
            // btnchangxiao
            // 
            this.btnchangxiao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(195)))), ((int)(((byte)(235)))));
            this.btnchangxiao.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.会员挂失补办;
            this.btnchangxiao.BackgroundImageDown = null;
            this.btnchangxiao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnchangxiao.BackgroundImageUp = null;
            this.btnchangxiao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnchangxiao.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnchangxiao.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnchangxiao.ForeColor = System.Drawing.Color.White;
            this.btnchangxiao.IsChecked = false;
            this.btnchangxiao.Location = new System.Drawing.Point(33, 53);
            this.btnchangxiao.Margin = new System.Windows.Forms.Padding(8);
            this.btnchangxiao.Name = "btnchangxiao";
            this.btnchangxiao.Size = new System.Drawing.Size(227, 184);
            this.btnchangxiao.TabIndex = 0;
            this.btnchangxiao.Text = "\r\n\r\n\r\n\r\n畅销报表";
            this.btnchangxiao.UseCustomBackColor = true;
            this.btnchangxiao.UseCustomForeColor = true;
            this.btnchangxiao.Click += new System.EventHandler(this.btnchangxiao_Click);
            // 
            // btnbanci
            // 
            this.btnbanci.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(195)))), ((int)(((byte)(235)))));
            this.btnbanci.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.会员挂失补办;
            this.btnbanci.BackgroundImageDown = null;
            this.btnbanci.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnbanci.BackgroundImageUp = null;
            this.btnbanci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnbanci.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnbanci.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnbanci.ForeColor = System.Drawing.Color.White;
            this.btnbanci.IsChecked = false;
            this.btnbanci.Location = new System.Drawing.Point(33, 253);
            this.btnbanci.Margin = new System.Windows.Forms.Padding(8);
            this.btnbanci.Name = "btnbanci";
            this.btnbanci.Size = new System.Drawing.Size(227, 184);
            this.btnbanci.TabIndex = 4;
            this.btnbanci.Text = "\r\n\r\n\r\n\r\n收银员班次报表";
            this.btnbanci.UseCustomBackColor = true;
            this.btnbanci.UseCustomForeColor = true;
            this.btnbanci.Click += new System.EventHandler(this.btnbanci_Click);
            // 
            // btnchuzhi
            // 
            this.btnchuzhi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(120)))), ((int)(((byte)(235)))));
            this.btnchuzhi.BackgroundImage = global::belbebex.wpos.App.POS.Properties.Resources.会员挂失补办;
            this.btnchuzhi.BackgroundImageDown = null;
            this.btnchuzhi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnchuzhi.BackgroundImageUp = null;
            this.btnchuzhi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnchuzhi.FontSize = MetroFramework.MetroButtonSize.Tall;
            this.btnchuzhi.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnchuzhi.ForeColor = System.Drawing.Color.White;
            this.btnchuzhi.IsChecked = false;
            this.btnchuzhi.Location = new System.Drawing.Point(276, 253);
            this.btnchuzhi.Margin = new System.Windows.Forms.Padding(8);
            this.btnchuzhi.Name = "btnchuzhi";
            this.btnchuzhi.Size = new System.Drawing.Size(227, 184);
            this.btnchuzhi.TabIndex = 6;
            this.btnchuzhi.Text = "\r\n\r\n\r\n\r\n会员储值统计";
            this.btnchuzhi.UseCustomBackColor = true;
            this.btnchuzhi.UseCustomForeColor = true;
            this.btnchuzhi.Click += new System.EventHandler(this.chuzhi_Click);
            // 
            // FrmPosReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrmPosReport";
            this.Size = new System.Drawing.Size(1024, 768);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public MetroButton btnchangxiao;
        public MetroButton metroButton3;
        public MetroButton bnzengsong;
        public MetroButton btntuicai;
        public MetroButton btnbanci;
        public MetroButton btnchuzhi;
        public MetroButton metroBtnCancel;
        public MetroButton metroBtnDayWork;
    }
}
