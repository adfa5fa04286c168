/*
 * Drives a member card screen. A card number, either read from the card reader or typed into
 * txtCode, is resolved to a member through PosApi. The member's details fill the read-only boxes,
 * and the stored-value records returned by checkVipStory are rendered as receipts in two
 * PrintPreview panes. A read starts by arming timer1, whose tick calls GetNo. GetNo clears the
 * screen, calls GetVipInfo to set the shared _posMember and vipPwd, then fills the fields and
 * previews. The action buttons and keyboard shortcuts gate on the text of txtCode and txtState,
 * open dialogs that report back through flags on CurrUserLogin.CurrReadAllOpt, and call ReRreshMsg
 * to reload after a reported success; timer2 clears everything once CountNum, set to 60 by each
 * successful lookup, counts down to 0.
 */
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.View;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosPrintUtil.PosPrintModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.SystemSetting;
using belbebex.wpos.App.Components.SystemSetting.Card;
using belbebex.wpos.App.Components.UserDefined.Controls;
using belbebex.wpos.App.Components.Util;
using belbebex.wpos.App.DAL.CSPos;
using belbebex.wpos.App.POS.PosMember;
using belbebex.wpos.App.POS.PosReport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Linq;

namespace belbebex.wpos.App.POS.PosOrder
{
	using PosMember = belbebex.wpos.App.DAL.CSPos.PosMember;
	using MetroTextBox = belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox;

	public class FrmMemberManage : UserControl
	{
		/// <summary>
		/// Trading password of the member last found by GetVipInfo, sent back unchanged when
		/// metroButton4_Click updates the status. Nothing here clears it when a lookup fails or the
		/// screen is cleared, so it can outlive the member it came from.
		/// </summary>
		private string vipPwd = string.Empty;

		/// <summary>
		/// Member currently shown. An instance with id 0 means no member. GetNo, GetVipInfo and
		/// timer2_Tick replace the instance rather than editing it, and the action handlers read
		/// id, gradeid, idcode and the profile fields from it.
		/// </summary>
		private PosMember _posMember;

		/// <summary>
		/// Receipt builder shared by every history row in GetNo and ReRreshMsg, always called in
		/// preview mode.
		/// </summary>
		private PosPrintController vipPrint2;

		/// <summary>
		/// Countdown shared between the lookup methods, which set it, and timer2_Tick, which
		/// decrements it and clears the screen when it hits 0.
		/// </summary>
		private int CountNum;

		/// <summary>
		/// Designer container that owns both timers, so disposing it in Dispose stops and releases
		/// them.
		/// </summary>
		private IContainer components;

		private MetroPanel AllPanel;

		private MetroPanel topPanel;

		private MetroPanel bottomPanel;

		private MetroPanel leftPanel;

		private MetroButton btnNewMember;

		private MetroTextBox txtCode;

		private MetroLabel metroLabel1;

		private MetroTextBox txtName;

		private MetroLabel metroLabel9;

		private MetroTextBox txtSex;

		private MetroLabel metroLabel8;

		private MetroTextBox txtStore;

		private MetroLabel metroLabel7;

		private MetroTextBox txtDipost;

		private MetroLabel metroLabel6;

		private MetroTextBox txtScore;

		private MetroLabel metroLabel5;

		private MetroTextBox txtState;

		private MetroLabel metroLabel4;

		private MetroTextBox txtStyle;

		private MetroLabel metroLabel3;

		private MetroButton btnReadCard;

		private MetroButton metroButton5;

		private MetroButton metroButton6;

		private MetroButton metroButton7;

		/// <summary>
		/// metroButton4's caption switches between suspending and re-enabling, and its Tag stores
		/// the loaded status as a boxed int that metroButton4_Click casts back. The designer leaves
		/// the Tag unset; only a lookup with status 0, 1 or 2 stores one.
		/// </summary>
		private MetroButton metroButton4;

		private MetroButton metroButton3;

		private MetroButton metroButton2;

		private MetroPanel leftParent;

		private MetroPanel rightPanel;

		/// <summary>
		/// One-shot trigger for GetNo. Enabling it delays the read by one 500 ms interval, and
		/// timer1_Tick disables it before reading, so GetNo runs once unless it re-arms the timer
		/// itself.
		/// </summary>
		private System.Windows.Forms.Timer timer1;

		private MetroPanel metroPanel2;

		private MetroPanel metroPanel1;

		/// <summary>
		/// Lower receipt pane. Its ps is null, an empty list or a list of receipt lines, and its
		/// BackColor is switched between white and grey to match.
		/// </summary>
		private PrintPreview printPreview2;

		private PrintPreview printPreview1;

		/// <summary>
		/// Enabled by the designer, so it ticks every second for the whole life of the control,
		/// whether or not a member is shown.
		/// </summary>
		private System.Windows.Forms.Timer timer2;

		/// <summary>
		/// Builds the controls, then starts with an empty member and a receipt builder. Both
		/// previews start white, the colour ClearData restores later.
		/// </summary>
		public FrmMemberManage()
		{
			InitializeComponent();
			_posMember = new PosMember();
			vipPrint2 = new PosPrintController();
			printPreview1.BackColor = Color.White;
			printPreview2.BackColor = Color.White;
		}

		/// <summary>
		/// Public entry point that stores the results of TradeProdBC.GetMaxLsNo and GetCurrMaxLsNo
		/// into LsNo and LastLsNo on the shared CurrSaleTradeInfo. It touches no control on this
		/// screen.
		/// </summary>
		public void setInt()
		{
			// Both sequence numbers are keyed by the current date formatted as yyyyMMdd.
			CurrUserLogin.CurrSaleTradeInfo.LsNo = TradeProdBC.GetMaxLsNo(CurrentDateTime.Now.ToString("yyyyMMdd"));
			CurrUserLogin.CurrSaleTradeInfo.LastLsNo = TradeProdBC.GetCurrMaxLsNo(CurrentDateTime.Now.ToString("yyyyMMdd"));
		}

		/// <summary>
		/// Lays the screen out from the control's actual size when it loads, so the fixed sizes set
		/// in InitializeComponent only hold until then. Focus ends in txtCode.
		/// </summary>
		private void FrmMemberManage_Load(object sender, EventArgs e)
		{
			leftParent.Width = base.Width / 2;
			// leftPanel is offset by a fifth of the spare space in each direction, or 0 where it
			// does not fit. At 1018 x 730, leftParent is 509 wide, less than the 514-wide panel,
			// so X is 0; 652 - 616 = 36 gives Y 7.
			leftPanel.Location = new Point((leftParent.Width - leftPanel.Width > 0) ? ((leftParent.Width - leftPanel.Width) / 5) : 0, (leftParent.Height - leftPanel.Height > 0) ? ((leftParent.Height - leftPanel.Height) / 5) : 0);
			// metroPanel1 is docked Top and metroPanel2 fills the rest of rightPanel, so halving
			// metroPanel1's height also gives metroPanel2 the other half.
			metroPanel1.Height = rightPanel.Height / 2;
			// Each preview sits a third of the way down its panel's spare height. With metroPanel1
			// at 326 and a 240-high preview, Y is 28; there is no clamp, so a short panel gives a
			// negative Y.
			printPreview1.Location = new Point(printPreview1.Location.X, (metroPanel1.Height - printPreview1.Height) / 3);
			printPreview2.Location = new Point(printPreview2.Location.X, (metroPanel2.Height - printPreview2.Height) / 3);
			txtCode.Focus();
		}

		/// <summary>
		/// Opens member creation only when CurrentUserRight.GetSecretKey returns true; otherwise it
		/// shows a notice and stops. The card number from CardNoPutIn is passed to
		/// FrmMemberCreate.SetInit. Nothing on this screen is reloaded or cleared after the create
		/// form closes.
		/// </summary>
		private void btnNewMember_Click(object sender, EventArgs e)
		{
			if (!CurrUserLogin.CurrentUserRight.GetSecretKey())
			{
				string msgText = "请先获得授权后再操作！";
				FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
				frmConfirmDialog.SetInit(msgText, isOnlyOneButton: false);
				frmConfirmDialog.ShowDialog();
				return;
			}
			string text = "";
			CardNoPutIn cardNoPutIn = new CardNoPutIn();
			if (cardNoPutIn.ShowDialog() == DialogResult.OK)
			{
				// CardNoPutIn returns the entered number through its Tag, converted here with
				// ToString.
				text = cardNoPutIn.Tag.ToString();
			}
			else
			{
				// Cancelling the card-number dialog still opens the create form, with a null card
				// number.
				text = null;
			}
			FrmMemberCreate frmMemberCreate = new FrmMemberCreate();
			frmMemberCreate.SetInit(text);
			frmMemberCreate.ShowDialog();
		}

		/// <summary>
		/// Only arms timer1. The read happens on the next tick, about 500 ms later, so a second
		/// press before then adds no extra read.
		/// </summary>
		private void btnReadCard_Click(object sender, EventArgs e)
		{
			timer1.Enabled = true;
		}

		/// <summary>
		/// Disarms timer1 before calling GetNo, so that GetNo alone decides whether polling
		/// continues by turning the timer back on.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			GetNo();
		}

