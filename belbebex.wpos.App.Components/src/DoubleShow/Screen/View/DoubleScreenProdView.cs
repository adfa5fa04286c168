/*
 * Shows the current sale's items in a grid, with free-item, discount and amount-due totals below
 * it. SetBindingSource and SetBindingSourceNew read the shared CurrUserLogin.CurrRetailProdInfo
 * list and CurrSaleTradeInfo. They pass the list to BindingGrid, then write the totals into
 * payOutInforView1's labels. BindingGrid rebuilds every row from scratch, resets RowIndex and the
 * running sums, and also writes flags and prices back into items of the shared list.
 * setColumnWidth sizes the columns and moves the header labels to match, and ClearDoubleSecreen
 * empties the grid and resets the labels.
 */
using MetroFramework;
using MetroFramework.Controls;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.Properties;
using belbebex.wpos.App.Components.UserDefined.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PayOutInforShow = belbebex.wpos.App.Components.PosTrade.View.PayOutInforView;

namespace belbebex.wpos.App.Components.DoubleShow.Screen.View
{
	public class DoubleScreenProdView : UserControl
	{
		/// <summary>
		/// Number of visible rows added by the last BindingGrid. During the build it is also the
		/// 1-based number printed before each name.
		/// </summary>
		public int RowIndex;

		/// <summary>
		/// CurrCount, CurrTotal and CurrDscTotal are running sums that BindingGrid rebuilds and
		/// ClearDoubleSecreen sets to zero. CurrTotal adds Total minus MljTotal for each visible
		/// item.
		/// </summary>
		private decimal CurrCount;

		private decimal CurrTotal;

		private decimal CurrDscTotal;

		private IContainer components;

		private MetroPanel pnlfill;

		private MetroPanel metroPanel2;

		private MetroLabel title;

		/// <summary>
		/// Columns by index: 0 holds the name and notes, 1 is hidden, 2 holds "quantity*price", 3
		/// holds the subtotal and 4 holds RecOrder.
		/// </summary>
		public belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid ProdGridView;

		private DataGridViewTextBoxColumn RecNo;

		private DataGridViewTextBoxColumn RecOrder;

		private DataGridViewTextBoxColumn ProdName;

		private DataGridViewTextBoxColumn Total;

		private DataGridViewTextBoxColumn OrderNo;

		private MetroLabel metroLabel4;

		private MetroLabel metroLabel3;

		private MetroLabel metroLabel2;

		private MetroPanel metroPanel1;

		/// <summary>
		/// Docked at the bottom. Its lblZengsong, lblyouhui and lblGet labels receive the free
		/// total, the discount and the amount due.
		/// </summary>
		public PayOutInforShow payOutInforView1;

		public DoubleScreenProdView()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Rebuilds the grid from the shared current item list, then fills all three total labels
		/// as two-decimal text.
		/// </summary>
		public void SetBindingSource()
		{
			// Passing -999 normally matches no RecOrder, so the last row ends up selected.
			this.BindingGrid(CurrUserLogin.CurrRetailProdInfo, -999);
			this.payOutInforView1.lblZengsong.Text = CurrUserLogin.CurrSaleTradeInfo.FreeTotal.ToString("0.00");
			// The discount shown is DscTotal - FreeTotal + AutoDscTotal, for example 10 - 3 + 2 =
			// 9.
			this.payOutInforView1.lblyouhui.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
			if (CurrUserLogin.CurrRetailProdInfo.Count > 0)
			{
				// For TradeFlag "R" the total is shown negated. An empty list shows 0.00.
				this.payOutInforView1.lblGet.Text = (CurrUserLogin.CurrSaleTradeInfo.TradeFlag == "R" ? (-CurrUserLogin.CurrSaleTradeInfo.Total) : CurrUserLogin.CurrSaleTradeInfo.Total).ToString("0.00");
			}
			else
			{
				this.payOutInforView1.lblGet.Text = "0.00";
			}
		}

		/// <summary>
		/// Unlike SetBindingSource, this leaves the amount-due label unchanged.
		/// </summary>
		public void SetBindingSourceNew()
		{
			this.BindingGrid(CurrUserLogin.CurrRetailProdInfo, -999);
			this.payOutInforView1.lblZengsong.Text = CurrUserLogin.CurrSaleTradeInfo.FreeTotal.ToString("0.00");
			this.payOutInforView1.lblyouhui.Text = (CurrUserLogin.CurrSaleTradeInfo.DscTotal - CurrUserLogin.CurrSaleTradeInfo.FreeTotal + CurrUserLogin.CurrSaleTradeInfo.AutoDscTotal).ToString("0.00");
		}

