/*
 * Shows a small dialog where the user types a spec name, worded as a flavour or as BussinessRemark
 * when Bussiness is "5", checks it, and saves it to the server as a new entry or a rename. Callers
 * construct the form, put the GoodsSpec in Tag when editing, call SetInit with the mode, then call
 * ShowDialog and read DialogResult and Tag. SetInit stores the mode in _sign and the record in
 * _goodsSpec, and the save handler reads both later. Saving calls PosApi.SaveOrUpdateSpec on a
 * worker thread, then hands the JSON reply back to the UI thread. There it fills Tag and sets
 * DialogResult, which closes the dialog.
 */
#region using
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Drawing2D;
using MetroFramework.Forms;
using System.Diagnostics;
using System.Threading;
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.PosWeb.Util;
using System.Net.Sockets;
using belbebex.wpos.App.DAL;
using belbebex.wpos.App.DAL.CSPos;
using Newtonsoft.Json;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.View;
#endregion
namespace belbebex.wpos.App.Components.PosConfig.View.GoodConfig
{
    /// <summary>
    /// Dialog for adding or renaming one spec entry. Tag carries the record in both directions: the
    /// caller puts a GoodsSpec there before editing, and after closing it holds the saved GoodsSpec
    /// on OK or a message string on No.
    /// </summary>
    public class CreateorUpdateSpec : MetroFramework.Forms.MetroForm
    {
        private int _type; 
        /// <summary>
        /// Save mode read by the save handler: 0 adds and any other value edits. It starts at 0, so
        /// a form shown without SetInit takes the add path.
        /// </summary>
        private int _sign = 0;

