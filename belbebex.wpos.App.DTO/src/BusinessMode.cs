/*
 * Lists the page states a screen can be in; values follow declaration order, from Add as 0 to
 * forbidden as 7.
 */
using belbebex.wpos.App.Common;
using System.Data.SqlClient;
using System.Data.Sql;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace belbebex.wpos.App.DTO
{
    /// <summary>
    /// 页面状态
    /// </summary>
    public enum BusinessMode
    {
        Add, Modify, Query, Save, Delete, Approve, invocation, forbidden
    }
}