		/// <summary>
		/// Builds one row for each item that is not deleted, in list order, and selects the row
		/// whose RecOrder equals _RecOrder. A null or empty list leaves the grid cleared with
		/// nothing selected.
		/// </summary>
		private void BindingGrid(List<RetailProdInfo> list, int _RecOrder)
		{
			// Rows are added by hand below. A grid with a DataSource set does not accept Rows.Add,
			// so the DataSource is nulled as well as the rows cleared.
			this.ProdGridView.Rows.Clear();
			this.ProdGridView.DataSource = null;
			this.RowIndex = 0;
			this.CurrCount = 0;
			this.CurrTotal = 0;
			this.CurrDscTotal = 0;
			int CurrRow = 0;
			bool HaveExist = false;
			// The row building runs only when the list is non-empty. It updates CurrRow and
			// HaveExist through the closure.
			Action<List<RetailProdInfo>> action = delegate(List<RetailProdInfo> s)
			{
				s.ForEach(delegate(RetailProdInfo g)
				{
					// This writes back to the shared item, so a zero-quantity item stays marked
					// deleted after this call.
					if (g.Quantity == 0)
					{
						g.IsDel = true;
					}
					if (!g.IsDel)
					{
						this.RowIndex++;
						// The name cell starts with the row number, followed by the padded goods
						// name.
						string ProdName1 = PosPub.CenterStrByFillChar(this.RowIndex.ToString(), 2, ' ');
						// Names shorter than 23 bytes in the default encoding are padded to 23
						// bytes. Longer names are kept whole.
						int ProdName_length = (Encoding.Default.GetByteCount(g.GoodsName) > 23) ? Encoding.Default.GetByteCount(g.GoodsName) : 23;
						ProdName1 += PosPub.StrByLeftFormat(g.GoodsName, ProdName_length);
						string RecOrders = g.RecOrder.ToString();
						string Count = "";
						decimal signedQuantity = g.Quantity;
						// Only the displayed quantity and subtotal are negated for refunds.
						// CurrCount still adds the raw quantity.
						if (g.IsRefund)
						{
							signedQuantity = -1 * g.Quantity;
						}
						// NumShow 1 gives one decimal place, 3 gives three, and any other value
						// gives two. For example, a quantity of 2 with NumShow 3 shows "2.000".
						if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow == 1)
						{
							Count = signedQuantity.ToString("0.0");
						}
						else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.NumShow == 3)
						{
							Count = signedQuantity.ToString("0.000");
						}
						else
						{
							Count = signedQuantity.ToString("0.00");
						}
						// This also changes the shared item. A free item with no flavor price
						// shows a unit price and subtotal of 0.
						if (g.IsFree && g.flavor_price == 0)
						{
							g.SalePriceActual = 0;
						}
						// The price text comes from the decimal's own ToString. A refunded
						// quantity of 2 at 3.5, with two-decimal quantities, shows "-2.00*3.5" and
						// a subtotal of -7.00.
						decimal FlavorSalePriceActual = g.SalePriceActual;
						string strSalePriceActual = (FlavorSalePriceActual.ToString() == null) ? "0.00" : FlavorSalePriceActual.ToString();
						string str = "";
						if (!string.IsNullOrEmpty(g.SpecNotice))
						{
							str = "[" + g.SpecNotice + "] ";
						}
						// Notes consist of an optional "[SpecNotice] " prefix, then Description
						// and Taste joined by a comma only when both are non-empty. For example,
						// "hot" and "sweet" give "hot,sweet".
						string Taste = str + (((!string.IsNullOrEmpty(g.Description) && !string.IsNullOrEmpty(g.Taste)) ? (g.Description + ",") : g.Description) + g.Taste);
						int maxWidth = 100;
						StringBuilder result = new StringBuilder();
						// The Graphics object exists only to measure note text against the control
						// font, and the using block disposes it.
						using (Graphics g4 = base.CreateGraphics())
						{
							int i = 0;
							int begin = 0;
							while (i < Taste.Length)
							{
								result.Append(Taste[i]);
								// Each note line is measured from its own start. A line break goes
								// in after the character that brings the line to 100 pixels or
								// more in the control font.
								if (g4.MeasureString(Taste.Substring(begin, i - begin + 1), Font).Width >= (float)maxWidth)
								{
									result.AppendLine();
									begin = i + 1;
								}
								i++;
							}
						}
						// The name line and the wrapped notes are joined by CRLF, so the cell
						// shows at least two lines.
						ProdName1 = ProdName1 + "\r\n" + result;
						decimal Discount = g.SalePriceActual * (g.DscRate / 100);
						Discount.ToString("0.00");
						// Column 1 stays empty because it is hidden. Column 4 carries RecOrder in
						// a hidden column.
						string[] row = new string[5]
						{
							ProdName1,
							"",
							Count + "*" + strSalePriceActual,
							(signedQuantity * Convert.ToDecimal(strSalePriceActual)).ToString("0.00"),
							RecOrders
						};
						this.CurrTotal += g.Total - g.MljTotal;
						this.CurrCount += g.Quantity;
						this.CurrDscTotal += g.DscTotal;
						// RowIndex has already been incremented, so the matching row's index is
						// RowIndex - 1. If several items share the RecOrder, the last match wins.
						if (g.RecOrder == _RecOrder)
						{
							CurrRow = this.RowIndex - 1;
							HaveExist = true;
						}
						this.ProdGridView.Rows.Add(row);
						// Row height grows with the byte count of the trimmed name-and-notes text:
						// 45 plus 18 for every full 15 bytes, so 60 bytes gives 45 + 4*18 = 117.
						// Empty text gives height 0.
						this.ProdGridView.Rows[this.ProdGridView.RowCount - 1].Height = ((ProdName1.Trim() != "") ? (45 + Encoding.Default.GetByteCount(ProdName1.Trim()) / 15 * 18) : 0);
					}
				});
			};
			if (list != null && list.Count > 0)
			{
				action(list);
				// Selects the row whose RecOrder matched, and otherwise the last row. With no
				// visible rows CurrRow is -1 and nothing is selected.
				if (HaveExist)
				{
					if (CurrRow > this.RowIndex - 1)
					{
						CurrRow = this.RowIndex - 1;
					}
				}
				else
				{
					CurrRow = this.RowIndex - 1;
				}
				if (CurrRow >= 0)
				{
					this.ProdGridView.Rows[CurrRow].Selected = true;
					this.ProdGridView.CurrentCell = this.ProdGridView.Rows[CurrRow].Cells[0];
				}
				if (this.ProdGridView.Rows.Count > 0)
				{
					// Every row gets a 12-point font. While CurrUserLogin.Mstep equals the
					// literal, rows are also drawn red, including when selected.
					for (int i = 0; i < this.ProdGridView.Rows.Count; i++)
					{
						if (CurrUserLogin.Mstep == "退货")
						{
							this.ProdGridView.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
							this.ProdGridView.Rows[i].DefaultCellStyle.SelectionForeColor = Color.Red;
						}
						this.ProdGridView.Rows[i].DefaultCellStyle.Font = new Font("微软雅黑 ", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
					}
				}
			}
		}

