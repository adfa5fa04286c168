/*
 * Collects a package's name, sale price, two member prices and on/off options in a dialog and
 * returns the result through Tag. The caller calls Init after construction: sign 1 loads the
 * Package already in Tag, and any other value keeps the create-mode defaults with every option on.
 * Each option button toggles a private bool together with its colours: orange with white text for
 * on, light grey with black for off. On save, IsFormatRight checks the inputs, GetTbData builds a
 * new Package from them, and btnSave_Click stores it in Tag and sets DialogResult to OK. Escape
 * and Enter reach cancel and save through KeyDown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.DAL.CSPos;
using PackagevipPrice =belbebex.wpos.App.DAL.CSPos.Package;
using belbebex.wpos.App.Components.Properties;
using belbebex.wpos.App.Components.UserDefined.Controls;

namespace belbebex.wpos.App.Components.PosConfig.View.PackageConfig
{
    public partial class PackageCreateOrUpdate : MetroForm
    {
        /// <summary>
        /// Mode chosen by Init, where only the value 1 means editing an existing package. GetTbData
        /// also uses it to decide whether the ids are carried over.
        /// </summary>
        private int _sign;
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// The package loaded for editing. Init reads it for display and GetTbData reads its
        /// localid and id; it is never modified.
        /// </summary>
        private DAL.CSPos.Package _package;

        /// <summary>
        /// Enabled flag shown by ckIsInUse; on save, true maps to packagestatus 0 and false to 1.
        /// </summary>
        private bool _isInUse = true;
        private bool _isRecommend = true;
        private bool _isNew = true;


        public PackageCreateOrUpdate()
        {
            InitializeComponent();
        }

        #region 页面初始化
        /// <summary>
        /// Must run after the constructor and, for editing, after the caller has put the package in
        /// Tag, because it reads Tag directly. In create mode it sets nothing, so the designer's
        /// title, the on image and the orange buttons already match the true defaults of the
        /// fields.
        /// </summary>
        public void Init(int sign)
        {
            _sign = sign;
            _posConfigBc = new PosConfigBC();
            if (_sign==1)
            {
                Text = "套餐—修改";
                // The as cast yields null if Tag holds anything other than a Package, so edit mode
                // depends on the caller passing the right object.
                DAL.CSPos.Package package = Tag as DAL.CSPos.Package;
                _package = package;
                metrotbPackageName.Text = _package.packagename;
                metrotbPrice.Text = _package.saleprice.ToString();
                metrotbMemberPrice.Text = _package.vipprice.ToString();
                metrotbMemberPrice2.Text = _package.vipPrice2.ToString();

              
                // Status 0 means enabled and any other value shows as disabled. A stored 2, for
                // example, displays as off and comes back as 1 once saved through GetTbData.
                if (_package.packagestatus==0)
                {
                    _isInUse = true;
                    ckIsInUse.BackgroundImage = Resources.开;
                }
                else
                {
                    _isInUse = false;
                    ckIsInUse.BackgroundImage = Resources.关;
                }

                // Each option is stored as the string "1" for on, and any other string, such as
                // "0", shows the button off. The bool set here is what GetTbData writes back.
                if (_package.isDsc.Equals("1"))
                {
                    BtnisDsc.BackColor = Color.FromArgb(235, 128, 4);
                    BtnisDsc.ForeColor = Color.White;
                    _isDsc = true;
                }
                else
                {
                    BtnisDsc.BackColor = Color.FromArgb(238, 238, 238);
                    BtnisDsc.ForeColor = Color.Black;
                    _isDsc = false;
                }

                if (_package.isScore.Equals("1"))
                {
                    BtnisScore.BackColor = Color.FromArgb(235, 128, 4);
                    BtnisScore.ForeColor = Color.White;
                    _isScore = true;
                }
                else
                {
                    BtnisScore.BackColor = Color.FromArgb(238, 238, 238);
                    BtnisScore.ForeColor = Color.Black;
                    _isScore = false;
                }
               
                // _isTakeOut, _isTake, _isHere and _isOrder below follow the same string-to-toggle
                // pattern as the two options above.
                if (_package.isTakeout.Equals("1"))
                {
                    BtnisTakeout.BackColor = Color.FromArgb(235, 128, 4);
                    BtnisTakeout.ForeColor = Color.White;
                    _isTakeOut = true;
                }
                else
                {
                    BtnisTakeout.BackColor = Color.FromArgb(238, 238, 238);
                    BtnisTakeout.ForeColor = Color.Black;
                    _isTakeOut = false;
                }

                if (_package.isTake.Equals("1"))
                {
                    BtnisTake.BackColor = Color.FromArgb(235, 128, 4);
                    BtnisTake.ForeColor = Color.White;
                    _isTake = true;
                }
                else
                {
                    BtnisTake.BackColor = Color.FromArgb(238, 238, 238);
                    BtnisTake.ForeColor = Color.Black;
                    _isTake = false;
                }

                if (_package.isHere.Equals("1"))
                {
                    BtnisHere.BackColor = Color.FromArgb(235, 128, 4);
                    BtnisHere.ForeColor = Color.White;
                    _isHere = true;
                }
                else
                {
                    BtnisHere.BackColor = Color.FromArgb(238, 238, 238);
                    BtnisHere.ForeColor = Color.Black;
                    _isHere = false;
                }

                if (_package.isOrder.Equals("1"))
                {
                    BtnisOrder.BackColor = Color.FromArgb(235, 128, 4);
                    BtnisOrder.ForeColor = Color.White;
                    _isOrder = true;
                }
                else
                {
                    BtnisOrder.BackColor = Color.FromArgb(238, 238, 238);
                    BtnisOrder.ForeColor = Color.Black;
                    _isOrder = false;
                }



                btnIsRecommend.BackColor = Color.FromArgb(235, 128, 4);
                btnIsRecommend.ForeColor = Color.White;
                _isRecommend = true;


                btnIsNew.BackColor = Color.FromArgb(235, 128, 4);
                btnIsNew.ForeColor = Color.White;
                _isNew = true;


            }
        }
        #endregion

        #region 功能函数

        #region 检测表单数据
        private bool IsFormatRight()
        {
            if (string.IsNullOrEmpty(metrotbPackageName.Text.Trim()))
            {
                var msg = "请输入套餐名称";
                var fd = new FrmConfirmDialog();
                fd.SetInit(msg, false);
                fd.ShowDialog();
                return false;
            }

            // The limit applies to the trimmed name: 30 characters pass and 31 fail.
            if (metrotbPackageName.Text.Trim().Length > 30)
            {
                var msg = "套餐名称超限";
                var fd = new FrmConfirmDialog();
                fd.SetInit(msg, false);
                fd.ShowDialog();
                return false;
            }

            if (string.IsNullOrEmpty(metrotbPrice.Text))
            {
                var msg = "请输入售价";
                var fd = new FrmConfirmDialog();
                fd.SetInit(msg, false);
                fd.ShowDialog();
                return false;
            }

            // The comparison is strict, so 999.00 passes and 999.01 is rejected. The same 999
            // ceiling applies to both member prices.
            if (Convert.ToDouble(metrotbPrice.Text.Trim()) > 999.00)
            {
                var msg = "售价过高";
                var fd = new FrmConfirmDialog();
                fd.SetInit(msg, false);
                fd.ShowDialog();
                return false;
            }


            if (string.IsNullOrEmpty(metrotbMemberPrice.Text))
            {
                var msg = "请输入会员价-1";
                var fd = new FrmConfirmDialog();
                fd.SetInit(msg, false);
                fd.ShowDialog();
                return false;
            }

            if (Convert.ToDouble(metrotbMemberPrice.Text.Trim()) > 999.00)
            {
                var msg = "会员价-1过高";
                var fd = new FrmConfirmDialog();
                fd.SetInit(msg, false);
                fd.ShowDialog();
                return false;
            }
            // A member price may equal the sale price but not exceed it. With a price of 20, a
            // member price of 20 passes and 25 fails.
            if (Convert.ToDouble(metrotbMemberPrice.Text.Trim()) > Convert.ToDouble(metrotbPrice.Text.Trim()))
            {
                var msg = "会员价-1和售价设置不合理";
                var fd = new FrmConfirmDialog();
                fd.SetInit(msg, false);
                fd.ShowDialog();
                return false;
            }

            if (string.IsNullOrEmpty(metrotbMemberPrice2.Text))
            {
                var msg = "请输入会员价-2";
                var fd = new FrmConfirmDialog();
                fd.SetInit(msg, false);
                fd.ShowDialog();
                return false;
            }
            if (Convert.ToDouble(metrotbMemberPrice2.Text.Trim()) > 999.00)
            {
                var msg = "会员价-2过高";
                var fd = new FrmConfirmDialog();
                fd.SetInit(msg, false);
                fd.ShowDialog();
                return false;
            }
            // Member price 2 is compared only with the sale price, not with member price 1, so
            // either member price may be the higher one.
            if (Convert.ToDouble(metrotbMemberPrice2.Text.Trim()) > Convert.ToDouble(metrotbPrice.Text.Trim()))
            {
                var msg = "会员价-2和售价设置不合理";
                var fd = new FrmConfirmDialog();
                fd.SetInit(msg, false);
                fd.ShowDialog();
                return false;
            }

            return true;
        }
        #endregion

        #region 表单数据收集
       
        /// <summary>
        /// Builds a fresh Package from the controls instead of changing _package. It is only called
        /// after IsFormatRight has returned true, so each price text here is known to be non-empty
        /// and no more than 999. The stored prices are converted to decimal, although validation
        /// compared them as doubles.
        /// </summary>
        private DAL.CSPos.Package GetTbData()
        {
            DAL.CSPos.Package package = new DAL.CSPos.Package();
            

            package.packagename = metrotbPackageName.Text.Trim();
            package.saleprice = Convert.ToDecimal(metrotbPrice.Text.Trim());
            package.vipprice = Convert.ToDecimal(metrotbMemberPrice.Text.Trim());
            package.vipPrice2 = Convert.ToDecimal(metrotbMemberPrice2.Text.Trim());
            package.packagestatus = _isInUse ? 0 : 1;
            
            package.isScore = _isScore ? "1" : "0";
            package.isDsc = _isDsc ? "1" : "0";
            package.isTakeout = _isTakeOut ? "1" : "0";
            package.isTake = _isTake ? "1" : "0";
            package.isHere = _isHere ? "1" : "0";
            package.isOrder = _isOrder ? "1" : "0";

            // In edit mode localid and id are copied from the loaded package, so the returned
            // object carries the same identity as the one loaded. In create mode they keep the
            // default values of a new Package.
            if (_sign==1)
            {
                package.localid = _package.localid;
                package.id = _package.id;
                btnSave.Text = "修改中";
            }
            else
            {
                btnSave.Text = "保存中";
            }
            return package;
        }
        #endregion

        #endregion

        #region 界面布局函数

        #region 保存
        /// <summary>
        /// Does nothing when validation fails, which leaves the dialog open with the user's input
        /// intact.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            if (IsFormatRight())
            {
                DAL.CSPos.Package package = GetTbData();

                // Disabling both buttons blocks further clicks once a result has been produced.
                btnSave.Enabled = false;
                btnCancel.Enabled = false;
                // Tag is the channel back to the caller. It now holds the new package, replacing
                // any package passed in for editing.
                Tag = package;
                // Setting DialogResult on a form shown with ShowDialog closes it and returns this
                // value to the caller.
                DialogResult = DialogResult.OK;
            }
        }
        #endregion

        #region 取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Returns Cancel without touching Tag, so a package passed in for editing is still
            // there afterwards.
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 是否启用
        /// <summary>
        /// Flips _isInUse and swaps the background image to match, so the image reflects the value
        /// GetTbData will save.
        /// </summary>
        private void ckIsInUse_Click(object sender, EventArgs e)
        {
            if (_isInUse)
            {
                ckIsInUse.BackgroundImage = Resources.关;
                _isInUse = false;
            }
            else
            {
                ckIsInUse.BackgroundImage = Resources.开;
                _isInUse = true;
            }
        }
        #endregion

        #region 是否参与折扣
        /// <summary>
        /// 是否参与折扣
        /// </summary>
        private bool _isDsc = true;
    
        #endregion

        #region 是否积分
        /// <summary>
        /// 是否积分
        /// </summary>
        private bool _isScore = true;

       
        #endregion

        #region 是否推荐
        private void btnIsRecommend_Click(object sender, EventArgs e)
        {
            if (_isRecommend)
            {
                btnIsRecommend.BackColor = Color.FromArgb(238, 238, 238);
                btnIsRecommend.ForeColor = Color.Black;
                _isRecommend = false;
            }
            else
            {
                btnIsRecommend.BackColor = Color.FromArgb(235, 128, 4);
                btnIsRecommend.ForeColor = Color.White;
                _isRecommend = true;
            }
        }
        #endregion

        #region 是否新品
        private void btnIsNew_Click(object sender, EventArgs e)
        {
            if (_isNew)
            {
                btnIsNew.BackColor = Color.FromArgb(238, 238, 238);
                btnIsNew.ForeColor = Color.Black;
                _isNew = false;
            }
            else
            {
                btnIsNew.BackColor = Color.FromArgb(235, 128, 4);
                btnIsNew.ForeColor = Color.White;
                _isNew = true;
            }
        }
        #endregion

        #region 是否参与折扣
        /// <summary>
        /// Works like the other option toggles: state and colours change together, and GetTbData
        /// reads the bool later.
        /// </summary>
        private void BtnisDsc_Click(object sender, EventArgs e)
        {
            if (_isDsc)
            {
                BtnisDsc.BackColor = Color.FromArgb(238, 238, 238);
                BtnisDsc.ForeColor = Color.Black;
                _isDsc = false;
            }
            else
            {
                BtnisDsc.BackColor = Color.FromArgb(235, 128, 4);
                BtnisDsc.ForeColor = Color.White;
                _isDsc = true;
            }
        }
        #endregion

        #region 是否积分
        private void BtnisScore_Click(object sender, EventArgs e)
        {
            if (_isScore)
            {
                BtnisScore.BackColor = Color.FromArgb(238, 238, 238);
                BtnisScore.ForeColor = Color.Black;
                _isScore = false;
            }
            else
            {
                BtnisScore.BackColor = Color.FromArgb(235, 128, 4);
                BtnisScore.ForeColor = Color.White;
                _isScore = true;
            }
        }
        /// <summary>
        /// 可外卖
        /// </summary>
        private bool _isTakeOut = true;
        #endregion

        #region 可外卖
        private void BtnisTakeout_Click(object sender, EventArgs e)
        {
            if (_isTakeOut)
            {
                BtnisTakeout.BackColor = Color.FromArgb(238, 238, 238);
                BtnisTakeout.ForeColor = Color.Black;
                _isTakeOut = false;
            }
            else
            {
                BtnisTakeout.BackColor = Color.FromArgb(235, 128, 4);
                BtnisTakeout.ForeColor = Color.White;
                _isTakeOut = true;
            }
        }
        /// <summary>
        /// 可堂食
        /// </summary>
        private bool _isHere = true;
        #endregion

        #region 可堂食
        private void BtnisHere_Click(object sender, EventArgs e)
        {
            if (_isHere)
            {
                BtnisHere.BackColor = Color.FromArgb(238, 238, 238);
                BtnisHere.ForeColor = Color.Black;
                _isHere = false;
            }
            else
            {
                BtnisHere.BackColor = Color.FromArgb(235, 128, 4);
                BtnisHere.ForeColor = Color.White;
                _isHere = true;
            }
        }
        /// <summary>
        /// 可自提
        /// </summary>
        private bool _isTake = true;
        #endregion

        #region 可自提
        private void BtnisTake_Click(object sender, EventArgs e)
        {
            if (_isTake)
            {
                BtnisTake.BackColor = Color.FromArgb(238, 238, 238);
                BtnisTake.ForeColor = Color.Black;
                _isTake = false;
            }
            else
            {
                BtnisTake.BackColor = Color.FromArgb(235, 128, 4);
                BtnisTake.ForeColor = Color.White;
                _isTake = true;
            }
        }
        /// <summary>
        /// 可预约
        /// </summary>
        private bool _isOrder = true;
        #endregion

        #region 可预约
        private void BtnisOrder_Click(object sender, EventArgs e)
        {
            if (_isOrder)
            {
                BtnisOrder.BackColor = Color.FromArgb(238, 238, 238);
                BtnisOrder.ForeColor = Color.Black;
                _isOrder = false;
            }
            else
            {
                BtnisOrder.BackColor = Color.FromArgb(235, 128, 4);
                BtnisOrder.ForeColor = Color.White;
                _isOrder = true;
            }
        }

        #region 键盘事件
        /// <summary>
        /// The designer sets KeyPreview, so the form sees these keys before the focused control and
        /// Escape and Enter work even while a text box has focus.
        /// </summary>
        private void PackageCreateOrUpdate_KeyDown(object sender, KeyEventArgs e)
        {
            //esc
            if (e.KeyCode == Keys.Escape)
            {
                // Escape behaves exactly like the cancel button.
                btnCancel_Click(this, EventArgs.Empty);
            }
            //enter
            if (e.KeyCode == Keys.Enter)
            {
                // Enter goes through the same validation as the save button, and on failure the
                // dialog stays open.
                this.btnSave_Click(this, EventArgs.Empty);
            }
        }
        #endregion

        #endregion
        #endregion

    }
}
