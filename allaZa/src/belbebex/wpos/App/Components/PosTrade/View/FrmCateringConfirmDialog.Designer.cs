namespace belbebex.wpos.App.Components.PosTrade.View
{
    partial class FrmCateringConfirmDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCateringConfirmDialog));
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroBtnCancel = new MetroFramework.Controls.MetroButton();
            this.metroBtnToBinding = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.Location = new System.Drawing.Point(23, 79);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(516, 25);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "您可以通过绑定美团等第三方外卖账号实现收银机处理外卖订单";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.Location = new System.Drawing.Point(21, 112);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(210, 25);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = "的功能，是否现在绑定？";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.Location = new System.Drawing.Point(23, 141);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(517, 25);
            this.metroLabel3.TabIndex = 2;
            this.metroLabel3.Text = "注：若暂时不需要绑定，您可以在“设置-营业参数“设置中启用程";
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.Location = new System.Drawing.Point(23, 168);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(138, 25);
            this.metroLabel4.TabIndex = 3;
            this.metroLabel4.Text = "序后重新绑定。";
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.Location = new System.Drawing.Point(23, 197);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(461, 25);
            this.metroLabel5.TabIndex = 4;
            this.metroLabel5.Text = "绑定时请确保您的默认浏览器为chrome或者IE11以上版本";
            // 
            // metroBtnCancel
            // 
            this.metroBtnCancel.AutoSize = true;
            this.metroBtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.metroBtnCancel.BackgroundImage = global::allaZa.Properties.Resources.未选中;
            this.metroBtnCancel.BackgroundImageDown = null;
            this.metroBtnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnCancel.BackgroundImageUp = null;
            this.metroBtnCancel.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnCancel.FontSize = MetroFramework.MetroButtonSize.Small;
            this.metroBtnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnCancel.IsChecked = false;
            this.metroBtnCancel.IsShowBottomLine = false;
            this.metroBtnCancel.Location = new System.Drawing.Point(56, 251);
            this.metroBtnCancel.Name = "metroBtnCancel";
            this.metroBtnCancel.Size = new System.Drawing.Size(120, 41);
            this.metroBtnCancel.TabIndex = 5;
            this.metroBtnCancel.Text = "暂不需要";
            this.metroBtnCancel.Theme = MetroFramework.MetroThemeStyle.White;
            this.metroBtnCancel.UseCustomBackColor = true;
            this.metroBtnCancel.Click += new System.EventHandler(this.metroBtnCancel_Click);
            // 
            // metroBtnToBinding
            // 
            this.metroBtnToBinding.AutoSize = true;
            this.metroBtnToBinding.BackColor = System.Drawing.Color.Transparent;
            this.metroBtnToBinding.BackgroundImage = global::allaZa.Properties.Resources.未选中灰;
            this.metroBtnToBinding.BackgroundImageDown = null;
            this.metroBtnToBinding.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnToBinding.BackgroundImageUp = null;
            this.metroBtnToBinding.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnToBinding.FontSize = MetroFramework.MetroButtonSize.Small;
            this.metroBtnToBinding.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnToBinding.IsChecked = false;
            this.metroBtnToBinding.IsShowBottomLine = false;
            this.metroBtnToBinding.Location = new System.Drawing.Point(364, 251);
            this.metroBtnToBinding.Name = "metroBtnToBinding";
            this.metroBtnToBinding.Size = new System.Drawing.Size(120, 41);
            this.metroBtnToBinding.TabIndex = 6;
            this.metroBtnToBinding.Text = "现在绑定";
            this.metroBtnToBinding.Theme = MetroFramework.MetroThemeStyle.White;
            this.metroBtnToBinding.UseSelectable = true;
            this.metroBtnToBinding.Click += new System.EventHandler(this.metroBtnToBinding_Click);
            // 
            // FrmCateringConfirmDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 315);
            this.ControlBox = false;
            this.Controls.Add(this.metroBtnToBinding);
            this.Controls.Add(this.metroBtnCancel);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCateringConfirmDialog";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "提示";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroButton metroBtnCancel;
        private MetroFramework.Controls.MetroButton metroBtnToBinding;      
    }
}