		/// <summary>
		/// The control is set 2 pixels narrower than the given width, and the column widths are
		/// scaled from that reduced width.
		/// </summary>
		public void setColumnWidth(int width)
		{
			base.Width = width - 2;
			// The visible widths are 140, 87 and 93 parts out of 320. A width of 322 gives 320, so
			// the first column is 140.
			this.ProdGridView.Columns[0].Width = 140 * base.Width / 320;
			// Column 1 keeps its minimum width while hidden. The label positions below still add
			// that width.
			this.ProdGridView.Columns[1].Width = this.ProdGridView.Columns[1].MinimumWidth;
			this.ProdGridView.Columns[1].Visible = false;
			this.ProdGridView.Columns[2].Width = 87 * base.Width / 320;
			this.ProdGridView.Columns[3].Width = 93 * base.Width / 320;
			// The header labels follow the column starts, so the widths must be set first.
			this.metroLabel4.Location = new Point(this.ProdGridView.Columns[0].Width + this.ProdGridView.Columns[1].Width, this.metroLabel2.Location.Y);
			this.metroLabel3.Location = new Point(this.ProdGridView.Columns[0].Width + this.ProdGridView.Columns[1].Width + this.ProdGridView.Columns[2].Width, this.metroLabel2.Location.Y);
			this.ProdGridView.AllowUserToResizeColumns = false;
			this.ProdGridView.AllowUserToResizeRows = false;
		}