        /// <summary>
        /// Record being renamed, filled only in edit mode from Tag. Its id goes with the update
        /// request, and it stays null in add mode.
        /// </summary>
        private GoodsSpec _goodsSpec;
        private PosConfigBC _posConfigBc;

        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroTb;
        private MetroFramework.Controls.MetroButton metroBtnSave;
        private MetroFramework.Controls.MetroButton metroBtnCancel;
        private MetroFramework.Controls.MetroPanel metroPanel1;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public CreateorUpdateSpec()
        {
            // Builds the controls with add-mode defaults. The title and label text set there stay
            // in place unless SetInit replaces them afterwards.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化新增或修改口味模式
        /// </summary>
        public void SetInit(int sign)
        {
            // SetInit must run after Tag is set, because edit mode reads the record from Tag here.
            _posConfigBc = new PosConfigBC();
            // Kept for the save handler, which runs later from a click or the Enter key.
            _sign = sign;
            
            // Only 1 selects edit mode. On save, only 0 takes the add path and every other value
            // edits.
            if (sign == 1)
            {
                this.Text = "口味—修改";
                // When Bussiness is "5", the label and title use BussinessRemark in place of the
                // flavour wording.
                if (CurrUserLogin.Bussiness == "5")
                {
                    this.Text = CurrUserLogin.CurrReadAllOpt.BussinessRemark + "—修改";
                }
                // If Tag holds no GoodsSpec, _goodsSpec stays null and saving later shows the
                // retry message instead of sending anything.
                _goodsSpec = Tag as GoodsSpec;
                if (_goodsSpec != null)
                {
                    this.metroTb.Text = _goodsSpec.goodsspectype;
                }

            }
            else if (CurrUserLogin.Bussiness == "5")
            {
                // In add mode with any other Bussiness value, the title keeps the designer
                // default.
                this.Text = CurrUserLogin.CurrReadAllOpt.BussinessRemark + "--增加";
            }
            if (CurrUserLogin.Bussiness == "5")
            {
                // This label change applies in both modes, because it sits outside the sign check.
                this.metroLabel1.Text = CurrUserLogin.CurrReadAllOpt.BussinessRemark + "名称：";
            }
        }



        #endregion

        #region --保存--
        /// <summary>
        /// Save handler, wired to the save button and also called from KeyDown on Enter. Each
        /// failed check shows a message and returns with the buttons still enabled, so the user can
        /// correct the name and try again.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {

            string emptyNameMessage;

            // A name made only of spaces is not empty here and passes.
            if (string.IsNullOrEmpty(metroTb.Text))
            {
                emptyNameMessage = "口味名称不能为空";
                if (CurrUserLogin.Bussiness == "5")
                {
                    emptyNameMessage = CurrUserLogin.CurrReadAllOpt.BussinessRemark + "名称不能为空";
                }
                var icon= new FrmConfirmDialog();
                icon.SetInit(emptyNameMessage, false);
                icon.ShowDialog();
                return;
            }
            // Length counts UTF-16 chars, so ten Chinese characters are accepted and an eleventh
            // is rejected. The text box allows 32767 chars, so this check is the only limit.
            if (metroTb.Text.Length > 10)
            {
                string tooLongMessage = "口味名称字数超限";
                if (CurrUserLogin.Bussiness == "5")
                {
                    tooLongMessage = CurrUserLogin.CurrReadAllOpt.BussinessRemark + "名称字数超限";
                }
                var icon = new FrmConfirmDialog();
                icon.SetInit(tooLongMessage, false);
                icon.ShowDialog();
                return;
            }

            // Both buttons are disabled before the request starts. KeyDown checks Enabled, so
            // Enter or Esc cannot start a second save or close the dialog while the request runs.
            metroBtnSave.Enabled = false;
            metroBtnCancel.Enabled = false;
            // The add path sends null as the second argument and the edit path sends the record
            // id. That argument is the only difference in the request between the two modes.
            if (_sign == 0)//新增口味
            {
                metroBtnSave.Text = "保存中";
                // The server call runs off the UI thread so the form stays responsive. The reply
                // is handled inside Invoke because Tag and DialogResult must be set on the UI
                // thread.
                ThreadStart threadStart = () =>
                                              {
                                                  // This blocks the worker thread until the server
                                                  // answers. The raw reply r is parsed only inside the
                                                  // Invoke callback below.
                                                  var r = PosApi.SaveOrUpdateSpec(metroTb.Text, null);
                                                  this.Invoke(new ThreadStart(() =>
                                                                                  {
                                                                                      JObject jo = PosApi.JsonToJobject(r);
                                                                                      // A JSON true cast to string gives "True". A missing
                                                                                      // or false isSuccess takes the failure branch.
                                                                                      if ("True" == (string)jo["isSuccess"])
                                                                                      {
                                                                                          JObject data = (JObject) jo["data"];
                                                                                          if(data != null)
                                                                                          {
                                                                                              
                                                                                              // Setting DialogResult closes the modal dialog, so
                                                                                              // Tag must be assigned first.
                                                                                              Tag = DowloadBaseDate.JsonToGoodsSpec(data);
                                                                                              WXLog.Debug("新增口味成功");
                                                                                              
                                                                                              // OK tells the caller that Tag now holds the
                                                                                              // GoodsSpec built from the server's data object.
                                                                                              DialogResult = DialogResult.OK;
                                                                                          }
                                                                                          else
                                                                                          {
                                                                                              // A success flag without data counts as a failure,
                                                                                              // and the reason is taken from Message.
                                                                                              Tag = (string) jo["Message"];
                                                                                              WXLog.Debug("新增口味失败！失败原因：" + Tag);
                                                                                              DialogResult = DialogResult.No;
                                                                                          }
                                                                                      }
                                                                                      else
                                                                                      {
                                                                                          Tag = (string) jo["Message"];
                                                                                          // Message is tried first and error second, so Tag
                                                                                          // can still be null if neither exists.
                                                                                          if(Tag == null)
                                                                                              Tag = (string)jo["error"];
                                                                                          WXLog.Debug("新增口味失败！失败原因："+Tag );
                                                                                          DialogResult = DialogResult.No;
                                                                                      }
                                                                                  }));                              
                                              };             
                                  
                // The thread reference is not kept. The dialog learns the outcome only through the
                // Invoke callback, which always ends by setting DialogResult.
                var thread = new Thread(threadStart);
                thread.Start ();
            }
            else //修改口味
            {
                if (_goodsSpec != null)
                {
                    metroBtnSave.Text = "修改中";
                    ThreadStart threadStart = () =>
                    {
                        // The existing id is sent as a string together with the new name. The
                        // reply is handled like the add reply.
                        var r = PosApi.SaveOrUpdateSpec(metroTb.Text, _goodsSpec.id.ToString());
                        this.Invoke(new ThreadStart(() =>
                        {
                            JObject jo = PosApi.JsonToJobject(r);
                            if ("True" == (string)jo["isSuccess"])
                            {
                                JObject data = (JObject)jo["data"];
                                if (data != null)
                                {

                                    Tag = DowloadBaseDate.JsonToGoodsSpec(data);
                                    WXLog.Debug("修正口味成功");

                                    DialogResult = DialogResult.OK;
                                }
                                else
                                {
                                    // Unlike the add path, edit failures read only the error
                                    // field, never Message, so Tag may be null here.
                                    Tag = (string)jo["error"];
                                    WXLog.Debug("修正口味失败");
                                    DialogResult = DialogResult.No;
                                }
                            }
                            else
                            {
                                Tag = (string)jo["error"];
                                WXLog.Debug("修正口味失败");
                                DialogResult = DialogResult.No;
                            }
                        }));
                    };                    
                    // Both buttons stay disabled until this request closes the dialog.
                    var thread = new Thread(threadStart);
                    thread.Start();  
                }
                else
                {
                    // This is reached when SetInit ran in edit mode but Tag did not hold a
                    // GoodsSpec.
                    string missingSpecMessage = "未获取到口味信息，请重试";
                    if (CurrUserLogin.Bussiness == "5")
                    {
                        missingSpecMessage = "未获取到" + CurrUserLogin.CurrReadAllOpt.BussinessRemark + "信息，请重试";
                    }
                    var icon = new FrmConfirmDialog();
                    icon.SetInit(missingSpecMessage, false);
                    // ShowDialog blocks until the user dismisses the message. Only after that does
                    // this dialog close with Cancel.
                    icon.ShowDialog();
                    // Closes with Cancel, so the caller sees no change when there was nothing to
                    // edit.
                    DialogResult = DialogResult.Cancel;
                }
               
            }


        } 
        #endregion

