namespace belbebex.wpos.App.Components.PosPrintUtil
{
	/// <summary>
	/// Kind of a print plan (PosPrintPlan.plantype): 0 bill, 1 kitchen (厨打), 2 take-food.
	/// </summary>
	public enum PlanType
	{
		Bill = 0,
		Chuda = 1,
		TakeFood = 2
	}
}
