/*
 * Implements a settings window that shows whether the shop is bound to the Meituan and Ele.me
 * delivery platforms, and holds the order-taking, delivery and print-preference buttons. On load
 * it keeps itself above other windows and runs GetShopBindStatus. GetShopBindStatus calls
 * GetNewData to download the branch record and refresh the Meituan token and business id, then
 * queries the Ele.me binding and folds both results into one code from 0 to 3. That code is
 * written to CurrUserLogin and to _orderDataBc, and it picks the captions of the two platform
 * buttons. The buttons get their behaviour only when a caller runs SetInit.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using allaZa.FrmOrderMainControl;
using allaZa.PosWeb;
namespace allaZa.View
{
    public class FrmOrderConfig : MetroForm
    {
        #region 定义控件
        /// <summary>
        /// Stays null until SetInit runs; neither the constructor nor the Load handler calls
        /// SetInit.
        /// </summary>
        private ConfigMainControl configMainControl = null;
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int Width, int Height, int flags);
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();
        #endregion
        /// <summary>
        /// Created in the Load handler. GetShopBindStatus and GetNewData write persisted options
        /// through it.
        /// </summary>
        private OrderDataBc _orderDataBc = null;

        public FrmOrderConfig()
        {
            InitializeComponent();
        }

        public void SetInit()
        {
            // Hands the buttons, the help link and this form to ConfigMainControl.
            configMainControl = new ConfigMainControl(metroLinkHelp, metroBtnMt, metroBtnEle, metroByHand, metroAuto, metroBtnClose,this,metroSendBySelf,metroSendByAuto,metroBtnPrintAfterRecive,metroBtnNoPrintAfterRecive);
        }

        private void FrmOrderConfig_Load(object sender, EventArgs e)
        {
            _orderDataBc = new OrderDataBc();

            // A handle of -1 places the window topmost. The flags SWP_NOSIZE | SWP_NOMOVE make the
            // zero position and size arguments ignored.
            SetWindowPos(this.Handle, -1, 0, 0, 0, 0, 0x0002 | 0x0001);
            // Load already runs on the UI thread, so Invoke runs this delegate at once. The form
            // stays unresponsive until both server queries return.
            this.Invoke(new System.Threading.ThreadStart(delegate ()
            {
                int bindStatus = GetShopBindStatus();
                CurrUserLogin.nBindingStatus = bindStatus;
                _orderDataBc.SavePosOptInfo("nBindStatus", bindStatus.ToString());
                // Code 3 means both platforms are bound, 2 means only Ele.me, 1 means only
                // Meituan. Code 0 keeps the designer captions.
                if (bindStatus == 3)
                {
                    this.metroBtnMt.Text = "美团外卖（已绑定）";
                    this.metroBtnEle.Text = "饿了么（已绑定）";
                }
                else if (bindStatus == 2)
                {
                    this.metroBtnMt.Text = "美团外卖";
                    this.metroBtnEle.Text = "饿了么（已绑定）";
                }
                else if (bindStatus == 1)
                {
                    this.metroBtnMt.Text = "美团外卖（已绑定）";
                    this.metroBtnEle.Text = "饿了么";
                }

            }));
        }

        /// <summary>
        /// 获取店铺绑定状态
        /// </summary>
        private int GetShopBindStatus()
        {
            // Meituan sets 1, and a bound Ele.me then moves 0 to 2 or 1 to 3. For example, Meituan
            // with business "2" plus Ele.me isBind "true" returns 3.
            int bindStatus = 0;
            //1.调用美团查询全量sql接口
            //1.1如果查询成功，美团绑定成功
            if (GetNewData() && (CurrUserLogin.CurrReadAllOpt.meituan_Business == "2" || CurrUserLogin.CurrReadAllOpt.meituan_Business == "3"))
            {
                bindStatus = 1;
                WXLog.Debug("查询当前美团绑定状态，查询结果：绑定成功");
            }
            else
            {
                bindStatus = 0;
                WXLog.Debug("查询当前美团绑定状态，查询结果：绑定失败");
            }
            //2.调用饿了么查询tenement绑定接口
            string tenetMentRespose = PosApi.cheaktenentBindELM();

            JObject tenetMentResponseObj = PosApi.JsonToJobject(tenetMentRespose);
            // This response uses a lowercase "result" key, while GetNewData reads "Result".
            if ("SUCCESS".Equals((string)tenetMentResponseObj["result"]))
            {
                string isBind = (string)tenetMentResponseObj["data"]["isBind"];
                // Only "True" and "true" count as bound. Any other text is logged as unbound even
                // though the call returned SUCCESS.
                if (isBind.Equals("True") || isBind.Equals("true"))
                {
                    if (bindStatus == 0)
                        bindStatus = 2;
                    else if (bindStatus == 1)
                        bindStatus = 3;
                    WXLog.Debug("查询当前饿了么绑定状态，查询结果：绑定成功");
                }
                else
                {
                    WXLog.Debug("查询当前饿了么绑定状态，查询结果：绑定失败;当前返回SUCCESS");
                }
            }
            else
            {
                WXLog.Debug("查询当前饿了么绑定状态，查询结果：绑定失败");
            }
            return bindStatus;
        }

        public bool GetNewData()
        {
            bool flag = false;
            try
            {
                // The earliest possible timestamp asks for the full branch data rather than
                // changes since a recent time.
                string defaultTime = "1900-01-01 00:00:00";
                string jsonPars = "{\"Branch\":\"" + defaultTime + "\"}";
                string downRet = PosApi.SimuDownloadData(jsonPars);
                // Every "null" substring in the raw text becomes "0" before parsing, so null JSON
                // values arrive as the number 0.
                JObject fromObject = PosApi.JsonToJobject(downRet.Replace("null", "0"));
                // NewData must read as the string "true"; a true JSON boolean also casts to that
                // string.
                if ("SUCCESS".Equals((string)fromObject["Result"]) && "true".Equals((string)fromObject["NewData"])) //存在新数据
                {
                    string TableName = (string)fromObject["TableName"];
                    if (string.IsNullOrEmpty(TableName))
                    {
                        WXLog.Info("未获取到表名，当前数据：" + jsonPars);
                        return flag;
                    }
                    string Timestamp = (string)fromObject["Timestamp"];
                    JArray Data = (JArray)fromObject["Data"];
                    if (Data.Count > 0) //返回了数据
                    {
                        // Only the first record of Data is used.
                        JObject record = (JObject)Data[0];
                        string tenantId = "";
                        //获取主版本判断是不是从v3来
                        if (CurrUserLogin.CurrReadAllOpt.nMainSoftType == 0)//单店版
                        {
                            tenantId = (string)record["tenantId"];
                        }
                        else
                        {
                            tenantId = (string)record["tenantId"];
                            if (string.IsNullOrEmpty(tenantId))
                                tenantId = (string)record["tenant_id"];
                        }
                        // The tenant id is saved and published even when it is empty.
                        _orderDataBc.SavePosOptInfo("tenantId", tenantId);
                        CurrUserLogin.PosTenantId = tenantId;
                        CurrUserLogin.CurrReadAllOpt.sTenantId = tenantId;

                        // Each field is read in camelCase first and in snake_case when that is
                        // empty.
                        string tepMtToken = (string)record["meituanToken"];
                        string tepMtBusinessId = (string)record["meituanBusiness"];
                        if (string.IsNullOrEmpty(tepMtToken))
                            tepMtToken = (string)record["meituan_token"];
                        if (string.IsNullOrEmpty(tepMtBusinessId))
                            tepMtBusinessId = (string)record["meituan_business"];
                        // The result is true when either the token or the business id is found.
                        // Each one found is persisted and copied into CurrReadAllOpt.
                        if (!string.IsNullOrEmpty(tepMtToken))
                        {
                            _orderDataBc.SavePosOptInfo("meituan_token", tepMtToken);
                            CurrUserLogin.CurrReadAllOpt.meituan_Token = tepMtToken;
                            flag = true;

                        }
                        if (!string.IsNullOrEmpty(tepMtBusinessId))
                        {
                            _orderDataBc.SavePosOptInfo("meituanBusiness", tepMtBusinessId);
                            CurrUserLogin.CurrReadAllOpt.meituan_Business = tepMtBusinessId;

                            flag = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged. The method then returns the flag as it stood at that
                // point.
                WXLog.Error("获取branch数据时发生异常", ex);
            }
            return flag;
        }

        #region 窗体自动生成的代码 
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。 
        /// </summary> 
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param> 
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 窗体设计器生成的代码


        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary> 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrderConfig));
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroPnlBinding = new MetroFramework.Controls.MetroPanel();
            this.tableLayoutPnl = new System.Windows.Forms.TableLayoutPanel();
            this.metroBtnMt = new MetroFramework.Controls.MetroButton();
            this.metroBtnEle = new MetroFramework.Controls.MetroButton();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroPnlSetting = new MetroFramework.Controls.MetroPanel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroBtnNoPrintAfterRecive = new MetroFramework.Controls.MetroButton();
            this.metroBtnPrintAfterRecive = new MetroFramework.Controls.MetroButton();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroSendByAuto = new MetroFramework.Controls.MetroButton();
            this.metroSendBySelf = new MetroFramework.Controls.MetroButton();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroAuto = new MetroFramework.Controls.MetroButton();
            this.metroByHand = new MetroFramework.Controls.MetroButton();
            this.metroLinkHelp = new System.Windows.Forms.LinkLabel();
            this.metroBtnClose = new MetroFramework.Controls.MetroButton();
            this.metroPnlBinding.SuspendLayout();
            this.tableLayoutPnl.SuspendLayout();
            this.metroPnlSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel1.Location = new System.Drawing.Point(20, 60);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(553, 40);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "开通管理";
            // 
            // metroPnlBinding
            // 
            this.metroPnlBinding.Controls.Add(this.tableLayoutPnl);
            this.metroPnlBinding.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPnlBinding.HorizontalScrollbarBarColor = true;
            this.metroPnlBinding.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlBinding.HorizontalScrollbarSize = 10;
            this.metroPnlBinding.IsShowBottomLine = false;
            this.metroPnlBinding.IsShowDottLine = false;
            this.metroPnlBinding.IsShowRightLine = false;
            this.metroPnlBinding.Location = new System.Drawing.Point(20, 100);
            this.metroPnlBinding.Name = "metroPnlBinding";
            this.metroPnlBinding.Padding = new System.Windows.Forms.Padding(5);
            this.metroPnlBinding.Size = new System.Drawing.Size(553, 202);
            this.metroPnlBinding.TabIndex = 1;
            this.metroPnlBinding.VerticalScrollbarBarColor = true;
            this.metroPnlBinding.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlBinding.VerticalScrollbarSize = 10;
            // 
            // tableLayoutPnl
            // 
            this.tableLayoutPnl.ColumnCount = 2;
            this.tableLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPnl.Controls.Add(this.metroBtnMt, 0, 0);
            this.tableLayoutPnl.Controls.Add(this.metroBtnEle, 1, 0);
            this.tableLayoutPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPnl.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPnl.Name = "tableLayoutPnl";
            this.tableLayoutPnl.RowCount = 1;
            this.tableLayoutPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPnl.Size = new System.Drawing.Size(543, 192);
            this.tableLayoutPnl.TabIndex = 2;
            // 
            // metroBtnMt
            // 
            this.metroBtnMt.BackgroundImage = global::allaZa.Properties.Resources.meituanwm;
            this.metroBtnMt.BackgroundImageDown = null;
            this.metroBtnMt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnMt.BackgroundImageUp = null;
            this.metroBtnMt.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnMt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroBtnMt.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnMt.IsChecked = false;
            this.metroBtnMt.IsShowBottomLine = false;
            this.metroBtnMt.IsShowDottLine = false;
            this.metroBtnMt.IsShowRightDottLine = false;
            this.metroBtnMt.Location = new System.Drawing.Point(3, 3);
            this.metroBtnMt.Name = "metroBtnMt";
            this.metroBtnMt.Size = new System.Drawing.Size(265, 186);
            this.metroBtnMt.TabIndex = 0;
            this.metroBtnMt.Text = "美团外卖";
            this.metroBtnMt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.metroBtnMt.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // metroBtnEle
            // 
            this.metroBtnEle.BackgroundImage = global::allaZa.Properties.Resources.icon_eleme;
            this.metroBtnEle.BackgroundImageDown = null;
            this.metroBtnEle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnEle.BackgroundImageUp = null;
            this.metroBtnEle.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnEle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroBtnEle.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnEle.IsChecked = false;
            this.metroBtnEle.IsShowBottomLine = false;
            this.metroBtnEle.IsShowDottLine = false;
            this.metroBtnEle.IsShowRightDottLine = false;
            this.metroBtnEle.Location = new System.Drawing.Point(274, 3);
            this.metroBtnEle.Name = "metroBtnEle";
            this.metroBtnEle.Size = new System.Drawing.Size(266, 186);
            this.metroBtnEle.TabIndex = 1;
            this.metroBtnEle.Text = "饿了么";
            this.metroBtnEle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.metroBtnEle.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel2.Location = new System.Drawing.Point(20, 302);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(110, 31);
            this.metroLabel2.TabIndex = 2;
            this.metroLabel2.Text = "偏好设置";
            // 
            // metroPnlSetting
            // 
            this.metroPnlSetting.Controls.Add(this.metroLabel5);
            this.metroPnlSetting.Controls.Add(this.metroBtnNoPrintAfterRecive);
            this.metroPnlSetting.Controls.Add(this.metroBtnPrintAfterRecive);
            this.metroPnlSetting.Controls.Add(this.metroLabel4);
            this.metroPnlSetting.Controls.Add(this.metroSendByAuto);
            this.metroPnlSetting.Controls.Add(this.metroSendBySelf);
            this.metroPnlSetting.Controls.Add(this.metroLabel3);
            this.metroPnlSetting.Controls.Add(this.metroAuto);
            this.metroPnlSetting.Controls.Add(this.metroByHand);
            this.metroPnlSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroPnlSetting.HorizontalScrollbarBarColor = true;
            this.metroPnlSetting.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPnlSetting.HorizontalScrollbarSize = 10;
            this.metroPnlSetting.IsShowBottomLine = false;
            this.metroPnlSetting.IsShowDottLine = false;
            this.metroPnlSetting.IsShowRightLine = false;
            this.metroPnlSetting.Location = new System.Drawing.Point(20, 333);
            this.metroPnlSetting.Name = "metroPnlSetting";
            this.metroPnlSetting.Size = new System.Drawing.Size(553, 206);
            this.metroPnlSetting.TabIndex = 3;
            this.metroPnlSetting.VerticalScrollbarBarColor = true;
            this.metroPnlSetting.VerticalScrollbarHighlightOnWheel = false;
            this.metroPnlSetting.VerticalScrollbarSize = 10;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.Location = new System.Drawing.Point(18, 149);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(255, 30);
            this.metroLabel5.TabIndex = 21;
            this.metroLabel5.Text = "接单后是否打印配送单：";
            // 
            // metroBtnNoPrintAfterRecive
            // 
            this.metroBtnNoPrintAfterRecive.BackgroundImage = global::allaZa.Properties.Resources.选中;
            this.metroBtnNoPrintAfterRecive.BackgroundImageDown = null;
            this.metroBtnNoPrintAfterRecive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnNoPrintAfterRecive.BackgroundImageUp = null;
            this.metroBtnNoPrintAfterRecive.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnNoPrintAfterRecive.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnNoPrintAfterRecive.IsChecked = false;
            this.metroBtnNoPrintAfterRecive.IsShowBottomLine = false;
            this.metroBtnNoPrintAfterRecive.IsShowDottLine = false;
            this.metroBtnNoPrintAfterRecive.IsShowRightDottLine = false;
            this.metroBtnNoPrintAfterRecive.Location = new System.Drawing.Point(420, 135);
            this.metroBtnNoPrintAfterRecive.Name = "metroBtnNoPrintAfterRecive";
            this.metroBtnNoPrintAfterRecive.Size = new System.Drawing.Size(97, 44);
            this.metroBtnNoPrintAfterRecive.TabIndex = 19;
            this.metroBtnNoPrintAfterRecive.Text = "否";
            this.metroBtnNoPrintAfterRecive.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroBtnNoPrintAfterRecive.UseCustomBackColor = true;
            this.metroBtnNoPrintAfterRecive.UseCustomForeColor = true;
            // 
            // metroBtnPrintAfterRecive
            // 
            this.metroBtnPrintAfterRecive.BackgroundImage = global::allaZa.Properties.Resources.未选中;
            this.metroBtnPrintAfterRecive.BackgroundImageDown = null;
            this.metroBtnPrintAfterRecive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnPrintAfterRecive.BackgroundImageUp = null;
            this.metroBtnPrintAfterRecive.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnPrintAfterRecive.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroBtnPrintAfterRecive.IsChecked = false;
            this.metroBtnPrintAfterRecive.IsShowBottomLine = false;
            this.metroBtnPrintAfterRecive.IsShowDottLine = false;
            this.metroBtnPrintAfterRecive.IsShowRightDottLine = false;
            this.metroBtnPrintAfterRecive.Location = new System.Drawing.Point(279, 135);
            this.metroBtnPrintAfterRecive.Name = "metroBtnPrintAfterRecive";
            this.metroBtnPrintAfterRecive.Size = new System.Drawing.Size(97, 44);
            this.metroBtnPrintAfterRecive.TabIndex = 20;
            this.metroBtnPrintAfterRecive.Text = "是";
            this.metroBtnPrintAfterRecive.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroBtnPrintAfterRecive.UseCustomBackColor = true;
            this.metroBtnPrintAfterRecive.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.Location = new System.Drawing.Point(18, 87);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(123, 30);
            this.metroLabel4.TabIndex = 18;
            this.metroLabel4.Text = "配送方式：";
            // 
            // metroSendByAuto
            // 
            this.metroSendByAuto.BackgroundImage = global::allaZa.Properties.Resources.未选中;
            this.metroSendByAuto.BackgroundImageDown = null;
            this.metroSendByAuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroSendByAuto.BackgroundImageUp = null;
            this.metroSendByAuto.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroSendByAuto.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroSendByAuto.IsChecked = false;
            this.metroSendByAuto.IsShowBottomLine = false;
            this.metroSendByAuto.IsShowDottLine = false;
            this.metroSendByAuto.IsShowRightDottLine = false;
            this.metroSendByAuto.Location = new System.Drawing.Point(275, 80);
            this.metroSendByAuto.Name = "metroSendByAuto";
            this.metroSendByAuto.Size = new System.Drawing.Size(97, 44);
            this.metroSendByAuto.TabIndex = 16;
            this.metroSendByAuto.Text = "自动配送";
            this.metroSendByAuto.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroSendByAuto.UseCustomBackColor = true;
            this.metroSendByAuto.UseCustomForeColor = true;
            this.metroSendByAuto.UseSelectable = true;
            // 
            // metroSendBySelf
            // 
            this.metroSendBySelf.BackgroundImage = global::allaZa.Properties.Resources.选中;
            this.metroSendBySelf.BackgroundImageDown = null;
            this.metroSendBySelf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroSendBySelf.BackgroundImageUp = null;
            this.metroSendBySelf.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroSendBySelf.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroSendBySelf.IsChecked = false;
            this.metroSendBySelf.IsShowBottomLine = false;
            this.metroSendBySelf.IsShowDottLine = false;
            this.metroSendBySelf.IsShowRightDottLine = false;
            this.metroSendBySelf.Location = new System.Drawing.Point(154, 80);
            this.metroSendBySelf.Name = "metroSendBySelf";
            this.metroSendBySelf.Size = new System.Drawing.Size(97, 44);
            this.metroSendBySelf.TabIndex = 17;
            this.metroSendBySelf.Text = "手动配送";
            this.metroSendBySelf.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroSendBySelf.UseCustomBackColor = true;
            this.metroSendBySelf.UseCustomForeColor = true;
            this.metroSendBySelf.UseSelectable = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.Location = new System.Drawing.Point(18, 23);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(123, 30);
            this.metroLabel3.TabIndex = 12;
            this.metroLabel3.Text = "接单方式：";
            // 
            // metroAuto
            // 
            this.metroAuto.BackgroundImage = global::allaZa.Properties.Resources.未选中;
            this.metroAuto.BackgroundImageDown = null;
            this.metroAuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroAuto.BackgroundImageUp = null;
            this.metroAuto.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroAuto.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroAuto.IsChecked = false;
            this.metroAuto.IsShowBottomLine = false;
            this.metroAuto.IsShowDottLine = false;
            this.metroAuto.IsShowRightDottLine = false;
            this.metroAuto.Location = new System.Drawing.Point(275, 16);
            this.metroAuto.Name = "metroAuto";
            this.metroAuto.Size = new System.Drawing.Size(97, 44);
            this.metroAuto.TabIndex = 10;
            this.metroAuto.Text = "自动接单";
            this.metroAuto.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroAuto.UseCustomBackColor = true;
            this.metroAuto.UseCustomForeColor = true;
            this.metroAuto.UseSelectable = true;
            // 
            // metroByHand
            // 
            this.metroByHand.BackgroundImage = global::allaZa.Properties.Resources.选中;
            this.metroByHand.BackgroundImageDown = null;
            this.metroByHand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroByHand.BackgroundImageUp = null;
            this.metroByHand.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroByHand.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroByHand.IsChecked = false;
            this.metroByHand.IsShowBottomLine = false;
            this.metroByHand.IsShowDottLine = false;
            this.metroByHand.IsShowRightDottLine = false;
            this.metroByHand.Location = new System.Drawing.Point(154, 16);
            this.metroByHand.Name = "metroByHand";
            this.metroByHand.Size = new System.Drawing.Size(97, 44);
            this.metroByHand.TabIndex = 11;
            this.metroByHand.Text = "手动接单";
            this.metroByHand.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroByHand.UseCustomBackColor = true;
            this.metroByHand.UseCustomForeColor = true;
            this.metroByHand.UseSelectable = true;
            // 
            // metroLinkHelp
            // 
            this.metroLinkHelp.AutoSize = true;
            this.metroLinkHelp.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.metroLinkHelp.Location = new System.Drawing.Point(135, 74);
            this.metroLinkHelp.Name = "metroLinkHelp";
            this.metroLinkHelp.Size = new System.Drawing.Size(72, 16);
            this.metroLinkHelp.TabIndex = 11;
            this.metroLinkHelp.TabStop = true;
            this.metroLinkHelp.Text = "协助开通";
            // 
            // metroBtnClose
            // 
            this.metroBtnClose.BackgroundImage = global::allaZa.Properties.Resources.未选中;
            this.metroBtnClose.BackgroundImageDown = null;
            this.metroBtnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnClose.BackgroundImageUp = null;
            this.metroBtnClose.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.metroBtnClose.IsChecked = false;
            this.metroBtnClose.IsShowBottomLine = false;
            this.metroBtnClose.IsShowDottLine = false;
            this.metroBtnClose.IsShowRightDottLine = false;
            this.metroBtnClose.Location = new System.Drawing.Point(214, 557);
            this.metroBtnClose.Name = "metroBtnClose";
            this.metroBtnClose.Size = new System.Drawing.Size(154, 55);
            this.metroBtnClose.TabIndex = 9;
            this.metroBtnClose.Text = "关闭";
            this.metroBtnClose.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.metroBtnClose.UseCustomBackColor = true;
            this.metroBtnClose.UseCustomForeColor = true;
            // 
            // FrmOrderConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 623);
            this.ControlBox = false;
            this.Controls.Add(this.metroLinkHelp);
            this.Controls.Add(this.metroBtnClose);
            this.Controls.Add(this.metroPnlSetting);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroPnlBinding);
            this.Controls.Add(this.metroLabel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOrderConfig";
            this.Style = MetroFramework.MetroColorStyle.Silver;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.FrmOrderConfig_Load);
            this.metroPnlBinding.ResumeLayout(false);
            this.tableLayoutPnl.ResumeLayout(false);
            this.metroPnlSetting.ResumeLayout(false);
            this.metroPnlSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion
        #endregion

        #region 定义主窗体外的窗体变量
        private MetroLabel metroLabel1;
        private MetroPanel metroPnlBinding;
        private MetroLabel metroLabel2;
        private MetroPanel metroPnlSetting;
        private TableLayoutPanel tableLayoutPnl;
        /// <summary>
        /// The Load handler rewrites the captions of this button and metroBtnEle from the binding
        /// code.
        /// </summary>
        private MetroButton metroBtnMt;
        private MetroLabel metroLabel3;
        private MetroButton metroAuto;
        private MetroButton metroByHand;
        private MetroButton metroBtnEle;
        private MetroButton metroBtnClose;
        private LinkLabel metroLinkHelp;
        private MetroLabel metroLabel4;
        private MetroButton metroSendByAuto;
        private MetroButton metroSendBySelf;
        private MetroLabel metroLabel5;
        private MetroButton metroBtnNoPrintAfterRecive;
        private MetroButton metroBtnPrintAfterRecive;
        #endregion
    }
}
