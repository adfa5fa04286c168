using System.Data.Linq.Mapping;

namespace belbebex.wpos.App.DAL.CSPos
{
	/// <summary>
	/// The refunded amount and the packing fee of a sale line, as the sales report of the Components part
	/// (PosReportBC.GetGoodsByTime) reads them.
	/// </summary>
	public partial class PosSaleDetail
	{
		private System.Nullable<decimal> _refundamout;

		private System.Nullable<decimal> _pck_fee;

		[ColumnAttribute(Storage="_refundamout", Name="refund_amout", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> refundamout
		{
			get { return this._refundamout; }
			set { if (this._refundamout != value) { this.SendPropertyChanging(); this._refundamout = value; this.SendPropertyChanged("refundamout"); } }
		}

		[ColumnAttribute(Storage="_pck_fee", Name="pck_fee", DbType="DECIMAL(11, 3)", AutoSync=AutoSync.Never)]
		public System.Nullable<decimal> pck_fee
		{
			get { return this._pck_fee; }
			set { if (this._pck_fee != value) { this.SendPropertyChanging(); this._pck_fee = value; this.SendPropertyChanged("pck_fee"); } }
		}
	}
}
