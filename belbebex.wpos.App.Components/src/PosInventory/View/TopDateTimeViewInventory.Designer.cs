using System.ComponentModel;
using MetroFramework.Controls;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Components.Properties;
namespace belbebex.wpos.App.Components.PosInventory.View
{
    partial class TopDateTimeViewInventory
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
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.labtotal = new MetroFramework.Controls.MetroLabel();
            this.endtime = new MetroFramework.Controls.MetroButton();
            this.starttime = new MetroFramework.Controls.MetroButton();
            this.btnSearch = new MetroFramework.Controls.MetroButton();
            this.txtLookUp = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.metroLabel1.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px12;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.Gray;
            this.metroLabel1.Location = new System.Drawing.Point(573, 10);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(59, 28);
            this.metroLabel1.TabIndex = 3;
            this.metroLabel1.Text = "起止时间";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // labtotal
            // 
            this.labtotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labtotal.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.labtotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            this.labtotal.Location = new System.Drawing.Point(772, 10);
            this.labtotal.Name = "labtotal";
            this.labtotal.Size = new System.Drawing.Size(249, 28);
            this.labtotal.TabIndex = 2;
            this.labtotal.Text = "共有信息0条";
            this.labtotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labtotal.UseCustomBackColor = true;
            this.labtotal.UseCustomForeColor = true;
            // 
            // endtime
            // 
            this.endtime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.endtime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.endtime.BackgroundImageDown = null;
            this.endtime.BackgroundImageUp = null;
            this.endtime.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.endtime.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.endtime.ForeColor = System.Drawing.Color.White;
            this.endtime.IsChecked = false;
            this.endtime.Location = new System.Drawing.Point(638, 10);
            this.endtime.Name = "endtime";
            this.endtime.Size = new System.Drawing.Size(128, 28);
            this.endtime.TabIndex = 1;
            this.endtime.Tag = "1";
            this.endtime.Text = "2015-08-10";
            this.endtime.UseCustomBackColor = true;
            this.endtime.UseCustomForeColor = true;
            this.endtime.UseSelectable = true;
            // 
            // starttime
            // 
            this.starttime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.starttime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.starttime.BackgroundImageDown = null;
            this.starttime.BackgroundImageUp = null;
            this.starttime.FontSize = MetroFramework.MetroButtonSize.Px16;
            this.starttime.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.starttime.ForeColor = System.Drawing.Color.White;
            this.starttime.IsChecked = false;
            this.starttime.Location = new System.Drawing.Point(439, 10);
            this.starttime.Name = "starttime";
            this.starttime.Size = new System.Drawing.Size(128, 28);
            this.starttime.TabIndex = 0;
            this.starttime.Tag = "0";
            this.starttime.Text = "2015-08-09";
            this.starttime.UseCustomBackColor = true;
            this.starttime.UseCustomForeColor = true;
            this.starttime.UseSelectable = true;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.搜索1;
            this.btnSearch.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.搜索2;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.BackgroundImageUp = global::belbebex.wpos.App.Components.Properties.Resources.搜索1;
            this.btnSearch.IsChecked = false;
            this.btnSearch.Location = new System.Drawing.Point(268, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(39, 39);
            this.btnSearch.TabIndex = 14;
            this.btnSearch.UseSelectable = true;
            // 
            // txtLookUp
            // 
            this.txtLookUp.BackColor = System.Drawing.Color.White;
            this.txtLookUp.Lines = new string[0];
            this.txtLookUp.Location = new System.Drawing.Point(23, 9);
            this.txtLookUp.MaxLength = 32767;
            this.txtLookUp.Name = "txtLookUp";
            this.txtLookUp.PasswordChar = '\0';
            this.txtLookUp.PromptText = "输入条件进行检索";
            this.txtLookUp.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLookUp.SelectedText = "";
            this.txtLookUp.SelectionLength = 0;
            this.txtLookUp.SelectionStart = 0;
            this.txtLookUp.Size = new System.Drawing.Size(239, 29);
            this.txtLookUp.TabIndex = 13;
            this.txtLookUp.UseCustomBackColor = true;
            this.txtLookUp.UseSelectable = true;
            // 
            // TopDateTimeViewInventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtLookUp);
            this.Controls.Add(this.metroLabel1);
            this.Controls.Add(this.labtotal);
            this.Controls.Add(this.endtime);
            this.Controls.Add(this.starttime);
            this.Name = "TopDateTimeViewInventory";
            this.Size = new System.Drawing.Size(1024, 48);
            this.ResumeLayout(false);

        }

        #endregion

        public MetroButton starttime;
        public MetroButton endtime;
        public MetroLabel labtotal;
        private MetroLabel metroLabel1;
        public MetroButton btnSearch;
        public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txtLookUp;

    }
}
