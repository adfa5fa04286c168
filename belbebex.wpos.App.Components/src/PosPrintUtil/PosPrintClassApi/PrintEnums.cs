/*
 * Print enums for font size step, paper format, print route and the kind of document printed.
 */
namespace belbebex.wpos.App.Components.PosPrintUtil.PosPrintClassApi
{
	public enum FontSize
	{
		Px1,
		Px2,
		Px3
	}

	public enum PaperType
	{
		X58,
		X80,
		X30x40,
		X30x50,
		X40x60
	}

	public enum PrintKind
	{
		Local,
		Com,
		Web,
		Preview
	}

	public enum PrintType
	{
		BillPrint,
		TakeGoodPrint,
		ChuDaPrint,
		TransferPrint,
		OrderPrint,
		RemainProdPrint,
		TurnGoods,
		TagPrint,
		BestSelling
	}
}
