/*
 * Thin controller that forwards grant checks, user lookup and password changes to the FrmGrantBc
 * passed in at construction.
 */
using System.Windows.Forms;
using belbebex.wpos.App.DAL.CSPos;

namespace belbebex.wpos.App.Components.PosTrade.Controller
{
    class FrmGrantController
    {
        private FrmGrantBc _frmGrantBc;

        public FrmGrantController(FrmGrantBc frmGrantBc)
        {
            _frmGrantBc = frmGrantBc;
        }
        public bool GetGrant(string txtCode, string txtPwd, string rightCode)
        {
            return _frmGrantBc.CheckData(txtCode, txtPwd, rightCode);
        }
        public PosEmployee CheckUser(string oldPwd)
        {
            // The old password is checked against the cashier code of the currently logged-in
            // user.
            return _frmGrantBc.CheckUser(CurrUserLogin.CurrentUserRight.CashierCode, oldPwd);
        }
        public void ChangePwd(string newPwd, string localid)
        {
            _frmGrantBc.ChangePwd(newPwd, localid);
        }
    }
}
