using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosWeb.DTO
{
    /// <summary>
    /// 基础资料参数：各类基础资料的列表（构造函数在 DTO.2.cs 中置为空列表）
    /// </summary>
    public partial class PosOptItidInfo
    {
        public List<PosAppl> PosAppl { get; set; }
        public List<PosVipType> PosVipType { get; set; }
        public List<PosMach> PosMach { get; set; }
        public List<PosBrand> PosBrand { get; set; }
        public List<PosSort> PosSort { get; set; }
        public List<PosKind> PosKind { get; set; }
        public List<PosUnit> PosUnit { get; set; }
        public List<PosMeasure> PosMeasure { get; set; }
        public List<PosMset> PosMset { get; set; }
        public List<PosCurrency> PosCurrency { get; set; }
        public List<PosSalesMan> PosSalesMan { get; set; }
        public List<ClerkInfo> ClerkInfo { get; set; }
        public List<PosSalesMan> PosSalesman { get; set; }
        public List<PosAirPort> PosAirPort { get; set; }
        public List<TbLogicStock> TbLogicStockMode { get; set; }
    }

    // 基础资料的各类条目（只作为上面列表的元素）
    public class PosAppl { }
    public class PosVipType { }
    public class PosMach { }
    public class PosBrand { }
    public class PosSort { }
    public class PosKind { }
    public class PosUnit { }
    public class PosMeasure { }
    public class PosMset { }
    public class PosCurrency { }
    public class PosSalesMan { }
    public class ClerkInfo { }
    public class PosAirPort { }
    public class TbLogicStock { }
}
