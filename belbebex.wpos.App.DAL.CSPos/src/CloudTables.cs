namespace belbebex.wpos.App.DAL.CSPos
{
    // Cloud tables the till downloads by name (DowloadBaseDate.GetNewData(typeof(X).Name));
    // their rows are kept in the local Pos* tables (PosEmployee, PosEmployeeR, PosTable, ...).
    public class Employee { }
    public class Res { }
    public class GoodsSpecR { }
    public class GoodsPrice { }
    public class BranchArea { }
    public class BranchTable { }
    public class GroupGoods { }
    public class Payment { }
    public class VipType { }
    public class DietPromotion { }
    public class DietPromotionBuyGive { }
    public class DietPromotionDiscount { }
    public class DietPromotionSatisfyReduce { }
    public class DietPromotionSpecial { }
    public class DietPromotionTotalReduce { }
}
