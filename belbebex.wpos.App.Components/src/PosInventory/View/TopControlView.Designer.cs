using System.ComponentModel;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Components.Properties;
namespace belbebex.wpos.App.Components.PosInventory.View
{
    partial class TopControlView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSearch = new MetroFramework.Controls.MetroButton();
            this.labNum = new MetroFramework.Controls.MetroLabel();
            this.btnDabao = new MetroFramework.Controls.MetroButton();
            this.btnChaiBao = new MetroFramework.Controls.MetroButton();
            this.txtLookUp = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.搜索1;
            this.btnSearch.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.搜索2;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.BackgroundImageUp = global::belbebex.wpos.App.Components.Properties.Resources.搜索1;
            this.btnSearch.IsChecked = false;
            this.btnSearch.Location = new System.Drawing.Point(269, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(39, 39);
            this.btnSearch.TabIndex = 12;
            // 
            // labNum
            // 
            this.labNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labNum.BackColor = System.Drawing.Color.Transparent;
            this.labNum.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.labNum.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labNum.Location = new System.Drawing.Point(775, 3);
            this.labNum.Name = "labNum";
            this.labNum.Size = new System.Drawing.Size(226, 39);
            this.labNum.TabIndex = 11;
            this.labNum.Text = "共信息0条";
            this.labNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labNum.UseCustomBackColor = true;
            this.labNum.UseCustomForeColor = true;
            // 
            // btnDabao
            // 
            this.btnDabao.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDabao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(195)))), ((int)(((byte)(235)))));
            this.btnDabao.BackgroundImageDown = null;
            this.btnDabao.BackgroundImageUp = null;
            this.btnDabao.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnDabao.ForeColor = System.Drawing.Color.White;
            this.btnDabao.IsChecked = false;
            this.btnDabao.Location = new System.Drawing.Point(596, 3);
            this.btnDabao.Name = "btnDabao";
            this.btnDabao.Size = new System.Drawing.Size(85, 39);
            this.btnDabao.TabIndex = 10;
            this.btnDabao.Text = "商品打包";
            this.btnDabao.UseCustomBackColor = true;
            this.btnDabao.UseCustomForeColor = true;
            // 
            // btnChaiBao
            // 
            this.btnChaiBao.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnChaiBao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(208)))), ((int)(((byte)(80)))));
            this.btnChaiBao.BackgroundImageDown = null;
            this.btnChaiBao.BackgroundImageUp = null;
            this.btnChaiBao.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnChaiBao.ForeColor = System.Drawing.Color.White;
            this.btnChaiBao.IsChecked = false;
            this.btnChaiBao.Location = new System.Drawing.Point(684, 3);
            this.btnChaiBao.Name = "btnChaiBao";
            this.btnChaiBao.Size = new System.Drawing.Size(85, 39);
            this.btnChaiBao.TabIndex = 9;
            this.btnChaiBao.Text = "商品拆包";
            this.btnChaiBao.UseCustomBackColor = true;
            this.btnChaiBao.UseCustomForeColor = true;
            // 
            // txtLookUp
            // 
            this.txtLookUp.BackColor = System.Drawing.Color.White;
            this.txtLookUp.Lines = new string[0];
            this.txtLookUp.Location = new System.Drawing.Point(24, 8);
            this.txtLookUp.MaxLength = 32767;
            this.txtLookUp.Name = "txtLookUp";
            this.txtLookUp.PasswordChar = '\0';
            this.txtLookUp.PromptText = "输入条码查询";
            this.txtLookUp.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLookUp.SelectedText = "";
            this.txtLookUp.SelectionLength = 0;
            this.txtLookUp.SelectionStart = 0;
            this.txtLookUp.Size = new System.Drawing.Size(239, 29);
            this.txtLookUp.TabIndex = 7;
            this.txtLookUp.UseCustomBackColor = true;
            this.txtLookUp.UseSelectable = true;
            // 
            // TopControlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.labNum);
            this.Controls.Add(this.btnDabao);
            this.Controls.Add(this.btnChaiBao);
            this.Controls.Add(this.txtLookUp);
            this.Name = "TopControlView";
            this.Size = new System.Drawing.Size(1024, 45);
            this.ResumeLayout(false);

        }

        #endregion

        public MetroButton btnSearch;
        public MetroLabel labNum;
        public MetroButton btnDabao;
        public MetroButton btnChaiBao;
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtLookUp;

    }
}
