/*
 * Drives a settings form for delivery and order-taking options and for linking the shop to the two
 * takeaway platforms, by wiring handlers onto buttons that the form passes in. Each on/off pair is
 * shown by swapping the 选中 and 未选中 background images. An accepted choice is written both to the
 * in-memory CurrUserLogin state and, through OrderDataBc.SavePosOptInfo, to stored options. The
 * binding buttons read CurrUserLogin.nBindingStatus and then open a platform page in the browser,
 * while GetShopBindStatus combines the branch data refreshed by GetNewData with a PosApi query
 * into one status code. The isChecking flag keeps binding clicks from overlapping, and
 * isExistBinding decides the DialogResult set on close.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using MetroFramework.Forms;
using MetroFramework.Controls;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosTrade.View;
using allaZa.PosWeb;
using allaZa.View;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using belbebex.wpos.App.Components.Util;
using Newtonsoft.Json;
using System.Drawing.Drawing2D;
using allaZa.FrmOrderMainControl;
namespace allaZa.FrmOrderMainControl
{
    /// <summary>
    /// Owns no controls of its own; it only holds references to the form's controls and handles
    /// their Click events, so it lives as long as the form keeps it.
    /// </summary>
    public class ConfigMainControl
    {
        LinkLabel metroLinkHelp;
        MetroButton metroBtnMt;
        MetroButton metroBtnElme;
        MetroButton metroBtnByHand;
        MetroButton metroBtnAuto;
        MetroButton metroBtnClose;
        MetroButton metroSendBySelf;
        MetroButton metroSendByAuto;
        MetroButton metroBtnPrintAfterRecive;
        MetroButton metroBtnNoPrintAfterRecive;
        MetroForm frmConfigMain;
        /// <summary>
        /// Stores every option change and the refreshed tenant and meituan values under string keys
        /// such as "isAutoSend" and "sendIsByHand".
        /// </summary>
        private OrderDataBc _orderDataBc = null;
        /// <summary>
        /// Set when a binding click starts and cleared when its marshalled work finishes or the
        /// shop is already bound; while set, a second binding click only shows a wait message.
        /// </summary>
        bool isChecking = false;
        /// <summary>
        /// Becomes true once a meituan binding is launched or an elme binding URL is obtained, and
        /// makes metroBtnClose_Click return DialogResult.OK instead of No.
        /// </summary>
        bool isExistBinding = false;
        public ConfigMainControl(LinkLabel btnLinkHelp, MetroButton btnBindMt, MetroButton btnBindEle, MetroButton btnByHand,
                MetroButton btnAuto, MetroButton btnClose, MetroForm form,
            MetroButton metroSendBySelf, MetroButton metroSendByAuto, MetroButton btnPrintAfterRecive, MetroButton btnNoPrintAfterRecive)
        {
            this.metroLinkHelp = btnLinkHelp;
            this.metroBtnMt = btnBindMt;
            this.metroBtnElme = btnBindEle;
            this.metroBtnByHand = btnByHand;
            this.metroBtnAuto = btnAuto;
            this.metroBtnClose = btnClose;
            this.frmConfigMain = form;
            this.metroSendByAuto = metroSendByAuto;
            this.metroSendBySelf = metroSendBySelf;
            metroBtnPrintAfterRecive = btnPrintAfterRecive;
            metroBtnNoPrintAfterRecive = btnNoPrintAfterRecive;
            // Created before SetInit and BindEvent because handlers bound there save options
            // through it.
            _orderDataBc = new OrderDataBc();
            // Images must match the stored state before any handler runs, since the toggle
            // handlers return early when the clicked option is already current.
            SetInit();
            BindEvent();
        }

        public void SetInit()
        {
            WXLog.Debug("CurrUserLogin.sendIsByHand:" + CurrUserLogin.sendIsByHand);
            WXLog.Debug("CurrUserLogin.isPrintAfterRecive:" + CurrUserLogin.isPrintAfterRecive);
            // Each of the three pairs gets exactly one 选中 image, chosen from the current flag, so
            // the display starts consistent with CurrUserLogin.
            if (CurrUserLogin.sendIsByHand)
            {
                metroBtnByHand.BackgroundImage = Properties.Resources.选中;
                metroBtnAuto.BackgroundImage = Properties.Resources.未选中;
            }
            else
            {
                metroBtnByHand.BackgroundImage = Properties.Resources.未选中;
                metroBtnAuto.BackgroundImage = Properties.Resources.选中;
            }
            if (CurrUserLogin.CurrReadAllOpt.IsAutoSend)
            {
                metroSendByAuto.BackgroundImage = Properties.Resources.选中;
                metroSendBySelf.BackgroundImage = Properties.Resources.未选中;
            }
            else
            {
                metroSendByAuto.BackgroundImage = Properties.Resources.未选中;
                metroSendBySelf.BackgroundImage = Properties.Resources.选中;
            }

            if (CurrUserLogin.isPrintAfterRecive)
            {
                metroBtnPrintAfterRecive.BackgroundImage = Properties.Resources.选中;
                metroBtnNoPrintAfterRecive.BackgroundImage = Properties.Resources.未选中;
            }
            else
            {
                metroBtnNoPrintAfterRecive.BackgroundImage = Properties.Resources.选中;
                metroBtnPrintAfterRecive.BackgroundImage = Properties.Resources.未选中;
            }
        }

        /// <summary>
        /// Called once from the constructor; calling it again would attach every handler a second
        /// time and run each click twice.
        /// </summary>
        private void BindEvent()
        {
            metroLinkHelp.Click += new EventHandler(metroLinkHelp_Click);
            metroBtnMt.Click += new EventHandler(metroBtnMt_Click);
            metroBtnElme.Click += new EventHandler(metroBtnElme_Click);

            metroBtnByHand.Click += new EventHandler(metroBtnByHand_Click);
            metroBtnAuto.Click += new EventHandler(metroBtnAuto_Click);
            metroBtnClose.Click += new EventHandler(metroBtnClose_Click);
            metroSendBySelf.Click += new EventHandler(metroSendBySelf_Click);
            metroSendByAuto.Click += new EventHandler(metroSendByAuto_Click);
            metroBtnPrintAfterRecive.Click += new EventHandler(metroBtnPrintAfterRecive_Click);
            metroBtnNoPrintAfterRecive.Click += new EventHandler(metroBtnNoPrintAfterRecive_Click);
        }

        /// <summary>
        /// Switching to self-delivery needs no check, so the option is saved and the images swapped
        /// straight away.
        /// </summary>
        void metroSendBySelf_Click(object sender, EventArgs e)
        {
            _orderDataBc.SavePosOptInfo("isAutoSend", "false");
            CurrUserLogin.CurrReadAllOpt.IsAutoSend = false;
            metroSendByAuto.BackgroundImage = Properties.Resources.未选中;
            metroSendBySelf.BackgroundImage = Properties.Resources.选中;
        }

        /// <summary>
        /// Enabling auto delivery first shows FrmOrderSend; a Cancel result leaves the stored
        /// option and images unchanged.
        /// </summary>
        void metroSendByAuto_Click(object sender, EventArgs e)
        {
            FrmOrderSend frmRf = new FrmOrderSend(1);
            var DialogResult = frmRf.ShowDialog();

            if (DialogResult == DialogResult.Cancel)
            {
                return;
            }
            // 2: 只有饿了么外卖
            // 1：有美团
            // 3：有饿了么和美团
            int nBindingSta = GetShopBindStatus();
            if (nBindingSta == 1 || nBindingSta == 3)
            {
                // The way picked in the dialog wins; when it is empty, the stored "SendWay" option
                // is used. For example, an empty dialog value and a stored "2" lead to the second
                // branch.
                string sendway = frmRf.sendway;
                if (string.IsNullOrEmpty(sendway))
                {
                    sendway = _orderDataBc.GetPosOptInfoByKey("SendWay");
                }
                string name = _orderDataBc.GetPosOptInfoByKey("SenderName");
                string tel = _orderDataBc.GetPosOptInfoByKey("SenderTel");
                // Way "1" is accepted only if both the stored sender name and the stored sender
                // phone are present; otherwise a message is shown and auto delivery stays off.
                if (!string.IsNullOrEmpty(sendway) && sendway.Equals("1"))
                {
                    if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(tel))
                    {
                        WXLog.Debug("当前设置自动配送-自配送，存在配送员姓名或配送员电话为空");
                        WindowsControl.ShowTextWindows(this.frmConfigMain, "当前设置自动配送-自配送，存在配送员姓名或配送员电话为空.");
                        return;
                    }
                    WXLog.Info("当前设置自动配送-自配送");
                    _orderDataBc.SavePosOptInfo("isAutoSend", "true");
                    CurrUserLogin.CurrReadAllOpt.IsAutoSend = true;
                    // Invoke runs the delegate on the form's thread; since click handlers already
                    // run there, it executes at once.
                    this.frmConfigMain.Invoke(new MethodInvoker(() =>
                    {
                        metroSendByAuto.BackgroundImage = Properties.Resources.选中;
                        metroSendBySelf.BackgroundImage = Properties.Resources.未选中;
                    }));
                }
                else if (!string.IsNullOrEmpty(sendway) && sendway.Equals("2"))
                {
                    WXLog.Info("当前设置自动配送-美团专送");
                    _orderDataBc.SavePosOptInfo("isAutoSend", "true");
                    CurrUserLogin.CurrReadAllOpt.IsAutoSend = true;
                    this.frmConfigMain.Invoke(new MethodInvoker(() =>
                    {
                        metroSendByAuto.BackgroundImage = Properties.Resources.选中;
                        metroSendBySelf.BackgroundImage = Properties.Resources.未选中;
                    }));
                }
                else
                {
                    WindowsControl.ShowTextWindows(this.frmConfigMain, "当前设置自动配送-自配送，配送方式获取失败.");
                }
            }
            else if (nBindingSta == 2)
            {
                _orderDataBc.SavePosOptInfo("isAutoSend", "true");
                CurrUserLogin.CurrReadAllOpt.IsAutoSend = true;
                this.frmConfigMain.Invoke(new MethodInvoker(() =>
                {
                    metroSendByAuto.BackgroundImage = Properties.Resources.选中;
                    metroSendBySelf.BackgroundImage = Properties.Resources.未选中;
                }));
            }
        }

        void metroLinkHelp_Click(object sender, EventArgs e)
        {
            FrmConfirmDialog frmRf = new FrmConfirmDialog();
            frmRf.StartPosition = FormStartPosition.CenterScreen;
            string message = "请拨打我们的客服电话400-000-0000联系技术支持";
            // A non-empty oemmobile replaces the default support number in the message; null and
            // "" both keep the default.
            if (CurrUserLogin.CurrReadAllOpt.oemmobile != null && CurrUserLogin.CurrReadAllOpt.oemmobile != "")
                message = "请拨打我们的客服电话" + CurrUserLogin.CurrReadAllOpt.oemmobile + "联系技术支持";
            frmRf.SetInit(message, "确定", "取消");
            frmRf.ShowDialog();
        }
        /// <summary>
        /// 绑定美团
        /// </summary>
        private void metroBtnMt_Click(object sender, EventArgs e)
        {
            // Guards against a second binding click while a previous one is still being handled.
            if (isChecking)
            {
                FrmConfirmDialog frmLoginPwd = new FrmConfirmDialog();
                frmLoginPwd.StartPosition = FormStartPosition.CenterScreen;
                frmLoginPwd.SetInit("正在查询...当前门店外卖绑定情况；请稍后...", "关闭", "");
                frmLoginPwd.ShowDialog();
                return;
            }
            // The flag and the disabled button are reset on each exit path: the already-bound
            // return below and the end of the marshalled work in meituanthread.
            isChecking = true;
            metroBtnMt.Enabled = false;

            // 2: 只有饿了么外卖
            // 1：有美团
            // 3：有饿了么和美团
            if (CurrUserLogin.nBindingStatus == 1 || CurrUserLogin.nBindingStatus == 3)
            {
                FrmConfirmDialog frmLoginPwd = new FrmConfirmDialog();
                frmLoginPwd.StartPosition = FormStartPosition.CenterScreen;
                frmLoginPwd.SetInit("当前门店已绑定美团，无需再次绑定。", "关闭", "");
                frmLoginPwd.ShowDialog();
                metroBtnMt.Enabled = true;
                isChecking = false;
                return;
            }

            // Set before the page opens, because the browser flow gives no result back; closing
            // the form then reports OK.
            isExistBinding = true;
            // The thread only calls BeginInvoke, so the URL building, the browser launch and the
            // status queries all run on the form's thread.
            Thread thrPellLink = new Thread(new ThreadStart(Runmeituan));
            thrPellLink.Start();
        }

        private void Runmeituan()
        {
            meituanthread();
        }
        private void meituanthread()
        {
            // BeginInvoke queues the lambda on the form's message loop; it needs the form's handle
            // to exist.
            frmConfigMain.BeginInvoke(new ThreadStart(() =>
            {
                bool sta = GetNewData();
                WXLog.Debug("美团绑定url: " + CurrUserLogin.CurrReadAllOpt.sTenantId.ToString());
                string url = "";
                // The ePoiId is the tenant id and the branch id joined with "Z"; for tenant "12"
                // and branch "5" it becomes "12Z5". sBranchName is appended as is.
                url = "https://open-erp.meituan.com/storemap?developerId=YOUR_DEVELOPER_ID&businessId=2&ePoiId="
                        + CurrUserLogin.CurrReadAllOpt.sTenantId.ToString()
                        + "Z"
                        + CurrUserLogin.CurrReadAllOpt.sBranchId.ToString()
                        + "&signKey=YOUR_SIGN_KEY" + "&eName=" + CurrUserLogin.CurrReadAllOpt.sBranchName
                        + "&waimaiDishMap=2";

                // When oemmobile equals this one value, the URL uses a different developer id and
                // sign key; every other value keeps the default pair.
                if (CurrUserLogin.CurrReadAllOpt.oemmobile == "021-00000000")
                {
                    url = "https://open-erp.meituan.com/storemap?developerId=YOUR_OEM_DEVELOPER_ID&businessId=2&ePoiId="
                        + CurrUserLogin.CurrReadAllOpt.sTenantId.ToString()
                        + "Z"
                        + CurrUserLogin.CurrReadAllOpt.sBranchId.ToString()
                        + "&signKey=YOUR_OEM_SIGN_KEY" + "&eName=" + CurrUserLogin.CurrReadAllOpt.sBranchName
                        + "&waimaiDishMap=2";
                }


                // Logs only the part of the URL before "&signKey=", so the sign key is not written
                // to the log.
                WXLog.Debug("美团绑定url" + url.Substring(0, url.IndexOf("&signKey=")));
                Process.Start(url);

                // Runs right after Process.Start returns, not after the user finishes the page, so
                // the status read below reflects the state at launch time.
                metroBtnMt.Enabled = true;
                isChecking = false;
                // The refreshed code is stored in CurrUserLogin.nBindingStatus, which later
                // binding clicks check before opening a page.
                int bindingStat = GetShopBindStatus();
                CurrUserLogin.nBindingStatus = bindingStat;
            }));
        }

        /// <summary>
        /// 绑定饿了么
        /// </summary>
        private void metroBtnElme_Click(object sender, EventArgs e)
        {
            if (isChecking)
            {
                FrmConfirmDialog frmLoginPwd = new FrmConfirmDialog();
                frmLoginPwd.StartPosition = FormStartPosition.CenterScreen;
                frmLoginPwd.SetInit("正在查询...当前门店外卖绑定情况；请稍后...", "关闭", "");
                frmLoginPwd.ShowDialog();
                return;
            }
            isChecking = true;
            metroBtnElme.Enabled = false;

            // 2: 只有饿了么外卖
            // 1：有美团
            // 3：有饿了么和美团
            if (CurrUserLogin.nBindingStatus == 2 || CurrUserLogin.nBindingStatus == 3)
            {
                FrmConfirmDialog frmLoginPwd = new FrmConfirmDialog();
                frmLoginPwd.StartPosition = FormStartPosition.CenterScreen;
                frmLoginPwd.SetInit("当前门店已绑定饿了么外卖，无需再次绑定。", "关闭", "");
                frmLoginPwd.ShowDialog();
                metroBtnElme.Enabled = true;
                isChecking = false;
                return;
            }


            // As with meituan, the new thread only marshals the work back to the form's thread.
            Thread thrPellLink = new Thread(new ThreadStart(Runelm));
            thrPellLink.Start();
        }

        private void Runelm()
        {
            elmethread();
        }
        private void elmethread()
        {
            frmConfigMain.BeginInvoke(new ThreadStart(() =>
            {
                string url = string.Empty;
                WXLog.Debug("绑定url: " + CurrUserLogin.CurrReadAllOpt.sTenantId.ToString());

                // The server returns the binding page address; only a "result" of "SUCCESS" lets
                // "data" be treated as a URL and opened.
                JObject jObj = PosApi.JsonToJobject(PosApi.elmeurl());
                if ("SUCCESS".Equals((string)jObj["result"]))
                {
                    // Set only on success, so a failed request keeps the close result at No unless
                    // another binding set it.
                    isExistBinding = true;
                    url = (string)(jObj["data"]);
                    WXLog.Debug("绑定url" + url);
                    Process.Start(url);
                }
                else
                {
                    FrmConfirmDialog frmRf = new FrmConfirmDialog();
                    frmRf.StartPosition = FormStartPosition.CenterScreen;
                    string message = "请检查商户是否过期或者网络异常，如寻求帮助请拨打我们的客服电话400-000-0000联系技术支持";
                    if (CurrUserLogin.CurrReadAllOpt.oemmobile != null && CurrUserLogin.CurrReadAllOpt.oemmobile != "")
                        message = "请检查商户是否过期或者网络异常，如寻求帮助请拨打我们的客服电话" + CurrUserLogin.CurrReadAllOpt.oemmobile + "联系技术支持";
                    frmRf.SetInit(message, "确定", "取消");
                    frmRf.ShowDialog();
                }
                // The button and the flag are reset on both the success and the failure path.
                metroBtnElme.Enabled = true;
                isChecking = false;
            }));
        }

        /// <summary>
        /// Returns early when hand-taking is already on, so repeated clicks neither rewrite the
        /// images nor save again.
        /// </summary>
        private void metroBtnByHand_Click(object sender, EventArgs e)
        {
            if (CurrUserLogin.sendIsByHand)
            {
                return;
            }
            // SuspendLayout and ResumeLayout group the two image changes into one layout pass.
            this.frmConfigMain.Invoke((MethodInvoker)(() =>
            {
                this.frmConfigMain.SuspendLayout();
                metroBtnByHand.BackgroundImage = Properties.Resources.选中;
                metroBtnAuto.BackgroundImage = Properties.Resources.未选中;
                this.frmConfigMain.ResumeLayout();
            }));
            // The flag is updated before saving; if the save throws, memory already holds the new
            // value.
            CurrUserLogin.sendIsByHand = true;
            _orderDataBc.SavePosOptInfo("sendIsByHand", "true");
        }

        /// <summary>
        /// Mirror of metroBtnByHand_Click: it returns when hand-taking is already off and otherwise
        /// saves "false".
        /// </summary>
        private void metroBtnAuto_Click(object sender, EventArgs e)
        {
            if (!CurrUserLogin.sendIsByHand)
            {
                return;
            }
            this.frmConfigMain.Invoke((MethodInvoker)(() =>
            {
                this.frmConfigMain.SuspendLayout();
                metroBtnByHand.BackgroundImage = Properties.Resources.未选中;
                metroBtnAuto.BackgroundImage = Properties.Resources.选中;
                this.frmConfigMain.ResumeLayout();
            }));
            CurrUserLogin.sendIsByHand = false;
            _orderDataBc.SavePosOptInfo("sendIsByHand", "false");
        }

        /// <summary>
        /// OK tells the caller that a binding was started during this session; otherwise it gets
        /// No.
        /// </summary>
        private void metroBtnClose_Click(object sender, EventArgs e)
        {
            if (isExistBinding)
                this.frmConfigMain.DialogResult = DialogResult.OK;
            else
                this.frmConfigMain.DialogResult = DialogResult.No;
            this.frmConfigMain.Close();
        }

        /// <summary>
        /// Same early-return pattern as the taking toggles, but for the "isPrintAfterRecive"
        /// option.
        /// </summary>
        private void metroBtnPrintAfterRecive_Click(object sender, EventArgs e)
        {
            if (CurrUserLogin.isPrintAfterRecive)
            {
                return;
            }
            this.frmConfigMain.Invoke((MethodInvoker)(() =>
            {
                this.frmConfigMain.SuspendLayout();
                metroBtnPrintAfterRecive.BackgroundImage = Properties.Resources.选中;
                metroBtnNoPrintAfterRecive.BackgroundImage = Properties.Resources.未选中;
                this.frmConfigMain.ResumeLayout();
            }));
            CurrUserLogin.isPrintAfterRecive = true;
            _orderDataBc.SavePosOptInfo("isPrintAfterRecive", "true");
        }

        /// <summary>
        /// Returns when printing is already off; otherwise it swaps the images and saves "false".
        /// </summary>
        private void metroBtnNoPrintAfterRecive_Click(object sender, EventArgs e)
        {
            if (!CurrUserLogin.isPrintAfterRecive)
            {
                return;
            }
            this.frmConfigMain.Invoke((MethodInvoker)(() =>
            {
                this.frmConfigMain.SuspendLayout();
                metroBtnNoPrintAfterRecive.BackgroundImage = Properties.Resources.选中;
                metroBtnPrintAfterRecive.BackgroundImage = Properties.Resources.未选中;
                this.frmConfigMain.ResumeLayout();
            }));
            CurrUserLogin.isPrintAfterRecive = false;
            _orderDataBc.SavePosOptInfo("isPrintAfterRecive", "false");
        }



        #region 绑定状态
        /// <summary>
        /// Builds the status code used throughout: it starts at 1 for meituan and adds elme to
        /// reach 2 or 3. For example, meituan_Business "3" with isBind "true" gives 1 and then 3,
        /// while meituan_Business "1" with isBind "True" gives 0 and then 2.
        /// </summary>
        private int GetShopBindStatus()
        {
            int nStatus = 0;
            // GetNewData runs first and refreshes meituan_Business; when it returns false, the
            // meituan part counts as unbound even if an older value is still held.
            if (GetNewData() && (CurrUserLogin.CurrReadAllOpt.meituan_Business == "2"
                || CurrUserLogin.CurrReadAllOpt.meituan_Business == "3"))
            {
                // 查询美团绑定平台
                nStatus = 1;
                WXLog.Debug("查询当前美团绑定状态，查询结果：绑定成功");
            }
            else
            {
                nStatus = 0;
                WXLog.Debug("查询当前美团绑定状态，查询结果：绑定失败");
            }

            // 查询饿了么绑定平台
            JObject jObjELM = PosApi.JsonToJobject(PosApi.cheaktenentBindELM());
            if ("SUCCESS".Equals((string)jObjELM["result"]))
            {
                string bindSta = (string)jObjELM["data"]["isBind"];
                // Only the exact texts "True" and "true" count as bound; any other text leaves the
                // code unchanged.
                if (bindSta.Equals("True") || bindSta.Equals("true"))
                {
                    if (nStatus == 0)
                        nStatus = 2;
                    else if (nStatus == 1)
                        nStatus = 3;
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
            return nStatus;
        }

        /// <summary>
        /// Downloads branch data and copies the tenant id and meituan fields into stored options
        /// and CurrUserLogin. It returns true only if a meituan token or business value was found;
        /// any exception is logged and gives false.
        /// </summary>
        public bool GetNewData()
        {
            bool sta = false;

            try
            {
                string date = "1900-01-01 00:00:00";
                // The request body is a JSON object with a single "Branch" key set to the fixed
                // timestamp string above.
                string data = "{\"Branch\":\"" + date + "\"}";
                string msg = PosApi.SimuDownloadData(data);
                // Every occurrence of the text "null" in the reply, including inside string
                // values, is replaced with "0" before parsing.
                JObject jObj = PosApi.JsonToJobject(msg.Replace("null", "0"));
                // Both the "Result" and "NewData" fields must match exactly; any other reply
                // leaves all state untouched and returns false.
                if ("SUCCESS".Equals((string)jObj["Result"]) && "true".Equals((string)jObj["NewData"]))
                {
                    // A missing table name stops processing before any value is saved.
                    string tableName = (string)jObj["TableName"];
                    if (string.IsNullOrEmpty(tableName))
                    {
                        WXLog.Info("未获取到表名，当前数据：" + data);
                        return sta;
                    }

                    string timestamp = (string)jObj["Timestamp"];
                    // Only the first row of "Data" is used; an empty array saves nothing and
                    // returns false.
                    JArray array = (JArray)jObj["Data"];
                    if (array.Count > 0)
                    {
                        JObject obj = (JObject)array[0];
                        string tenantId = "";
                        // When nMainSoftType is not 0, "tenant_id" is tried as a fallback for an
                        // empty "tenantId"; with type 0 only "tenantId" is read.
                        if (CurrUserLogin.CurrReadAllOpt.nMainSoftType == 0)
                            tenantId = (string)obj["tenantId"];
                        else
                        {
                            tenantId = (string)obj["tenantId"];
                            if (string.IsNullOrEmpty(tenantId))
                                tenantId = (string)obj["tenant_id"];
                        }
                        // The tenant id is saved even when it is empty, and it feeds the ePoiId
                        // built in meituanthread.
                        _orderDataBc.SavePosOptInfo("tenantId", tenantId);
                        CurrUserLogin.PosTenantId = tenantId;
                        CurrUserLogin.CurrReadAllOpt.sTenantId = tenantId;

                        // Each meituan field is read in camelCase first, with a snake_case key as
                        // fallback.
                        string meituan_Token = (string)obj["meituanToken"];
                        string meituan_Business = (string)obj["meituanBusiness"];
                        if (string.IsNullOrEmpty(meituan_Token))
                            meituan_Token = (string)obj["meituan_token"];
                        if (string.IsNullOrEmpty(meituan_Business))
                            meituan_Business = (string)obj["meituan_business"];
                        // Empty values are not saved, so earlier stored values survive; either
                        // field alone is enough to make the method return true.
                        if (!string.IsNullOrEmpty(meituan_Token))
                        {
                            _orderDataBc.SavePosOptInfo("meituan_token", meituan_Token);
                            CurrUserLogin.CurrReadAllOpt.meituan_Token = meituan_Token;
                            sta = true;
                        }
                        if (!string.IsNullOrEmpty(meituan_Business))
                        {
                            _orderDataBc.SavePosOptInfo("meituanBusiness", meituan_Business);
                            CurrUserLogin.CurrReadAllOpt.meituan_Business = meituan_Business;
                            sta = true;
                        }




                    }
                }
            }
            catch (Exception ex)
            {
                // Covers network, parse and cast failures alike; sta stays false unless a field
                // was already saved before the failure.
                WXLog.Error("获取branch数据时发生异常", ex);
            }
            return sta;
        }
        #endregion
    }

}
