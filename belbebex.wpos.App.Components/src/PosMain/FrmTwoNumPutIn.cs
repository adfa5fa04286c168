/*
 * A modal keypad dialog: in weight mode (_sign 0) it takes a weight typed by hand or read from a
 * configured scale and shows the amount at the unit price given to SetInit, and in price mode
 * (_sign 1) it shows a fixed value passed in Tag. SetInit must run before the form is shown. It
 * picks a reading path from BalanceType: native callbacks through DingJianPBX, a point-to-point
 * serial port feeding amm or amn, or the shared CurrReadAllOpt._sc port that showDataTimer opens
 * and that feeds sc_DataReceived. Every path writes txt.Text, and the flag _isNeedGet decides
 * which serial frames are taken. The weight goes back in Tag with DialogResult.OK, set on Enter or
 * by the auto-close checks, and FormClosing releases whichever port was opened.
 */
using MetroFramework.Controls;
using MetroFramework.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.ComSerialPort;
using belbebex.wpos.App.Components.PosKeyBoard;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.SystemSetting.SerialPortControll;
using belbebex.wpos.App.Components.SystemSetting.Weight;

namespace belbebex.wpos.App.Components.PosMain
{
	// Token: 0x020001A9 RID: 425
	public class FrmTwoNumPutIn : MetroForm
	{
		// Token: 0x060010C4 RID: 4292
		[DllImport("lf_pos_dll.dll", EntryPoint = "read_standard_stdcall", CallingConvention = CallingConvention.StdCall)]
		public static extern int read_standard_stdcall(IntPtr buf);

		// Token: 0x060010C5 RID: 4293 RVA: 0x000A40A1 File Offset: 0x000A22A1
		public FrmTwoNumPutIn()
		{
			this.InitializeComponent();
			this._sa = new DingJianPBX();
		}

