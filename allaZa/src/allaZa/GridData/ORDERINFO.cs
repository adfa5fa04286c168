using System;



namespace allaZa.GridData
{
	/// <summary>
	/// Row of the order grid; nStatus is the status code and sStatus its display text.
	/// </summary>
	public struct ORDERINFO
	{
		public int No;    //序号
		public string nOrderId;    //订单ID
		public string sOrderCode;    //订单编号
		public DateTime dtCreateTime;    //下单时间
		public DateTime dtAllocationTime;    //要求送到时间
		public string sFrom; //订单来源
		public int nStatus; //状态ID
		public string sStatus;    //订单状态
	}
}
