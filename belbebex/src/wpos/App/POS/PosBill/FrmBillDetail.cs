/*
 * Shows the details of one POS sale. The caller creates the form, puts a PosSale into Tag and then
 * calls SetInit. SetInit fills the header labels from that sale, loads the sale's detail lines
 * through PosReportBC, scales package component quantities, and draws one row per line inside
 * pnldetail. The button, Escape and Enter all close the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.wpos.App.Components.PosReport;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.POS.PosBill
{
	public partial class FrmBillDetail : MetroFramework.Forms.MetroForm
	{
		private PosReportBC _posReportBc;
		private List<PosSaleDetail> _posSaleDetails;
		private PosSale _posSale;

		public FrmBillDetail()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Everything depends on Tag holding a PosSale when this runs; if it holds anything else,
		/// the labels keep their designer text and no rows are drawn.
		/// </summary>
		public void SetInit()
		{
			_posReportBc = new PosReportBC();
			_posSale = Tag as PosSale;
			if (_posSale != null)
			{
				labNo.Text = _posSale.salecode;
				// Bussiness "1" picks the first wording for modes 0 and 1. Any salemode other than
				// 0, 1 or 2 leaves the label's designer text in place.
				switch (_posSale.salemode)
				{
					case 0:
						labSaleMode.Text = Components.PosTrade.CurrUserLogin.Bussiness=="1"?"堂食":"店售";
						break;
					case 1:
						labSaleMode.Text = Components.PosTrade.CurrUserLogin.Bussiness == "1" ? "外卖" : "外送";
						break;
					case 2:
						labSaleMode.Text = "自提";
						break;
				}
				// Only the date part of payat is shown; the time of day is dropped.
				labPayTime.Text = Convert.ToDateTime(_posSale.payat).ToString("yyyy-MM-dd");
				labDcs.Text = _posSale.discountamount.ToString("0.00");
				labGive.Text = _posSale.giveamount.ToString("0.00");
				labAutoDcs.Text = _posSale.truncamount.ToString("0.00");
				labReturn.Text = _posSale.changeamount.ToString("0.00");
                IsRefund.Text = _posSale.isrefund == true ? "是":"否";
				metroLabel1.Text = "实收额：" + _posSale.receivedamount.ToString("0.00"); ;
				_posSaleDetails = _posReportBc.GetPosSaleDetails(_posSale.id);
				// Every non-package line that shares a package's DetailLocalCode has its quantity
				// multiplied by the package quantity. For example, 2 packages of a component with
				// quantity 3 give 6. This changes the loaded objects in place, so it must run
				// before the rows below read quantity.
				var packageRows= _posSaleDetails.FindAll(v => v.ispackage == true).ToList();
				foreach (var pack in packageRows)
				{
					var items = _posSaleDetails.FindAll(v => v.DetailLocalCode == pack.DetailLocalCode && v.ispackage != true).ToList();
					foreach (var pit in items)
					{
						pit.quantity = pit.quantity*pack.quantity;
					}
				}

				if (_posSaleDetails.Count > 0)
				{
					for (int i = 0; i < _posSaleDetails.Count; i++)
					{
						MetroFramework.Controls.MetroPanel pnl = new MetroFramework.Controls.MetroPanel();
						pnl.Width = pnldetail.Width - 10;
						pnl.Height = 23;
						pnl.Left = 0;
						// Each row is 23 high with a 20 gap, so Top is 43*i+15: row 0 sits at 15
						// and row 1 at 58.
						pnl.Top = (20 + pnl.Height) * i + 15;
						pnldetail.Controls.Add(pnl);
						pnldetail.Controls.Add(pnl);

						MetroFramework.Controls.MetroLabel lab;
						lab = new MetroFramework.Controls.MetroLabel();
						lab.AutoSize = false;
						lab.Width = 103;
						lab.Height = pnl.Height;
						lab.Left = 0;
						lab.Top = 0;
						lab.FontSize = MetroFramework.MetroLabelSize.Small;
						lab.FontWeight = MetroFramework.MetroLabelWeight.Regular;
						lab.Text = _posSaleDetails[i].datailname;
						lab.TextAlign = ContentAlignment.MiddleLeft;
						MetroFramework.Controls.MetroLabel lab2;
						lab2 = new MetroFramework.Controls.MetroLabel();
						lab2.AutoSize = false;
						lab2.Width = 44;
						lab2.Height = pnl.Height;
						lab2.Left = 121;
						lab2.Top = 0;
						lab2.FontSize = MetroFramework.MetroLabelSize.Small;
						lab2.FontWeight = MetroFramework.MetroLabelWeight.Regular;
                        // Refunded lines show a negated quantity.
                        if (_posSaleDetails[i].isrefund == true)
                        {
                            lab2.Text = (_posSaleDetails[i].quantity * -1).ToString("0.0");
                        }
                        else
                        {
                            lab2.Text = _posSaleDetails[i].quantity.ToString("0.0");
                        }
						lab2.TextAlign = ContentAlignment.MiddleCenter;

						MetroFramework.Controls.MetroLabel lab3;
						lab3 = new MetroFramework.Controls.MetroLabel();
						lab3.AutoSize = false;
						lab3.Width = 73;
						lab3.Height = pnl.Height;
						lab3.Left = 171;
						lab3.Top = 0;
						lab3.FontSize = MetroFramework.MetroLabelSize.Small;
						lab3.FontWeight = MetroFramework.MetroLabelWeight.Regular;
                        // Package components always show an amount of 0.00 with a "(套)" prefix.
                        // This test comes before the refund test, so a refunded component still
                        // shows 0.00.
                        if (_posSaleDetails[i].parentpackagid != null)
                        {
                            lab3.Text = "0.00";
                            lab.Text = "(套)"+_posSaleDetails[i].datailname;
                        }
                        else if (_posSaleDetails[i].isrefund == true)
                        {
                            lab3.Text = (_posSaleDetails[i].totalamount * -1).ToString("0.00");
                        }
                        else
                        {
                            lab3.Text = _posSaleDetails[i].totalamount.ToString("0.00");
                        }

						lab3.ForeColor = Color.Red;
						lab3.UseCustomForeColor = true;
						lab3.TextAlign = ContentAlignment.MiddleRight;
						pnl.Controls.Add(lab);

						pnl.Controls.Add(lab2);
						pnl.Controls.Add(lab3);
					}
				}
			}
		}

		private void metroButton1_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The designer sets KeyPreview, so the form sees these keys before any focused control
		/// does.
		/// </summary>
		private void FrmBillDetail_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
			if (e.KeyCode == Keys.Return)
			{
				this.Close();
			}
		}
	}
}
