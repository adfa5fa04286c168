using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public class SaleCountNinfoView : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SaleCountNinfoView()
        {
            InitializeComponent();
        }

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
            this.btnDown = new MetroButton();
            this.btnUp = new MetroButton();
            this.SuspendLayout();
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.White;
            this.btnDown.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.翻页下;
            this.btnDown.BackgroundImageLayout = ImageLayout.Center;
            this.btnDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDown.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.翻页下down;
            this.btnDown.FontSize = MetroButtonSize.Px24;
            this.btnDown.FontWeight = MetroButtonWeight.Regular;
            this.btnDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.btnDown.Location = new System.Drawing.Point(161, 3);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(158, 27);
            this.btnDown.TabIndex = 1;
            this.btnDown.BackgroundImageUp = global::belbebex.wpos.App.Components.Properties.Resources.翻页下;
            this.btnDown.UseCustomBackColor = true;
            this.btnDown.UseCustomForeColor = true;
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.White;
            this.btnUp.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.翻页上;
            this.btnUp.BackgroundImageLayout = ImageLayout.Center;
            this.btnUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUp.BackgroundImageDown = global::belbebex.wpos.App.Components.Properties.Resources.翻页上down;
            this.btnUp.FontSize = MetroButtonSize.Px24;
            this.btnUp.FontWeight = MetroButtonWeight.Regular;
            this.btnUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(93)))), ((int)(((byte)(93)))));
            this.btnUp.Location = new System.Drawing.Point(1, 3);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(158, 27);
            this.btnUp.TabIndex = 0;
            this.btnUp.BackgroundImageUp = global::belbebex.wpos.App.Components.Properties.Resources.翻页上;
            this.btnUp.UseCustomBackColor = true;
            this.btnUp.UseCustomForeColor = true;
            // 
            // SaleCountNinfoView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Name = "SaleCountNinfoView";
            this.Padding = new System.Windows.Forms.Padding(1, 3, 1, 0);
            this.Size = new System.Drawing.Size(320, 30);
            this.ResumeLayout(false);

        }
        #endregion

        public MetroButton btnUp;
        public MetroButton btnDown;
    }
}
