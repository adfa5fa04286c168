/*
 * Employee subclass adding a public integer state field, starting at zero.
 */
using System.Data.Linq;

namespace belbebex.wpos.App.Components.PosTrade
{
    public class PosEmployeeCopy : DAL.CSPos.PosEmployee
    {
        public int state = 0;
    }
}