		/// <summary>
		/// Runs one card lookup. It clears the screen and the member, takes the card number from
		/// the reader or from txtCode, and writes the number back to txtCode. It then loads the
		/// member and its stored-value records and fills the fields. A not-found dialog appears
		/// only when the card text is non-empty.
		/// </summary>
		private void GetNo()
		{
			string cardno = "";
			txtDipost.Text = "";
			printPreview1.ps = null;
			printPreview2.ps = null;
			ClearData();
			// The toggle caption is reset here but its Tag is not. Tag keeps the previous member's
			// status until a lookup with a known status stores a new one.
			metroButton4.Text = "会员停用";
			// A fresh member with id 0 stands for no member until a lookup succeeds.
			_posMember = new PosMember();
			// The blICCard option picks the source: the hardware reader when it is set, otherwise
			// the text in txtCode.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.blICCard)
			{
				CardFactory cardFactory = new CardFactory();
				// The reader instance comes from CardFactory by a fixed key. ReadCard fills cardno
				// through the ref parameter, and a false return is handled as a failed read.
				ICard instance = cardFactory.GetInstance("Urf_R330");
				if (instance.ReadCard("", ref cardno))
				{
					char[] array = cardno.ToCharArray();
					int num = 0;
					// Counts the leading characters that are not 0-9, A-Z or a-z so they can be
					// cut off. For example "  AB12" gives num 2 and cardno becomes "AB12". A
					// string with no letters or digits becomes empty.
					for (int i = 0; i < array.Length && (array[i] < '0' || array[i] > '9') && (array[i] < 'A' || array[i] > 'Z') && (array[i] < 'a' || array[i] > 'z'); i++)
					{
						num++;
					}
					cardno = cardno.Substring(num, cardno.Length - num).ToString();
				}
				else
				{
					// A failed hardware read stops polling. cardno stays empty, so the lookup
					// below finds nothing and shows no dialog.
					timer1.Enabled = false;
				}
			}
			else if (!string.IsNullOrEmpty(txtCode.Text))
			{
				// Typed numbers are trimmed, and the trimmed value is written back to txtCode
				// below.
				cardno = txtCode.Text.Trim();
			}
			else
			{
				// In typing mode with an empty box, timer1 is re-armed, so GetNo runs again every
				// 500 ms until a number is entered.
				timer1.Enabled = true;
			}
			// Writing cardno back shows the stripped or trimmed number. When nothing was read it
			// empties the box, and if the text changes to empty, txtCode_TextChanged runs
			// ClearData again.
			txtCode.Text = cardno;
			// When the card text equals this message, no lookup runs and the fields stay cleared.
			if (!(txtCode.Text == "未检测到设备"))
			{
				// Invoke from the UI thread runs the delegate synchronously. That is why the
				// preview colour checks after it see the receipts it filled.
				Invoke(new ThreadStart(delegate
				{
					GetVipInfo(cardno);
					if (_posMember.id != 0)
					{
						// Starts timer2's countdown. With its 1000 ms interval, the screen clears
						// 60 seconds after the last successful lookup.
						CountNum = 60;
						// Requests the member's stored-value records by member id, with fixed
						// values for the other arguments. ReRreshMsg repeats this whole history
						// block, so a change to one copy needs the same change in the other.
						string text = PosApi.checkVipStory("", "", _posMember.id.ToString(), "1", "2", "", "true");
						JObject jObject = PosApi.JsonToJobject(text);
						// isSuccess is compared after upper-casing, so "true", "True" and "TRUE"
						// all pass.
						if ("TRUE".Equals(jObject["isSuccess"].ToString().ToUpper()))
						{
							JObject jObject2 = (JObject)jObject["jsonMap"];
							jObject2["total"].ToString();
							JArray jArray = (JArray)jObject2["rows"];
							// An empty rows array leaves both previews null, so neither turns
							// grey.
							if (jArray.Count > 0)
							{
								// Declared outside the loop, so a row with an unknown storeType
								// keeps the previous row's label, or an empty label on the first
								// row.
								string storeTypeName = string.Empty;
								// Row 0 fills the upper preview and each later row overwrites the
								// lower one, so with more than two rows only the last is shown.
								for (int i = 0; i < jArray.Count; i++)
								{
									// storeType codes 1 to 5 each pick a label that becomes part
									// of the receipt heading through memberShowString.
									if (jArray[i]["storeType"].ToString() == "1")
									{
										storeTypeName = "储值";
									}
									else if (jArray[i]["storeType"].ToString() == "2")
									{
										storeTypeName = "冲正";
									}
									else if (jArray[i]["storeType"].ToString() == "3")
									{
										storeTypeName = "消费";
									}
									else if (jArray[i]["storeType"].ToString() == "4")
									{
										storeTypeName = "退款";
									}
									else if (jArray[i]["storeType"].ToString() == "5")
									{
										storeTypeName = "退卡";
									}
									// A JSON null or empty lastUpdateAt renders as "" and falls
									// back to the current time. Any other value must parse as a
									// date or Convert.ToDateTime throws.
									string payTime = Convert.ToDateTime((jArray[i]["lastUpdateAt"].ToString() == "" || jArray[i]["lastUpdateAt"] == null) ? CurrentDateTime.Now.ToString("yyyy.MM.dd HH:mm") : jArray[i]["lastUpdateAt"].ToString()).ToString("yyyy.MM.dd HH:mm");
									// An empty vipStore, payAmount, giftAmount or vipOperStore
									// counts as 0. Any other text goes through Convert.ToDecimal
									// and must parse, or the lookup throws.
									decimal vipStore = Convert.ToDecimal((jArray[i]["vipStore"].ToString() == "" || jArray[i]["vipStore"] == null) ? "0" : jArray[i]["vipStore"].ToString());
									decimal payAmount = Convert.ToDecimal((jArray[i]["payAmount"].ToString() == "" || jArray[i]["payAmount"] == null) ? "0" : jArray[i]["payAmount"].ToString());
									decimal giftAmount = Convert.ToDecimal((jArray[i]["giftAmount"].ToString() == "" || jArray[i]["giftAmount"] == null) ? "0" : jArray[i]["giftAmount"].ToString());
									decimal vipOperStore = Convert.ToDecimal((jArray[i]["vipOperStore"].ToString() == "" || jArray[i]["vipOperStore"] == null) ? "0" : jArray[i]["vipOperStore"].ToString());
									string payType = jArray[i]["payType"].ToString();
									string payWayName = "现金";
									string paymentId = (string)jArray[i]["paymentId"];
									// An empty or "0" paymentId means the payType code names the
									// method; otherwise the id is looked up in PayInfoList. An
									// unknown code or an id not in the list leaves the default
									// cash label.
									if (string.IsNullOrEmpty(paymentId) || paymentId == "0")
									{
										if (payType == "1")
										{
											payWayName = "现金";
										}
										else if (payType == "2")
										{
											payWayName = "银行卡";
										}
										else if (payType == "3")
										{
											payWayName = "支付宝";
										}
										else if (payType == "4")
										{
											payWayName = "微信";
										}
										else if (payType == "5")
										{
											payWayName = "惠支付";
										}
										else if (payType == "6")
										{
											payWayName = "其他";
										}
										else if (payType == "7")
										{
											payWayName = "储值";
										}
									}
									else
									{
										try
										{
											// Ids are compared as text, so "12" matches a payment
											// with id 12 but " 12" does not. The catch also covers
											// a null PayInfoList, leaving the cash label in place.
											PosPayment posPayment = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where((PosPayment p) => p.id.ToString() == paymentId).FirstOrDefault();
											if (posPayment != null)
											{
												payWayName = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where((PosPayment p) => p.id.ToString() == paymentId).FirstOrDefault().paymentname;
											}
										}
										catch (Exception)
										{
										}
									}
									// For storeType 1 the heading becomes "(会员储值凭据)": the label
									// placed between the fixed prefix and suffix.
									string memberShowString = "(会员" + storeTypeName + "凭据)";
									// The third argument is vipOperStore minus payAmount minus
									// giftAmount, floored at 0. For example 150 - 100 - 20 gives
									// 30, while 100 - 100 - 20 gives 0 rather than -20.
									vipPrint2.VipPrintTotalNew(cardno, payAmount, (vipOperStore - payAmount - giftAmount < 0m) ? 0m : (vipOperStore - payAmount - giftAmount), vipStore, payWayName, isTimerCard: false, null, isPreview: true, payTime, giftAmount, memberShowString);
									// PosPreviewPrint.ps is read straight after each
									// VipPrintTotalNew call. This assignment must stay before the
									// next row's call.
									if (i == 0)
									{
										printPreview1.ps = PosPreviewPrint.ps;
									}
									else
									{
										printPreview2.ps = PosPreviewPrint.ps;
									}
								}
							}
						}
					}
					// The fields are filled only for a found member. Otherwise, non-empty card
					// text shows the not-found dialog, and an empty card shows nothing.
					if (_posMember != null && _posMember.id != 0)
					{
						PosMemberBC posMemberBC = new PosMemberBC();
						// The grade is looked up through PosMemberBC by gradeid. Both uses below
						// handle a null grade.
						PosMemberGrade posMemberGrade = posMemberBC.GetPosMemberGrade(_posMember.gradeid);
						txtName.Text = _posMember.vipname;
						// sex values 1 and 2 map to the two labels; any other value leaves the box
						// empty.
						txtSex.Text = ((_posMember.sex.ToString() == "1") ? "男" : ((_posMember.sex.ToString() == "2") ? "女" : ""));
						// Balance and points come from the member record, not from the history
						// rows.
						txtStore.Text = _posMember.vipstore.ToString();
						txtScore.Text = _posMember.remainingscore.ToString();
						if (!string.IsNullOrEmpty(txtCode.Text))
						{
							// Status 0 sets up suspending; 1 and 2 both set up re-enabling. Any
							// other status leaves txtState empty, which every action button treats
							// as nothing loaded.
							if (_posMember.status == 0)
							{
								txtState.Text = "正常";
								metroButton4.Text = "会员停用";
								metroButton4.Tag = 0;
							}
							else if (_posMember.status == 1)
							{
								txtState.Text = "停用";
								metroButton4.Text = "会员启用";
								metroButton4.Tag = 1;
							}
							else if (_posMember.status == 2)
							{
								txtState.Text = "挂失";
								metroButton4.Text = "会员启用";
								metroButton4.Tag = 2;
							}
							// txtDipost shows the grade's memo, or "0" when no grade is found.
							txtDipost.Text = ((posMemberGrade != null) ? posMemberGrade.memo : "0");
						}
						else
						{
							txtState.Text = "未开卡";
						}
						txtStyle.Text = ((posMemberGrade != null) ? posMemberGrade.gradename : "");
					}
					else if (!string.IsNullOrEmpty(txtCode.Text))
					{
						string msgText = "未检测到信息！";
						FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
						frmConfirmDialog.SetInit(msgText, isOnlyOneButton: false);
						frmConfirmDialog.ShowDialog();
					}
				}));
				// Grey marks a preview that holds receipt lines; ClearData turns both back to
				// white.
				if (printPreview1.ps != null && printPreview1.ps.Count > 0)
				{
					printPreview1.BackColor = Color.FromArgb(234, 234, 234);
				}
				if (printPreview2.ps != null && printPreview2.ps.Count > 0)
				{
					printPreview2.BackColor = Color.FromArgb(234, 234, 234);
				}
			}
		}

