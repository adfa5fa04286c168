namespace OrderDal
{
	/// <summary>
	/// The tables the order database lacks are made from the schema that ships with this part,
	/// Schema/BasicInforForOrder.sql, as 010's BasicInfor makes its own (BasicInfor.MakeSchema).
	/// </summary>
	public partial class BasicInfor
	{
		partial void OnCreated()
		{
			belbebex.wpos.App.DAL.CSPos.BasicInfor.MakeSchema(Connection, typeof(BasicInfor).Assembly, "OrderDal.Schema.BasicInforForOrder.sql");
		}
	}
}
