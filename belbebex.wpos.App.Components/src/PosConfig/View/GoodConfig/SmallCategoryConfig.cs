/*
 * A modal dialog that adds a new subcategory under a parent category, or renames an existing one,
 * through remote PosApi calls. The caller sets Tag to a Category, calls SetInit with 0 for add or
 * 1 for edit, then shows the dialog. SetInit looks up the parent and fills the labels. Save checks
 * the name, runs the remote call on a worker thread and marshals the reply back to the UI thread.
 * The reply sets DialogResult and replaces Tag with the result, so Tag is both the input and the
 * output.
 */
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Components.PosConfig.View.GoodConfig;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.DAL.CSPos;
using System;

namespace belbebex.wpos.App.Components.PosConfig.View.GoodConfig
{
    public class SmallCategoryConfig : MetroFramework.Forms.MetroForm
    {
        //0表示新增1表示修改
        int _sign;
        //当前分类实例对象
        Category _category;
        //父分类实例对象
        Category _parentCategory;
        //实例化业务控制类
        PosConfigBC _posConfigBc;

        /// <summary>
        /// Holds designer-created components, if any. Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroButton metroBtnCancel;
        private MetroFramework.Controls.MetroButton metroBtnSave;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTbSmall;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabBig;
        private MetroFramework.Controls.MetroPanel metroPanel1;

        /// <summary>
        /// Only builds the controls. SetInit must follow once Tag is set. If SetInit is skipped,
        /// _sign is 0 and both categories are null, so Save falls through to the "no category info"
        /// branch.
        /// </summary>
        public SmallCategoryConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 0新增 1修改
        /// </summary>
        /// <param name="sign"></param>
        public void SetInit(int sign)
        {
            // A fresh business object is created on each call, so calling SetInit again also
            // re-reads the parent.
            _posConfigBc = new PosConfigBC();
            _sign = sign;
            // The caller must set Tag to a Category before calling this. In add mode it is the
            // category whose parentid names the parent, and in edit mode it is the category being
            // renamed.
            _category =this.Tag as Category;
            // The parent is found through the category's parentid. When no parent is found, the
            // parent label stays blank and add mode cannot save.
            _parentCategory = _posConfigBc.GetCategoryById(_category.parentid);
            if (_parentCategory != null)
            {
                metroLabBig.Text = _parentCategory.catname;
            }

            //修改
            if (sign == 1)
            {
                // Only edit mode changes the title and pre-fills the name. Add mode keeps the
                // title set in InitializeComponent and an empty box.
                this.Text = "小类—修改";
                metroTbSmall.Text = _category.catname;
            }
        }