		/// <summary>
		/// Reloads the member whose card is shown in txtCode, and returns at once when the box is
		/// empty. Anything the new data does not set keeps its old content. For example, if the
		/// records drop from two to one, printPreview2 keeps the old receipt and its grey
		/// background.
		/// </summary>
		private void ReRreshMsg()
		{
			// The card text is used as displayed; GetVipInfo applies its own prefix stripping.
			string cardno = txtCode.Text;
			if (string.IsNullOrEmpty(cardno))
			{
				return;
			}
			try
			{
				// Unlike GetNo, this reloads without clearing the fields first or showing a
				// not-found dialog. Any exception is swallowed, so the screen keeps its last
				// values.
				Invoke(new ThreadStart(delegate
				{
					GetVipInfo(cardno);
					if (_posMember.id != 0)
					{
						CountNum = 60;
						string text = PosApi.checkVipStory("", "", _posMember.id.ToString(), "1", "2", "", "true");
						JObject jObject = PosApi.JsonToJobject(text);
						if ("TRUE".Equals(jObject["isSuccess"].ToString().ToUpper()))
						{
							JObject jObject2 = (JObject)jObject["jsonMap"];
							jObject2["total"].ToString();
							JArray jArray = (JArray)jObject2["rows"];
							if (jArray.Count > 0)
							{
								string storeTypeName = string.Empty;
								for (int i = 0; i < jArray.Count; i++)
								{
									if (jArray[i]["storeType"].ToString() == "1")
									{
										storeTypeName = "储值";
									}
									else if (jArray[i]["storeType"].ToString() == "2")
									{
										storeTypeName = "冲正";
									}
									else if (jArray[i]["storeType"].ToString() == "3")
									{
										storeTypeName = "消费";
									}
									else if (jArray[i]["storeType"].ToString() == "4")
									{
										storeTypeName = "退款";
									}
									else if (jArray[i]["storeType"].ToString() == "5")
									{
										storeTypeName = "退卡";
									}
									string payTime = Convert.ToDateTime((jArray[i]["lastUpdateAt"].ToString() == "" || jArray[i]["lastUpdateAt"] == null) ? CurrentDateTime.Now.ToString("yyyy.MM.dd HH:mm") : jArray[i]["lastUpdateAt"].ToString()).ToString("yyyy.MM.dd HH:mm");
									decimal vipStore = Convert.ToDecimal((jArray[i]["vipStore"].ToString() == "" || jArray[i]["vipStore"] == null) ? "0" : jArray[i]["vipStore"].ToString());
									decimal payAmount = Convert.ToDecimal((jArray[i]["payAmount"].ToString() == "" || jArray[i]["payAmount"] == null) ? "0" : jArray[i]["payAmount"].ToString());
									decimal giftAmount = Convert.ToDecimal((jArray[i]["giftAmount"].ToString() == "" || jArray[i]["giftAmount"] == null) ? "0" : jArray[i]["giftAmount"].ToString());
									decimal vipOperStore = Convert.ToDecimal((jArray[i]["vipOperStore"].ToString() == "" || jArray[i]["vipOperStore"] == null) ? "0" : jArray[i]["vipOperStore"].ToString());
									string payType = jArray[i]["payType"].ToString();
									string payWayName = "现金";
									string paymentId = (string)jArray[i]["paymentId"];
									if (string.IsNullOrEmpty(paymentId) || paymentId == "0")
									{
										if (payType == "1")
										{
											payWayName = "现金";
										}
										else if (payType == "2")
										{
											payWayName = "银行卡";
										}
										else if (payType == "3")
										{
											payWayName = "支付宝";
										}
										else if (payType == "4")
										{
											payWayName = "微信";
										}
										else if (payType == "5")
										{
											payWayName = "惠支付";
										}
										else if (payType == "6")
										{
											payWayName = "其他";
										}
										else if (payType == "7")
										{
											payWayName = "储值";
										}
									}
									else
									{
										try
										{
											PosPayment posPayment = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where((PosPayment p) => p.id.ToString() == paymentId).FirstOrDefault();
											if (posPayment != null)
											{
												payWayName = CurrUserLogin.CurrReadAllOpt.PayInfoList.Where((PosPayment p) => p.id.ToString() == paymentId).FirstOrDefault().paymentname;
											}
										}
										catch (Exception)
										{
										}
									}
									string memberShowString = "(会员" + storeTypeName + "凭据)";
									vipPrint2.VipPrintTotalNew(cardno, payAmount, (vipOperStore - payAmount - giftAmount < 0m) ? 0m : (vipOperStore - payAmount - giftAmount), vipStore, payWayName, isTimerCard: false, null, isPreview: true, payTime, giftAmount, memberShowString);
									if (i == 0)
									{
										printPreview1.ps = PosPreviewPrint.ps;
									}
									else
									{
										printPreview2.ps = PosPreviewPrint.ps;
									}
								}
							}
						}
					}
					if (_posMember != null)
					{
						if (_posMember.id != 0)
						{
							PosMemberBC posMemberBC = new PosMemberBC();
							PosMemberGrade posMemberGrade = posMemberBC.GetPosMemberGrade(_posMember.gradeid);
							txtName.Text = _posMember.vipname;
							txtSex.Text = ((_posMember.sex.ToString() == "1") ? "男" : ((_posMember.sex.ToString() == "2") ? "女" : ""));
							txtStore.Text = _posMember.vipstore.ToString();
							txtScore.Text = _posMember.remainingscore.ToString();
							if (!string.IsNullOrEmpty(txtCode.Text))
							{
								if (_posMember.status == 0)
								{
									txtState.Text = "正常";
									metroButton4.Text = "会员停用";
									metroButton4.Tag = 0;
								}
								else if (_posMember.status == 1)
								{
									txtState.Text = "停用";
									metroButton4.Text = "会员启用";
									metroButton4.Tag = 1;
								}
								else if (_posMember.status == 2)
								{
									txtState.Text = "挂失";
									metroButton4.Text = "会员启用";
									metroButton4.Tag = 2;
								}
								txtDipost.Text = ((posMemberGrade != null) ? posMemberGrade.memo : "0");
							}
							else
							{
								txtState.Text = "未开卡";
							}
							txtStyle.Text = ((posMemberGrade != null) ? posMemberGrade.gradename : "");
						}
					}
				}));
				if (printPreview1.ps != null && printPreview1.ps.Count > 0)
				{
					printPreview1.BackColor = Color.FromArgb(234, 234, 234);
				}
				if (printPreview2.ps != null && printPreview2.ps.Count > 0)
				{
					printPreview2.BackColor = Color.FromArgb(234, 234, 234);
				}
			}
			catch (Exception)
			{
			}
		}

		private PosMember GetVipInfo(string vipStr)
		{
			string vipId = "";
			bool flag = false;
			if (!string.IsNullOrEmpty(vipStr))
			{
				string strippedCardText = vipStr;
				char[] array = strippedCardText.ToCharArray();
				int prefixLength = 0;
				int num2;
				// Applies the same prefix rule as GetNo, so text GetNo has already stripped is
				// unchanged, and the two VerifyUserCard calls then send the same value.
				for (num2 = 0; num2 < array.Length && (array[num2] < '0' || array[num2] > '9') && (array[num2] < 'A' || array[num2] > 'Z') && (array[num2] < 'a' || array[num2] > 'z'); num2++)
				{
					prefixLength++;
				}
				strippedCardText = strippedCardText.Substring(prefixLength, strippedCardText.Length - prefixLength).ToString();
				// Both the stripped and the raw card text are verified, and SUCCESS from either
				// proceeds to QryVipById. The member id is read from the raw-text response when it
				// succeeded, otherwise from the stripped-text response.
				string json = PosApi.VerifyUserCard(strippedCardText, CurrUserLogin.SecretKey);
				JObject jObject = PosApi.JsonToJobject(json);
				string json2 = PosApi.VerifyUserCard(vipStr, CurrUserLogin.SecretKey);
				JObject jObject2 = PosApi.JsonToJobject(json2);
				// A missing Result casts to null, which does not equal SUCCESS, so it counts as a
				// failed verification.
				if ("SUCCESS".Equals((string)jObject2["Result"]) || "SUCCESS".Equals((string)jObject["Result"]))
				{
					vipId = "SUCCESS".Equals((string)jObject2["Result"]) ? ((string)jObject2["Vip"]) : ((string)jObject["Vip"]);
					string json3 = PosApi.QryVipById(vipId);
					JObject jObject3 = PosApi.JsonToJobject(json3);
					// When this query fails, flag is still false, so FindVipByCondition is not
					// tried either.
					if ("SUCCESS".Equals((string)jObject3["result"]))
					{
						JObject data = (JObject)jObject3["data"];
						// JsonToPosMember maps the data object. A missing passwordForTrading makes
						// vipPwd null on this path.
						_posMember = DowloadBaseDate.JsonToPosMember(data);
						// vipPwd is set on both lookup paths, and metroButton4_Click sends vipPwd
						// to UpdateVip.
						vipPwd = (string)data["passwordForTrading"];
						return _posMember;
					}
				}
				else
				{
					// The card text is searched as a general condition only when both
					// verifications fail, and then the first match is taken.
					flag = true;
					_posMember = new PosMember();
				}
			}
			if (!string.IsNullOrEmpty(vipStr) && flag)
			{
				// The raw card text, not the stripped text, is the search condition.
				string json4 = PosApi.FindVipByCondition(vipStr);
				JObject jObject4 = PosApi.JsonToJobject(json4);
				if ("SUCCESS".Equals((string)jObject4["result"]))
				{
					// A data value that is missing or an empty string counts as no match.
					JArray jArray = (jObject4["data"] != null && jObject4["data"].ToString() != "") ? ((JArray)jObject4["data"]) : null;
					if (jArray != null && jArray.Count > 0)
					{
						_posMember = DowloadBaseDate.JsonToPosMember((JObject)jArray[0]);
						// On this path a missing passwordForTrading becomes an empty string.
						vipPwd = (string)jArray[0]["passwordForTrading"] ?? string.Empty;
						return _posMember;
					}
					_posMember = new PosMember();
				}
				else
				{
					_posMember = new PosMember();
				}
			}
			// Callers read the _posMember field, not this return value. Every failed path leaves
			// it with id 0, except a verified card whose QryVipById fails, which leaves _posMember
			// unchanged.
			return null;
		}

