using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMember.View
{
    public class FrmMemberPointAdjust : MetroFramework.Forms.MetroForm
    {
     
        private PosMemberBC _posMemberBc;
        private bool _isUserCard = false;
        private DAL.CSPos.PosMember _posMember;
        private int id;
        public bool isPay = false;//付费支付?么
        private int _currCreatVipStage = 0;//当前会员卡办理进度
        private int vipid;//刷卡后会员卡号
        private PosConfig.PosConfigBC _posConfigBc;//ops营运参数

        private System.Collections.Generic.List<System.Threading.Thread> _threads;//线程集合

	private SystemSetting.Card.CardFactory _CardFactory;//身份证管理工厂
        private SystemSetting.ICard _ICard;//身份证

        public bool _forceOpen = false;//强制打开标志        
        private bool isGetOrGive;
        string json = "";
        string vipPwd = string.Empty;
        private int scss = 60;
        string passwordForTrading = string.Empty;//交易密码

        public FrmMemberPointAdjust()
        {
      
            InitializeComponent();
            _threads = new System.Collections.Generic.List<System.Threading.Thread>();
            _posMemberBc = new PosMemberBC();
        }

        public FrmMemberPointAdjust(string cardNum, string name, string score,DAL.CSPos.PosMember _member)
        {
            InitializeComponent();
            _threads = new System.Collections.Generic.List<System.Threading.Thread>();
            _posMemberBc = new PosMemberBC();

            if (!string.IsNullOrEmpty(cardNum))
            {
                this.metrotbNum.Text = cardNum;
                this.metrotbMemberName.Text = name;
                this.metrotbHavePoint.Text = score;
                if (_member != null)
                {
                    _posMember = _member;
                    string webGetvip = PosWeb.PosApi.QryVipById(_posMember.id.ToString());
                    Newtonsoft.Json.Linq.JObject vipjson = PosWeb.PosApi.JsonToJobject(webGetvip);
                    if ("SUCCESS".Equals((string)vipjson["result"]))
                    {
                        Newtonsoft.Json.Linq.JObject JsonObject = (Newtonsoft.Json.Linq.JObject)vipjson["data"];
                        _posMember = PosWeb.Util.DownloadData.DowloadBaseDate.JsonToPosMember(JsonObject);
                        passwordForTrading = JsonObject["passwordForTrading"] == null ? "" : JsonObject["passwordForTrading"].ToString();
                    }
                }
            }

        }

        //确认
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.metrotbMemberName.Text) || this._posMember == null)
            {
                PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                confirm.SetInit("会员信息不能为空", false);
                confirm.ShowDialog();
                return;
            }
            if (string.IsNullOrEmpty(this.metroAdjustPoint.Text.Trim()))
            {
                PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                confirm.SetInit("调整积分不能为空", false);
                confirm.ShowDialog();
                return;
            }
            if (!isGetOrGive && Convert.ToDecimal(this.metroAdjustPoint.Text.Trim()) > this._posMember.remainingscore)
            {
                PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                confirm.SetInit("调整积分大于可用积分", false);
                confirm.ShowDialog();
                return;
            }
            
            if (this.metroRemark.Text.Contains("&"))
            {
                PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                confirm.SetInit("备注不能包含特殊字符", false);
                confirm.ShowDialog();
                return;
            }
            if (isGetOrGive && Convert.ToDecimal(this.metroAdjustPoint.Text.Trim()) > 99999)
            {
                PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                confirm.SetInit("调整积分不可以大于99999", false);
                confirm.ShowDialog();
                return;
            }

            //积分扣减验证交易密码
            if (!isGetOrGive && !string.IsNullOrEmpty(passwordForTrading))
            {
                POS.PosMember.FrmMemberSetPwd pwdFrm = new POS.PosMember.FrmMemberSetPwd(true, passwordForTrading);
                DialogResult pwdResult = pwdFrm.ShowDialog();
                if (pwdResult != DialogResult.OK)
                {
                    return;
                }                
            }

            if(false == belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.CheckNetStatus())
            {
                PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                confirm.SetInit("当前网络延迟严重，请稍后再试", false);
                confirm.ShowDialog();

                return;
            }


            try
            {
                string AddVip = PosWeb.PosApi.AddVipScore(isGetOrGive, this.metroAdjustPoint.Text.Trim(), this.metroRemark.Text.Trim(), _posMember.id);
                Newtonsoft.Json.Linq.JObject addvip = PosWeb.PosApi.JsonToJobject(AddVip);
                if ("SUCCESS".Equals((string)addvip["Result"]) || "SUCCESS".Equals((string)addvip["result"]))
                {
                    Components.PosTrade.CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = true;

                    PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                    confirm.SetInit(("积分调整成功！"), false);
                    confirm.ShowDialog();


                    var temp = new MemberEntity.MemberPointAdjustEntity();
                    temp.memberCode = this.metrotbNum.Text;
                    temp.adjustPoint = this.metroAdjustPoint.Text.ToString();
                    temp.oldPoint = this._posMember.remainingscore.ToString();           
                    temp.remark = this.metroRemark.Text.ToString();
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
                        {
                            DAL.CSPos.PosMember refreshedMember = GetVipInfo();
                            if (refreshedMember != null)
                            {
                                this._posMember = refreshedMember;
                            }
                            if (this._posMember != null)
                            {
                                this.metrotbMemberName.Text = this._posMember.vipname.ToString();
                                this.metrotbHavePoint.Text = this._posMember.remainingscore.ToString();
                            }
                        }
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
                        {
                            OracleHelper Prm = new OracleHelper(1);
                            string temp2 = this.metrotbNum.Text.Trim();
               
                            int Index = temp2.IndexOf(";");
                            int Index1 = temp2.IndexOf("?");
                            int len = temp2.Length;
                            string temp3 = "";
                            if (Index >= 0 && Index1 >= 0)
                            {
                                temp3 = temp2.Substring(Index + 1, len - Index - 2);
                            }
                            else
                            {
                                temp3 = temp2.Substring(0, len);
                            }
                
                            DataTable Prm1 = Prm.findcust(temp3);
                            string s2 = Prm.ISO8859_GB2312(Prm1.Rows[0][0].ToString());
                            string s3 = Prm.ISO8859_GB2312(Prm1.Rows[0][1].ToString());
                            Prm = new OracleHelper(2);

                            temp2 = this.metrotbNum.Text.Trim();

                            Index = temp2.IndexOf(";");
                            Index1 = temp2.IndexOf("?");
                            int i1 = temp2.IndexOf("\r");
                            len = temp2.Length;
                            temp3 = "";
                            if (i1 < 0)
                            {
                                if (Index >= 0 && Index1 >= 0)
                                {
                                    temp3 = temp2.Substring(Index + 1, len - Index - 2);
                                }
                                else
                                {
                                    temp3 = temp2.Substring(0, len);
                                }
                            }
                            if (i1 > Index1)
                            {
                                temp3 = temp2.Substring(Index + 1, len - 3);
                            }

                        
                            DataTable Prm2 = Prm.findmzk(temp3);
                            string s4 = Prm.ISO8859_GB2312(Prm2.Rows[0][0].ToString());
                            string s5 = "";
                            if (s4 != "1")
                                s5 = "卡号不存在！";
                            if (s2 == "0" || s4 == "1")
                            {
                                this.metrotbMemberName.Text = Prm.ISO8859_GB2312(Prm1.Rows[0][4].ToString());
                            }
                            else
                            {
                                string str2 = s3+ ",  "+ s5;
                                PosTrade.View.FrmConfirmDialog confirm1 = new PosTrade.View.FrmConfirmDialog();
                                confirm1.SetInit(str2, false);
                                confirm1.ShowDialog();
                            }
                        }
                    temp.adjustAllPoint = this._posMember.remainingscore.ToString();
                    PosPrintUtil.PosPrintController pc = new PosPrintUtil.PosPrintController();
                    pc.printPointAdjust(this.isGetOrGive==false?"积分扣减":"积分赠送", temp,false);
                                       
                    this.Close();
                    return;
                }else
                {
                    PosTrade.View.FrmConfirmDialog confirm1 = new PosTrade.View.FrmConfirmDialog();
                    confirm1.SetInit("积分调整失败:"+ ((string)addvip["message"]==null? (string)addvip["Message"]: (string)addvip["message"]), false);
                    confirm1.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                confirm.SetInit(ex.Message + "积分调整失败！", false);
                confirm.ShowDialog();
            }
        }

        //手工办理提示框
        private void ShowDialog(string text)
        {
            Thread showText = new Thread(() =>
            {
                string strtextthree = text;
                PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                confirm.SetInit(strtextthree, false);
                confirm.ShowDialog();
            });
            showText.Start();
        }


        private void metroButton2_Click(object sender, EventArgs e)
        {

            POS.PosMember.FrmMemberSetPwd frm = new POS.PosMember.FrmMemberSetPwd(false, null);
            DialogResult result = frm.ShowDialog();
            if(result == DialogResult.OK)
            {
                vipPwd = frm.firtPwd;
            }
        }

        private void FrmMemberPointAdjust_KeyDown(object sender, KeyEventArgs e)
        {
            MetroFramework.Controls.MetroButton button = new MetroFramework.Controls.MetroButton();
            //快捷键的使用
            if (e.KeyCode == Keys.Escape)//这是返回键
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.Return)//这是回车
            {
                if (metrotbMemberName.Text.Trim() == "")
                {
                    metroCheck_Click(this, EventArgs.Empty);
                }
                else
                {
                    this.btnOK_Click(this, EventArgs.Empty);
                }
            }
            
        }

        private void metroCheck_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.metrotbNum.Text))
            {
                PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                confirm.SetInit("请输入会员号或手机号", false);
                confirm.ShowDialog();
                return;
            }
            if (false == belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.CheckNetStatus())
            {
                PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                confirm.SetInit("当前网络延迟严重，请稍后再试", false);
                confirm.ShowDialog();

                return;
            }
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
            {
                this._posMember = GetVipInfo();
                if (this._posMember != null)
                {
                    if (this._posMember.status != 0)
                    {
                        string web6 = "该会员已停用！";
                        PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                        confirm.SetInit(web6, false);
                        confirm.ShowDialog();
                        return;
                    }
                    this.metrotbMemberName.Text = this._posMember.vipname.ToString();
                    this.metrotbHavePoint.Text = this._posMember.remainingscore.ToString();
                }
                else
                {
                    PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                    confirm.SetInit("未查询到会员信息", false);
                    confirm.ShowDialog();
                }
            }
            if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
            {
                OracleHelper Prm = new OracleHelper(1);
                string temp = this.metrotbNum.Text.Trim();

                int Index = temp.IndexOf(";");
                int Index1 = temp.IndexOf("?");
                int len = temp.Length;
                string temp1 = "";
                if (Index >= 0 && Index1 >= 0)
                {
                    temp1 = temp.Substring(Index + 1, len - Index - 2);
                }
                else
                {
                    temp1 = temp.Substring(0, len);
                }
                
                DataTable Prm1 = Prm.findcust(temp1);
                string s2 = Prm.ISO8859_GB2312(Prm1.Rows[0][0].ToString());
                string s3 = Prm.ISO8859_GB2312(Prm1.Rows[0][1].ToString());
                Prm = new OracleHelper(2);

                temp = this.metrotbNum.Text.Trim();

                Index = temp.IndexOf(";");
                Index1 = temp.IndexOf("?");
                int i1= temp.IndexOf("\r");
                len = temp.Length;
                temp1 = "";
                if (i1<0)
                {
                    if (Index >= 0 && Index1 >= 0)
                    {
                        temp1 = temp.Substring(Index + 1, len - Index - 2);
                    }
                    else
                    {
                        temp1 = temp.Substring(0, len);
                    }
                }
                if(i1>Index1)
                {
                    temp1 = temp.Substring(Index + 1, len-3);
                }
                
                DataTable Prm2 = Prm.findmzk(temp1);
                string s4 = Prm.ISO8859_GB2312(Prm2.Rows[0][0].ToString());
                string s5 = "";
                if (s4 != "1")
                    s5 = "卡号不存在！";
                if (s2 == "0" || s4 == "1")
                {
                    this.metrotbMemberName.Text = Prm.ISO8859_GB2312(Prm1.Rows[0][4].ToString());
                }
                else
                {
                    string str2 = s3 + ",  "+ s5;
                    PosTrade.View.FrmConfirmDialog confirm1 = new PosTrade.View.FrmConfirmDialog();
                    confirm1.SetInit(str2, false);
                    confirm1.ShowDialog();
                }
            }
        }

        private DAL.CSPos.PosMember GetVipInfo()
        {
            string web1 = "";
            bool b = false;
            //使用会员卡刷卡获取id
            if(!string.IsNullOrEmpty(this.metrotbNum.Text))
            {
                string temp1 = this.metrotbNum.Text;

                char[] charArray = temp1.ToCharArray();
                int j = 0;
                for (int i = 0; i < charArray.Length; i++)
                {
                    if (charArray[i] >= '0' && charArray[i] <= '9')
                    {
                        break;
                    }
                    if (charArray[i] >= 'A' && charArray[i] <= 'Z')
                    {
                        break;
                    }
                    if (charArray[i] >= 'a' && charArray[i] <= 'z')
                    {
                        break;
                    }
                    j++;
                }
                temp1 = temp1.Substring(j, temp1.Length - j).ToString();
                string verifyWeb = PosWeb.PosApi.VerifyUserCard(temp1, PosTrade.CurrUserLogin.SecretKey);
                Newtonsoft.Json.Linq.JObject verifyJson = PosWeb.PosApi.JsonToJobject(verifyWeb);
                string webGetvip = PosWeb.PosApi.VerifyUserCard(this.metrotbNum.Text.Trim(), PosTrade.CurrUserLogin.SecretKey);
                Newtonsoft.Json.Linq.JObject vipjson = PosWeb.PosApi.JsonToJobject(webGetvip);
                if ("SUCCESS".Equals((string)vipjson["Result"]) || "SUCCESS".Equals((string)verifyJson["Result"]))
                {
                    web1 = "SUCCESS".Equals((string)vipjson["Result"]) ? (string)vipjson["Vip"] : (string)verifyJson["Vip"];
                    string webGetvip2 = PosWeb.PosApi.QryVipById(web1);
                    Newtonsoft.Json.Linq.JObject vipjson2 = PosWeb.PosApi.JsonToJobject(webGetvip2);
                    if ("SUCCESS".Equals((string)vipjson2["result"]))
                    {
                        Newtonsoft.Json.Linq.JObject JsonObject = (Newtonsoft.Json.Linq.JObject)vipjson2["data"];
                        this._posMember = PosWeb.Util.DownloadData.DowloadBaseDate.JsonToPosMember(JsonObject);
                        passwordForTrading = JsonObject["passwordForTrading"] == null ? "" : JsonObject["passwordForTrading"].ToString();
                        return this._posMember;
                    }
                }
                else
                {
                    b = true;
                }
            }

            //使用输入框根据手机号获取会员id
            //输入框获取值
            if(!string.IsNullOrEmpty(this.metrotbNum.Text))
            {
                if (b)
                {
                    string webGetvip = PosWeb.PosApi.FindVipByCondition(this.metrotbNum.Text);
                    Newtonsoft.Json.Linq.JObject vipjson = PosWeb.PosApi.JsonToJobject(webGetvip);
                    if("SUCCESS".Equals((string)vipjson["result"]))
                    {
                        Newtonsoft.Json.Linq.JArray JsonObject2 = vipjson["data"]!=null&&vipjson["data"].ToString()!="" ? (Newtonsoft.Json.Linq.JArray)vipjson["data"] : null;
                        if(JsonObject2!=null && JsonObject2.Count>0)
                        {
                            this._posMember = PosWeb.Util.DownloadData.DowloadBaseDate.JsonToPosMember((Newtonsoft.Json.Linq.JObject)JsonObject2[0]);
                            passwordForTrading = ((Newtonsoft.Json.Linq.JObject)JsonObject2[0])["passwordForTrading"] == null ? "" : ((Newtonsoft.Json.Linq.JObject)JsonObject2[0])["passwordForTrading"].ToString();
                            return this._posMember;
                        }
                        
                    }
                }
                
            }

            return null;
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            GetCarNo();
        }

        private void GetCarNo()
        {
            bool a = false;

            if (string.IsNullOrEmpty(this.metrotbNum.Text.Trim()) && PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
            {
                this.Invoke(new System.Threading.ThreadStart(() => { this.timer1.Enabled = false; }));
                this._CardFactory = new SystemSetting.Card.CardFactory();
                this._ICard = _CardFactory.GetInstance("Urf_R330");

                string cardno = "";
                a = this._ICard.ReadCard("", ref cardno);
                if (a)
                {

                    char[] charArray = cardno.ToCharArray();
                    int j = 0;
                    for (int i = 0; i < charArray.Length; i++)
                    {
                        if (charArray[i] >= '0' && charArray[i] <= '9')
                        {
                            break;
                        }
                        if (charArray[i] >= 'A' && charArray[i] <= 'Z')
                        {
                            break;
                        }
                        if (charArray[i] >= 'a' && charArray[i] <= 'z')
                        {
                            break;
                        }
                        j++;
                    }
                    if (j > 0)
                    {
                        j--;
                    }
                    cardno = cardno.Substring(j, cardno.Length - j).ToString();

                    this.Invoke(new System.Threading.ThreadStart(() =>
                    {
                        this.metrotbNum.Text = cardno;

                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 0)
                        {
                            this._posMember = GetVipInfo();
                            if (this._posMember != null)
                            {
                                this.metrotbMemberName.Text = this._posMember.vipname.ToString();
                                this.metrotbHavePoint.Text = this._posMember.remainingscore.ToString();
                            }
                        }
                        if (PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipSysType == 1)
                        {
                            OracleHelper Prm = new OracleHelper(1);
                            string temp2 = this.metrotbNum.Text.Trim();

                            int Index = temp2.IndexOf(";");
                            int Index1 = temp2.IndexOf("?");
                            int len = temp2.Length;
                            string temp3 = "";
                            if (Index >= 0 && Index1 >= 0)
                            {
                                temp3 = temp2.Substring(Index + 1, len- Index - 2);
                            }
                            else
                            {
                                temp3 = temp2.Substring(0, len);
                            }
                            
                            DataTable Prm1 = Prm.findcust(temp3);
                            string s2 = Prm.ISO8859_GB2312(Prm1.Rows[0][0].ToString());
                            string s3 = Prm.ISO8859_GB2312(Prm1.Rows[0][1].ToString());
                            Prm = new OracleHelper(2);

                            temp2 = this.metrotbNum.Text.Trim();

                            Index = temp2.IndexOf(";");
                            Index1 = temp2.IndexOf("?");
                            int i1 = temp2.IndexOf("\r");
                            len = temp2.Length;
                            temp3 = "";
                            if (i1 < 0)
                            {
                                if (Index >= 0 && Index1 >= 0)
                                {
                                    temp3 = temp2.Substring(Index + 1, len- Index - 2);
                                }
                                else
                                {
                                    temp3 = temp2.Substring(0, len);
                                }
                            }
                            if (i1 > Index1)
                            {
                                temp3 = temp2.Substring(Index + 1, len - 3);
                            }

                            DataTable Prm2 = Prm.findmzk(temp3);
                            string s4 = Prm.ISO8859_GB2312(Prm2.Rows[0][0].ToString());
                            string s5 = "";
                            if (s4 != "1")
                                s5 = "卡号不存在！";
                            if (s2 == "0" || s4 == "1")
                            {
                                this.metrotbMemberName.Text = Prm.ISO8859_GB2312(Prm1.Rows[0][4].ToString());
                            }
                            else
                            {
                                string str2 = s3 + ",  "+ s5; 
                                PosTrade.View.FrmConfirmDialog confirm = new PosTrade.View.FrmConfirmDialog();
                                confirm.SetInit(str2, false);
                                confirm.ShowDialog();
                            }
                        }
                    }));
                    _forceOpen = false;
                }
                else
                {

                    this.Invoke(new System.Threading.ThreadStart(() =>
                    {
                        this.metrotbNum.Text = null;
                        if (string.IsNullOrEmpty(this.metrotbNum.Text.Trim()))
                        {
                            this.timer1.Enabled = true; this.timer1.Interval = 500; _forceOpen = false;
                        }
                        if (cardno == "未检测到设备")
                        {
                            this.metrotbNum.Text = "请连接设备并关闭重启该窗口"; this.timer1.Enabled = false; _forceOpen = false;
                            this.timer2.Enabled = false;

                        }
                    }));

                }
                this.Invoke(new System.Threading.ThreadStart(() => { this.timer1.Enabled = true; }));
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            
        }

        private void FrmMemberPointAdjust_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_forceOpen)
            {
                e.Cancel = true;
            }

            foreach (System.Threading.Thread th in this._threads)
            {
                if (th.IsAlive)
                {
                    th.Abort();
                }
            }
            System.Diagnostics.Process[] PsSet = System.Diagnostics.Process.GetProcessesByName("ScreenKeyboard");
            for (int i = 0; i < PsSet.Length; i++)
            {
                bool findKey = PsSet[i].ProcessName.Equals("ScreenKeyboard");
                if (findKey)
                {
                    PsSet[i].Kill();
                }

            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void metroSubtractPoint_Click(object sender, EventArgs e)
        {
            this.isGetOrGive = false;
            metroSubtractPoint.BackColor = Color.FromArgb(235, 128, 4);
            metroSubtractPoint.ForeColor = Color.White;

            metroGivePiont.BackColor = SystemColors.Control;
            metroGivePiont.ForeColor = Color.Black;
        }

        private void metroGivePiont_Click(object sender, EventArgs e)
        {
            this.isGetOrGive = true;
            metroGivePiont.BackColor = Color.FromArgb(235, 128, 4);
            metroGivePiont.ForeColor = Color.White;

            metroSubtractPoint.BackColor = SystemColors.Control;
            metroSubtractPoint.ForeColor = Color.Black;
        }

        private void metroAdjustPoint_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.metroAdjustPoint.Text))
            {
                metroAdjustPoint.Text = metroAdjustPoint.Text.Replace(".", "");
                metroAdjustPoint.SelectionStart = metroAdjustPoint.Text.Trim().Length;
            }

            if (!string.IsNullOrEmpty(this.metroAdjustPoint.Text) && System.Text.RegularExpressions.Regex.IsMatch(this.metroAdjustPoint.Text, @"^([0-9]{1,}[.][0-9]{1})$"))
            {
                this.metroAdjustPoint.Text = Math.Floor(Convert.ToDecimal(this.metroAdjustPoint.Text)).ToString();
                this.metroAdjustPoint.Focus();
                this.metroAdjustPoint.SelectionStart = metroAdjustPoint.Text.Trim().Length;
            }
            try
            {//积分上限
                if (!string.IsNullOrEmpty(this.metroAdjustPoint.Text))
                {
                    double number = 0;
                    bool success = double.TryParse(this.metroAdjustPoint.Text.Trim(), out number);
                    if (success && number > 99999)
                    {
                        this.metroAdjustPoint.Text = "99999";
                    }

                }
            }
            catch (Exception ex)//由于KeyPress异步提交问题,过滤积分调整异常
            {
                belbebex.wpos.App.Common.WXLog.Info("积分调整异常" + ex.Message);
            }
        }

        private void metrotbNum_TextChanged(object sender, EventArgs e)
        {
            this.metrotbMemberName.Text = "";
            this.metrotbHavePoint.Text = "";
        }

        private void metroBtnKey_Click(object sender, EventArgs e)
        {
            string targetDir = Path.Combine(belbebex.wpos.App.Configuration.SystemFilePath.DirRoot, "ScreenKeyboard.exe");
            if (File.Exists(targetDir))
            {
                System.Diagnostics.Process[] PsSet = System.Diagnostics.Process.GetProcessesByName("ScreenKeyboard");
                for (int i = 0; i < PsSet.Length; i++)
                {
                    bool findKey = PsSet[i].ProcessName.Equals("ScreenKeyboard");
                    if (findKey)
                    {
                        PsSet[i].Kill();
                    }
                }
                using (System.Diagnostics.Process.Start(targetDir))
                {

                }
            }

        }

        private void FrmMemberPointAdjust_Load(object sender, EventArgs e)
        {
            this.metrotbNum.Focus();
        }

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
            this.components = new System.ComponentModel.Container();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.btnOK = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.metrotbMemberName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metrotbHavePoint = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
            this.metrotbNum = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroCheck = new MetroFramework.Controls.MetroButton();
            this.metroSubtractPoint = new MetroFramework.Controls.MetroButton();
            this.metroGivePiont = new MetroFramework.Controls.MetroButton();
            this.metroAdjustPoint = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroRemark = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.metroBtnKey = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroLabel1.Location = new System.Drawing.Point(8, 128);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(116, 32);
            this.metroLabel1.TabIndex = 0;
            this.metroLabel1.Text = "会员姓名：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel1.UseCustomBackColor = true;
            this.metroLabel1.UseCustomForeColor = true;
            // 
            // metroLabel4
            // 
            this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel4.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroLabel4.Location = new System.Drawing.Point(8, 176);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(116, 32);
            this.metroLabel4.TabIndex = 3;
            this.metroLabel4.Text = "可用积分：";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel4.UseCustomBackColor = true;
            this.metroLabel4.UseCustomForeColor = true;
            // 
            // metroLabel5
            // 
            this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel5.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroLabel5.Location = new System.Drawing.Point(24, 223);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(100, 32);
            this.metroLabel5.TabIndex = 4;
            this.metroLabel5.Text = "业务：";
            this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel5.UseCustomBackColor = true;
            this.metroLabel5.UseCustomForeColor = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.btnOK);
            this.metroPanel1.Controls.Add(this.btnCancel);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(30, 484);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(513, 43);
            this.metroPanel1.TabIndex = 6;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.btnOK.BackgroundImageDown = null;
            this.btnOK.BackgroundImageUp = null;
            this.btnOK.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnOK.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.IsChecked = false;
            this.btnOK.IsShowBottomLine = false;
            this.btnOK.Location = new System.Drawing.Point(251, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(262, 43);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确认";
            this.btnOK.UseCustomBackColor = true;
            this.btnOK.UseCustomForeColor = true;
            this.btnOK.UseSelectable = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.BackgroundImageDown = null;
            this.btnCancel.BackgroundImageUp = null;
            this.btnCancel.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.btnCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnCancel.IsChecked = false;
            this.btnCancel.IsShowBottomLine = false;
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(251, 43);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseCustomBackColor = true;
            this.btnCancel.UseCustomForeColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // metrotbMemberName
            // 
            this.metrotbMemberName.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metrotbMemberName.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.metrotbMemberName.ForeColor = System.Drawing.SystemColors.GrayText;
            this.metrotbMemberName.IsShowBorder = true;
            this.metrotbMemberName.Lines = new string[0];
            this.metrotbMemberName.Location = new System.Drawing.Point(123, 128);
            this.metrotbMemberName.MaxLength = 32767;
            this.metrotbMemberName.Name = "metrotbMemberName";
            this.metrotbMemberName.PasswordChar = '\0';
            this.metrotbMemberName.ReadOnly = true;
            this.metrotbMemberName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbMemberName.SelectedText = "";
            this.metrotbMemberName.SelectionLength = 0;
            this.metrotbMemberName.SelectionStart = 0;
            this.metrotbMemberName.Size = new System.Drawing.Size(323, 32);
            this.metrotbMemberName.TabIndex = 1;
            this.metrotbMemberName.UseCustomBackColor = true;
            this.metrotbMemberName.UseCustomForeColor = true;
            this.metrotbMemberName.UseSelectable = true;
            // 
            // metrotbHavePoint
            // 
            this.metrotbHavePoint.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metrotbHavePoint.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.metrotbHavePoint.ForeColor = System.Drawing.SystemColors.GrayText;
            this.metrotbHavePoint.IsShowBorder = true;
            this.metrotbHavePoint.Lines = new string[0];
            this.metrotbHavePoint.Location = new System.Drawing.Point(123, 176);
            this.metrotbHavePoint.MaxLength = 32767;
            this.metrotbHavePoint.Name = "metrotbHavePoint";
            this.metrotbHavePoint.PasswordChar = '\0';
            this.metrotbHavePoint.ReadOnly = true;
            this.metrotbHavePoint.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbHavePoint.SelectedText = "";
            this.metrotbHavePoint.SelectionLength = 0;
            this.metrotbHavePoint.SelectionStart = 0;
            this.metrotbHavePoint.Size = new System.Drawing.Size(323, 32);
            this.metrotbHavePoint.TabIndex = 2;
            this.metrotbHavePoint.UseCustomBackColor = true;
            this.metrotbHavePoint.UseCustomForeColor = true;
            this.metrotbHavePoint.UseSelectable = true;
            // 
            // metroLabel7
            // 
            this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel7.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroLabel7.Location = new System.Drawing.Point(24, 79);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(100, 32);
            this.metroLabel7.TabIndex = 27;
            this.metroLabel7.Text = "会员：";
            this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel7.UseCustomBackColor = true;
            this.metroLabel7.UseCustomForeColor = true;
            // 
            // metrotbNum
            // 
            this.metrotbNum.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metrotbNum.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.metrotbNum.ForeColor = System.Drawing.SystemColors.GrayText;
            this.metrotbNum.IsShowBorder = true;
            this.metrotbNum.Lines = new string[0];
            this.metrotbNum.Location = new System.Drawing.Point(123, 79);
            this.metrotbNum.MaxLength = 32767;
            this.metrotbNum.Name = "metrotbNum";
            this.metrotbNum.PasswordChar = '\0';
            this.metrotbNum.PromptText = "请刷卡或录入会员手机号检索会员";
            this.metrotbNum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metrotbNum.SelectedText = "";
            this.metrotbNum.SelectionLength = 0;
            this.metrotbNum.SelectionStart = 0;
            this.metrotbNum.Size = new System.Drawing.Size(323, 32);
            this.metrotbNum.TabIndex = 0;
            this.metrotbNum.UseCustomBackColor = true;
            this.metrotbNum.UseCustomForeColor = true;
            this.metrotbNum.UseSelectable = true;
            this.metrotbNum.TextChanged += new System.EventHandler(this.metrotbNum_TextChanged);
            // 
            // metroLabel2
            // 
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroLabel2.Location = new System.Drawing.Point(8, 273);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(116, 32);
            this.metroLabel2.TabIndex = 31;
            this.metroLabel2.Text = "调整积分：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel2.UseCustomBackColor = true;
            this.metroLabel2.UseCustomForeColor = true;
            // 
            // metroLabel3
            // 
            this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(212, 212, 212);
            this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Px20;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel3.ForeColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroLabel3.Location = new System.Drawing.Point(24, 326);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(100, 32);
            this.metroLabel3.TabIndex = 32;
            this.metroLabel3.Text = "备注：";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.metroLabel3.UseCustomBackColor = true;
            this.metroLabel3.UseCustomForeColor = true;
            // 
            // metroCheck
            // 
            this.metroCheck.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroCheck.BackgroundImageDown = null;
            this.metroCheck.BackgroundImageUp = null;
            this.metroCheck.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroCheck.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroCheck.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroCheck.ForeColor = System.Drawing.Color.White;
            this.metroCheck.IsChecked = false;
            this.metroCheck.IsShowBottomLine = false;
            this.metroCheck.Location = new System.Drawing.Point(473, 79);
            this.metroCheck.Name = "metroCheck";
            this.metroCheck.Size = new System.Drawing.Size(85, 32);
            this.metroCheck.TabIndex = 33;
            this.metroCheck.Text = "查询";
            this.metroCheck.UseCustomBackColor = true;
            this.metroCheck.UseCustomForeColor = true;
            this.metroCheck.UseSelectable = true;
            this.metroCheck.Click += new System.EventHandler(this.metroCheck_Click);
            // 
            // metroSubtractPoint
            // 
            this.metroSubtractPoint.BackColor = System.Drawing.Color.FromArgb(235, 128, 4);
            this.metroSubtractPoint.BackgroundImageDown = null;
            this.metroSubtractPoint.BackgroundImageUp = null;
            this.metroSubtractPoint.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroSubtractPoint.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroSubtractPoint.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroSubtractPoint.ForeColor = System.Drawing.Color.White;
            this.metroSubtractPoint.IsChecked = false;
            this.metroSubtractPoint.IsShowBottomLine = false;
            this.metroSubtractPoint.Location = new System.Drawing.Point(323, 223);
            this.metroSubtractPoint.Name = "metroSubtractPoint";
            this.metroSubtractPoint.Size = new System.Drawing.Size(103, 32);
            this.metroSubtractPoint.TabIndex = 4;
            this.metroSubtractPoint.Text = "积分扣减";
            this.metroSubtractPoint.UseCustomBackColor = true;
            this.metroSubtractPoint.UseCustomForeColor = true;
            this.metroSubtractPoint.UseSelectable = true;
            this.metroSubtractPoint.Click += new System.EventHandler(this.metroSubtractPoint_Click);
            // 
            // metroGivePiont
            // 
            this.metroGivePiont.BackColor = System.Drawing.SystemColors.Control;
            this.metroGivePiont.BackgroundImageDown = null;
            this.metroGivePiont.BackgroundImageUp = null;
            this.metroGivePiont.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroGivePiont.FontSize = MetroFramework.MetroButtonSize.Px20;
            this.metroGivePiont.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.metroGivePiont.IsChecked = false;
            this.metroGivePiont.IsShowBottomLine = false;
            this.metroGivePiont.Location = new System.Drawing.Point(130, 223);
            this.metroGivePiont.Name = "metroGivePiont";
            this.metroGivePiont.Size = new System.Drawing.Size(103, 32);
            this.metroGivePiont.TabIndex = 3;
            this.metroGivePiont.Text = "积分赠送";
            this.metroGivePiont.UseCustomBackColor = true;
            this.metroGivePiont.UseCustomForeColor = true;
            this.metroGivePiont.UseSelectable = true;
            this.metroGivePiont.Click += new System.EventHandler(this.metroGivePiont_Click);
            // 
            // metroAdjustPoint
            // 
            this.metroAdjustPoint.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroAdjustPoint.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.metroAdjustPoint.ForeColor = System.Drawing.SystemColors.GrayText;
            this.metroAdjustPoint.IsNumonly = true;
            this.metroAdjustPoint.IsShowBorder = true;
            this.metroAdjustPoint.Lines = new string[0];
            this.metroAdjustPoint.Location = new System.Drawing.Point(123, 273);
            this.metroAdjustPoint.MaxLength = 32767;
            this.metroAdjustPoint.Name = "metroAdjustPoint";
            this.metroAdjustPoint.PasswordChar = '\0';
            this.metroAdjustPoint.PromptText = "仅允许录入正整数";
            this.metroAdjustPoint.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroAdjustPoint.SelectedText = "";
            this.metroAdjustPoint.SelectionLength = 0;
            this.metroAdjustPoint.SelectionStart = 0;
            this.metroAdjustPoint.Size = new System.Drawing.Size(323, 32);
            this.metroAdjustPoint.TabIndex = 5;
            this.metroAdjustPoint.UseCustomBackColor = true;
            this.metroAdjustPoint.UseCustomForeColor = true;
            this.metroAdjustPoint.UseSelectable = true;
            this.metroAdjustPoint.TextChanged += new System.EventHandler(this.metroAdjustPoint_TextChanged);
            // 
            // metroRemark
            // 
            this.metroRemark.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.metroRemark.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.metroRemark.ForeColor = System.Drawing.SystemColors.GrayText;
            this.metroRemark.IsShowBorder = true;
            this.metroRemark.Lines = new string[0];
            this.metroRemark.Location = new System.Drawing.Point(123, 326);
            this.metroRemark.MaxLength = 40;
            this.metroRemark.Multiline = true;
            this.metroRemark.Name = "metroRemark";
            this.metroRemark.PasswordChar = '\0';
            this.metroRemark.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroRemark.SelectedText = "";
            this.metroRemark.SelectionLength = 0;
            this.metroRemark.SelectionStart = 0;
            this.metroRemark.Size = new System.Drawing.Size(323, 105);
            this.metroRemark.TabIndex = 6;
            this.metroRemark.UseCustomBackColor = true;
            this.metroRemark.UseCustomForeColor = true;
            this.metroRemark.UseSelectable = true;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // metroBtnKey
            // 
            this.metroBtnKey.BackgroundImage = global::belbebex.wpos.App.Components.Properties.Resources.启动键盘;
            this.metroBtnKey.BackgroundImageDown = null;
            this.metroBtnKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroBtnKey.BackgroundImageUp = null;
            this.metroBtnKey.BottomLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.metroBtnKey.IsChecked = false;
            this.metroBtnKey.IsShowBottomLine = false;
            this.metroBtnKey.Location = new System.Drawing.Point(473, 282);
            this.metroBtnKey.Name = "metroBtnKey";
            this.metroBtnKey.Size = new System.Drawing.Size(53, 23);
            this.metroBtnKey.TabIndex = 38;
            this.metroBtnKey.UseSelectable = true;
            this.metroBtnKey.Click += new System.EventHandler(this.metroBtnKey_Click);
            // 
            // FrmMemberPointAdjust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(573, 547);
            this.ControlBox = false;
            this.Controls.Add(this.metroBtnKey);
            this.Controls.Add(this.metroRemark);
            this.Controls.Add(this.metroAdjustPoint);
            this.Controls.Add(this.metroSubtractPoint);
            this.Controls.Add(this.metroGivePiont);
            this.Controls.Add(this.metroCheck);
            this.Controls.Add(this.metroLabel3);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metrotbNum);
            this.Controls.Add(this.metroLabel7);
            this.Controls.Add(this.metrotbHavePoint);
            this.Controls.Add(this.metrotbMemberName);
            this.Controls.Add(this.metroPanel1);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "FrmMemberPointAdjust";
            this.Padding = new System.Windows.Forms.Padding(30, 60, 30, 20);
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "积分调整";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMemberPointAdjust_FormClosing);
            this.Load += new System.EventHandler(this.FrmMemberPointAdjust_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberPointAdjust_KeyDown);
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbMemberName;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbHavePoint;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroButton btnOK;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metrotbNum;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroButton metroCheck;
        private MetroFramework.Controls.MetroButton metroSubtractPoint;
        private MetroFramework.Controls.MetroButton metroGivePiont;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroAdjustPoint;
        private belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox metroRemark;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private MetroFramework.Controls.MetroButton metroBtnKey;
    }
}
