/*
 * Declares an internal class with no members in this namespace.
 */
namespace belbebex.wpos.App.Components.PosWeb.Util.DownloadData
{
    class DownloadDataS
    {
    }
}