		/// <summary>
		/// Opens FrmMemberUpdate for the loaded card. Three guards run in order: no card text, an
		/// empty state (nothing loaded), and any state other than "正常". Each guard shows its
		/// message and stops. Only the first guard still reaches the final focus call.
		/// </summary>
		private void metroButton2_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtCode.Text))
			{
				string msgText = "请读卡后操作！";
				FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
				frmConfirmDialog.SetInit(msgText, isOnlyOneButton: false);
				frmConfirmDialog.ShowDialog();
			}
			else
			{
				if (string.IsNullOrEmpty(txtState.Text))
				{
					string msgText2 = "未检测到信息！";
					FrmConfirmDialog frmConfirmDialog2 = new FrmConfirmDialog();
					frmConfirmDialog2.SetInit(msgText2, isOnlyOneButton: false);
					frmConfirmDialog2.ShowDialog();
					return;
				}
				// Actions gate on the displayed state text, so "正常" here must match the text set
				// in GetNo and ReRreshMsg.
				if (!txtState.Text.Equals("正常"))
				{
					string msgText3 = "该会员已停用！";
					FrmConfirmDialog frmConfirmDialog3 = new FrmConfirmDialog();
					frmConfirmDialog3.SetInit(msgText3, isOnlyOneButton: false);
					frmConfirmDialog3.ShowDialog();
					return;
				}
				// CurVipCardNum is shared with FrmMemberUpdate. isSuccess is reset before the
				// dialog, read after it to decide on a refresh, and cleared again so a later
				// dialog cannot see a stale result.
				CurrUserLogin.CurrReadAllOpt.CurVipCardNum.vipcardNum = txtScore.Text;
				CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = false;
				FrmMemberUpdate frmMemberUpdate = new FrmMemberUpdate(isshow: false);
				// The member's idcode is passed when it has one; otherwise null is passed.
				if (_posMember != null && !string.IsNullOrEmpty(_posMember.idcode))
				{
					frmMemberUpdate.SetInit(txtCode.Text, _posMember.idcode);
				}
				else
				{
					frmMemberUpdate.SetInit(txtCode.Text, null);
				}
				// ShowDialog blocks until the form closes, so isSuccess is read only after the
				// update has finished.
				frmMemberUpdate.ShowDialog();
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here.
				if (frmMemberUpdate != null)
				{
					frmMemberUpdate.Dispose();
				}
				if (!string.IsNullOrEmpty(txtCode.Text) && CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess)
				{
					ReRreshMsg();
				}
				CurrUserLogin.CurrReadAllOpt.CurVipCardNum.vipcardNum = "";
				CurrUserLogin.CurrReadAllOpt.CurVipCardNum.vipStore = 0m;
				CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = false;
			}
			txtCode.Focus();
		}

		/// <summary>
		/// Uses the same three guards as metroButton2_Click, then opens FrmMemberRefundCard for the
		/// card text. The dialog reports back through the shared isClearData flag rather than a
		/// DialogResult.
		/// </summary>
		private void metroButton3_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtCode.Text))
			{
				string msgText = "请读卡后操作！";
				FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
				frmConfirmDialog.SetInit(msgText, isOnlyOneButton: false);
				frmConfirmDialog.ShowDialog();
			}
			else
			{
				if (string.IsNullOrEmpty(txtState.Text))
				{
					string msgText2 = "未检测到信息！";
					FrmConfirmDialog frmConfirmDialog2 = new FrmConfirmDialog();
					frmConfirmDialog2.SetInit(msgText2, isOnlyOneButton: false);
					frmConfirmDialog2.ShowDialog();
					return;
				}
				if (!txtState.Text.Equals("正常"))
				{
					string msgText3 = "该会员已停用！";
					FrmConfirmDialog frmConfirmDialog3 = new FrmConfirmDialog();
					frmConfirmDialog3.SetInit(msgText3, isOnlyOneButton: false);
					frmConfirmDialog3.ShowDialog();
					return;
				}
				FrmMemberRefundCard frmMemberRefundCard = new FrmMemberRefundCard(txtCode.Text);
				frmMemberRefundCard.ShowDialog();
				// isClearData is read after the refund dialog closes and reset once the screen is
				// cleared.
				if (CurrUserLogin.CurrReadAllOpt.isClearData)
				{
					ClearData();
					// Emptying the non-empty box fires txtCode_TextChanged, which calls ClearData
					// a second time. _posMember is not reset here.
					txtCode.Text = "";
					CurrUserLogin.CurrReadAllOpt.isClearData = false;
				}
			}
			txtCode.Focus();
		}

		/// <summary>
		/// Toggles the loaded member between suspended and active through PosApi.UpdateVip after a
		/// confirmation. The direction comes from metroButton4.Tag, not txtState, so unlike the
		/// other actions this one runs for a suspended or lost-card member too.
		/// </summary>
		private void metroButton4_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtCode.Text))
			{
				string msgText = "请读卡后操作！";
				FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
				frmConfirmDialog.SetInit(msgText, isOnlyOneButton: false);
				frmConfirmDialog.ShowDialog();
			}
			else
			{
				try
				{
					WXLog.Debug("点击了【会员停用】按钮");
					if (string.IsNullOrEmpty(txtState.Text))
					{
						string msgText2 = "未检测到信息！";
						FrmConfirmDialog frmConfirmDialog2 = new FrmConfirmDialog();
						frmConfirmDialog2.SetInit(msgText2, isOnlyOneButton: false);
						frmConfirmDialog2.ShowDialog();
						return;
					}
					// Tag holds the last loaded status. A Tag of 0 leads to a suspend request
					// (status 1); 1 or 2 leads to a re-enable request (status 0).
					int num = (int)metroButton4.Tag;
					int statusUpdate = 0;
					string text = "";
					if (num == 0)
					{
						text = "是否停用当前会员?";
						statusUpdate = 1;
					}
					else
					{
						text = "是否启用当前会员?";
					}
					FrmConfirmDialog frmConfirmDialog3 = new FrmConfirmDialog();
					// Only DialogResult.OK proceeds; any other result leaves the member and the
					// screen unchanged.
					frmConfirmDialog3.SetInit(text, "提示", "确定", "取消");
					DialogResult dialogResult = frmConfirmDialog3.ShowDialog();
					if (dialogResult == DialogResult.OK)
					{
						// The whole member record is resent with only the status changed. On
						// failure the displayed state is left as it was.
						string json = PosApi.UpdateVip(_posMember.id, _posMember.gradeid, _posMember.vipname, (int)_posMember.sex, _posMember.birthday, _posMember.phone1, _posMember.email, statusUpdate, CurrUserLogin.CurrentUserRight.CashierName, vipPwd);
						JObject jObject = PosApi.JsonToJobject(json);
						// On success the caption, Tag and state text are updated locally without a
						// reload, so the next click goes the opposite way.
						if ("SUCCESS".Equals((string)jObject["result"]))
						{
							string msgText3 = "";
							if (statusUpdate == 0)
							{
								msgText3 = "会员启用成功！";
								txtState.Text = "正常";
								metroButton4.Text = "会员停用";
								metroButton4.Tag = 0;
							}
							else
							{
								msgText3 = "会员停用成功！";
								txtState.Text = "停用";
								metroButton4.Text = "会员启用";
								metroButton4.Tag = 1;
							}
							FrmConfirmDialog frmConfirmDialog4 = new FrmConfirmDialog();
							frmConfirmDialog4.SetInit(msgText3, isOnlyOneButton: false);
							frmConfirmDialog4.ShowDialog();
						}
						else
						{
							string msgText4 = "";
							if (statusUpdate == 0)
							{
								msgText4 = "会员启用失败！";
							}
							else
							{
								msgText4 = "会员停用失败！";
							}
							FrmConfirmDialog frmConfirmDialog5 = new FrmConfirmDialog();
							frmConfirmDialog5.SetInit(msgText4, isOnlyOneButton: false);
							frmConfirmDialog5.ShowDialog();
						}
					}
				}
				catch (Exception ex)
				{
					// Any exception from the dialogs, the cast or the request is logged and
					// swallowed, and focus still returns to txtCode afterwards.
					WXLog.Error("点击了【会员停用】按钮后发生异常", ex);
				}
			}
			txtCode.Focus();
		}

		/// <summary>
		/// After the card check, requires the cashier right AuthorityRight.jifentiaozheng before
		/// the state checks, then opens FrmMemberPointAdjust with the displayed card, name and
		/// points. No path here ends by refocusing txtCode.
		/// </summary>
		private void metroButton7_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtCode.Text))
			{
				string msgText = "请读卡后操作！";
				FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
				frmConfirmDialog.SetInit(msgText, isOnlyOneButton: false);
				frmConfirmDialog.ShowDialog();
				return;
			}
			try
			{
				WXLog.Debug("点击了【积分调整】按钮");
				if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.jifentiaozheng))
				{
					WindowsControl.ShowTextWindows("无此权限无法进行操作！");
					return;
				}
				if (string.IsNullOrEmpty(txtState.Text))
				{
					string msgText2 = "未检测到信息！";
					FrmConfirmDialog frmConfirmDialog2 = new FrmConfirmDialog();
					frmConfirmDialog2.SetInit(msgText2, isOnlyOneButton: false);
					frmConfirmDialog2.ShowDialog();
					return;
				}
				if (!txtState.Text.Equals("正常"))
				{
					string msgText3 = "该会员已停用！";
					FrmConfirmDialog frmConfirmDialog3 = new FrmConfirmDialog();
					frmConfirmDialog3.SetInit(msgText3, isOnlyOneButton: false);
					frmConfirmDialog3.ShowDialog();
					return;
				}
				CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = false;
				// The points form receives the loaded member object. A refresh follows only if
				// CurVipCardNum.isSuccess is true afterwards.
				FrmMemberPointAdjust frmMemberPointAdjust = new FrmMemberPointAdjust(txtCode.Text, txtName.Text, txtScore.Text, _posMember);
				frmMemberPointAdjust.ShowDialog();
				if (!string.IsNullOrEmpty(txtCode.Text) && CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess)
				{
					ReRreshMsg();
				}
				CurrUserLogin.CurrReadAllOpt.CurVipCardNum.isSuccess = false;
			}
			catch (Exception ex)
			{
				WXLog.Error("点击了【积分调整】按钮后发生异常", ex);
			}
		}

		/// <summary>
		/// Reissues a card. It asks for the new card number, binds it to the loaded member with
		/// HandleExistAndUserCardVip, and on success deletes the old card through DeleCard and
		/// clears the screen. Cancelling CardNoPutIn does nothing.
		/// </summary>
		private void metroButton6_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtCode.Text))
			{
				string msgText = "请读卡后操作！";
				FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
				frmConfirmDialog.SetInit(msgText, isOnlyOneButton: false);
				frmConfirmDialog.ShowDialog();
			}
			else
			{
				try
				{
					if (string.IsNullOrEmpty(txtState.Text))
					{
						string msgText2 = "未检测到信息！";
						FrmConfirmDialog frmConfirmDialog2 = new FrmConfirmDialog();
						frmConfirmDialog2.SetInit(msgText2, isOnlyOneButton: false);
						frmConfirmDialog2.ShowDialog();
						return;
					}
					if (!txtState.Text.Equals("正常"))
					{
						string msgText3 = "该会员已停用！";
						FrmConfirmDialog frmConfirmDialog3 = new FrmConfirmDialog();
						frmConfirmDialog3.SetInit(msgText3, isOnlyOneButton: false);
						frmConfirmDialog3.ShowDialog();
						return;
					}
					WXLog.Debug("点击了【挂失补办】按钮");
					string text = "";
					CardNoPutIn cardNoPutIn = new CardNoPutIn();
					if (cardNoPutIn.ShowDialog() == DialogResult.OK)
					{
						text = cardNoPutIn.Tag.ToString();
						// The new card is bound before the old idcode is deleted, so a failed bind
						// leaves the old card untouched.
						bool flag = HandleExistAndUserCardVip(_posMember, text);
						string msgText4 = "补卡成功！";
						if (!flag)
						{
							msgText4 = "补卡失败！";
						}
						else
						{
							// Clearing txtCode does not touch _posMember, so the DeleCard call
							// below still sends the replaced card's idcode.
							txtCode.Text = "";
							PosApi.DeleCard(_posMember.idcode, CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
							ClearData();
						}
						FrmConfirmDialog frmConfirmDialog4 = new FrmConfirmDialog();
						frmConfirmDialog4.SetInit(msgText4, isOnlyOneButton: false);
						frmConfirmDialog4.ShowDialog();
					}
				}
				catch (Exception ex)
				{
					WXLog.Error("点击了【挂失补办】按钮后发生异常", ex);
				}
			}
			txtCode.Focus();
		}

		/// <summary>
		/// Opens the report with Tag "chuzhi" and runs no state check, so it opens even with
		/// nothing loaded. Card text with no member found passes "0", because _posMember.id is then
		/// 0.
		/// </summary>
		private void metroButton5_Click(object sender, EventArgs e)
		{
			FrmReportData frmReportData = new FrmReportData();
			frmReportData.Tag = "chuzhi";
			// With no card number the report opens with an empty id; otherwise it is filtered to
			// the loaded member's id.
			if (string.IsNullOrEmpty(txtCode.Text))
			{
				frmReportData.SetInit("");
			}
			else
			{
				frmReportData.SetInit(_posMember.id.ToString());
			}
			frmReportData.ShowDialog();
			txtCode.Focus();
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Every dialog key goes to the shortcut handler, and base.ProcessDialogKey is never
			// called. Returning false leaves the key unhandled.
			KeyEventArgs e = new KeyEventArgs(keyData);
			return FrmMemberManage_KeyDown(null, e);
		}

		/// <summary>
		/// Enter in the card box arms the same delayed read as the button, then selects the text so
		/// the next input replaces it.
		/// </summary>
		private void txtCode_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				btnReadCard_Click(btnReadCard, EventArgs.Empty);
				txtCode.SelectAll();
			}
		}

		/// <summary>
		/// Binds card sInPut to posmember.id through PosApi.InitUserCard, using the logged-in
		/// AuthCard and SecretKey, and returns true only when Result is SUCCESS. metroButton6_Click
		/// calls it after its state checks have confirmed a loaded member.
		/// </summary>
		public bool HandleExistAndUserCardVip(PosMember posmember, string sInPut)
		{
			try
			{
				string json = PosApi.InitUserCard(sInPut, CurrUserLogin.AuthCard, posmember.id.ToString(), CurrUserLogin.SecretKey);
				JObject jObject = PosApi.JsonToJobject(json);
				// A missing Result casts to null, which is not SUCCESS, so it also shows the
				// failure dialog with whatever Message holds.
				string text = (string)jObject["Result"];
				if (text != "SUCCESS")
				{
					// A non-SUCCESS result shows the server's Message. An exception returns false
					// with no dialog.
					string message = (string)jObject["Message"];
					FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
					frmConfirmDialog.SetInit("会员卡初始失败:" + message, isOnlyOneButton: false);
					frmConfirmDialog.ShowDialog();
					return false;
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void timer2_Tick(object sender, EventArgs e)
		{
			CountNum--;
			// CountNum starts at 0 and goes negative after passing 0. The screen clears only when
			// it reaches exactly 0, so at most once per successful lookup.
			if (CountNum == 0)
			{
				// Clearing txtCode fires txtCode_TextChanged, which already runs ClearData when
				// the text changes. The lines after that leave the previews holding empty lists
				// rather than null.
				txtCode.Text = "";
				txtName.Text = "";
				txtSex.Text = "";
				txtStore.Text = "";
				txtDipost.Text = "";
				txtScore.Text = "";
				txtState.Text = "";
				txtStyle.Text = "";
				printPreview1.ps = new List<PosPrintSize>();
				printPreview2.ps = new List<PosPrintSize>();
				// With _posMember reset, later actions that read its id, such as the report
				// button, see 0. vipPwd and metroButton4.Tag are left as they were.
				_posMember = new PosMember();
			}
		}

		/// <summary>
		/// Matches a key against four configurable shortcuts from CurrUserLogin.shortCutList() and
		/// three fixed keypad keys, calling the matching button handler for each hit. A shortcut
		/// without IsBaseKey matches on KeyValue alone. One with IsBaseKey needs Modifiers to equal
		/// BaseKey exactly, so a Control base key matches Control alone and not Control with Shift.
		/// </summary>
		private bool FrmMemberManage_KeyDown(object sender, KeyEventArgs e)
		{
			bool result = false;
			// flag is true with no modifier or with a combination of modifiers. Alt, Shift or
			// Control alone disable the fixed keys and the shortcuts that have no base key.
			bool flag = e.Modifiers != Keys.Alt && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control;
			if ((CurrUserLogin.shortCutList().kawuxinzenghuiyuanShortCut.KeyValue == e.KeyValue && flag && !CurrUserLogin.shortCutList().kawuxinzenghuiyuanShortCut.IsBaseKey) || (CurrUserLogin.shortCutList().kawuxinzenghuiyuanShortCut.IsBaseKey && e.Modifiers == CurrUserLogin.shortCutList().kawuxinzenghuiyuanShortCut.BaseKey && CurrUserLogin.shortCutList().kawuxinzenghuiyuanShortCut.KeyValue == e.KeyValue))
			{
				btnNewMember_Click(btnNewMember, EventArgs.Empty);
				result = true;
			}
			if ((CurrUserLogin.shortCutList().kawuhuiyuantingyongShortCut.KeyValue == e.KeyValue && flag && !CurrUserLogin.shortCutList().kawuhuiyuantingyongShortCut.IsBaseKey) || (CurrUserLogin.shortCutList().kawuhuiyuantingyongShortCut.IsBaseKey && e.Modifiers == CurrUserLogin.shortCutList().kawuhuiyuantingyongShortCut.BaseKey && CurrUserLogin.shortCutList().kawuhuiyuantingyongShortCut.KeyValue == e.KeyValue))
			{
				metroButton4_Click(metroButton4, EventArgs.Empty);
				result = true;
			}
			if ((CurrUserLogin.shortCutList().kawujifentiaozhengShortCut.KeyValue == e.KeyValue && flag && !CurrUserLogin.shortCutList().kawujifentiaozhengShortCut.IsBaseKey) || (CurrUserLogin.shortCutList().kawujifentiaozhengShortCut.IsBaseKey && e.Modifiers == CurrUserLogin.shortCutList().kawujifentiaozhengShortCut.BaseKey && CurrUserLogin.shortCutList().kawujifentiaozhengShortCut.KeyValue == e.KeyValue))
			{
				metroButton7_Click(metroButton7, EventArgs.Empty);
				result = true;
			}
			if ((CurrUserLogin.shortCutList().kawuchuzhichaxunShortCut.KeyValue == e.KeyValue && flag && !CurrUserLogin.shortCutList().kawuchuzhichaxunShortCut.IsBaseKey) || (CurrUserLogin.shortCutList().kawuchuzhichaxunShortCut.IsBaseKey && e.Modifiers == CurrUserLogin.shortCutList().kawuchuzhichaxunShortCut.BaseKey && CurrUserLogin.shortCutList().kawuchuzhichaxunShortCut.KeyValue == e.KeyValue))
			{
				metroButton5_Click(metroButton5, EventArgs.Empty);
				result = true;
			}
			// Keys 111, 107 and 109 are the numeric keypad's Divide, Add and Subtract. Several
			// handlers can run for one key press if shortcuts overlap.
			if (flag && e.KeyValue == 111)
			{
				btnReadCard_Click(btnReadCard, EventArgs.Empty);
				result = true;
			}
			if (flag && e.KeyValue == 107)
			{
				metroButton2_Click(metroButton2, EventArgs.Empty);
				result = true;
			}
			if (flag && e.KeyValue == 109)
			{
				metroButton3_Click(metroButton3, EventArgs.Empty);
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Only an empty box clears the fields. Typing a different number leaves the old member
		/// shown, and _posMember unchanged, until the next lookup.
		/// </summary>
		private void txtCode_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtCode.Text))
			{
				ClearData();
			}
		}

		/// <summary>
		/// Blanks every detail field and both previews, turns the previews white and refocuses
		/// txtCode. It leaves txtCode, _posMember, vipPwd and metroButton4 alone; GetNo resets the
		/// member and the button caption itself.
		/// </summary>
		private void ClearData()
		{
			txtName.Text = "";
			txtSex.Text = "";
			txtStore.Text = "";
			txtDipost.Text = "";
			txtScore.Text = "";
			txtState.Text = "";
			txtStyle.Text = "";
			printPreview1.ps = null;
			printPreview2.ps = null;
			txtCode.Focus();
			printPreview1.BackColor = Color.White;
			printPreview2.BackColor = Color.White;
		}

		/// <summary>
		/// Disposes the designer container, which also disposes timer1 and timer2, before the base
		/// control is disposed.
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
		/// Designer layout. AllPanel holds topPanel (Top, 78 high) and bottomPanel (Fill).
		/// bottomPanel holds leftParent (Left) and rightPanel (Fill), and rightPanel stacks
		/// metroPanel1 (Top) over metroPanel2 (Fill). The labels, detail boxes and buttons sit in
		/// leftPanel at fixed points, and txtCode is the only box not set ReadOnly. It also wires
		/// every handler and sets the timers, timer1 at 500 ms and timer2 enabled at 1000 ms.
		/// FrmMemberManage_Load later replaces several of these sizes and positions.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.AllPanel = new MetroFramework.Controls.MetroPanel();
			this.bottomPanel = new MetroFramework.Controls.MetroPanel();
			this.rightPanel = new MetroFramework.Controls.MetroPanel();
			this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
			this.printPreview2 = new belbebex.wpos.App.Components.PosConfig.View.PrintPreview();
			this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
			this.printPreview1 = new belbebex.wpos.App.Components.PosConfig.View.PrintPreview();
			this.leftParent = new MetroFramework.Controls.MetroPanel();
			this.leftPanel = new MetroFramework.Controls.MetroPanel();
			this.metroButton5 = new MetroFramework.Controls.MetroButton();
			this.metroButton6 = new MetroFramework.Controls.MetroButton();
			this.metroButton7 = new MetroFramework.Controls.MetroButton();
			this.metroButton4 = new MetroFramework.Controls.MetroButton();
			this.metroButton3 = new MetroFramework.Controls.MetroButton();
			this.metroButton2 = new MetroFramework.Controls.MetroButton();
			this.btnReadCard = new MetroFramework.Controls.MetroButton();
			this.txtName = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroLabel9 = new MetroFramework.Controls.MetroLabel();
			this.txtSex = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroLabel8 = new MetroFramework.Controls.MetroLabel();
			this.txtStore = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroLabel7 = new MetroFramework.Controls.MetroLabel();
			this.txtDipost = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
			this.txtScore = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
			this.txtState = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
			this.txtStyle = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
			this.txtCode = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
			this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
			this.topPanel = new MetroFramework.Controls.MetroPanel();
			this.btnNewMember = new MetroFramework.Controls.MetroButton();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.AllPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.rightPanel.SuspendLayout();
			this.metroPanel2.SuspendLayout();
			this.metroPanel1.SuspendLayout();
			this.leftParent.SuspendLayout();
			this.leftPanel.SuspendLayout();
			this.topPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// AllPanel
			// 
			this.AllPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
			this.AllPanel.Controls.Add(this.bottomPanel);
			this.AllPanel.Controls.Add(this.topPanel);
			this.AllPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AllPanel.HorizontalScrollbarBarColor = true;
			this.AllPanel.HorizontalScrollbarHighlightOnWheel = false;
			this.AllPanel.HorizontalScrollbarSize = 10;
			this.AllPanel.Location = new System.Drawing.Point(0, 0);
			this.AllPanel.Name = "AllPanel";
			this.AllPanel.Size = new System.Drawing.Size(1018, 730);
			this.AllPanel.TabIndex = 4;
			this.AllPanel.VerticalScrollbarBarColor = true;
			this.AllPanel.VerticalScrollbarHighlightOnWheel = false;
			this.AllPanel.VerticalScrollbarSize = 10;
			// 
			// bottomPanel
			// 
			this.bottomPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
			this.bottomPanel.Controls.Add(this.rightPanel);
			this.bottomPanel.Controls.Add(this.leftParent);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomPanel.HorizontalScrollbarBarColor = true;
			this.bottomPanel.HorizontalScrollbarHighlightOnWheel = false;
			this.bottomPanel.HorizontalScrollbarSize = 10;
			this.bottomPanel.Location = new System.Drawing.Point(0, 78);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1018, 652);
			this.bottomPanel.TabIndex = 6;
			this.bottomPanel.VerticalScrollbarBarColor = true;
			this.bottomPanel.VerticalScrollbarHighlightOnWheel = false;
			this.bottomPanel.VerticalScrollbarSize = 10;
			// 
			// rightPanel
			// 
			this.rightPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
			this.rightPanel.Controls.Add(this.metroPanel2);
			this.rightPanel.Controls.Add(this.metroPanel1);
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightPanel.HorizontalScrollbarBarColor = true;
			this.rightPanel.HorizontalScrollbarHighlightOnWheel = false;
			this.rightPanel.HorizontalScrollbarSize = 10;
			this.rightPanel.Location = new System.Drawing.Point(564, 0);
			this.rightPanel.Name = "rightPanel";
			this.rightPanel.Size = new System.Drawing.Size(454, 652);
			this.rightPanel.TabIndex = 10;
			this.rightPanel.VerticalScrollbarBarColor = true;
			this.rightPanel.VerticalScrollbarHighlightOnWheel = false;
			this.rightPanel.VerticalScrollbarSize = 10;
			// 
			// metroPanel2
			// 
			this.metroPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
			this.metroPanel2.Controls.Add(this.printPreview2);
			this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.metroPanel2.HorizontalScrollbarBarColor = true;
			this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel2.HorizontalScrollbarSize = 10;
			this.metroPanel2.Location = new System.Drawing.Point(0, 314);
			this.metroPanel2.Name = "metroPanel2";
			this.metroPanel2.Size = new System.Drawing.Size(454, 338);
			this.metroPanel2.TabIndex = 12;
			this.metroPanel2.VerticalScrollbarBarColor = true;
			this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel2.VerticalScrollbarSize = 10;
			// 
			// printPreview2
			// 
			this.printPreview2.Location = new System.Drawing.Point(117, 0);
			this.printPreview2.Name = "printPreview2";
			this.printPreview2.ps = null;
			this.printPreview2.Size = new System.Drawing.Size(220, 240);
			this.printPreview2.TabIndex = 5;
			// 
			// metroPanel1
			// 
			this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
			this.metroPanel1.Controls.Add(this.printPreview1);
			this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.metroPanel1.HorizontalScrollbarBarColor = true;
			this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel1.HorizontalScrollbarSize = 10;
			this.metroPanel1.Location = new System.Drawing.Point(0, 0);
			this.metroPanel1.Name = "metroPanel1";
			this.metroPanel1.Size = new System.Drawing.Size(454, 314);
			this.metroPanel1.TabIndex = 11;
			this.metroPanel1.VerticalScrollbarBarColor = true;
			this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel1.VerticalScrollbarSize = 10;
			// 
			// printPreview1
			// 
			this.printPreview1.Location = new System.Drawing.Point(117, 71);
			this.printPreview1.Name = "printPreview1";
			this.printPreview1.ps = null;
			this.printPreview1.Size = new System.Drawing.Size(220, 240);
			this.printPreview1.TabIndex = 4;
			// 
			// leftParent
			// 
			this.leftParent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
			this.leftParent.Controls.Add(this.leftPanel);
			this.leftParent.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftParent.HorizontalScrollbarBarColor = true;
			this.leftParent.HorizontalScrollbarHighlightOnWheel = false;
			this.leftParent.HorizontalScrollbarSize = 10;
			this.leftParent.Location = new System.Drawing.Point(0, 0);
			this.leftParent.Name = "leftParent";
			this.leftParent.Size = new System.Drawing.Size(564, 652);
			this.leftParent.TabIndex = 9;
			this.leftParent.VerticalScrollbarBarColor = true;
			this.leftParent.VerticalScrollbarHighlightOnWheel = false;
			this.leftParent.VerticalScrollbarSize = 10;
			// 
			// leftPanel
			// 
			this.leftPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
			this.leftPanel.Controls.Add(this.metroButton5);
			this.leftPanel.Controls.Add(this.metroButton6);
			this.leftPanel.Controls.Add(this.metroButton7);
			this.leftPanel.Controls.Add(this.metroButton4);
			this.leftPanel.Controls.Add(this.metroButton3);
			this.leftPanel.Controls.Add(this.metroButton2);
			this.leftPanel.Controls.Add(this.btnReadCard);
			this.leftPanel.Controls.Add(this.txtName);
			this.leftPanel.Controls.Add(this.metroLabel9);
			this.leftPanel.Controls.Add(this.txtSex);
			this.leftPanel.Controls.Add(this.metroLabel8);
			this.leftPanel.Controls.Add(this.txtStore);
			this.leftPanel.Controls.Add(this.metroLabel7);
			this.leftPanel.Controls.Add(this.txtDipost);
			this.leftPanel.Controls.Add(this.metroLabel6);
			this.leftPanel.Controls.Add(this.txtScore);
			this.leftPanel.Controls.Add(this.metroLabel5);
			this.leftPanel.Controls.Add(this.txtState);
			this.leftPanel.Controls.Add(this.metroLabel4);
			this.leftPanel.Controls.Add(this.txtStyle);
			this.leftPanel.Controls.Add(this.metroLabel3);
			this.leftPanel.Controls.Add(this.txtCode);
			this.leftPanel.Controls.Add(this.metroLabel1);
			this.leftPanel.HorizontalScrollbarBarColor = true;
			this.leftPanel.HorizontalScrollbarHighlightOnWheel = false;
			this.leftPanel.HorizontalScrollbarSize = 10;
			this.leftPanel.Location = new System.Drawing.Point(32, 23);
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Size = new System.Drawing.Size(514, 616);
			this.leftPanel.TabIndex = 7;
			this.leftPanel.VerticalScrollbarBarColor = true;
			this.leftPanel.VerticalScrollbarHighlightOnWheel = false;
			this.leftPanel.VerticalScrollbarSize = 10;
			// 
			// metroButton5
			// 
			this.metroButton5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroButton5.BackgroundImageDown = null;
			this.metroButton5.BackgroundImageUp = null;
			this.metroButton5.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.metroButton5.FontSize = MetroFramework.MetroButtonSize.Small;
			this.metroButton5.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.metroButton5.ForeColor = System.Drawing.Color.White;
			this.metroButton5.IsChecked = false;
			this.metroButton5.IsShowBottomLine = false;
			this.metroButton5.Location = new System.Drawing.Point(365, 557);
			this.metroButton5.Name = "metroButton5";
			this.metroButton5.Size = new System.Drawing.Size(107, 32);
			this.metroButton5.TabIndex = 33;
			this.metroButton5.Text = "储值查询";
			this.metroButton5.UseCustomBackColor = true;
			this.metroButton5.UseCustomForeColor = true;
			this.metroButton5.UseSelectable = true;
			this.metroButton5.Click += new System.EventHandler(this.metroButton5_Click);
			// 
			// metroButton6
			// 
			this.metroButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroButton6.BackgroundImageDown = null;
			this.metroButton6.BackgroundImageUp = null;
			this.metroButton6.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.metroButton6.FontSize = MetroFramework.MetroButtonSize.Small;
			this.metroButton6.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.metroButton6.ForeColor = System.Drawing.Color.White;
			this.metroButton6.IsChecked = false;
			this.metroButton6.IsShowBottomLine = false;
			this.metroButton6.Location = new System.Drawing.Point(194, 557);
			this.metroButton6.Name = "metroButton6";
			this.metroButton6.Size = new System.Drawing.Size(107, 32);
			this.metroButton6.TabIndex = 32;
			this.metroButton6.Text = "挂失补办";
			this.metroButton6.UseCustomBackColor = true;
			this.metroButton6.UseCustomForeColor = true;
			this.metroButton6.UseSelectable = true;
			this.metroButton6.Click += new System.EventHandler(this.metroButton6_Click);
			// 
			// metroButton7
			// 
			this.metroButton7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroButton7.BackgroundImageDown = null;
			this.metroButton7.BackgroundImageUp = null;
			this.metroButton7.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.metroButton7.FontSize = MetroFramework.MetroButtonSize.Small;
			this.metroButton7.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.metroButton7.ForeColor = System.Drawing.Color.White;
			this.metroButton7.IsChecked = false;
			this.metroButton7.IsShowBottomLine = false;
			this.metroButton7.Location = new System.Drawing.Point(32, 557);
			this.metroButton7.Name = "metroButton7";
			this.metroButton7.Size = new System.Drawing.Size(107, 32);
			this.metroButton7.TabIndex = 31;
			this.metroButton7.Text = "积分调整";
			this.metroButton7.UseCustomBackColor = true;
			this.metroButton7.UseCustomForeColor = true;
			this.metroButton7.UseSelectable = true;
			this.metroButton7.Click += new System.EventHandler(this.metroButton7_Click);
			// 
			// metroButton4
			// 
			this.metroButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroButton4.BackgroundImageDown = null;
			this.metroButton4.BackgroundImageUp = null;
			this.metroButton4.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.metroButton4.FontSize = MetroFramework.MetroButtonSize.Small;
			this.metroButton4.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.metroButton4.ForeColor = System.Drawing.Color.White;
			this.metroButton4.IsChecked = false;
			this.metroButton4.IsShowBottomLine = false;
			this.metroButton4.Location = new System.Drawing.Point(365, 495);
			this.metroButton4.Name = "metroButton4";
			this.metroButton4.Size = new System.Drawing.Size(107, 32);
			this.metroButton4.TabIndex = 30;
			this.metroButton4.Text = "会员停用";
			this.metroButton4.UseCustomBackColor = true;
			this.metroButton4.UseCustomForeColor = true;
			this.metroButton4.UseSelectable = true;
			this.metroButton4.Click += new System.EventHandler(this.metroButton4_Click);
			// 
			// metroButton3
			// 
			this.metroButton3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroButton3.BackgroundImageDown = null;
			this.metroButton3.BackgroundImageUp = null;
			this.metroButton3.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.metroButton3.FontSize = MetroFramework.MetroButtonSize.Small;
			this.metroButton3.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.metroButton3.ForeColor = System.Drawing.Color.White;
			this.metroButton3.IsChecked = false;
			this.metroButton3.IsShowBottomLine = false;
			this.metroButton3.Location = new System.Drawing.Point(194, 495);
			this.metroButton3.Name = "metroButton3";
			this.metroButton3.Size = new System.Drawing.Size(107, 32);
			this.metroButton3.TabIndex = 29;
			this.metroButton3.Text = "退卡";
			this.metroButton3.UseCustomBackColor = true;
			this.metroButton3.UseCustomForeColor = true;
			this.metroButton3.UseSelectable = true;
			this.metroButton3.Click += new System.EventHandler(this.metroButton3_Click);
			// 
			// metroButton2
			// 
			this.metroButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroButton2.BackgroundImageDown = null;
			this.metroButton2.BackgroundImageUp = null;
			this.metroButton2.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.metroButton2.FontSize = MetroFramework.MetroButtonSize.Small;
			this.metroButton2.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.metroButton2.ForeColor = System.Drawing.Color.White;
			this.metroButton2.IsChecked = false;
			this.metroButton2.IsShowBottomLine = false;
			this.metroButton2.Location = new System.Drawing.Point(32, 495);
			this.metroButton2.Name = "metroButton2";
			this.metroButton2.Size = new System.Drawing.Size(107, 32);
			this.metroButton2.TabIndex = 28;
			this.metroButton2.Text = "充值";
			this.metroButton2.UseCustomBackColor = true;
			this.metroButton2.UseCustomForeColor = true;
			this.metroButton2.UseSelectable = true;
			this.metroButton2.Click += new System.EventHandler(this.metroButton2_Click);
			// 
			// btnReadCard
			// 
			this.btnReadCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.btnReadCard.BackgroundImageDown = null;
			this.btnReadCard.BackgroundImageUp = null;
			this.btnReadCard.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.btnReadCard.FontSize = MetroFramework.MetroButtonSize.Small;
			this.btnReadCard.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.btnReadCard.ForeColor = System.Drawing.Color.White;
			this.btnReadCard.IsChecked = false;
			this.btnReadCard.IsShowBottomLine = false;
			this.btnReadCard.Location = new System.Drawing.Point(398, 25);
			this.btnReadCard.Name = "btnReadCard";
			this.btnReadCard.Size = new System.Drawing.Size(107, 32);
			this.btnReadCard.TabIndex = 26;
			this.btnReadCard.Text = "读卡";
			this.btnReadCard.UseCustomBackColor = true;
			this.btnReadCard.UseCustomForeColor = true;
			this.btnReadCard.UseSelectable = true;
			this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
			// 
			// txtName
			// 
			this.txtName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.txtName.FontSize = MetroFramework.MetroTextBoxSize.Large;
			this.txtName.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtName.IsShowBorder = true;
			this.txtName.Lines = new string[0];
			this.txtName.Location = new System.Drawing.Point(157, 75);
			this.txtName.MaxLength = 32767;
			this.txtName.Name = "txtName";
			this.txtName.PasswordChar = '\0';
			this.txtName.ReadOnly = true;
			this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtName.SelectedText = "";
			this.txtName.SelectionLength = 0;
			this.txtName.SelectionStart = 0;
			this.txtName.Size = new System.Drawing.Size(225, 32);
			this.txtName.TabIndex = 2;
			this.txtName.UseCustomBackColor = true;
			this.txtName.UseCustomForeColor = true;
			this.txtName.UseSelectable = true;
			// 
			// metroLabel9
			// 
			this.metroLabel9.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
			this.metroLabel9.FontSize = MetroFramework.MetroLabelSize.Small;
			this.metroLabel9.FontWeight = MetroFramework.MetroLabelWeight.Light;
			this.metroLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroLabel9.Location = new System.Drawing.Point(32, 75);
			this.metroLabel9.Name = "metroLabel9";
			this.metroLabel9.Size = new System.Drawing.Size(102, 32);
			this.metroLabel9.TabIndex = 24;
			this.metroLabel9.Text = "会员姓名:";
			this.metroLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.metroLabel9.UseCustomBackColor = true;
			this.metroLabel9.UseCustomForeColor = true;
			// 
			// txtSex
			// 
			this.txtSex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.txtSex.FontSize = MetroFramework.MetroTextBoxSize.Large;
			this.txtSex.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtSex.IsShowBorder = true;
			this.txtSex.Lines = new string[0];
			this.txtSex.Location = new System.Drawing.Point(157, 125);
			this.txtSex.MaxLength = 32767;
			this.txtSex.Name = "txtSex";
			this.txtSex.PasswordChar = '\0';
			this.txtSex.ReadOnly = true;
			this.txtSex.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtSex.SelectedText = "";
			this.txtSex.SelectionLength = 0;
			this.txtSex.SelectionStart = 0;
			this.txtSex.Size = new System.Drawing.Size(225, 32);
			this.txtSex.TabIndex = 3;
			this.txtSex.UseCustomBackColor = true;
			this.txtSex.UseCustomForeColor = true;
			this.txtSex.UseSelectable = true;
			// 
			// metroLabel8
			// 
			this.metroLabel8.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
			this.metroLabel8.FontSize = MetroFramework.MetroLabelSize.Small;
			this.metroLabel8.FontWeight = MetroFramework.MetroLabelWeight.Light;
			this.metroLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroLabel8.Location = new System.Drawing.Point(32, 125);
			this.metroLabel8.Name = "metroLabel8";
			this.metroLabel8.Size = new System.Drawing.Size(102, 32);
			this.metroLabel8.TabIndex = 22;
			this.metroLabel8.Text = "性别:";
			this.metroLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.metroLabel8.UseCustomBackColor = true;
			this.metroLabel8.UseCustomForeColor = true;
			// 
			// txtStore
			// 
			this.txtStore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.txtStore.FontSize = MetroFramework.MetroTextBoxSize.Large;
			this.txtStore.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtStore.IsShowBorder = true;
			this.txtStore.Lines = new string[0];
			this.txtStore.Location = new System.Drawing.Point(157, 175);
			this.txtStore.MaxLength = 32767;
			this.txtStore.Name = "txtStore";
			this.txtStore.PasswordChar = '\0';
			this.txtStore.ReadOnly = true;
			this.txtStore.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtStore.SelectedText = "";
			this.txtStore.SelectionLength = 0;
			this.txtStore.SelectionStart = 0;
			this.txtStore.Size = new System.Drawing.Size(225, 32);
			this.txtStore.TabIndex = 4;
			this.txtStore.UseCustomBackColor = true;
			this.txtStore.UseCustomForeColor = true;
			this.txtStore.UseSelectable = true;
			// 
			// metroLabel7
			// 
			this.metroLabel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
			this.metroLabel7.FontSize = MetroFramework.MetroLabelSize.Small;
			this.metroLabel7.FontWeight = MetroFramework.MetroLabelWeight.Light;
			this.metroLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroLabel7.Location = new System.Drawing.Point(32, 175);
			this.metroLabel7.Name = "metroLabel7";
			this.metroLabel7.Size = new System.Drawing.Size(102, 32);
			this.metroLabel7.TabIndex = 20;
			this.metroLabel7.Text = "当前余额:";
			this.metroLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.metroLabel7.UseCustomBackColor = true;
			this.metroLabel7.UseCustomForeColor = true;
			// 
			// txtDipost
			// 
			this.txtDipost.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.txtDipost.FontSize = MetroFramework.MetroTextBoxSize.Large;
			this.txtDipost.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtDipost.IsShowBorder = true;
			this.txtDipost.Lines = new string[0];
			this.txtDipost.Location = new System.Drawing.Point(157, 225);
			this.txtDipost.MaxLength = 32767;
			this.txtDipost.Name = "txtDipost";
			this.txtDipost.PasswordChar = '\0';
			this.txtDipost.ReadOnly = true;
			this.txtDipost.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtDipost.SelectedText = "";
			this.txtDipost.SelectionLength = 0;
			this.txtDipost.SelectionStart = 0;
			this.txtDipost.Size = new System.Drawing.Size(225, 32);
			this.txtDipost.TabIndex = 5;
			this.txtDipost.UseCustomBackColor = true;
			this.txtDipost.UseCustomForeColor = true;
			this.txtDipost.UseSelectable = true;
			// 
			// metroLabel6
			// 
			this.metroLabel6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
			this.metroLabel6.FontSize = MetroFramework.MetroLabelSize.Small;
			this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Light;
			this.metroLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroLabel6.Location = new System.Drawing.Point(32, 225);
			this.metroLabel6.Name = "metroLabel6";
			this.metroLabel6.Size = new System.Drawing.Size(102, 32);
			this.metroLabel6.TabIndex = 18;
			this.metroLabel6.Text = "冻结押金:";
			this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.metroLabel6.UseCustomBackColor = true;
			this.metroLabel6.UseCustomForeColor = true;
			// 
			// txtScore
			// 
			this.txtScore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.txtScore.FontSize = MetroFramework.MetroTextBoxSize.Large;
			this.txtScore.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtScore.IsShowBorder = true;
			this.txtScore.Lines = new string[0];
			this.txtScore.Location = new System.Drawing.Point(157, 275);
			this.txtScore.MaxLength = 32767;
			this.txtScore.Name = "txtScore";
			this.txtScore.PasswordChar = '\0';
			this.txtScore.ReadOnly = true;
			this.txtScore.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtScore.SelectedText = "";
			this.txtScore.SelectionLength = 0;
			this.txtScore.SelectionStart = 0;
			this.txtScore.Size = new System.Drawing.Size(225, 32);
			this.txtScore.TabIndex = 6;
			this.txtScore.UseCustomBackColor = true;
			this.txtScore.UseCustomForeColor = true;
			this.txtScore.UseSelectable = true;
			// 
			// metroLabel5
			// 
			this.metroLabel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
			this.metroLabel5.FontSize = MetroFramework.MetroLabelSize.Small;
			this.metroLabel5.FontWeight = MetroFramework.MetroLabelWeight.Light;
			this.metroLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroLabel5.Location = new System.Drawing.Point(32, 275);
			this.metroLabel5.Name = "metroLabel5";
			this.metroLabel5.Size = new System.Drawing.Size(102, 32);
			this.metroLabel5.TabIndex = 16;
			this.metroLabel5.Text = "当前积分:";
			this.metroLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.metroLabel5.UseCustomBackColor = true;
			this.metroLabel5.UseCustomForeColor = true;
			// 
			// txtState
			// 
			this.txtState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.txtState.FontSize = MetroFramework.MetroTextBoxSize.Large;
			this.txtState.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtState.IsShowBorder = true;
			this.txtState.Lines = new string[0];
			this.txtState.Location = new System.Drawing.Point(157, 325);
			this.txtState.MaxLength = 32767;
			this.txtState.Name = "txtState";
			this.txtState.PasswordChar = '\0';
			this.txtState.ReadOnly = true;
			this.txtState.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtState.SelectedText = "";
			this.txtState.SelectionLength = 0;
			this.txtState.SelectionStart = 0;
			this.txtState.Size = new System.Drawing.Size(225, 32);
			this.txtState.TabIndex = 7;
			this.txtState.UseCustomBackColor = true;
			this.txtState.UseCustomForeColor = true;
			this.txtState.UseSelectable = true;
			// 
			// metroLabel4
			// 
			this.metroLabel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
			this.metroLabel4.FontSize = MetroFramework.MetroLabelSize.Small;
			this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Light;
			this.metroLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroLabel4.Location = new System.Drawing.Point(32, 325);
			this.metroLabel4.Name = "metroLabel4";
			this.metroLabel4.Size = new System.Drawing.Size(102, 32);
			this.metroLabel4.TabIndex = 14;
			this.metroLabel4.Text = "会员状态:";
			this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.metroLabel4.UseCustomBackColor = true;
			this.metroLabel4.UseCustomForeColor = true;
			// 
			// txtStyle
			// 
			this.txtStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.txtStyle.FontSize = MetroFramework.MetroTextBoxSize.Large;
			this.txtStyle.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtStyle.IsShowBorder = true;
			this.txtStyle.Lines = new string[0];
			this.txtStyle.Location = new System.Drawing.Point(157, 375);
			this.txtStyle.MaxLength = 32767;
			this.txtStyle.Name = "txtStyle";
			this.txtStyle.PasswordChar = '\0';
			this.txtStyle.ReadOnly = true;
			this.txtStyle.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtStyle.SelectedText = "";
			this.txtStyle.SelectionLength = 0;
			this.txtStyle.SelectionStart = 0;
			this.txtStyle.Size = new System.Drawing.Size(225, 32);
			this.txtStyle.TabIndex = 8;
			this.txtStyle.UseCustomBackColor = true;
			this.txtStyle.UseCustomForeColor = true;
			this.txtStyle.UseSelectable = true;
			// 
			// metroLabel3
			// 
			this.metroLabel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
			this.metroLabel3.FontSize = MetroFramework.MetroLabelSize.Small;
			this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Light;
			this.metroLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroLabel3.Location = new System.Drawing.Point(32, 375);
			this.metroLabel3.Name = "metroLabel3";
			this.metroLabel3.Size = new System.Drawing.Size(102, 32);
			this.metroLabel3.TabIndex = 12;
			this.metroLabel3.Text = "会员类型:";
			this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.metroLabel3.UseCustomBackColor = true;
			this.metroLabel3.UseCustomForeColor = true;
			// 
			// txtCode
			// 
			this.txtCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.txtCode.FontSize = MetroFramework.MetroTextBoxSize.Large;
			this.txtCode.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtCode.IsShowBorder = true;
			this.txtCode.Lines = new string[0];
			this.txtCode.Location = new System.Drawing.Point(157, 25);
			this.txtCode.MaxLength = 32767;
			this.txtCode.Name = "txtCode";
			this.txtCode.PasswordChar = '\0';
			this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.txtCode.SelectedText = "";
			this.txtCode.SelectionLength = 0;
			this.txtCode.SelectionStart = 0;
			this.txtCode.Size = new System.Drawing.Size(225, 32);
			this.txtCode.TabIndex = 1;
			this.txtCode.UseCustomBackColor = true;
			this.txtCode.UseCustomForeColor = true;
			this.txtCode.UseSelectable = true;
			this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
			this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
			// 
			// metroLabel1
			// 
			this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
			this.metroLabel1.FontSize = MetroFramework.MetroLabelSize.Small;
			this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Light;
			this.metroLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.metroLabel1.Location = new System.Drawing.Point(32, 25);
			this.metroLabel1.Name = "metroLabel1";
			this.metroLabel1.Size = new System.Drawing.Size(102, 32);
			this.metroLabel1.TabIndex = 8;
			this.metroLabel1.Text = "会员卡号:";
			this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.metroLabel1.UseCustomBackColor = true;
			this.metroLabel1.UseCustomForeColor = true;
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
			this.topPanel.Controls.Add(this.btnNewMember);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.HorizontalScrollbarBarColor = true;
			this.topPanel.HorizontalScrollbarHighlightOnWheel = false;
			this.topPanel.HorizontalScrollbarSize = 10;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1018, 78);
			this.topPanel.TabIndex = 5;
			this.topPanel.VerticalScrollbarBarColor = true;
			this.topPanel.VerticalScrollbarHighlightOnWheel = false;
			this.topPanel.VerticalScrollbarSize = 10;
			// 
			// btnNewMember
			// 
			this.btnNewMember.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(128)))), ((int)(((byte)(4)))));
			this.btnNewMember.BackgroundImageDown = null;
			this.btnNewMember.BackgroundImageUp = null;
			this.btnNewMember.BottomLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
			this.btnNewMember.FontSize = MetroFramework.MetroButtonSize.Small;
			this.btnNewMember.FontWeight = MetroFramework.MetroButtonWeight.Light;
			this.btnNewMember.ForeColor = System.Drawing.Color.White;
			this.btnNewMember.IsChecked = false;
			this.btnNewMember.IsShowBottomLine = false;
			this.btnNewMember.Location = new System.Drawing.Point(40, 29);
			this.btnNewMember.Name = "btnNewMember";
			this.btnNewMember.Size = new System.Drawing.Size(124, 43);
			this.btnNewMember.TabIndex = 4;
			this.btnNewMember.Text = "新增会员";
			this.btnNewMember.UseCustomBackColor = true;
			this.btnNewMember.UseCustomForeColor = true;
			this.btnNewMember.UseSelectable = true;
			this.btnNewMember.Click += new System.EventHandler(this.btnNewMember_Click);
			// 
			// timer2
			// 
			this.timer2.Enabled = true;
			this.timer2.Interval = 1000;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// FrmMemberManage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.AllPanel);
			this.Name = "FrmMemberManage";
			this.Size = new System.Drawing.Size(1018, 730);
			this.Load += new System.EventHandler(this.FrmMemberManage_Load);
			this.AllPanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.rightPanel.ResumeLayout(false);
			this.metroPanel2.ResumeLayout(false);
			this.metroPanel1.ResumeLayout(false);
			this.leftParent.ResumeLayout(false);
			this.leftPanel.ResumeLayout(false);
			this.topPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
