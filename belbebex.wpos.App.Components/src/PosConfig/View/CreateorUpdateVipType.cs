/*
 * Dialog for adding or editing a member type: its name, its discount policy, and whether purchases
 * earn points. SetInit takes add (0) or edit (1); in edit mode the caller first puts a
 * PosMemberGrade in Tag, and SetInit copies its values into the controls. Choosing a policy in the
 * combo box sets _policy and shows the matching extra input. The points button flips _isSavePoints
 * and its image. Saving checks the fields, builds a fresh PosMemberGrade from them, and sends it
 * through PosApi on a background thread. The form then closes with OK, or with No and the server
 * error left in Tag.
 */
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Components.Properties;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;
using System;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class CreateorUpdateVipType : MetroForm
    {
        /// <summary>
        /// 0 creates a member type; any other value takes the update path when saving.
        /// </summary>
        int _sign;//0新增1修改
        /// <summary>
        /// Policy code sent to the server: 0 no discount, 2 member price, 3 fixed discount. Only
        /// the policy combo box handler sets it.
        /// </summary>
        int _policy;
        /// <summary>
        /// Whether the type earns points. It defaults to true for a new type and always matches the
        /// toggle image.
        /// </summary>
        bool _isSavePoints;
        /// <summary>
        /// The type being edited, taken from Tag; its id is the only value copied into the grade
        /// that is sent.
        /// </summary>
        private PosMemberGrade _posMemberGrade;
        /// <summary>
        /// Blocks re-entry while a save request is running, because Enter can trigger save again.
        /// </summary>
        private bool _saving;
        public CreateorUpdateVipType()
        {
            InitializeComponent();
        }
        //初始化方法
        public void SetInit(int sign)
        {
            _sign = sign;
            if (_sign == 1)//加载修改内容
            {
                this.Text = "会员类型—修正";
                // Tag must already hold a PosMemberGrade; otherwise nothing is loaded, and a later
                // save stops with a retry message.
                _posMemberGrade = Tag as PosMemberGrade;//会员类型
                if (_posMemberGrade != null)
                {
                    typename.Text = _posMemberGrade.gradename;//类型名
                    if (_posMemberGrade.preferentialpolicy == 0)//无优惠
                    {
                        // Setting SelectedItem raises SelectedIndexChanged, which sets _policy and
                        // shows the matching input, so edit mode gets its policy code through the
                        // same handler.
                        preferentialPolicy.SelectedItem = "无优惠";
                    }
                    else if (_posMemberGrade.preferentialpolicy == 2)//会员价
                    {
                        preferentialPolicy.SelectedItem = "会员价";
                        if (_posMemberGrade.usevipprice ==1)
                        {
                            vipPrice.SelectedItem = "会员价";
                        }
                        else
                        {
                            vipPrice.SelectedItem = "会员价2";
                        }
                    }
                    else//固定折扣
                    {
                        // Any stored policy other than 0 or 2 is shown as fixed discount.
                        preferentialPolicy.SelectedItem = "固定折扣";
                        disRate.Text = _posMemberGrade.discountrate.ToString();//固定折扣率
                    }

                    // Only 1 counts as earning points; every other value shows the off image.
                    if (_posMemberGrade.tosavepoints == 1)
                    {
                        RuleInUse.BackgroundImage = Resources.开;
                        _isSavePoints = true;
                    }
                    else
                    {
                        RuleInUse.BackgroundImage = Resources.关;
                        _isSavePoints = false;
                    }
                }
            }
            else
            {
                // New types start with points on, which matches the designer's default on image.
                _isSavePoints = true;
            }
        }
       //保存按钮
        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Checked first so that pressing Enter again while a request is running does nothing.
            if (_saving)
            {
                return;
            }

            #region 前台做必填值判断
            if (string.IsNullOrEmpty(typename.Text))
            {
                 string strTip = "会员类型名称不能为空";
                 FrmConfirmDialog dlg = new FrmConfirmDialog();
                 dlg.SetInit(strTip, false);
                 dlg.ShowDialog();
                return;
            }
            // Length counts UTF-16 chars, so 10 characters pass and 11 are rejected.
            if (typename.Text.Length>10)
            {
                string strTip = "会员类型名称过长";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(strTip, false);
                dlg.ShowDialog();
                return;
            }
            if (preferentialPolicy.SelectedItem==null)
            {
                string strTip = "请选择优惠政策";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(strTip, false);
                dlg.ShowDialog();
                return;
            }
            // _policy, not the combo text, decides which extra field is required.
            if (_policy==2&&vipPrice.SelectedItem==null)
            {
                string strTip = "请选择使用的会员价";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(strTip, false);
                dlg.ShowDialog();
                return;
            }
            if (_policy==3&&string.IsNullOrEmpty(disRate.Text))
            {
                string strTip = "请输入折扣信息";
                FrmConfirmDialog dlg = new FrmConfirmDialog();
                dlg.SetInit(strTip, false);
                dlg.ShowDialog();
                return;
            }
            #endregion

            // A new object is built on every save. In edit mode only the id comes from the loaded
            // type, so every other field comes from the form.
            PosMemberGrade posMemberGrade = new PosMemberGrade();
            if (_sign==0)//新增
            {
                _posMemberGrade = new PosMemberGrade();
            }
            else//修改
            {
                if (_posMemberGrade==null)
                {
                    string strTip = "未获取到当前会员类型，请重试";
                    FrmConfirmDialog dlg = new FrmConfirmDialog();
                    dlg.SetInit(strTip, false);
                    dlg.ShowDialog();
                    return;
                }
                posMemberGrade.id = _posMemberGrade.id;
            }
            posMemberGrade.gradename = typename.Text;//会员类型名
            posMemberGrade.preferentialpolicy = _policy ;//优惠政策

            // usevipprice is 1 when the "会员价" entry is picked and 2 for anything else.
            if (_policy==2)
            { 
                //使用会员价
            if (vipPrice.SelectedItem.ToString()=="会员价")
            {
                posMemberGrade.usevipprice = 1;
            }
            else
            {
                posMemberGrade.usevipprice = 2;
            }
            }
            else if (_policy==3)//固定折扣
            {
                try
                {
                    // Parsing uses the current culture; text that is not a number shows a message
                    // and stops before any request is made.
                    posMemberGrade.discountrate = Convert.ToDecimal(disRate.Text);
                }
                catch (Exception)
                {
                    string strTip = "请输入正确格式的折扣";
                    FrmConfirmDialog dlg = new FrmConfirmDialog();
                    dlg.SetInit(strTip, false);
                    dlg.ShowDialog();
                    return;
                }
                 
            }
            if (_isSavePoints)
            {
                posMemberGrade.tosavepoints = 1;
            }
            else
            {
                posMemberGrade.tosavepoints = 0;
            }
            string json = "";
            // Set before the thread starts and cleared on the UI thread in the callback, whatever
            // the result.
            _saving = true;
            // posMemberGrade is fully built before the background web call starts.
            new Thread(() =>
                   {
                       if (_sign == 0)//新增
                       {
                           json = PosApi.SaveVipType( posMemberGrade);
                       }
                       else//修改
                       {
                          #region 修改
                           json = PosApi.UpdateVipType( posMemberGrade);
                           #endregion
                       }
                       // Invoke returns to the UI thread to clear the flag and set DialogResult,
                       // which closes the modal form.
                       this.Invoke(new ThreadStart(() =>
                       {
                           _saving = false;
                           JObject joResult = PosApi.JsonToJobject(json);
                           // A missing result key reads as null and counts as failure.
                           if ("SUCCESS" == (string)joResult["result"])
                           {
                               DialogResult = DialogResult.OK;
                           }
                           else

                           {
                               string strerror = (string)joResult["error"];//反馈信息
                               // The caller reads the error text from Tag after ShowDialog returns
                               // No.
                               Tag = strerror;
                               DialogResult = DialogResult.No;
                           }
                       }));
                   }).Start();
        }

        //优惠政策下拉框
        private void preferentialPolicy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each choice shows only its own input: the vip price combo for member price, and the
            // rate box with its % label for fixed discount.
            if ("无优惠"==preferentialPolicy.SelectedItem.ToString())
            {
                vipPrice.Visible = false;
                disRate.Visible = false;
                metroLabel4.Visible = false;
                _policy = 0;
            }
            else if ("会员价" == preferentialPolicy.SelectedItem.ToString())
            {
                vipPrice.Visible = true;
                disRate.Visible = false;
                metroLabel4.Visible = false;
                _policy = 2;
            }
            else if ("固定折扣" == preferentialPolicy.SelectedItem.ToString())
            {
                vipPrice.Visible = false ;
                disRate.Visible = true;
                metroLabel4.Visible = true;
                _policy = 3;
            }

        }
        //是否积分点击事件
        private void RuleInUse_Click(object sender, EventArgs e)
        {
            // Flips the flag and swaps the image so the button always shows the current state.
            if (_isSavePoints)
            {
                _isSavePoints = false;
                RuleInUse.BackgroundImage = Resources.关;
            }
            else
            {
                _isSavePoints = true;
                RuleInUse.BackgroundImage =Resources.开;
            }
        }
        //取消按钮
        private void metroButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult=DialogResult.Cancel;
        }
        private void CreateorUpdateVipType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                metroButton2_Click(this, EventArgs.Empty);

            }
            // Calls save directly; the _saving check inside it stops duplicate requests.
            if (e.KeyCode == Keys.Enter)
            {
                metroButton1_Click(this, EventArgs.Empty);
            }
        }
    }
}