        private void metroButton1_Click(object sender, System.EventArgs e)
        {
            // Only an empty string is rejected. A name made only of spaces goes on to the length
            // check.
            if (string.IsNullOrEmpty(metroTbSmall.Text))
            {
                string str = "小类名称不能为空";
                var frm = new FrmConfirmDialog();
                frm.SetInit(str, false);
                frm.ShowDialog();
                return;
            }

            // Length counts UTF-16 characters, so ten Chinese characters pass. The text box's
            // MaxLength of 32767 does not enforce this limit.
            if (metroTbSmall.Text.Length >10)
            {
                string str = "小类名称字数超限";
                var frm = new FrmConfirmDialog();
                frm.SetInit(str, false);
                frm.ShowDialog();
                return;
            }
            // Disabling the button stops a second click from starting another request. It is not
            // re-enabled here because a set DialogResult closes the dialog.
            metroBtnSave.Enabled = false;

            //增加小类
            if (_sign == 0 && _parentCategory != null)
            {
                metroBtnSave.Text = "保存中";
                // The remote call runs off the UI thread so the dialog stays responsive. Invoke
                // brings the result back, since Tag and DialogResult must be set on the UI thread.
                new System.Threading.Thread(() =>
                {
                    // The new subcategory is created under the parent's id, so this needs
                    // _parentCategory to be non-null. The null check in SetInit only guards the
                    // label.
                    var json = PosApi.SaveCat(metroTbSmall.Text, _parentCategory.id.ToString());
                    this.Invoke(new System.Threading.ThreadStart(() =>
                    {
                        // The reply is parsed on the UI thread. A missing isSuccess key fails the
                        // bool cast and throws inside the Invoke.
                        var jo = PosApi.JsonToJobject(json);
                        if ((bool) jo["isSuccess"])
                        {
                            var data = (JObject) jo["data"];
                            if (data != null)
                            {
                                // Tag carries the result back to the caller. It holds the saved
                                // Category with OK, or the error string with No, so read Tag after
                                // ShowDialog returns.
                                Tag = DowloadBaseDate.JsonToCategory(data);

                                WXLog.Debug("新增分类" + metroTbSmall.Text + "成功");
                                this.DialogResult = DialogResult.OK;
                            }


                        }
                        else
                        {
                            Tag = (string) jo["error"];
                            WXLog.Debug("新增分类" + metroTbSmall.Text + "失败");
                            this.DialogResult = DialogResult.No;
                        }
                    }));
                }).Start();
            }

            //修改分类名称
            else if(_sign != 0 && _category!=null)
            {
                metroBtnSave.Text = "修改中";
                new System.Threading.Thread(() =>
                {
                    // A rename sends the category's own id, whereas an add sends the parent's id.
                    var json = PosApi.UpdateCatName(metroTbSmall.Text, _category.id.ToString());
                    this.Invoke(new System.Threading.ThreadStart(() =>
                    {
                        var jo = PosApi.JsonToJobject(json);
                        if ((bool) jo["isSuccess"])
                        {
                            // Unlike the add branch, a success reply with no data is treated as a
                            // failure. Tag gets the error string and the result is No.
                            var data = (JObject) jo["data"];
                            if (data != null)
                            {
                                Tag = DowloadBaseDate.JsonToCategory(data);

                                WXLog.Debug("更新分类名称返回成功");
                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                Tag = (string) jo["error"];
                                WXLog.Error("更新分类名称返回成功，但返回null,err：" + Tag);
                                this.DialogResult = DialogResult.No;
                            }
                        }
                        else
                        {
                            Tag = (string) jo["error"];
                            WXLog.Error("更新分类名称返回失败，失败原因" + Tag);
                            this.DialogResult = DialogResult.No;
                        }
                    }));
                }).Start();
            }
            else
            {
                string str = "未获取到分类信息，请重试";
                var frm = new FrmConfirmDialog();
                frm.SetInit(str, false);
                frm.ShowDialog();
                // Setting Cancel closes the dialog once the message has been dismissed.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Cancel leaves Tag untouched, so after Cancel the caller still finds the Category it
        /// passed in.
        /// </summary>
        private void metroButton2_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the text box does. Escape acts like
        /// Cancel and Enter acts like Save.
        /// </summary>
        private void SmallCategoryConfig_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                metroButton2_Click(this, EventArgs.Empty);
            }
            // Checking Enabled keeps Enter from starting a second request while one is running,
            // matching the disabled button. Escape has no such check.
            if (e.KeyCode == Keys.Return && metroBtnSave.Enabled)
            {
                metroButton1_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Components are released only on an explicit Dispose, not from the finalizer path, before
        /// the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Cancel is docked left and Save right in the bottom panel. Save is
        /// wired to metroButton1_Click and Cancel to metroButton2_Click. KeyPreview is turned on so
        /// the form-level KeyDown handler receives Enter and Escape.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroBtnCancel = new MetroFramework.Controls.MetroButton();
            this.metroBtnSave = new MetroFramework.Controls.MetroButton();
            this.metroTbSmall = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabBig = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroBtnCancel
            // 
            this.metroBtnCancel.BackgroundImageDown = null;
            this.metroBtnCancel.BackgroundImageUp = null;
            this.metroBtnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroBtnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnCancel.IsChecked = false;
            this.metroBtnCancel.Location = new System.Drawing.Point(0, 0);
            this.metroBtnCancel.Name = "metroBtnCancel";
            this.metroBtnCancel.Size = new System.Drawing.Size(197, 40);
            this.metroBtnCancel.TabIndex = 7;
            this.metroBtnCancel.Text = "取消";
            this.metroBtnCancel.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroBtnSave
            // 
            this.metroBtnSave.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroBtnSave.BackgroundImageDown = null;
            this.metroBtnSave.BackgroundImageUp = null;
            this.metroBtnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroBtnSave.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnSave.ForeColor = System.Drawing.Color.White;
            this.metroBtnSave.IsChecked = false;
            this.metroBtnSave.Location = new System.Drawing.Point(198, 0);
            this.metroBtnSave.Name = "metroBtnSave";
            this.metroBtnSave.Size = new System.Drawing.Size(197, 40);
            this.metroBtnSave.TabIndex = 6;
            this.metroBtnSave.Text = "保存";
            this.metroBtnSave.UseCustomBackColor = true;
            this.metroBtnSave.UseCustomForeColor = true;
            this.metroBtnSave.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // metroTbSmall
            // 
            this.metroTbSmall.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroTbSmall.IsShowBorder = true;
            this.metroTbSmall.Lines = new string[0];
            this.metroTbSmall.Location = new System.Drawing.Point(151, 161);
            this.metroTbSmall.MaxLength = 32767;
            this.metroTbSmall.Name = "metroTbSmall";
            this.metroTbSmall.PasswordChar = '\0';
            this.metroTbSmall.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTbSmall.SelectedText = "";
            this.metroTbSmall.SelectionLength = 0;
            this.metroTbSmall.SelectionStart = 0;
            this.metroTbSmall.Size = new System.Drawing.Size(229, 36);
            this.metroTbSmall.TabIndex = 5;
            this.metroTbSmall.UseCustomBackColor = true;
            this.metroTbSmall.UseSelectable = true;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(35, 167);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 24);
            this.metroLabel1.TabIndex = 4;
            this.metroLabel1.Text = "小类名称：";
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(35, 102);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(100, 24);
            this.metroLabel2.TabIndex = 8;
            this.metroLabel2.Text = "大类名称：";
            // 
            // metroLabBig
            // 
            this.metroLabBig.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabBig.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabBig.Location = new System.Drawing.Point(151, 102);
            this.metroLabBig.Name = "metroLabBig";
            this.metroLabBig.Size = new System.Drawing.Size(229, 24);
            this.metroLabBig.TabIndex = 9;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroBtnCancel);
            this.metroPanel1.Controls.Add(this.metroBtnSave);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 240);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(395, 40);
            this.metroPanel1.TabIndex = 10;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // SmallCategoryConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 300);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroLabBig);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroTbSmall);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "SmallCategoryConfig";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "小类—增加";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SmallCategoryConfig_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
