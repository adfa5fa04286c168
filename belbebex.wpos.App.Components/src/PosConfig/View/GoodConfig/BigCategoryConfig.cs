/*
 * Edits a single name for either a goods category (_type 0) or a POS area (any other _type),
 * adding when _sign is 0 and editing otherwise. The caller puts the existing Category or PosArea
 * in Tag, calls SetInit, then shows the form as a dialog. Save checks the name, disables both
 * buttons, and sends the request on a new thread; the reply is parsed back on the UI thread
 * through Invoke. The outcome comes back through DialogResult and Tag: OK with the saved Category
 * or PosArea, No with the server's error text, or Cancel.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;

namespace belbebex.wpos.App.Components.PosConfig.View.GoodConfig
{
    public partial class BigCategoryConfig : MetroForm
    {
        
        /// <summary>
        /// 0 selects category handling; any other value selects area handling.
        /// </summary>
        private int _type;
        /// <summary>
        /// 0 means add; the save methods treat any other value as edit.
        /// </summary>
        private int _sign;
        /// <summary>
        /// Set only when editing a category; the edit branch refuses to save without it.
        /// </summary>
        private Category _category;
        private PosArea _area;
        private PosConfigBC _posConfigBc;

        public BigCategoryConfig()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Tag must already hold the item to edit. For categories only sign 1 changes anything;
        /// with sign 0 the designer title and an empty box are kept. For areas the box is filled
        /// from Tag in both modes.
        /// </summary>
        public void SetInit(int type,int sign)
        {
            _posConfigBc = new PosConfigBC();
            _sign = sign;
            _type = type;
            if (_type == 0)
            {
                if (sign == 1)
                {
                    Text = "大类—修改";
                    _category = Tag as Category;
                    if (_category != null)
                    {
                        metroTb.Text = _category.catname;
                    }
                }
            }
            else
            {
                if (sign == 1)
                {
                    Text= "区域—修改";
                    _area = Tag as PosArea;
                    if (_area != null)
                    {
                        metroTb.Text = _area.name;
                    }
                }
                else
                {
                    Text = "区域—新增";
                    _area = Tag as PosArea;
                    if (_area != null)
                    {
                        metroTb.Text = _area.name;
                    }
                }
            }
        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Routes to the category or area save according to _type.
            if (_type == 0)
            {
                FinishCatgory();
            }
            else
            {
                
                FinishArea();
            }
        }

        private void metroButton2_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it, and nothing
            // is sent.
            DialogResult = DialogResult.Cancel;
        }

        private void FinishCatgory()
        {
            // Names must be non-empty and at most 10 characters, so an 11-character name is
            // rejected with a message and the form stays open for correction.
            if (string.IsNullOrEmpty(metroTb.Text))
            {
                var str = "大类名称不能为空";
                var path = new FrmConfirmDialog();
                path.SetInit(str,false);
                path.ShowDialog();
                return;
            }
            if (metroTb.Text.Length>10)
            {
                var str = "分类名称字数超限";
                var path = new FrmConfirmDialog();
                path.SetInit(str, false);
                path.ShowDialog();
                return;
            }
            // Both buttons stay disabled until the dialog closes. This also blocks Enter and
            // Escape in the key handler, so the request cannot be sent twice.
            metroBtnSave.Enabled = false;
            metroBtnCancel.Enabled = false;
            if (_sign == 0)//增加
            {
                metroBtnSave.Text = "保存中";
                var work = new ThreadStart(() =>
                {
                    // Adding passes -1 as the id string, while the edit branch passes the
                    // category's own id.
                    var result = PosApi.SaveCat(metroTb.Text, Convert.ToString(-1));
                    // The server call runs off the UI thread; Invoke moves parsing and the
                    // DialogResult change back to the form's thread.
                    Invoke(new ThreadStart(() =>
                    {
                        JObject jo = PosApi.JsonToJobject(result);
                        // Success needs isSuccess to read as True and a non-null data object.
                        // Success without data is still reported as No, with Tag holding the error
                        // text.
                        if ("True"==(string)jo["isSuccess"])
                        {
                            JObject data = (JObject)jo["data"];
                            if (data!=null)
                            {
                                // Tag is replaced by the Category built from the reply, which is
                                // what the caller reads on OK.
                                Tag = DowloadBaseDate.JsonToCategory(data);
                                WXLog.Debug("新增分类成功");
                                DialogResult = DialogResult.OK;

                            }
                            else
                            {
                                Tag = (string)jo["error"];

                                WXLog.Error("新增分类成功，但返回null,err：" + Tag);
                                DialogResult = DialogResult.No;
                            }
                        }
                        else
                        {
                            Tag = (string)jo["error"];
                            WXLog.Error("新增分类失败");
                            DialogResult = DialogResult.No;
                        }
                    }));
                });
                // The thread starts without being waited on, and the form stays open with disabled
                // buttons until the callback sets DialogResult.
                new Thread(work).Start();
            }
            else//编辑
            {
                if (_category != null)
                {
                    metroBtnSave.Text = "修改中";
                    var work = new ThreadStart(() =>
                    {

                        // Only the name changes; the id comes from the Category passed in through
                        // Tag.
                        var result = PosApi.UpdateCatName(metroTb.Text, Convert.ToString(_category.id));
                        Invoke(new ThreadStart(() =>
                        {
                            JObject jo = PosApi.JsonToJobject(result);
                            if ("True"==(string)jo["isSuccess"])
                            {
                                JObject data = (JObject)jo["data"];
                                if (data!=null)
                                {
                                    Tag = DowloadBaseDate.JsonToCategory(data);
                                    WXLog.Debug("更新分类名称返回成功");
                                    DialogResult = DialogResult.OK;

                                }
                                else
                                {
                                    Tag = (string)jo["error"];
                                    WXLog.Error("更新分类名称返回成功，但返回null,err：" + Tag);
                                    DialogResult = DialogResult.No;
                                }
                            }
                            else
                            {
                                Tag = (string)jo["error"];
                                WXLog.Error("更新分类名称返回失败，失败原因" + Tag);
                                DialogResult = DialogResult.No;
                            }
                        }));
                    });
                    new Thread(work).Start();
                }
                else
                {
                    // Reached when edit mode was chosen but Tag did not hold a Category; the
                    // dialog closes as Cancel.
                    var str = "未获取到分类信息，请重试";
                    var path = new FrmConfirmDialog();
                    path.SetInit(str,false);
                    path.ShowDialog();
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Follows the same flow as FinishCatgory, but with area wording, the area API, and no
        /// logging of the result.
        /// </summary>
        private void FinishArea()
        {
            if (string.IsNullOrEmpty(metroTb.Text))
            {
                var str = "区域名称不能为空";
                var path = new FrmConfirmDialog();
                path.SetInit(str, false);
                path.ShowDialog();
                return;
            }
            if (metroTb.Text.Length > 10)
            {
                var str = "区域名称字数超限";
                var path = new FrmConfirmDialog();
                path.SetInit(str, false);
                path.ShowDialog();
                return;
            }
            metroBtnSave.Enabled = false;
            metroBtnCancel.Enabled = false;
            if (_sign == 0)//增加
            {
                metroBtnSave.Text = "保存中";
                var work = new ThreadStart(() =>
                {
                    // Adding passes a null id; the edit branch below passes the area's id to the
                    // same call.
                    var result = PosApi.AddOrUpdateArea(metroTb.Text, null);
                    Invoke(new ThreadStart(() =>
                    {
                        JObject jo = PosApi.JsonToJobject(result);
                        if ("True"==(string)jo["isSuccess"])
                        {
                            JObject data = (JObject)jo["data"];
                            if (data!=null)
                            {
                                // On OK Tag holds the PosArea built from the reply; on No it holds
                                // the error text.
                                Tag = DowloadBaseDate.JsonToArea(data);
                                DialogResult = DialogResult.OK;

                            }
                            else
                            {
                                Tag = (string)jo["error"];
                                DialogResult = DialogResult.No;
                            }
                        }
                        else
                        {
                            Tag = (string)jo["error"];
                            DialogResult = DialogResult.No;
                        }
                    }));
                });
                new Thread(work).Start();
            }
            else//编辑
            {
                if (_area != null)
                {
                    metroBtnSave.Text = "修改中";
                    var work = new ThreadStart(() =>
                    {
                        var result = PosApi.AddOrUpdateArea(metroTb.Text, Convert.ToString(_area.id));
                        Invoke(new ThreadStart(() =>
                        {
                            JObject jo = PosApi.JsonToJobject(result);
                            if ("True"==(string)jo["isSuccess"])
                            {
                                JObject data = (JObject)jo["data"];
                                if (data!=null)
                                {
                                    Tag = DowloadBaseDate.JsonToArea(data);
                                    DialogResult = DialogResult.OK;
                                }
                                else
                                {
                                    Tag = (string)jo["error"];
                                    DialogResult = DialogResult.No;
                                }
                            }
                            else
                            {
                                Tag = (string)jo["error"];
                                DialogResult = DialogResult.No;
                            }
                        }));
                    });
                    new Thread(work).Start();
                }
                else
                {
                    var str = "未获取到区域信息，请重试";
                    var path = new FrmConfirmDialog();
                    path.SetInit(str,false);
                    path.ShowDialog();
                    // Closes as Cancel when edit mode has no PosArea in Tag.
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Each key acts only while its matching button is enabled, so the keys do nothing during a
        /// save. KeyPreview lets them work while the text box has focus.
        /// </summary>
        private void BigCategoryConfig_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && metroBtnCancel.Enabled)
            {
                metroButton2_Click(this,EventArgs.Empty);
            }
            if (e.KeyCode == Keys.Return && metroBtnSave.Enabled)
            {
                metroButton1_Click(this,EventArgs.Empty);
            }
        }
    }
}