		// Token: 0x060010C6 RID: 4294 RVA: 0x000A40C0 File Offset: 0x000A22C0
		public void SetInit(int sign, decimal prices)
		{
            // The clear key is relabelled "." and its handler types a decimal point into txt, so a
            // weight such as 1.25 can be keyed on the on-screen pad.
            this.keyCodeSaleNewView1.btnClear.Text = ".";
            this._sign = sign;
			this.dSalePrice = prices;
			this.txtMoney.IsShowBorder = true;
			// Under IsCatty every scale path below doubles its reading, e.g. 1.25 becomes 2.50;
			// the label is reassigned here for weight mode.
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty && this._sign == 0)
			{
				this.metroLabel1.Text = "重量：";
			}
			// Only this first branch checks Balance; when Balance is on with this type and _sign
			// is 1, none of the branches runs and showDataTimer is not started.
			if(CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖-PBX")
            {
				if (this._sign == 0)
				{
					// The delegates are kept in fields so they stay referenced for the life of the
					// form after being handed to __SetCallBackFunc; readings then arrive in
					// DisplayIS1Info. The port opens at a fixed 9600 baud, not BalanceBaud.
					this.sendorinfo = new DingJianPBX.SensorInfo(this.DisplaySensorInfo);
					DingJianPBX.__SetCallBackFunc("SENSORINFO", this.sendorinfo);
					this.is1Info= new DingJianPBX.IS1Info(this.DisplayIS1Info);
					DingJianPBX.__SetCallBackFunc("IS1INFO", this.is1Info);
					DingJianPBX.__Open(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort, 9600);
					this.Text = "称重确认";
					this.keyCodeSaleNewView1.BtnUndefined.Text = "称重";
					this.txt.IsNumonly = true;
					this.txt.Focus();
				}
			}else if (this._sign == 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "建宇秤")
			{
				// This type and the next use their own point-to-point port built from BalancePort
				// and BalanceBaud (8 data bits, no parity, one stop bit); frames arrive through
				// ReviceMsg, and the handler sets both txt and txtMoney, which is why
				// txt_TextChanged returns early for these two types.
				mPointAndPointSerialPort = SerialPortEngineFactory.CreatePointAndPointSerialPort(new SerialPortParameterInfo
				{
					ConName = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort,
					Baudrate = Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud),
					ParityBit = Parity.None,
					StopBit = StopBits.One,
					DataBit = 8
				});
				// The two handlers differ in where they slice the weight: amm reads characters 4
				// to 9, amn characters 7 to 13.
				mPointAndPointSerialPort.Protocol = 20U;
				mPointAndPointSerialPort.ReviceMsg += this.amm;
				mPointAndPointSerialPort.Initialize();
				this.Text = "称重确认";
				this.keyCodeSaleNewView1.BtnUndefined.Text = "称重";
				this.txt.IsNumonly = true;
				this.txt.Focus();
				this.LongFeiTimer.Enabled = true;
			}
			else if (this._sign == 0 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "麟攞称")
			{
				mPointAndPointSerialPort = SerialPortEngineFactory.CreatePointAndPointSerialPort(new SerialPortParameterInfo
				{
					ConName = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort,
					Baudrate = Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud),
					ParityBit = Parity.None,
					StopBit = StopBits.One,
					DataBit = 8
				});
				mPointAndPointSerialPort.Protocol = 18U;
				mPointAndPointSerialPort.ReviceMsg += this.amn;
				mPointAndPointSerialPort.Initialize();
				this.Text = "称重确认";
				this.keyCodeSaleNewView1.BtnUndefined.Text = "称重";
				this.txt.IsNumonly = true;
				this.txt.Focus();
				this.LongFeiTimer.Enabled = true;
			}
			else
			{
				// All other cases, including manual entry and price mode, defer setup by 500 ms to
				// showDataTimer_Tick, which opens the shared port for serial types; CheckDataTimer
				// compares the shown weight every 3000 ms.
				this.showDataTimer.Enabled = true;
				this.CheckDataTimer.Enabled = true;
			}

		}

		/// <summary>
		/// Callback registered under SENSORINFO in SetInit; UnitChar is used as an index into
		/// WeithUnit, which has 16 entries, 0 to 15.
		/// </summary>
		public void DisplaySensorInfo(double NetWeight, double Tare, double Grossweight, int Mode, int DecimalDigit, int UnitChar, int OldAd, int FilterAd, int ZeroAd, int WeightAd, int flag)
		{
			string unit = this.WeithUnit[UnitChar];
		}

		/// <summary>
		/// Callback registered under IS1INFO; the sign and weight strings are joined into one
		/// reading, e.g. "-" and "0.500" give "-0.500", and writing it to txt lets txt_TextChanged
		/// price it.
		/// </summary>
		public void DisplayIS1Info(string status, string sign, string Weight, string fUnit, int flag)
		{
			string text = status;
			string reading = sign;
			reading += Weight;
			try
			{
				// With BalanceAutoClose at 1 only frames with status "S" are shown, so the
				// auto-close in txt_TextChanged can fire only on such a reading.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoClose == 1 && text != "S")
				{
					return;
				}
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
				{
					// e.g. "0.500" becomes 1.000 under IsCatty.
					this.txt.Text = (Convert.ToDecimal(reading.Trim()) * 2m).ToString();
				}
				else
				{
					this.txt.Text = Convert.ToDecimal(reading.Trim()).ToString();
				}
			}
			catch
			{
				// A reading that is not a decimal is shown trimmed as-is; txt_TextChanged then
				// fails TryParse and takes the branch that logs the conversion error.
				this.txt.Text = reading.Trim();
			}
			// Reached with status "F" only when BalanceAutoClose is not 1, since that status
			// returns early otherwise; the box then shows 0 whatever was written above.
			if (text == "F")
			{
				this.txt.Text = "0";
			}
		}

        // Token: 0x060010CE RID: 4302 RVA: 0x000A42E8 File Offset: 0x000A24E8
        private void keyCodeSaleNewView1_btnCaptureChanged(object obj)
		{
			this.txt.Focus();
		}

		// Token: 0x060010CF RID: 4303 RVA: 0x000A42F5 File Offset: 0x000A24F5
		private void keyCodeSaleNewView1_Btn0Click(object obj)
		{
			// Only MetroButton senders carry the Tag read below.
			if (!(obj is MetroButton))
			{
				return;
			}
			if (this._sign == 0)
			{
				this.txt.Focus();
			}
			else if (this._sign == 1)
			{
				this.txtMoney.Focus();
			}
			// The button's Tag holds a virtual-key code; focus was moved to the box for the
			// current mode first, so the synthetic key-down and key-up from keybd_event land
			// there.
			int bVk = Convert.ToInt32((obj as MetroButton).Tag.ToString());
			PosPub.keybd_event((byte)bVk, 0, 0, 0);
			PosPub.keybd_event((byte)bVk, 0, PosPub.KEYEVENTF_KEYUP, 0);
		}

		// Token: 0x060010D0 RID: 4304 RVA: 0x0002BB65 File Offset: 0x00029D65
		private void keyCodeSaleNewView1_btnCancelClick(object obj)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		// Token: 0x060010D1 RID: 4305 RVA: 0x000A3545 File Offset: 0x000A1745
		private void keyCodeSaleNewView1_btnClearClick(object obj)
		{
			// In price mode the "." key does nothing; in weight mode PosCalculate.OnKeyValue
			// inserts '.' into txt.
			if (this._sign != 0)
			{
				return;
			}
			PosCalculate.OnKeyValue(this.txt, '.');
		}

		// Token: 0x060010D2 RID: 4306 RVA: 0x0002C16E File Offset: 0x0002A36E
		private void txt_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyValue 27 is Escape; the form closes without a DialogResult, so ShowDialog returns
			// Cancel.
			if (e.KeyValue == 27)
			{
				this.Close();
			}
			// Enter confirms weight mode only after three checks, each showing a FrmConfirmDialog
			// and keeping the form open: text present, text parses as a decimal (stored in Tag),
			// and an amount above zero, e.g. weight 0.001 at price 1.00 gives "0.00元" and is
			// refused.
			if (this._sign == 0 && e.KeyCode == Keys.Return)
			{
				if (string.IsNullOrEmpty(this.txt.Text))
				{
					string text = "请输入重量";
					FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
					frmConfirmDialog.SetInit(text, false);
					frmConfirmDialog.ShowDialog();
					return;
				}
				try
				{
					this.Tag = Convert.ToDecimal(this.txt.Text);
				}
				catch (Exception)
				{
					string message = "请输入正确的数据";
					FrmConfirmDialog frmConfirmDialog2 = new FrmConfirmDialog();
					frmConfirmDialog2.SetInit(message, false);
					frmConfirmDialog2.ShowDialog();
					return;
				}
				// txtMoney holds text such as "16.00元", so the currency sign is stripped before
				// parsing; Tag already holds the weight when this check refuses.
				if (Convert.ToDecimal(this.txtMoney.Text.Replace("元", "").Trim()) == 0m)
				{
					string message = "当前称重商品总额太小，请重新进行称重或设定商品单价";
					FrmConfirmDialog frmConfirmDialog3 = new FrmConfirmDialog();
					frmConfirmDialog3.SetInit(message, false);
					frmConfirmDialog3.ShowDialog();
					return;
				}
				base.DialogResult = DialogResult.OK;
				base.Close();
			}
		}

		// Token: 0x060010D3 RID: 4307 RVA: 0x000A35AD File Offset: 0x000A17AD
		private void txt_TextChanged(object sender, EventArgs e)
		{
			// Recomputes the amount whenever txt changes, in weight mode only; empty text resets
			// the amount to "0.00元".
			if (string.IsNullOrEmpty(this.txt.Text))
			{
				this.txtMoney.Text = "0.00元";
				return;
			}
			try
			{
				if (this._sign == 0)
				{
					// For the two point-to-point types amm and amn set txt and txtMoney together,
					// so nothing is done here. For serial types other than the callback type, any
					// change to txt re-opens _isNeedGet.
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
					{
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "麟攞称")
						{
							return;
						}
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "建宇秤")
						{
							return;
						}
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "顶尖-PBX")
						{
							this._isNeedGet = true;
						}
					}
					decimal d = 0m;
					// Unit letters and spaces are stripped, e.g. "1.25 KG" becomes "1.25". Each
					// assignment to txt.Text re-enters this handler; the nested call finds no
					// letters, computes the amount, and this call then carries on with the cleaned
					// text.
					if (this.txt.Text.Contains("K"))
					{
						this.txt.Text = this.txt.Text.Replace("K", "").Trim();
						this.txt.Text = this.txt.Text.Replace(" ", "").Trim();
					}
					WXLog.Debug("2txt.Text的值为：" + this.txt.Text);
					if (this.txt.Text.Contains("G"))
					{
						this.txt.Text = this.txt.Text.Replace(" ", "").Trim();
						this.txt.Text = this.txt.Text.Replace("G", "").Trim();
					}
					WXLog.Debug("3txt.Text的值为：" + this.txt.Text);
					string s = "";
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "大华ACS-30Ab应答式")
					{					
						// A frame of the response type may carry a byte of value 2 before the
						// weight: the bytes after it are shifted one place left over it and the
						// last byte dropped, e.g. bytes 2,'1','.','2','5' give "1.25". Without
						// that byte s is the whole text.
						System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
						byte[] tempbytes = encoding.GetBytes(this.txt.Text);
						if (tempbytes.Length > 1)
						{
							for (int i = 0; i < tempbytes.Length; i++)
							{
								byte ch = tempbytes[i];
								if (ch == 2)//起始位
								{
									for (int j = i; j < tempbytes.Length - 1; j++)
									{
										tempbytes[j] = tempbytes[j + 1];
									}
									byte[] test = Org.BouncyCastle.Utilities.Arrays.CopyOfRange(tempbytes, 0, tempbytes.Length - 1);
									s = encoding.GetString(test).Trim();
									break;
								}
							}
						}
						if (string.IsNullOrEmpty(s))
						{
							s = encoding.GetString(tempbytes);
						}
					}
					else
					{
						s = this.txt.Text;
					}
					if (decimal.TryParse(s, out d))
					{
						decimal salePrice = Convert.ToDecimal(this.dSalePrice);
						// Weights of 1000 or more are capped at 999 on screen and in the amount,
						// e.g. at price 3.50 the amount shows "3496.50元"; otherwise amount = price
						// × weight, e.g. 1.25 × 12.80 gives "16.00元".
						if (d.CompareTo(1000m) >= 0)
						{
							this.txt.Text = 999.ToString();
							this.txtMoney.Text = (salePrice * 999).ToString("0.00") + "元";
						}
						else
						{
							this.txtMoney.Text = (salePrice * d).ToString("0.00") + "元";
							// For the response type the text is rewritten in plain decimal form
							// without the start byte, which re-enters this handler once more.
							if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "大华ACS-30Ab应答式")
							{
								try
								{
									this.txt.Text = Convert.ToDecimal(d).ToString();
								}
								catch
								{
									this.txt.Text = d.ToString();
								}
								WXLog.Debug("4txt.Text的值为：" + this.txt.Text);
							}
						}
						// Auto-close: with BalanceAutoClose at 1, a scale configured and a
						// positive weight, the weight goes into Tag and setting DialogResult ends
						// the modal ShowDialog without Enter.
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoClose == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && !string.IsNullOrEmpty(this.txt.Text) && d > 0m)
						{
							this.Tag = d;
							WXLog.Info("关闭窗口");
							base.DialogResult = DialogResult.OK;
						}
					}
					else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖-PBX")
					{
						// Reached when the text is not a decimal; the callback type still tries
						// Convert.ToDecimal and logs the failure, leaving the amount unchanged.
						decimal value = Convert.ToDecimal(this.dSalePrice);
						try
						{
							WXLog.Debug("5txt.Text的值为：" + this.txt.Text);
							this.txtMoney.Text = (value * Convert.ToDecimal(this.txt.Text)).ToString("0.00") + "元";
						}
						catch(Exception ex)
						{
							WXLog.Error("6txt.Text的值为：" + this.txt.Text + "捕捉到的异常为：" + ex.ToString());
						}
					}
					// With BalanceAutoWeight the second box, placed at the same position as txt,
					// shows the weight net of BalanceLastWeight, floored at 0, and the amount uses
					// that net value, e.g. 2.40 − 0.40 = 2.00 overwrites the amount computed
					// above. A non-decimal txt makes decimal.Parse throw into the outer catch.
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
					{
						this.lianxuquzhongTextBox.Visible = true;
						decimal netWeight = decimal.Parse(this.txt.Text) - CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight;


						if (netWeight < 0m)
						{
							netWeight = 0m;
						}
						this.lianxuquzhongTextBox.Text = netWeight.ToString();
						decimal sellPrice = Convert.ToDecimal(this.dSalePrice);
						try
						{
							WXLog.Debug("5txt.Text的值为：" + this.txt.Text);
							this.txtMoney.Text = (sellPrice * netWeight).ToString("0.00") + "元";
						}
						catch 
						{
						}
					}
				}
			}
			catch (Exception ex)
			{
				WXLog.Debug("txt_TextChanged过程中产生异常，异常信息：" + ex.ToString());
			}
		}

		// Token: 0x060010D5 RID: 4309 RVA: 0x000A48D0 File Offset: 0x000A2AD0
		private void txtMoney_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (this._sign == 1)
				{
					decimal d = 0m;
					if (decimal.TryParse(this.txtMoney.Text, out d))
					{
						if (d.CompareTo(10000m) >= 0)
						{
							this.txtMoney.Text = 9999.ToString();
						}
					}
				}
			}
			catch (Exception ex)
			{
				WXLog.Debug("txtMoney_TextChanged过程中产生异常，异常信息:" + ex.ToString());
			}
		}

		// Token: 0x060010D6 RID: 4310 RVA: 0x000A49D8 File Offset: 0x000A2BD8
		private void sc_DataReceived(object sender, SerialDataReceivedEventArgs e, byte[] bits)
		{
			// Handler for the shared SerialClass port, subscribed in showDataTimer_Tick; the
			// decoding runs on the UI thread through Invoke, and BalanceType picks the decoder.
			try
			{
				// Under continuous weighing, a positive gross weight whose net box shows 0
				// re-opens _isNeedGet, so a fresh frame is taken.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight && !string.IsNullOrEmpty(this.txt.Text) && Convert.ToDecimal(this.txt.Text) > 0m && !string.IsNullOrEmpty(this.lianxuquzhongTextBox.Text) && Convert.ToDecimal(this.lianxuquzhongTextBox.Text) == 0m && !this.lianxuquzhongTextBox.Text.Trim().Equals(this.txt.Text))
				{
					this._isNeedGet = true;
				}
				base.Invoke(new ThreadStart(delegate ()
				{
					try
					{
						string s = Encoding.Default.GetString(bits);
						// Mode 1 takes frames only while _isNeedGet is set and, under continuous
						// weighing, only while txt is empty. A chunk with no CR past index 0
						// replaces tempString and waits; the next chunk with a CR is appended, so
						// the frame is the previous chunk plus this one.
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "大华 ACS-15-模式1")
						{
							if (!this._isNeedGet)
							{
								return;
							}
							if ((!string.IsNullOrEmpty(this.txt.Text) && this._isNeedGet && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight) || string.IsNullOrEmpty(s))
							{
								return;
							}
							if (s.IndexOf("\r") > 0)
							{
								this.tempString += s;
							}
							else
							{
								this.tempString = s;
								return;
							}
							WXLog.Info("称重返回结果tempString" + this.tempString);
							string frame = this.tempString.Trim();
							WXLog.Info("称重返回结果tempStringTrim" + frame);
							string weight = "";
							try
							{
								string reading = "";
								// Spaces become "a" and minus signs "b", so the weight is the text
								// before the first space and a sign rejects it, e.g. "01250 kg"
								// gives "01250", shown as 1.250 after the 0.001 factor. Longer
								// frames are cut at the first CR of the untrimmed buffer.
								if (frame.Length <= 5)
								{
									reading = frame.Replace(" ", "a").Replace("-", "b");
								}
								else
								{
									reading = this.tempString.Substring(0, this.tempString.IndexOf("\r")).Trim().Replace(" ", "a").Replace("-", "b");
								}
								if (reading.IndexOf("a") > 0)
								{
									weight = reading.Substring(0, reading.IndexOf("a"));
								}
								else
								{
									weight = reading;
								}
								WXLog.Info("称重返回结果weight" + weight);
								// Fewer than 4 characters or a minus sign discard the buffer and
								// wait; a good reading clears _isNeedGet, so later frames are
								// ignored until the weigh button raises it again.
								if (weight.Length < 4)
								{
									this.tempString = "";
								}
								else if (weight.IndexOf("b") >= 0)
								{
									this.tempString = "";
								}
								else if (Convert.ToDecimal(weight) >= 0m)
								{
									this._isNeedGet = false;
									if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
									{
										this.txt.Text = (Convert.ToDecimal(weight) * 2m * 0.001m).ToString();
									}
									else
									{
										this.txt.Text = (Convert.ToDecimal(weight) * 0.001m).ToString();
									}
									WXLog.Info("称重结果：" + this.txt.Text);
								}
								else
								{
									this.tempString = "";
								}
							}
							catch (Exception ex)
							{
								WXLog.Info("称重取数发生错误", ex);
								this.tempString = "";
								this.txt.Text = "";
							}
						}
						else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "大华 ACS-15-模式2")
						{
							// Mode 2 treats each chunk alone: tempString is cleared first, and a
							// chunk with no CR past index 0 is stored without parsing and re-opens
							// _isNeedGet.
							if (string.IsNullOrEmpty(s))
							{
								return;
							}
							this.tempString = "";
							if (s.IndexOf("\r") > 0)
							{
								this.tempString += s;
							}
							else
							{
								this.tempString = s;
								this._isNeedGet = true;
								return;
							}
							string frame = this.tempString.Trim();
							string weight = "";
							try
							{
								string reading = "";
								if (frame.Length <= 5)
								{
									reading = frame.Replace(" ", "a").Replace("-", "b");
								}
								else
								{
									// In a longer frame the line between the last two CRs is read,
									// the last complete line before a trailing partial one, e.g.
									// "01250 kg\r01260 kg\r0127" gives "01260 kg" and weight
									// 1.260; with one CR, prevCr is −1 and the text before that CR
									// is read.
									int lastCr = frame.LastIndexOf("\r");
									if (lastCr == frame.Length - 1)
									{
										this._isNeedGet = true;
										return;
									}
									string beforeLastCr = "";
									if (lastCr == -1)
									{
										reading = frame.Trim().Replace(" ", "a").Replace("-", "b");
									}
									else
									{
										beforeLastCr = frame.Substring(0, lastCr);
										int prevCr = beforeLastCr.LastIndexOf("\r");
										reading = frame.Substring(prevCr + 1, lastCr - prevCr - 1).Trim().Replace(" ", "a").Replace("-", "b");
									}
								}
								if (reading.IndexOf("a") > 0)
								{
									weight = reading.Substring(0, reading.IndexOf("a"));
								}
								else
								{
									weight = reading;
								}
								WXLog.Info("称重返回结果weight" + weight);
								// Short readings re-open _isNeedGet and wait; a minus sign
								// discards the buffer; a valid reading is written through Invoke,
								// which here already runs on the UI thread and so executes at
								// once.
								if (weight.Length < 4)
								{
									this.tempString = "";
									this._isNeedGet = true;
									return;
								}
								if (weight.IndexOf("b") >= 0)
								{
									this.tempString = "";
								}
								else if (Convert.ToDecimal(weight) >= 0m)
								{
									this.Invoke(new MethodInvoker(delegate ()
									{
										if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
										{
											this.txt.Text = (Convert.ToDecimal(weight) * 2m * 0.001m).ToString();
										}
										else
										{
											this.txt.Text = (Convert.ToDecimal(weight) * 0.001m).ToString();
										}
									}));
									WXLog.Info("称重结果：" + this.txt.Text);
								}
								else
								{
									this.tempString = "";
								}
							}
							catch (Exception ex2)
							{
								WXLog.Info("称重取数发生错误", ex2);
								this.tempString = "";
								// On a parse error a positive weight already on screen is kept and
								// _isNeedGet re-opened; otherwise the box is cleared.
								decimal shownWeight = -1;
								if (!string.IsNullOrEmpty(this.txt.Text) && decimal.TryParse(this.txt.Text, out shownWeight) && shownWeight > 0)
								{
									this._isNeedGet = true;
									return;
								}
								this.Invoke(new MethodInvoker(delegate ()
								{
									this.txt.Text = "";
								}));
							}
						}
						else if (s.Contains("?"))
						{
							// For the remaining types, a "?" anywhere in a frame clears txt and
							// re-arms timer1, which sends a new request one second later for the
							// polled types.
							this.txt.Text = null;
							this.timer1.Enabled = true;
						}
						else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "大华ACS-30Ab应答式")
						{
							decimal dValue = 0;
							// After "KG" and NUL characters are removed, a frame shorter than 8
							// characters, or whose five characters from index 3 do not parse to a
							// positive value, re-arms timer1 for another poll; otherwise that
							// value is shown to four places, e.g. "1.250" gives "1.2500".
							if (s.Replace("KG", "").Replace("\0", "").Trim().Length < 8)
							{
								this.timer1.Enabled = true;
							}
							else
							{
								bool innerSucess = decimal.TryParse(s.Replace("KG", "").Replace("\0", "").Trim().Substring(3, 5), out dValue);

								if (innerSucess && dValue > 0)
								{
									this.Invoke(new MethodInvoker(delegate ()
									{
										if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
										{
											this.txt.Text = (dValue * 2).ToString("0.0000");
										}
										else
										{
											this.txt.Text = dValue.ToString("0.0000");
										}
									}));
								}
								else
								{
									this.timer1.Enabled = true;
								}
							}
						}
						else
						{
							// This type's pieces are appended to what txt already shows, e.g. "0"
							// then "5" gives "0.5", and "1.2" then "5" gives "1.25"; temtext holds
							// the combined value.
							if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "迪宝 G310-15KG")
							{
								try
								{
									if (this.txt.Text.Trim() == "0" && !s.Contains("."))
									{
										this.temtext = Convert.ToDecimal("0." + s).ToString();
									}
									else
									{
										this.temtext = Convert.ToDecimal(this.txt.Text.Trim() + s).ToString();
									}
									if (!string.IsNullOrEmpty(this.temtext))
									{
										try
										{
											// A value more than 100 times the previous one, or
											// above 20, re-opens _isNeedGet, e.g. previous 0.5 and
											// new 51; temreceive keeps the value for the next
											// comparison.
											if (this.temreceive > 0)
											{
												decimal reading = Convert.ToDecimal(this.temtext);
												decimal ceiling = this.temreceive * 100;
												if (reading > ceiling)
												{
													this._isNeedGet = true;
												}
											}
										}
										catch (Exception)
										{
										}
										if (Convert.ToDecimal(this.temtext) > 20)
										{
											this._isNeedGet = true;
										}
										this.temreceive = Convert.ToDecimal(this.temtext);
									}
									if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
									{
										try
										{
											this.txt.Text = (Convert.ToDecimal(this.temtext) * 2).ToString();
										}
										catch (Exception)
										{
										}
									}
									else
									{
										this.txt.Text = this.temtext;
									}
								}
								catch
								{
									// If the combined text does not parse it is still shown; the
									// Convert here can throw again, which the outer catch logs.
									this.temtext = this.txt.Text.Trim() + s;
									if (!string.IsNullOrEmpty(this.temtext) && Convert.ToDecimal(this.temtext) > 20)
									{
										this._isNeedGet = true;
									}
									if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
									{
										try
										{
											this.txt.Text = (Convert.ToDecimal(this.temtext) * 2).ToString();
										}
										catch (Exception)
										{
										}
									}
									else
									{
										this.txt.Text = this.temtext;
									}
								}

							}
						}
					}
					catch (Exception ex4)
					{
						WXLog.Debug("ex:" + ex4.ToString());
					}
				}));
				// Invoke blocks until the delegate above has run, so for types other than mode 1
				// the flag is raised after every frame, whatever the branch did with it.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "大华 ACS-15-模式1")
				{
					this._isNeedGet = true;
				}
			}
			catch (Exception ex)
			{
				WXLog.Debug("ex:" + ex.ToString());
			}
		}

		// Token: 0x060010D7 RID: 4311 RVA: 0x000A4A48 File Offset: 0x000A2C48
		private void FrmTwoNumPutIn_Shown(object sender, EventArgs e)
		{
			// In price mode the caller passes the value as a string in Tag; it is shown in decimal
			// form and locked. A Tag that is not a string becomes null, which Convert.ToDecimal
			// turns into 0.
			if (this._sign == 1)
			{
				try
				{
					this.txt.Text = Convert.ToDecimal(this.Tag as string).ToString();
				}
				catch
				{
					this.txt.Text = this.Tag as string;
				}
				this.txt.ReadOnly = true;
			}
		}

		// Token: 0x060010D8 RID: 4312 RVA: 0x000A3D3F File Offset: 0x000A1F3F
		private void FrmTwoNumPutIn_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees each key first and moves focus to the box for the
			// current mode before the key reaches a control.
			if (this._sign == 0)
			{
				this.txt.Focus();
				return;
			}
			if (this._sign == 1)
			{
				this.txtMoney.Focus();
			}
		}

		// Token: 0x060010D9 RID: 4313 RVA: 0x000A4AB0 File Offset: 0x000A2CB0
		private void keyCodeSaleNewView1_btnUndefined(object obj)
		{
			// Handler of the pad's extra button, labelled as the weigh button in weight mode; in
			// price mode it does nothing.
			WXLog.Debug("当前时间1：" + CurrentDateTime.Now.ToLongTimeString());
			if (this._sign == 0)
			{
				if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
				{
					string text = "请先设置电子秤，否则无法自动取重";
					FrmConfirmDialog frmConfirmDialog = new FrmConfirmDialog();
					frmConfirmDialog.SetInit(text, false);
					frmConfirmDialog.ShowDialog();
					return;
				}
				// Mode 1 is manual: raising _isNeedGet and clearing txt lets sc_DataReceived take
				// the next complete frame.
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "大华 ACS-15-模式1")
				{
					this._isNeedGet = true;
					this.txt.Text = "";
					return;
				}
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖-PBX")
				{
					try
					{
						// The native call fills a 256-character buffer with comma-separated
						// fields; the third field, without "kg", is used as the weight.
						StringBuilder stringBuilder = new StringBuilder(256);
						DingJianPBX.__GetWeightEx(ref stringBuilder);
						try
						{
							if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
							{
								this.txt.Text =(Convert.ToDecimal(stringBuilder.ToString().Split(new char[]
								{
								','
								})[2].Replace("kg", "").Trim()) * 2m).ToString();
							}
							else
							{
								this.txt.Text = Convert.ToDecimal(stringBuilder.ToString().Split(new char[]
								{
								','
								})[2].Replace("kg", "").Trim()).ToString();
							}
						}
						catch
						{
							if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
							{
								try
								{
									this.txt.Text = (Convert.ToDecimal(stringBuilder.ToString().Split(new char[]
								{
								','
								})[2].Replace("kg", "").Trim()) * 2m).ToString();
								}
								catch (Exception)
								{
								}
							}
							else
							{
								this.txt.Text = stringBuilder.ToString().Split(new char[]
								{
								','
								})[2].Replace("kg", "").Trim();
							}
						}
						return;
					}
					catch (Exception ex)
					{
						WXLog.Error("手动称重过程中产生错误：" + ex.ToString());
						return;
					}
				}
				else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "龙飞电子秤")
                {
					// The timer is paused during a one-off read; a new thread posts the read to
					// the UI thread through Invoke, and re-arming the timer at its end starts the
					// 300 ms polling in LongFeiTimer_Tick.
					LongFeiTimer.Enabled = false;
					ThreadStart threadUI = new ThreadStart(delegate ()
					{
						this.Invoke(new ThreadStart(delegate ()
						{
							// The native call writes text into a 100-byte unmanaged buffer that is
							// freed right after copying; the part before the first "P", minus its
							// first three characters, is parsed as the weight.
							IntPtr pstr = Marshal.AllocHGlobal(100);
							int status = read_standard_stdcall(pstr);
							string value = Marshal.PtrToStringAnsi(pstr);
							Marshal.FreeHGlobal(pstr);
							List<string> list = value.Split('P').ToList<string>();
							if (list.Count > 0 && value.Contains("P"))
							{
								try
								{
									string tempValue = list[0].Remove(0, 3);
									WXLog.Info("龙飞电子秤取重value:" + tempValue);
									decimal tempdecimalValue = Convert.ToDecimal(tempValue);
									if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
									{
										tempdecimalValue = 2 * tempdecimalValue;
									}

									// Dead band: a change of 0.006 or less keeps the previous
									// value, e.g. last 1.250 and new 1.254 still show "1.2500",
									// while 1.260 shows "1.2600"; a zero reading always shows.
									if (Math.Abs(LongFeiLastWei - tempdecimalValue) > Convert.ToDecimal(0.006) || tempdecimalValue == 0)
									{
										this.txt.Text = tempdecimalValue.ToString("0.0000");
										LongFeiLastWei = tempdecimalValue;
									}
									else
									{
										this.txt.Text = LongFeiLastWei.ToString("0.0000");
									}
								}
								catch (Exception)
								{
									this.txt.Text = "";
								}
							}
							LongFeiTimer.Enabled = true;
						}));
						Thread.Sleep(100);
					});
					new Thread(threadUI).Start();//开启线程
					return;

				}
				// Other serial types send a request one second later through timer1.
				this.timer1.Enabled = true;
			}
		}

		// Token: 0x060010DA RID: 4314 RVA: 0x000A4B10 File Offset: 0x000A2D10
		private void timer1_Tick(object sender, EventArgs e)
		{
			// One-shot: each tick disables the timer, and a request is written only for the two
			// polled types; replies arrive in sc_DataReceived, which re-arms it when a reply is
			// unusable.
			this.timer1.Enabled = false;
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "迪宝 G310-15KG")
			{
				// The box is cleared before requesting, since this type's replies are appended to
				// its text.
				this.txt.Text = "";
				byte[] array = new byte[]
				{
					36
				};
				CurrUserLogin.CurrReadAllOpt._sc.WriteByte(array, 0, array.Length);
				return;
			}
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "大华ACS-30Ab应答式")
			{
				this._isNeedGet = true;
				this.txt.Text = "";
				string text = "P";
				CurrUserLogin.CurrReadAllOpt._sc.WriteData(text);
			}
		}

		// Token: 0x060010DB RID: 4315 RVA: 0x000A4B94 File Offset: 0x000A2D94
		private void FrmTwoNumPutIn_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A point-to-point port serves only its own types, so after closing it the method
			// returns without touching the shared port; other types close CurrReadAllOpt._sc on a
			// pool task, off the UI thread.
			if (mPointAndPointSerialPort != null)
			{
				mPointAndPointSerialPort.CloseConnection();
			}
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
			{
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "麟攞称" || CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "建宇秤")
				{
					return;
				}
			}
			Task task = new Task(new Action(this.CloseSc));
			task.Start();
			if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "顶尖-PBX")
			{
				DingJianPBX.__Close();
			}
		}

		// Token: 0x060010DC RID: 4316 RVA: 0x000A4BA1 File Offset: 0x000A2DA1
		private void CloseSc()
		{
            // Runs on the task started in FormClosing; a shared port that was never created is
            // skipped.
            if (CurrUserLogin.CurrReadAllOpt._sc != null)
            {
				CurrUserLogin.CurrReadAllOpt._sc.ClosePort();
			}
		}

		// Token: 0x060010DD RID: 4317 RVA: 0x000A4BB8 File Offset: 0x000A2DB8
		private void showDataTimer_Tick(object sender, EventArgs e)
		{
			// Runs once, 500 ms after SetInit for the paths it did not set up. In weight mode with
			// a scale it replaces CurrReadAllOpt._sc with a new SerialClass on BalancePort and
			// BalanceBaud (the flag is true only for the response type), subscribes
			// sc_DataReceived and starts polling through timer1.
			this.showDataTimer.Enabled = false;
			if (this._sign == 0)
			{
				base.Text = "称重确认";
				this.keyCodeSaleNewView1.BtnUndefined.Text = "称重";
				this.txt.IsNumonly = true;
				this.txt.Focus();
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance)
				{
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "顶尖-PBX")
					{
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType.Equals("大华ACS-30Ab应答式"))
						{
							CurrUserLogin.CurrReadAllOpt._sc = new SerialClass(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort, Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud), true);
						}
						else
						{
							CurrUserLogin.CurrReadAllOpt._sc = new SerialClass(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalancePort, Convert.ToInt32(CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceBaud), false);
						}
					}
					CurrUserLogin.CurrReadAllOpt._sc.DataReceived += new SerialClass.SerialPortDataReceiveEventArgs(this.sc_DataReceived);
					this.timer1.Enabled = true;
				}
			}
			else
			{
				this.keyCodeSaleNewView1.BtnUndefined.Text = "X";
				base.Text = "价格确认";
				this.txtMoney.Focus();
			}
		}

		// Token: 0x060010DE RID: 4318 RVA: 0x000A4D24 File Offset: 0x000A2F24
		private void CheckDataTimer_Tick(object sender, EventArgs e)
		{
			// Every 3000 ms: if txt shows the same non-empty text as at the last tick, _isNeedGet
			// is cleared; a change just records the new text for the next comparison.
			if (this.txt.Text.Equals(this.sOldWeight) && !string.IsNullOrEmpty(this.txt.Text))
			{
				this._isNeedGet = false;
				return;
			}
			this.sOldWeight = this.txt.Text;
		}

		// Token: 0x060010DF RID: 4319 RVA: 0x000A4D7B File Offset: 0x000A2F7B
		private void button1_Click(object sender, EventArgs e)
		{
		}

        // Token: 0x060010E0 RID: 4320 RVA: 0x000A4D90 File Offset: 0x000A2F90
        private void LongFeiTimer_Tick(object sender, EventArgs e)
        {
			// The timer stops on entry and is re-armed only after a reading without "?" for the
			// DLL type, leaving 300 ms between the end of one read and the next; a "?" or an
			// exception stops polling, and an exception also clears txt.
			LongFeiTimer.Enabled = false;
			try
			{
				if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType == "龙飞电子秤")
				{
					IntPtr pstr = Marshal.AllocHGlobal(100);
					int status = FrmTwoNumPutIn.read_standard_stdcall(pstr);
					string value = Marshal.PtrToStringAnsi(pstr);
					Marshal.FreeHGlobal(pstr);
					List<string> list = value.Split('P').ToList<string>();
					if (list.Count > 0 && value.Contains("P"))
					{
						string tempValue = list[0].Remove(0, 3);
						decimal tempdecimalValue = Convert.ToDecimal(tempValue);
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty)
						{
							tempdecimalValue = 2 * tempdecimalValue;
						}

						if (Math.Abs(LongFeiLastWei - tempdecimalValue) > Convert.ToDecimal(0.006) || tempdecimalValue == 0)
						{
							this.txt.Text = tempdecimalValue.ToString("0.0000");
							LongFeiLastWei = tempdecimalValue;
						}
						else
						{
							this.txt.Text = LongFeiLastWei.ToString("0.0000");
						}
					}
					if (value.Contains("?"))
					{
						LongFeiTimer.Enabled = false;
					}
					else
					{
						LongFeiTimer.Enabled = true;
					}
				}
			}
			catch(Exception)
			{
				LongFeiTimer.Enabled = false;
				this.txt.Text = "";
			}
		}

        // Token: 0x060010E1 RID: 4321 RVA: 0x0002A98F File Offset: 0x00028B8F
        protected override void Dispose(bool disposing)
		{
			// The components container owns the four timers, so disposing it stops them.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Token: 0x060010E2 RID: 4322 RVA: 0x000A4DA4 File Offset: 0x000A2FA4
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.keyCodeSaleNewView1 = new belbebex.wpos.App.Components.PosKeyBoard.KeyCodeSaleNewViewPlus1();
            this.txt = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.txtMoney = new MetroFramework.Controls.MetroLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.showDataTimer = new System.Windows.Forms.Timer(this.components);
            this.CheckDataTimer = new System.Windows.Forms.Timer(this.components);
            this.LongFeiTimer = new System.Windows.Forms.Timer(this.components);
            this.lianxuquzhongTextBox = new belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox();
            this.SuspendLayout();
            // 
            // keyCodeSaleNewView1
            // 
            this.keyCodeSaleNewView1.BackColor = System.Drawing.Color.White;
            this.keyCodeSaleNewView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.keyCodeSaleNewView1.Location = new System.Drawing.Point(20, 171);
            this.keyCodeSaleNewView1.Name = "keyCodeSaleNewView1";
            this.keyCodeSaleNewView1.Size = new System.Drawing.Size(360, 290);
            this.keyCodeSaleNewView1.TabIndex = 3;
            this.keyCodeSaleNewView1.Btn0Click += new System.Action<object>(this.keyCodeSaleNewView1_Btn0Click);
            this.keyCodeSaleNewView1.btnClearClick += new System.Action<object>(this.keyCodeSaleNewView1_btnClearClick);
            this.keyCodeSaleNewView1.btnCancelClick += new System.Action<object>(this.keyCodeSaleNewView1_btnCancelClick);
            this.keyCodeSaleNewView1.btnCaptureChanged += new System.Action<object>(this.keyCodeSaleNewView1_btnCaptureChanged);
            this.keyCodeSaleNewView1.btnUndefined += new System.Action<object>(this.keyCodeSaleNewView1_btnUndefined);
            // 
            // txt
            // 
            this.txt.BackColor = System.Drawing.Color.White;
            this.txt.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.txt.IsNumonly = true;
            this.txt.IsShowBorder = true;
            this.txt.Lines = new string[0];
            this.txt.Location = new System.Drawing.Point(157, 70);
            this.txt.MaxLength = 32767;
            this.txt.Name = "txt";
            this.txt.PasswordChar = '\0';
            this.txt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt.SelectedText = "";
            this.txt.SelectionLength = 0;
            this.txt.SelectionStart = 0;
            this.txt.Size = new System.Drawing.Size(223, 40);
            this.txt.TabIndex = 2;
            this.txt.UseCustomBackColor = true;
            this.txt.UseCustomForeColor = true;
            this.txt.UseSelectable = true;
            this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Location = new System.Drawing.Point(20, 78);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(64, 24);
            this.metroLabel1.TabIndex = 5;
            this.metroLabel1.Text = "重量：";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel2.Location = new System.Drawing.Point(20, 130);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(64, 24);
            this.metroLabel2.TabIndex = 6;
            this.metroLabel2.Text = "金额：";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMoney
            // 
            this.txtMoney.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.txtMoney.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.txtMoney.Location = new System.Drawing.Point(157, 121);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(223, 40);
            this.txtMoney.TabIndex = 7;
            this.txtMoney.Text = "0.00元";
            this.txtMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // showDataTimer
            // 
            this.showDataTimer.Interval = 500;
            this.showDataTimer.Tick += new System.EventHandler(this.showDataTimer_Tick);
            // 
            // CheckDataTimer
            // 
            this.CheckDataTimer.Interval = 3000;
            this.CheckDataTimer.Tick += new System.EventHandler(this.CheckDataTimer_Tick);
            // 
            // LongFeiTimer
            // 
            this.LongFeiTimer.Interval = 300;
            this.LongFeiTimer.Tick += new System.EventHandler(this.LongFeiTimer_Tick);
            // 
            // lianxuquzhongTextBox
            // 
            this.lianxuquzhongTextBox.BackColor = System.Drawing.Color.White;
            this.lianxuquzhongTextBox.FontSize = MetroFramework.MetroTextBoxSize.Px20;
            this.lianxuquzhongTextBox.IsNumonly = true;
            this.lianxuquzhongTextBox.IsShowBorder = true;
            this.lianxuquzhongTextBox.Lines = new string[0];
            this.lianxuquzhongTextBox.Location = new System.Drawing.Point(157, 70);
            this.lianxuquzhongTextBox.MaxLength = 32767;
            this.lianxuquzhongTextBox.Name = "lianxuquzhongTextBox";
            this.lianxuquzhongTextBox.PasswordChar = '\0';
            this.lianxuquzhongTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.lianxuquzhongTextBox.SelectedText = "";
            this.lianxuquzhongTextBox.SelectionLength = 0;
            this.lianxuquzhongTextBox.SelectionStart = 0;
            this.lianxuquzhongTextBox.Size = new System.Drawing.Size(223, 40);
            this.lianxuquzhongTextBox.TabIndex = 2;
            this.lianxuquzhongTextBox.UseCustomBackColor = true;
            this.lianxuquzhongTextBox.UseCustomForeColor = true;
            this.lianxuquzhongTextBox.UseSelectable = true;
            this.lianxuquzhongTextBox.Visible = false;
            // 
            // FrmTwoNumPutIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 481);
            this.ControlBox = false;
            this.Controls.Add(this.txtMoney);
            this.Controls.Add(this.keyCodeSaleNewView1);
            this.Controls.Add(this.lianxuquzhongTextBox);
            this.Controls.Add(this.txt);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.metroLabel1);
            this.KeyPreview = true;
            this.Name = "FrmTwoNumPutIn";
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "称重确认";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTwoNumPutIn_FormClosing);
            this.Shown += new System.EventHandler(this.FrmTwoNumPutIn_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTwoNumPutIn_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		// Token: 0x060010E3 RID: 4323 RVA: 0x000A4EC8 File Offset: 0x000A30C8
		private void amm(byte[] x)
		{
			// ReviceMsg handler for the first point-to-point type; under a lock on obj it parses
			// characters 4 to 9 as the weight, e.g. "01.250" gives "1.250", doubles positive
			// values under IsCatty, and treats a frame starting "ST" as stable.
			try
			{
				object obj = this.obj;
				lock (obj)
				{
                    string @string = Encoding.ASCII.GetString(x).ToString();
                    this.str1weight = Convert.ToDecimal(@string.Substring(4, 6)).ToString();
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty && decimal.Parse(this.str1weight) > 0)
					{
						this.str1weight = (decimal.Parse(this.str1weight) * 2).ToString();
					}
					this.isstable = @string.Substring(0, 2).Equals("ST");
					decimal d = 0m;
					decimal value = Convert.ToDecimal(this.dSalePrice);
					try
					{
						// With BalanceAutoWeight a positive reading is shown net of
						// BalanceLastWeight, floored at 0, and kept in Tag; a zero or negative
						// reading is shown unchanged.
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
						{
							if (decimal.Parse(this.str1weight) > 0)
							{
								d = decimal.Parse(this.str1weight) - CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight;
								if (d < 0m)
								{
									d = 0m;
								}
								this.Tag = this.str1weight;
								if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
								{
									this.Tag = d;
								}
								this.txt.Text = d.ToString();
							}
							else
							{
								this.txt.Text = decimal.Parse(this.str1weight).ToString();
							}
						}
						else
						{
							this.txt.Text = this.str1weight;
						}
						WXLog.Debug("5txt.Text的值为：" + this.txt.Text);
						this.txtMoney.Text = (value * Convert.ToDecimal(this.txt.Text)).ToString("0.00") + "元";
						// Auto-close needs a stable frame with a positive weight; Tag is then
						// replaced by the shown text, a string, unlike the decimal Tag set on
						// Enter.
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoClose == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && !string.IsNullOrEmpty(this.txt.Text) && this.isstable && decimal.Parse(this.str1weight) > 0)
						{
							this.Tag = this.txt.Text;
							WXLog.Info("关闭窗口");
							base.DialogResult = DialogResult.OK;
						}
					}
					catch (Exception ex)
					{
						WXLog.Error("6txt.Text的值为：" + this.txt.Text + "捕捉到的异常为：" + ex.ToString());
					}
					WXLog.Debug("=====================称体重量：" + this.str1weight);
				}
			}
			finally
			{
				// The 80 ms sleep runs after every frame, even one that failed to parse, and holds
				// up the thread that raised ReviceMsg.
				Thread.Sleep(80);
			}
		}
		/// <summary>
		/// Works as amm for the second point-to-point type, except that the weight comes from the
		/// seven characters at index 7 and each frame is followed by a 100 ms sleep.
		/// </summary>
		private void amn(byte[] x)
		{
			try
			{
				object obj = this.obj;
				lock (obj)
				{
					string @string = Encoding.ASCII.GetString(x).ToString();
					this.str1weight = Convert.ToDecimal(@string.Substring(7, 7)).ToString();
					if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsCatty && decimal.Parse(this.str1weight) > 0)
					{
						this.str1weight = (decimal.Parse(this.str1weight) * 2).ToString();
					}
					this.isstable = @string.Substring(0, 2).Equals("ST");
					decimal d = 0m;
					decimal value = Convert.ToDecimal(this.dSalePrice);
					try
					{
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
						{
							if (decimal.Parse(this.str1weight) > 0)
							{
								d = decimal.Parse(this.str1weight) - CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceLastWeight;
								if (d < 0m)
								{
									d = 0m;
								}
								this.Tag = this.str1weight;
								if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight)
								{
									this.Tag = d;
								}
								this.txt.Text = d.ToString();
							}
							else
							{
								this.txt.Text = decimal.Parse(this.str1weight).ToString();
							}
						}
						else
						{
							this.txt.Text = this.str1weight;
						}
						WXLog.Debug("5txt.Text的值为：" + this.txt.Text);
						this.txtMoney.Text = (value * Convert.ToDecimal(this.txt.Text)).ToString("0.00") + "元";
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.Balance && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoClose == 1 && CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceType != "无电子秤" && !string.IsNullOrEmpty(this.txt.Text) && this.isstable && decimal.Parse(this.str1weight) > 0)
						{
							this.Tag = this.txt.Text;
							WXLog.Info("关闭窗口");
							base.DialogResult = DialogResult.OK;
						}
					}
					catch (Exception ex)
					{
						WXLog.Error("6txt.Text的值为：" + this.txt.Text + "捕捉到的异常为：" + ex.ToString());
					}
					WXLog.Debug("=====================称体重量：" + this.str1weight);
				}
			}
			finally
			{
				Thread.Sleep(100);
			}
		}

		// Token: 0x04000D65 RID: 3429
		private int _sign = 0;

		// Token: 0x04000D67 RID: 3431
		private PointAndPointSerialPort mPointAndPointSerialPort;

		// Token: 0x04000D6B RID: 3435
		private bool _isNeedGet = true;

		// Token: 0x04000D6D RID: 3437
		private DingJianPBX.SensorInfo sendorinfo;

		// Token: 0x04000D6E RID: 3438
		private DingJianPBX.IS1Info is1Info;

		// Token: 0x04000D6F RID: 3439
		private DingJianPBX _sa;

		// Token: 0x04000D70 RID: 3440
		private string tempString = string.Empty;

		// Token: 0x04000D71 RID: 3441
		private decimal prices = -1m;

		// Token: 0x04000D73 RID: 3443
		private string sOldWeight = "";

		// Token: 0x04000D74 RID: 3444
		private string temtext = "";

		// Token: 0x04000D75 RID: 3445
		private decimal dSalePrice;

		// Token: 0x04000D76 RID: 3446
		private string[] WeithUnit = new string[]
		{
			"公克",
			"公斤",
			"公吨",
			"分(香港)",
			"钱(香港)",
			"两(香港)",
			"斤(香港)",
			"担(香港)",
			"分(台湾)",
			"钱(台湾)",
			"两(台湾)",
			"斤(台湾)",
			"担(台湾)",
			"盎司",
			"磅",
			"千磅"
		};

		// Token: 0x04000D77 RID: 3447
		private bool istrue = true;

        // Token: 0x04000D78 RID: 3448
        private decimal LongFeiLastWei;

        // Token: 0x04000D79 RID: 3449
        private string str1weight = string.Empty;

		// Token: 0x04000D7A RID: 3450
		private bool isstable;

		// Token: 0x04000D7B RID: 3451
		private object obj = new object();

		// Token: 0x04000D7C RID: 3452
		private decimal temreceive;

		// Token: 0x04000D7D RID: 3453
		private IContainer components = null;

		// Token: 0x04000D7E RID: 3454
		private KeyCodeSaleNewViewPlus1 keyCodeSaleNewView1;

		// Token: 0x04000D7F RID: 3455
		public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox txt;

		// Token: 0x04000D80 RID: 3456
		private MetroLabel metroLabel1;

		// Token: 0x04000D81 RID: 3457
		private MetroLabel metroLabel2;

		// Token: 0x04000D82 RID: 3458
		private MetroLabel txtMoney;

		// Token: 0x04000D84 RID: 3460
		private System.Windows.Forms.Timer timer1;

		// Token: 0x04000D85 RID: 3461
		private System.Windows.Forms.Timer showDataTimer;

		// Token: 0x04000D86 RID: 3462
		private System.Windows.Forms.Timer CheckDataTimer;

		// Token: 0x04000D87 RID: 3463
		public belbebex.wpos.App.Components.UserDefined.Controls.MetroTextBox lianxuquzhongTextBox;
        /// <summary>
        /// Polls the DLL type every 300 ms through read_standard_stdcall once the weigh button has
        /// armed it; SetInit also enables it for the two point-to-point types.
        /// </summary>
        private System.Windows.Forms.Timer LongFeiTimer;
    }
}
