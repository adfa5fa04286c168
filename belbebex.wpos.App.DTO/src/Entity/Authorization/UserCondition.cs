using System;

namespace belbebex.wpos.App.DTO.Entity.Authorization
{
    /// <summary>
    /// CLass for Querying User infomation
    /// </summary>
    [Serializable]
    public class UserCondition
    {
        /// <summary>
        /// User code
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// User name
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Organ Code
        /// </summary>
        public string OrganCode { get; set; }

        /// <summary>
        /// Filters by category code rather than category ID.
        /// </summary>
        public string ClsCode { get; set; }

    }
}
