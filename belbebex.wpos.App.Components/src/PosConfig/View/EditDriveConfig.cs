/*
 * Runs a modal editor for one printer's settings. The caller puts a DriverPrint in Tag and calls
 * SetInit, which fills the controls from that object, lays the form out for ticket or label
 * printing, and ends with btnTemp, which takes the snapshot used by Cancel. The paper, type,
 * price, margin, top-line, check box and text box handlers write straight into the same
 * DriverPrint, so the object holds the pending edits while the dialog is open. OK or Enter only
 * sets DialogResult.OK and keeps those edits; Cancel or Escape copies the snapshot fields back.
 * Label mode shows the price, margin and top-line rows at a height of 675, while ticket mode hides
 * them and shrinks the form to 304.
 */
using MetroFramework.Forms;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Components.PosTrade;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    /// <summary>
    /// 编辑打印机界面
    /// </summary>
    public partial class EditDriveConfig : MetroForm
    {
        /// <summary>
        /// Snapshot of the edited object's values, taken in btnTemp and written back by
        /// btnCancel_Click: the saved... fields hold the like-named values, isprice holds
        /// isLabelPrice.
        /// </summary>
        int savedTopLine;
        int savedLeftMargin;
        int savedPaperType;
        bool savedPriceTicket;
        bool isprice;
        /// <summary>
        /// shopName, remark1, remark2 and the four show... flags are filled by btnTemp from
        /// ShopNameInfo, Remark1Info, Remark2Info and the matching isShow... properties, and
        /// btnCancel_Click writes them back.
        /// </summary>
        string shopName;
        string remark1;
        string remark2;
        bool showName;
        bool showTimer;
        bool showRemark1;
        bool showRemark2;
        /// <summary>
        /// The object being edited in place, taken from Tag by SetInit. Every handler below
        /// dereferences it, so SetInit has to run after Tag is set and before the user can click
        /// anything.
        /// </summary>
        DriverPrint _driverPrint;
        public List<DriverPrint> _driverPrintses = null;
        /// <summary>
        /// Only builds the controls. Nothing is filled in until the caller sets Tag and calls
        /// SetInit.
        /// </summary>
        public EditDriveConfig()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Copies the current DriverPrint values into the snapshot fields and redraws the
        /// paper-size, print-type and price selections from them. SetInit calls it last, so its
        /// button positions replace the ones SetInit has just set. For example, in label mode btn58
        /// and btn80 end up at x 142 and 323, not 178 and 291.
        /// </summary>
        private void btnTemp() 
        {
            metroLabel1.Text = _driverPrint.PrintName;
            savedPaperType = _driverPrint.PaperType;
            savedTopLine = _driverPrint.topLine;
            savedLeftMargin = _driverPrint.leftMargin;
            isprice = _driverPrint.isLabelPrice;
            shopName = _driverPrint.ShopNameInfo;
            remark1 = _driverPrint.Remark1Info;
            remark2 = _driverPrint.Remark2Info;
            showName = _driverPrint.isShowName;
            showTimer = _driverPrint.isShowTimer;
            showRemark1 = _driverPrint.isShowRemark1;
            showRemark2 = _driverPrint.isShowRemark2;
            // PaperType 0 highlights btn58 and 1 highlights btn80. Any other value, including a
            // negative one, highlights btn4060. The chosen button is orange with white text and
            // the others are light grey with black text.
            if (savedPaperType == 0)//58mm
            {
                btn58.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                btn58.ForeColor = System.Drawing.Color.White;

                btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                btn80.ForeColor = System.Drawing.Color.Black;
                btn4060.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                btn4060.ForeColor = System.Drawing.Color.Black;
            }
            else if (savedPaperType == 1)//80mm
            {
                btn80.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                btn80.ForeColor = System.Drawing.Color.White;

                btn58.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                btn58.ForeColor = System.Drawing.Color.Black;
                btn4060.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                btn4060.ForeColor = System.Drawing.Color.Black;
            }
            else//40mm*60mm
            {
                btn4060.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                btn4060.ForeColor = System.Drawing.Color.White;

                btn58.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                btn58.ForeColor = System.Drawing.Color.Black;
                btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                btn80.ForeColor = System.Drawing.Color.Black;
            }

            savedPriceTicket = _driverPrint.priceTicket;
            // In label mode the three size buttons are renamed, so PaperType 0, 1 and 2 then stand
            // for 40*30, 50*30 and 60*40 rather than the designer captions.
            if (savedPriceTicket)//标签打印
            {
                btnIs.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                btnIs.ForeColor = System.Drawing.Color.White;
                btnNo.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                btnNo.ForeColor = System.Drawing.Color.Black;
                btn58.Text = "40*30";
                btn80.Text = "50*30";
                btn4060.Text = "60*40";
                this.labelprice.Visible = true;
                this.btnIsPrice.Visible = true;
                this.btnNoPrice.Visible = true;
                this.btn4060.Visible = true;
                this.metroleft.Visible = true;
                this.leftMargin.Visible = true;
                this.ReduceleftMargin.Visible = true;
                this.IncreaseleftMargin.Visible = true;
                // These Left values are replaced a few lines below, where the Location assignments
                // set both coordinates of the same buttons.
                this.btn58.Left = 146;
                this.btn80.Left = 320;
                // The height decides which rows are on screen. 675 keeps the margin, top-line and
                // print-content rows reachable, and 304 in ticket mode cuts them off.
                this.Height = 675;
                // The price choice is only drawn here in label mode. SetInit also styles it in
                // both modes before this runs.
                if (isprice)//显示
                {
                    btnIsPrice.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    btnIsPrice.ForeColor = System.Drawing.Color.White;
                    btnNoPrice.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btnNoPrice.ForeColor = System.Drawing.Color.Black;
                }
                else//不显示
                {
                    btnNoPrice.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    btnNoPrice.ForeColor = System.Drawing.Color.White;
                    btnIsPrice.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btnIsPrice.ForeColor = System.Drawing.Color.Black;
                }
                // These four fixed slots on the y 238 row place btn58, btn4060 and btn80 from left
                // to right, about 90 pixels apart.
                metroLabel5.Location = new System.Drawing.Point(52, 238);
                btn58.Location = new System.Drawing.Point(142, 238);
                btn4060.Location = new System.Drawing.Point(232, 238);
                btn80.Location = new System.Drawing.Point(323, 238);
            }
            else//票据打印
            {
                btnNo.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                btnNo.ForeColor = System.Drawing.Color.White;
                btnIs.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                btnIs.ForeColor = System.Drawing.Color.Black;
                // Ticket mode hides the margin, top-line and price controls and btn4060, which
                // leaves only btn58 and btn80 as paper choices.
                this.metroleft.Visible = false;
                this.leftMargin.Visible = false;
                this.ReduceleftMargin.Visible = false;
                this.IncreaseleftMargin.Visible = false;
                this.theTopLine.Visible = false;
                this.bottonRowMinus.Visible = false;
                this.bottonRow.Visible = false;
                this.bottonRowplus.Visible = false;
                this.labelprice.Visible = false;
                this.btnIsPrice.Visible = false;
                this.btnNoPrice.Visible = false;
                this.btn4060.Visible = false;
                this.btn58.Left = 178;
                this.btn80.Left = 292;
                this.Height = 304;

                // The paper-size row moves up to y 186, the slot the price row uses in label mode,
                // so the shorter form still shows it.
                metroLabel5.Location = new System.Drawing.Point(52, 186);
                btn58.Location = new System.Drawing.Point(178, 186);
                btn4060.Location = new System.Drawing.Point(232, 186);
                btn80.Location = new System.Drawing.Point(291, 186);
            }
        }
        public void SetInit()
        {
            // The 'as' cast gives null when Tag holds anything other than a DriverPrint, and the
            // styling block below is then skipped.
            _driverPrint = this.Tag as DriverPrint;
            if (_driverPrint != null)
            {
                metroLabel1.Text = _driverPrint.PrintName;
              
                
                //纸张规格
                if (_driverPrint.PaperType == 0)
                {
                    btn58.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    btn58.ForeColor = System.Drawing.Color.White;

                    btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btn80.ForeColor = System.Drawing.Color.Black;
                    btn4060.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btn4060.ForeColor = System.Drawing.Color.Black;
                }
                else if(_driverPrint.PaperType == 1)
                {
                    btn80.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    btn80.ForeColor = System.Drawing.Color.White;

                    btn58.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btn58.ForeColor = System.Drawing.Color.Black;
                    btn4060.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btn4060.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    btn4060.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    btn4060.ForeColor = System.Drawing.Color.White;

                    btn58.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btn58.ForeColor = System.Drawing.Color.Black;
                    btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btn80.ForeColor = System.Drawing.Color.Black;
                }

                //打印类型
                if (_driverPrint.priceTicket)
                {
                    btnIs.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    btnIs.ForeColor = System.Drawing.Color.White;
                    btnNo.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btnNo.ForeColor = System.Drawing.Color.Black;
                    btn58.Text = "40*30";
                    btn80.Text = "50*30";
                    btn4060.Text = "60*40";
                    this.btn58.Left = 146;
                    this.btn80.Left = 320;
                    this.Height = 675;
                    this.labelprice.Visible = true;
                    this.btnIsPrice.Visible = true;
                    this.btnNoPrice.Visible = true;
                    this.btn4060.Visible = true;
                    this.metroleft.Visible = true;
                    this.leftMargin.Visible = true;
                    this.ReduceleftMargin.Visible = true;
                    this.IncreaseleftMargin.Visible = true;

                    
                    // An empty or null stored shop name falls back to CurrUserLogin.BranchName.
                    // The chosen text is then copied back onto the object, so that fallback also
                    // becomes part of the snapshot btnTemp takes.
                    if (string.IsNullOrEmpty(_driverPrint.ShopNameInfo))
                    {
                        ShopNameShowTxt.Text = CurrUserLogin.BranchName;
                    }
                    else
                    {
                        ShopNameShowTxt.Text = _driverPrint.ShopNameInfo;
                    }
                    _driverPrint.ShopNameInfo = ShopNameShowTxt.Text;
                    RemarkShowTxt1.Text = _driverPrint.Remark1Info;
                    RemarkShowTxt2.Text = _driverPrint.Remark2Info;
                    // Setting Checked raises CheckedChanged when the value changes. Those handlers
                    // write the same flag back, so this sync leaves the object unchanged.
                    if (_driverPrint.isShowName)
                    {
                        ShopNameCheckBox.Checked = true;
                    }
                    else
                    {
                        ShopNameCheckBox.Checked = false;
                    }

                    if (_driverPrint.isShowTimer)
                    {
                        TimeCheckBox.Checked = true;
                    }
                    else
                    {
                        TimeCheckBox.Checked = false;
                    }

                    if (_driverPrint.isShowRemark1)
                    {
                        RemarkCheckBox1.Checked = true;
                    }
                    else
                    {
                        RemarkCheckBox1.Checked = false;
                    }

                    if (_driverPrint.isShowRemark2)
                    {
                        RemarkCheckBox2.Checked = true;
                    }
                    else
                    {
                        RemarkCheckBox2.Checked = false;
                    }
                    
                    // The preview shows the current time to the minute, without seconds, and that
                    // same string is stored as TimerInfo.
                    timeShowLbl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    _driverPrint.TimerInfo = timeShowLbl.Text;

                    

                    // These positions hold only until btnTemp runs at the end of this method and
                    // moves btn58 and btn80 again.
                    metroLabel5.Location = new System.Drawing.Point(52, 238);
                    btn58.Location = new System.Drawing.Point(178, 238);
                    btn4060.Location = new System.Drawing.Point(232, 238);
                    btn80.Location = new System.Drawing.Point(291, 238);
                }
                else
                {
                    btnNo.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    btnNo.ForeColor = System.Drawing.Color.White;
                    btnIs.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btnIs.ForeColor = System.Drawing.Color.Black;
                    this.metroleft.Visible = false;
                    this.leftMargin.Visible = false;
                    this.ReduceleftMargin.Visible = false;
                    this.IncreaseleftMargin.Visible = false;
                    this.theTopLine.Visible = false;
                    this.bottonRowMinus.Visible = false;
                    this.bottonRow.Visible = false;
                    this.bottonRowplus.Visible = false;
                    this.labelprice.Visible = false;
                    this.btnIsPrice.Visible = false;
                    this.btnNoPrice.Visible = false;
                    this.btn4060.Visible = false;
                    this.btn58.Left = 178;
                    this.btn80.Left = 292;
                    this.Height = 304;
                    metroLabel5.Location = new System.Drawing.Point(16, 186);
                    btn58.Location = new System.Drawing.Point(178, 186);
                    btn4060.Location = new System.Drawing.Point(232, 186);
                    btn80.Location = new System.Drawing.Point(291, 186);
                }
                //是否打印价格
                if (_driverPrint.isLabelPrice)
                {
                    btnIsPrice.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    btnIsPrice.ForeColor = System.Drawing.Color.White;
                    btnNoPrice.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btnNoPrice.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    btnNoPrice.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
                    btnNoPrice.ForeColor = System.Drawing.Color.White;
                    btnIsPrice.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                    btnIsPrice.ForeColor = System.Drawing.Color.Black;
                }
            }
            
                // The steppers start from the stored values. -5 is the lowest left margin and 0
                // the lowest top line the minus buttons allow, so those buttons start disabled at
                // exactly those values.
                leftMargin.Text = Convert.ToString(_driverPrint.leftMargin);
                bottonRow.Text = Convert.ToString(_driverPrint.topLine);
                if (leftMargin.Text=="-5")
                {
                    ReduceleftMargin.Enabled = false;
                }
                if (bottonRow.Text=="0")
                {
                    bottonRowMinus.Enabled = false;
                }
            
            // Called last, so Cancel restores the state after SetInit's own writes (shop-name
            // fallback, fresh TimerInfo) and not the values the caller originally passed in.
            btnTemp();
        }

        /// <summary>
        /// 编辑打印机——选择纸张为58mm
        /// </summary>
        private void btn58_Click(object sender, EventArgs e)
        {
            // Writes straight to the object. Cancel restores it from savedPaperType.
            _driverPrint.PaperType = 0;
            btn58.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            btn58.ForeColor = System.Drawing.Color.White;

            btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btn80.ForeColor = System.Drawing.Color.Black;
            btn4060.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btn4060.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 编辑打印机——选择纸张为80mm
        /// </summary>
        private void btn80_Click(object sender, EventArgs e)
        {
            // This follows the btn58_Click pattern: it stores PaperType 1 on the object, then
            // moves the orange highlight to btn80.
            _driverPrint.PaperType = 1;
            btn80.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            btn80.ForeColor = System.Drawing.Color.White;

            btn58.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btn58.ForeColor = System.Drawing.Color.Black;
            btn4060.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btn4060.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 编辑打印机——选择纸张为40mm*60mm
        /// </summary>
        private void btn4060_Click(object sender, EventArgs e)
        {
            // Stores PaperType 2. The button is visible only in label mode, where its caption
            // reads 60*40.
            _driverPrint.PaperType = 2;
            btn4060.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            btn4060.ForeColor = System.Drawing.Color.White;

            btn58.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btn58.ForeColor = System.Drawing.Color.Black;
            btn80.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btn80.ForeColor = System.Drawing.Color.Black;
        }
        /// <summary>
        /// 编辑打印机—打印类型为标签打印
        /// </summary>
        private void btnIs_Click(object sender, EventArgs e)
        {
            // Switches the object to label printing at once. Only Cancel, through the btnTemp
            // snapshot, can undo this.
            _driverPrint.priceTicket = true;
            btnIs.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            btnIs.ForeColor = System.Drawing.Color.White;
            btnNo.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnNo.ForeColor = System.Drawing.Color.Black;
            if (_driverPrint.priceTicket)
            {
                btn58.Text = "40*30";
                btn80.Text = "50*30";
                btn4060.Text = "60*40";
                btn58.Left = 146;
                btn80.Left = 320;
                this.labelprice.Visible = true;
                this.btnIsPrice.Visible = true;
                this.btnNoPrice.Visible = true;
                this.btn4060.Visible = true;
                this.metroleft.Visible = true;
                this.leftMargin.Visible = true;
                this.ReduceleftMargin.Visible = true;
                this.IncreaseleftMargin.Visible = true;

                // Unlike SetInit's label branch, this one shows the top-line row again, which the
                // ticket branch and btnNo_Click hide.
                this.theTopLine.Visible = true;
                this.bottonRowMinus.Visible = true;
                this.bottonRow.Visible = true;
                this.bottonRowplus.Visible = true;
                this.Height = 675;
                // Refills the print-content controls from the object, as SetInit does, with the
                // same BranchName fallback for an empty shop name. A switch from ticket to label
                // therefore shows what is stored.
                if (string.IsNullOrEmpty(_driverPrint.ShopNameInfo))
                {
                    ShopNameShowTxt.Text = CurrUserLogin.BranchName;
                }
                else
                {
                    ShopNameShowTxt.Text = _driverPrint.ShopNameInfo;
                }
                _driverPrint.ShopNameInfo = ShopNameShowTxt.Text;
                RemarkShowTxt1.Text = _driverPrint.Remark1Info;
                RemarkShowTxt2.Text = _driverPrint.Remark2Info;
                if (_driverPrint.isShowName)
                {
                    ShopNameCheckBox.Checked = true;
                }
                else
                {
                    ShopNameCheckBox.Checked = false;
                }

                if (_driverPrint.isShowTimer)
                {
                    TimeCheckBox.Checked = true;
                }
                else
                {
                    TimeCheckBox.Checked = false;
                }

                if (_driverPrint.isShowRemark1)
                {
                    RemarkCheckBox1.Checked = true;
                }
                else
                {
                    RemarkCheckBox1.Checked = false;
                }

                if (_driverPrint.isShowRemark2)
                {
                    RemarkCheckBox2.Checked = true;
                }
                else
                {
                    RemarkCheckBox2.Checked = false;
                }

                // TimerInfo is refreshed to the current minute each time label printing is picked.
                timeShowLbl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                _driverPrint.TimerInfo = timeShowLbl.Text;

                // These are the same positions btnTemp uses for label mode, so the layout matches
                // whichever path set it.
                metroLabel5.Location = new System.Drawing.Point(52, 238);
                btn58.Location = new System.Drawing.Point(142, 238);
                btn4060.Location = new System.Drawing.Point(232, 238);
                btn80.Location = new System.Drawing.Point(323, 238);
            }
        }

        /// <summary>
        /// 编辑打印机—打印类型为票据打印
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e)
        {
            // Only priceTicket changes. The label-only values, such as margin, top line, price
            // flag and content text, stay on the object while their controls are hidden.
            _driverPrint.priceTicket = false;
            btnNo.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            btnNo.ForeColor = System.Drawing.Color.White;
            btnIs.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnIs.ForeColor = System.Drawing.Color.Black;
            if (!_driverPrint.priceTicket)
            {
                this.metroleft.Visible = false;
                this.leftMargin.Visible = false;
                this.ReduceleftMargin.Visible = false;
                this.IncreaseleftMargin.Visible = false;
                this.theTopLine.Visible = false;
                this.bottonRowMinus.Visible = false;
                this.bottonRow.Visible = false;
                this.bottonRowplus.Visible = false;
                this.labelprice.Visible = false;
                this.btnIsPrice.Visible = false;
                this.btnNoPrice.Visible = false;
                this.btn4060.Visible = false;
                // Restores the ticket captions that label mode replaced. btn4060 keeps its label
                // caption but is hidden.
                btn58.Text = "58mm";
                btn80.Text = "80mm";
                this.btn58.Left = 178;
                this.btn80.Left = 292;
                // The OK/Cancel panel is docked to the bottom, so it moves up with the smaller
                // form, while the print-content rows, which start at y 387, fall outside.
                this.Height = 304;
                metroLabel5.Location = new System.Drawing.Point(51, 186);
                btn58.Location = new System.Drawing.Point(178, 186);
                btn4060.Location = new System.Drawing.Point(232, 186);
                btn80.Location = new System.Drawing.Point(291, 186);
            }
        }

        /// <summary>
        /// 编辑打印机—减小左边距
        /// </summary>
        private void ReduceleftMargin_Click(object sender, EventArgs e)
        {
            // The test reads the value before the decrement. At -4 the click brings the margin to
            // the -5 floor, so minus is disabled. Example: -3 enables plus and shows -4; -4
            // disables minus and shows -5.
            if (leftMargin.Text=="-4")
            {
                ReduceleftMargin.Enabled = false;
            }
            else
            {
                // No code here disables IncreaseleftMargin, so the left margin has no upper limit
                // in this form.
                IncreaseleftMargin.Enabled = true;
            }
            // The label text holds the count. It is parsed, lowered by one and written back, and
            // the new value is stored as leftMargin.
            leftMargin.Text = (Convert.ToInt32(leftMargin.Text) - 1).ToString();
            _driverPrint.leftMargin = Convert.ToInt32(leftMargin.Text);
        }

        /// <summary>
        /// 编辑打印机——增加左边距
        /// </summary>
        private void IncreaseleftMargin_Click(object sender, EventArgs e)
        {
            leftMargin.Text = (Convert.ToInt32(leftMargin.Text) + 1).ToString();
            _driverPrint.leftMargin = Convert.ToInt32(leftMargin.Text);
            // The test reads the value after the increment. Reaching -4 means the margin just left
            // the -5 floor, so minus is enabled again.
            if (leftMargin.Text=="-4")
            {
                ReduceleftMargin.Enabled = true;
            }
        }

        /// <summary>
        /// 编辑打印机——点击确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The handlers have already written the edits to the object, so OK only sets the
            // result. For a modal dialog this closes it, and the caller keeps the changed
            // DriverPrint.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 编辑打印机——点击取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Puts back the values from the btnTemp snapshot. The designer gives btnCancel
            // DialogResult.Cancel, so a click on it also closes the dialog.
            metroLabel1.Text = _driverPrint.PrintName;
            _driverPrint.priceTicket = savedPriceTicket;
            _driverPrint.PaperType = savedPaperType;
            _driverPrint.leftMargin = savedLeftMargin;
            _driverPrint.topLine = savedTopLine;
            _driverPrint.isLabelPrice = isprice;
            _driverPrint.ShopNameInfo = shopName;
            _driverPrint.Remark1Info = remark1;
            _driverPrint.Remark2Info = remark2;
            _driverPrint.isShowName = showName;
            _driverPrint.isShowTimer = showTimer;
            _driverPrint.isShowRemark1 = showRemark1;
            _driverPrint.isShowRemark2 = showRemark2;
            // This also makes btnCancel the form's CancelButton from now on, so Windows Forms maps
            // the Escape key to that button.
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 顶部空行——增加顶部空行
        /// </summary>
        private void bottonRowplus_Click(object sender, EventArgs e)
        {
            // The test reads the value before the increment. Leaving 0 enables the minus button
            // again after SetInit or an earlier decrement disabled it. Top lines have no upper
            // limit here.
            if (bottonRow.Text=="0")
            {
                bottonRowMinus.Enabled = true;
            }
            
            bottonRow.Text = (Convert.ToInt32(bottonRow.Text) + 1).ToString();
            // The bottonRow label and the topLine property hold the same count, and this keeps
            // them in step.
            _driverPrint.topLine = Convert.ToInt32(bottonRow.Text);
        }

        /// <summary>
        /// 顶部空行——减小顶部空行
        /// </summary>
        private void bottonRowMinus_Click(object sender, EventArgs e)
        {
            // The test reads the value before the decrement. From 1 the click reaches the 0 floor,
            // so minus is disabled; otherwise plus is enabled. Example: 2 goes to 1 with both
            // buttons enabled; 1 goes to 0 with minus disabled.
            if (bottonRow.Text == "1")
            {
                bottonRowMinus.Enabled = false;
            }
            else
            {
                bottonRowplus.Enabled = true ;
            }
            bottonRow.Text = (Convert.ToInt32(bottonRow.Text) - 1).ToString(); 
            _driverPrint.topLine = Convert.ToInt32(bottonRow.Text);
        }

        /// <summary>
        /// Sets isLabelPrice, which btnTemp snapshots as isprice. The price buttons are visible
        /// only in label mode.
        /// </summary>
        private void btnIsPrice_Click(object sender, EventArgs e)
        {
            _driverPrint.isLabelPrice = true;
            btnIsPrice.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            btnIsPrice.ForeColor = System.Drawing.Color.White;
            btnNoPrice.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnNoPrice.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Clears isLabelPrice and moves the orange highlight to btnNoPrice.
        /// </summary>
        private void btnNoPrice_Click(object sender, EventArgs e)
        {
            _driverPrint.isLabelPrice = false;
            btnNoPrice.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            btnNoPrice.ForeColor = System.Drawing.Color.White;
            btnIsPrice.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            btnIsPrice.ForeColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// 用户键盘按键事件处理
        /// </summary>
        private void EditDriveConfig_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so these keys reach the form before the focused
            // control. Escape runs the Cancel restore by calling its handler directly.
            if (e.KeyCode == Keys.Escape)//ESC键
            {
                btnCancel_Click(this, EventArgs.Empty);
            }

            // Enter confirms through btnOK_Click, which keeps the edits already written to the
            // object.
            if (e.KeyCode == Keys.Enter)//Enter键
            {
                btnOK_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 编辑打印机——店名内容发生变化，修改打印小票对应内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShopNameShowTxt_TextChanged(object sender, EventArgs e)
        {
            // Each change is copied to the object at once, with no separate apply step. Cancel
            // reverts it from shopName.
            _driverPrint.ShopNameInfo = ShopNameShowTxt.Text;
        }

        /// <summary>
        /// 编辑打印机——备注1内容发生变化，修改打印小票对应内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemarkShowTxt1_TextChanged(object sender, EventArgs e)
        {
            // Copied on each change. Cancel reverts it from remark1.
            _driverPrint.Remark1Info = RemarkShowTxt1.Text;
        }

        /// <summary>
        /// 编辑打印机——备注2内容发生变化，修改打印小票对应内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemarkShowTxt2_TextChanged(object sender, EventArgs e)
        {
            // Copied on each change. Cancel reverts it from remark2.
            _driverPrint.Remark2Info = RemarkShowTxt2.Text;
        }

        /// <summary>
        /// 编辑打印机——店名复选框是否选中发生变化，修改对应属性参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShopNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the check state into isShowName. SetInit and btnIs_Click also cause this
            // when they set Checked from the object and the value changes.
            if (ShopNameCheckBox.Checked)
            {
                _driverPrint.isShowName = true;
            }
            else
            {
                _driverPrint.isShowName = false;
            }
        }

        /// <summary>
        /// 编辑打印机——时间复选框是否选中发生变化，修改对应属性参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the check state into isShowTimer. Cancel reverts it from showTimer.
            if (TimeCheckBox.Checked)
            {
                _driverPrint.isShowTimer = true;
            }
            else
            {
                _driverPrint.isShowTimer = false;
            }
        }

        /// <summary>
        /// 编辑打印机——备注1复选框是否选中发生变化，修改对应属性参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemarkCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the check state into isShowRemark1. Cancel reverts it from showRemark1.
            if (RemarkCheckBox1.Checked)
            {
                _driverPrint.isShowRemark1 = true;
            }
            else
            {
                _driverPrint.isShowRemark1 = false;
            }
        }

        /// <summary>
        /// 编辑打印机——备注2复选框是否选中发生变化，修改对应属性参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemarkCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the check state into isShowRemark2. Cancel reverts it from showRemark2.
            if (RemarkCheckBox2.Checked)
            {
                _driverPrint.isShowRemark2 = true;
            }
            else
            {
                _driverPrint.isShowRemark2 = false;
            }
        }
    }
}