		/// <summary>
		/// Resets the grid and the same fields that BindingGrid resets. It leaves the shared item
		/// list untouched.
		/// </summary>
		public void ClearDoubleSecreen()
		{
			this.ProdGridView.Rows.Clear();
			this.ProdGridView.DataSource = null;
			this.RowIndex = 0;
			this.CurrCount = 0;
			this.CurrTotal = 0;
			this.CurrDscTotal = 0;
			// The free total is still taken from the current trade, while the other totals reset
			// to 0.00.
			this.payOutInforView1.lblZengsong.Text = CurrUserLogin.CurrSaleTradeInfo.FreeTotal.ToString("0.00");
			this.payOutInforView1.lblyouhui.Text = "0.00";
			this.payOutInforView1.lblGet.Text = "0.00";
		}

		/// <summary>
		/// Disposes the designer component container, if one exists, before the base control's
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a top panel holding the title and three header labels, the grid filling the
		/// middle, and the pay-info view docked at the bottom. setColumnWidth replaces the designer
		/// column widths when it is called.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			this.pnlfill = new MetroPanel();
			this.metroPanel1 = new MetroPanel();
			this.ProdGridView = new belbebex.wpos.App.Components.UserDefined.Controls.MetroGrid();
			this.RecNo = new DataGridViewTextBoxColumn();
			this.RecOrder = new DataGridViewTextBoxColumn();
			this.ProdName = new DataGridViewTextBoxColumn();
			this.Total = new DataGridViewTextBoxColumn();
			this.OrderNo = new DataGridViewTextBoxColumn();
			this.payOutInforView1 = new PayOutInforShow();
			this.metroPanel2 = new MetroPanel();
			this.metroLabel4 = new MetroLabel();
			this.metroLabel3 = new MetroLabel();
			this.metroLabel2 = new MetroLabel();
			this.title = new MetroLabel();
			this.pnlfill.SuspendLayout();
			this.metroPanel1.SuspendLayout();
			((ISupportInitialize)this.ProdGridView).BeginInit();
			this.metroPanel2.SuspendLayout();
			base.SuspendLayout();
			this.pnlfill.BackColor = Color.White;
			this.pnlfill.BackgroundImage = Resources.菜单bg;
			this.pnlfill.BackgroundImageLayout = ImageLayout.Stretch;
			this.pnlfill.Controls.Add(this.metroPanel1);
			this.pnlfill.Controls.Add(this.metroPanel2);
			this.pnlfill.Dock = DockStyle.Fill;
			this.pnlfill.HorizontalScrollbarBarColor = true;
			this.pnlfill.HorizontalScrollbarHighlightOnWheel = false;
			this.pnlfill.HorizontalScrollbarSize = 10;
			this.pnlfill.Location = new Point(0, 0);
			this.pnlfill.Name = "pnlfill";
			this.pnlfill.Padding = new Padding(0, 0, 1, 6);
			this.pnlfill.Size = new Size(323, 534);
			this.pnlfill.TabIndex = 0;
			this.pnlfill.UseCustomBackColor = true;
			this.pnlfill.VerticalScrollbarBarColor = true;
			this.pnlfill.VerticalScrollbarHighlightOnWheel = false;
			this.pnlfill.VerticalScrollbarSize = 10;
			this.metroPanel1.BackColor = Color.FromArgb(234, 234, 234);
			this.metroPanel1.Controls.Add(this.ProdGridView);
			this.metroPanel1.Controls.Add(this.payOutInforView1);
			this.metroPanel1.Dock = DockStyle.Fill;
			this.metroPanel1.HorizontalScrollbarBarColor = true;
			this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel1.HorizontalScrollbarSize = 10;
			this.metroPanel1.Location = new Point(0, 97);
			this.metroPanel1.Name = "metroPanel1";
			this.metroPanel1.Size = new Size(322, 431);
			this.metroPanel1.TabIndex = 6;
			this.metroPanel1.UseCustomBackColor = true;
			this.metroPanel1.VerticalScrollbarBarColor = true;
			this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel1.VerticalScrollbarSize = 10;
			this.ProdGridView.AllowUserToAddRows = false;
			this.ProdGridView.AllowUserToDeleteRows = false;
			this.ProdGridView.AllowUserToResizeColumns = false;
			this.ProdGridView.AllowUserToResizeRows = false;
			dataGridViewCellStyle.BackColor = Color.FromArgb(233, 233, 233);
			dataGridViewCellStyle.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle.ForeColor = Color.FromArgb(93, 93, 93);
			dataGridViewCellStyle.SelectionBackColor = Color.FromArgb(233, 233, 233);
			dataGridViewCellStyle.SelectionForeColor = Color.FromArgb(93, 93, 93);
			this.ProdGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.ProdGridView.BackgroundColor = Color.White;
			this.ProdGridView.BorderStyle = BorderStyle.None;
			this.ProdGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.ProdGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = Color.FromArgb(243, 119, 53);
			dataGridViewCellStyle2.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
			dataGridViewCellStyle2.ForeColor = Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(243, 119, 53);
			dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(17, 17, 17);
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.ProdGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.ProdGridView.ColumnHeadersVisible = false;
			this.ProdGridView.Columns.AddRange(this.RecNo, this.RecOrder, this.ProdName, this.Total, this.OrderNo);
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle3.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle3.ForeColor = Color.FromArgb(93, 93, 93);
			dataGridViewCellStyle3.SelectionBackColor = Color.White;
			dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(93, 93, 93);
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.ProdGridView.DefaultCellStyle = dataGridViewCellStyle3;
			this.ProdGridView.Dock = DockStyle.Fill;
			this.ProdGridView.EnableHeadersVisualStyles = false;
			this.ProdGridView.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.ProdGridView.GridColor = Color.FromArgb(255, 255, 255);
			this.ProdGridView.Location = new Point(0, 0);
			this.ProdGridView.MultiSelect = false;
			this.ProdGridView.Name = "ProdGridView";
			this.ProdGridView.ReadOnly = true;
			this.ProdGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = Color.FromArgb(243, 119, 53);
			dataGridViewCellStyle4.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
			dataGridViewCellStyle4.ForeColor = Color.FromArgb(255, 255, 255);
			dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(243, 119, 53);
			dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(17, 17, 17);
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			this.ProdGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.ProdGridView.RowHeadersVisible = false;
			this.ProdGridView.RowHeadersWidth = 4;
			this.ProdGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle5.BackColor = Color.FromArgb(255, 255, 255);
			this.ProdGridView.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.ProdGridView.RowTemplate.DefaultCellStyle.BackColor = Color.White;
			this.ProdGridView.RowTemplate.DefaultCellStyle.ForeColor = Color.FromArgb(93, 93, 93);
			this.ProdGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.White;
			this.ProdGridView.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(93, 93, 93);
			this.ProdGridView.RowTemplate.Height = 45;
			this.ProdGridView.ScrollBars = ScrollBars.None;
			this.ProdGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.ProdGridView.Size = new Size(322, 318);
			this.ProdGridView.TabIndex = 5;
			this.ProdGridView.UseCustomBackColor = true;
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
			this.RecNo.DefaultCellStyle = dataGridViewCellStyle6;
			this.RecNo.FillWeight = 300f;
			this.RecNo.HeaderText = "品名";
			this.RecNo.Name = "RecNo";
			this.RecNo.ReadOnly = true;
			this.RecNo.Width = 200;
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.TopCenter;
			this.RecOrder.DefaultCellStyle = dataGridViewCellStyle7;
			this.RecOrder.HeaderText = "价格";
			this.RecOrder.Name = "RecOrder";
			this.RecOrder.ReadOnly = true;
			this.RecOrder.Width = 5;
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
			this.ProdName.DefaultCellStyle = dataGridViewCellStyle8;
			this.ProdName.HeaderText = "单位";
			this.ProdName.Name = "ProdName";
			this.ProdName.ReadOnly = true;
			this.ProdName.Width = 51;
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.TopLeft;
			dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
			this.Total.DefaultCellStyle = dataGridViewCellStyle9;
			this.Total.HeaderText = "数量";
			this.Total.Name = "Total";
			this.Total.ReadOnly = true;
			this.Total.Width = 52;
			this.OrderNo.HeaderText = "ID";
			this.OrderNo.Name = "OrderNo";
			this.OrderNo.ReadOnly = true;
			this.OrderNo.Visible = false;
			this.payOutInforView1.Dock = DockStyle.Bottom;
			this.payOutInforView1.Location = new Point(0, 318);
			this.payOutInforView1.Margin = new Padding(3, 0, 3, 3);
			this.payOutInforView1.Name = "payOutInforView1";
			this.payOutInforView1.Padding = new Padding(0, 2, 0, 0);
			this.payOutInforView1.Size = new Size(322, 113);
			this.payOutInforView1.TabIndex = 7;
			this.metroPanel2.BackColor = Color.White;
			this.metroPanel2.Controls.Add(this.metroLabel4);
			this.metroPanel2.Controls.Add(this.metroLabel3);
			this.metroPanel2.Controls.Add(this.metroLabel2);
			this.metroPanel2.Controls.Add(this.title);
			this.metroPanel2.Dock = DockStyle.Top;
			this.metroPanel2.HorizontalScrollbarBarColor = true;
			this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
			this.metroPanel2.HorizontalScrollbarSize = 10;
			this.metroPanel2.Location = new Point(0, 0);
			this.metroPanel2.Margin = new Padding(0);
			this.metroPanel2.Name = "metroPanel2";
			this.metroPanel2.Size = new Size(322, 97);
			this.metroPanel2.TabIndex = 3;
			this.metroPanel2.UseCustomBackColor = true;
			this.metroPanel2.VerticalScrollbarBarColor = true;
			this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
			this.metroPanel2.VerticalScrollbarSize = 10;
			this.metroLabel4.AutoSize = true;
			this.metroLabel4.BorderColor = Color.FromArgb(212, 212, 212);
			this.metroLabel4.FontWeight = MetroLabelWeight.Regular;
			this.metroLabel4.ForeColor = Color.FromArgb(93, 93, 93);
			this.metroLabel4.Location = new Point(123, 56);
			this.metroLabel4.Name = "metroLabel4";
			this.metroLabel4.Size = new Size(90, 24);
			this.metroLabel4.TabIndex = 5;
			this.metroLabel4.Text = "数量*单价";
			this.metroLabel4.UseCustomForeColor = true;
			this.metroLabel3.AutoSize = true;
			this.metroLabel3.BorderColor = Color.FromArgb(212, 212, 212);
			this.metroLabel3.FontWeight = MetroLabelWeight.Regular;
			this.metroLabel3.ForeColor = Color.FromArgb(93, 93, 93);
			this.metroLabel3.Location = new Point(220, 56);
			this.metroLabel3.Name = "metroLabel3";
			this.metroLabel3.Size = new Size(46, 24);
			this.metroLabel3.TabIndex = 4;
			this.metroLabel3.Text = "小计";
			this.metroLabel3.UseCustomForeColor = true;
			this.metroLabel2.AutoSize = true;
			this.metroLabel2.BorderColor = Color.FromArgb(212, 212, 212);
			this.metroLabel2.FontWeight = MetroLabelWeight.Regular;
			this.metroLabel2.ForeColor = Color.FromArgb(93, 93, 93);
			this.metroLabel2.Location = new Point(4, 56);
			this.metroLabel2.Name = "metroLabel2";
			this.metroLabel2.Size = new Size(46, 24);
			this.metroLabel2.TabIndex = 3;
			this.metroLabel2.Text = "名称";
			this.metroLabel2.UseCustomForeColor = true;
			this.title.BackColor = Color.FromArgb(252, 126, 9);
			this.title.BorderColor = Color.FromArgb(212, 212, 212);
			this.title.Dock = DockStyle.Top;
			this.title.FontSize = MetroLabelSize.Px20;
			this.title.FontWeight = MetroLabelWeight.Bold;
			this.title.ForeColor = Color.White;
			this.title.Location = new Point(0, 0);
			this.title.Margin = new Padding(0);
			this.title.Name = "title";
			this.title.Size = new Size(322, 45);
			this.title.TabIndex = 2;
			this.title.Text = "销售明细";
			this.title.TextAlign = ContentAlignment.MiddleCenter;
			this.title.UseCustomBackColor = true;
			this.title.UseCustomForeColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.BackColor = SystemColors.Control;
			base.BackgroundImageLayout = ImageLayout.None;
			base.Controls.Add(this.pnlfill);
			base.DoubleBuffered = true;
			base.Name = "DoubleScreenProdView";
			base.Size = new Size(323, 534);
			this.pnlfill.ResumeLayout(false);
			this.metroPanel1.ResumeLayout(false);
			((ISupportInitialize)this.ProdGridView).EndInit();
			this.metroPanel2.ResumeLayout(false);
			this.metroPanel2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
