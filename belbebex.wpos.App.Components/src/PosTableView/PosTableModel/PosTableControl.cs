/*
 * Holds one table's settings and state as auto-properties with no logic or validation, so callers
 * can set any combination of values.
 */
namespace belbebex.wpos.App.Components.PosTableView.PosTableModel
{
    public class PosTableControl
    {
        /// <summary>
        /// LocalId is a string and Id is an int, so they are two separate identifiers, and nothing
        /// here checks that either is unique.
        /// </summary>
        public string LocalId { get; set; }
        public int Id { get; set; }
        public int AreaId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int Num { get; set; }
        public int TableAmount { get; set; }
        public int Type { get; set; }
        public int Status { get; set; }
        public int TableStatus { get; set; }
        public string Memo { get; set; }
        public string CreateBy { get; set; }
        /// <summary>
        /// Because DateTime is a value type, CreateAt, LastUpdateAt and OpenTableAt read as
        /// DateTime.MinValue until they are assigned.
        /// </summary>
        public System.DateTime CreateAt { get; set; }
        public string LastUpdateBy { get; set; }
        public System.DateTime LastUpdateAt { get; set; }
        public bool IsDelete { get; set; }

        public decimal total { get; set; }
        public System.DateTime OpenTableAt { get; set; }
        public bool IsOrderTogether { get; set; }
    }
}