        #region --取消--
        private void metroButton2_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it. Tag is not touched, so in edit mode
            // the caller still finds the original GoodsSpec there.
            DialogResult = DialogResult.Cancel;
        }
        #endregion
        private void CreateorUpdateSpec_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so these keys arrive here even while the text box has
            // focus.
            if (e.KeyCode == Keys.Escape && metroBtnCancel.Enabled)
            {
                 // Reuses the button handler, so Esc behaves exactly like a Cancel click.
                 metroButton2_Click(this, EventArgs.Empty);
            }
            if (e.KeyCode == Keys.Return && metroBtnSave.Enabled)
            {
                // Reuses the save handler, so Enter runs the same checks as a click. e.Handled is
                // not set here.
                metroButton1_Click(this, EventArgs.Empty);
            }
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so in this form it stays null and only
            // the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a label and a text box above a bottom-docked panel holding Cancel on the left
        /// and Save on the right, each 224 wide in a 449-wide panel. ControlBox is false, so the
        /// title bar shows no close button. KeyPreview is set so that KeyDown sees Enter and Esc
        /// before the text box does.
        /// </summary>
        private void InitializeComponent()
        {
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroTb = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroBtnSave = new MetroFramework.Controls.MetroButton();
            this.metroBtnCancel = new MetroFramework.Controls.MetroButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(56, 113);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(100, 24);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "口味名称：";
            // 
            // metroTb
            // 
            this.metroTb.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroTb.IsShowBorder = true;
            this.metroTb.Lines = new string[0];
            this.metroTb.Location = new System.Drawing.Point(172, 107);
            this.metroTb.MaxLength = 32767;
            this.metroTb.Multiline = true;
            this.metroTb.Name = "metroTb";
            this.metroTb.PasswordChar = '\0';
            this.metroTb.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTb.SelectedText = "";
            this.metroTb.SelectionLength = 0;
            this.metroTb.SelectionStart = 0;
            this.metroTb.Size = new System.Drawing.Size(229, 36);
            this.metroTb.TabIndex = 1;
            this.metroTb.UseCustomBackColor = true;
            this.metroTb.UseSelectable = true;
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
            this.metroBtnSave.Location = new System.Drawing.Point(225, 0);
            this.metroBtnSave.Name = "metroBtnSave";
            this.metroBtnSave.Size = new System.Drawing.Size(224, 40);
            this.metroBtnSave.TabIndex = 2;
            this.metroBtnSave.Text = "保存";
            this.metroBtnSave.UseCustomBackColor = true;
            this.metroBtnSave.UseCustomForeColor = true;
            this.metroBtnSave.UseSelectable = true;
            this.metroBtnSave.Click += new System.EventHandler(this.metroButton1_Click);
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
            this.metroBtnCancel.Size = new System.Drawing.Size(224, 40);
            this.metroBtnCancel.TabIndex = 3;
            this.metroBtnCancel.Text = "取消";
            this.metroBtnCancel.Click += new System.EventHandler(this.metroButton2_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroBtnSave);
            this.metroPanel1.Controls.Add(this.metroBtnCancel);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 199);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(449, 40);
            this.metroPanel1.TabIndex = 4;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // CreateorUpdateSpec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 259);
            this.ControlBox = false;
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroTb);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "CreateorUpdateSpec";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "口味--增加";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateorUpdateSpec_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
