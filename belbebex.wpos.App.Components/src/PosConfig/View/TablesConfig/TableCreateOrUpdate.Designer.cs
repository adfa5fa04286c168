namespace belbebex.wpos.App.Components.PosConfig.View.TablesConfig
{
    partial class TableCreateOrUpdate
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
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metrotbArea = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metrotbTableCode = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metrotbTableName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metrotbTableNum = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.ckIsInUse = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.btnSave = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(61, 92);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(64, 24);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "区域：";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(61, 141);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(100, 24);
            this.metroLabel2.TabIndex = 1;
            this.metroLabel2.Text = "桌台编码：";
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(61, 192);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(100, 24);
            this.metroLabel3.TabIndex = 2;
            this.metroLabel3.Text = "桌台名称：";
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(61, 251);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(100, 24);
            this.metroLabel4.TabIndex = 3;
            this.metroLabel4.Text = "默认人数：";
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(61, 303);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(100, 24);
            this.metroLabel5.TabIndex = 4;
            this.metroLabel5.Text = "是否启用：";
            // 
            // metrotbArea
            // 
            this.metrotbArea.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metrotbArea.IsShowBorder = true;
            this.metrotbArea.Lines = new string[0];
            this.metrotbArea.Location = new System.Drawing.Point(195, 92);
            this.metrotbArea.MaxLength = 32767;
            this.metrotbArea.Multiline = true;
            this.metrotbArea.Name = "metrotbArea";
            this.metrotbArea.PasswordChar = '\0';
            this.metrotbArea.ReadOnly = true;
            this.metrotbArea.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbArea.SelectedText = "";
            this.metrotbArea.SelectionLength = 0;
            this.metrotbArea.SelectionStart = 0;
            this.metrotbArea.Size = new System.Drawing.Size(229, 36);
            this.metrotbArea.TabIndex = 5;
            this.metrotbArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.metrotbArea.UseCustomBackColor = true;
            this.metrotbArea.UseSelectable = true;
            // 
            // metrotbTableCode
            // 
            this.metrotbTableCode.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metrotbTableCode.IsShowBorder = true;
            this.metrotbTableCode.Lines = new string[0];
            this.metrotbTableCode.Location = new System.Drawing.Point(195, 141);
            this.metrotbTableCode.MaxLength = 32767;
            this.metrotbTableCode.Multiline = true;
            this.metrotbTableCode.Name = "metrotbTableCode";
            this.metrotbTableCode.PasswordChar = '\0';
            this.metrotbTableCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbTableCode.SelectedText = "";
            this.metrotbTableCode.SelectionLength = 0;
            this.metrotbTableCode.SelectionStart = 0;
            this.metrotbTableCode.Size = new System.Drawing.Size(229, 36);
            this.metrotbTableCode.TabIndex = 6;
            this.metrotbTableCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.metrotbTableCode.UseCustomBackColor = true;
            this.metrotbTableCode.UseSelectable = true;
            // 
            // metrotbTableName
            // 
            this.metrotbTableName.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metrotbTableName.IsShowBorder = true;
            this.metrotbTableName.Lines = new string[0];
            this.metrotbTableName.Location = new System.Drawing.Point(195, 192);
            this.metrotbTableName.MaxLength = 32767;
            this.metrotbTableName.Multiline = true;
            this.metrotbTableName.Name = "metrotbTableName";
            this.metrotbTableName.PasswordChar = '\0';
            this.metrotbTableName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbTableName.SelectedText = "";
            this.metrotbTableName.SelectionLength = 0;
            this.metrotbTableName.SelectionStart = 0;
            this.metrotbTableName.Size = new System.Drawing.Size(229, 36);
            this.metrotbTableName.TabIndex = 7;
            this.metrotbTableName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.metrotbTableName.UseCustomBackColor = true;
            this.metrotbTableName.UseSelectable = true;
            // 
            // metrotbTableNum
            // 
            this.metrotbTableNum.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metrotbTableNum.IsNumonly = true;
            this.metrotbTableNum.IsShowBorder = true;
            this.metrotbTableNum.Lines = new string[] { "4" };
            this.metrotbTableNum.Location = new System.Drawing.Point(195, 251);
            this.metrotbTableNum.MaxLength = 32767;
            this.metrotbTableNum.Multiline = true;
            this.metrotbTableNum.Name = "metrotbTableNum";
            this.metrotbTableNum.PasswordChar = '\0';
            this.metrotbTableNum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbTableNum.SelectedText = "";
            this.metrotbTableNum.SelectionLength = 0;
            this.metrotbTableNum.SelectionStart = 0;
            this.metrotbTableNum.Size = new System.Drawing.Size(229, 36);
            this.metrotbTableNum.TabIndex = 8;
            this.metrotbTableNum.Text = "4";
            this.metrotbTableNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.metrotbTableNum.UseCustomBackColor = true;
            this.metrotbTableNum.UseSelectable = true;
            // 
            // ckIsInUse
            // 
            this.ckIsInUse.BackgroundImage = belbebex.wpos.App.Components.Properties.Resources.开;
            this.ckIsInUse.BackgroundImageDown = null;
            this.ckIsInUse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ckIsInUse.BackgroundImageUp = null;
            this.ckIsInUse.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.ckIsInUse.IsChecked = false;
            this.ckIsInUse.Location = new System.Drawing.Point(195, 299);
            this.ckIsInUse.Name = "ckIsInUse";
            this.ckIsInUse.Size = new System.Drawing.Size(109, 28);
            this.ckIsInUse.TabIndex = 32;
            this.ckIsInUse.Click += new System.EventHandler(this.ckIsInUse_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Controls.Add(this.btnSave);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 358);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(460, 40);
            this.metroPanel1.TabIndex = 36;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(230, 40);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnSave.BackgroundImageDown = null;
            this.btnSave.BackgroundImageUp = null;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.IsChecked = false;
            this.btnSave.Location = new System.Drawing.Point(230, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(230, 40);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存";
            this.btnSave.UseCustomBackColor = true;
            this.btnSave.UseCustomForeColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // TableCreateOrUpdate
            // 
            this.ClientSize = new System.Drawing.Size(500, 418);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.ckIsInUse);
            this.Controls.Add(this.metrotbTableNum);
            this.Controls.Add(this.metrotbTableName);
            this.Controls.Add(this.metrotbTableCode);
            this.Controls.Add(this.metrotbArea);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "TableCreateOrUpdate";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "桌台--增加";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TableCreateOrUpdate_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbArea;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbTableCode;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbTableName;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbTableNum;
        private MetroFramework.Controls.MetroButton ckIsInUse;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton btnSave;
    }
}
