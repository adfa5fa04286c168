using System;
using belbebex.wpos.App.Components.PosLogin.Controller;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.DAL.CSPos;
using Xunit;

namespace Tests
{
    /// <summary>009 PosLogin: the employee login over the local database.</summary>
    public class LoginTests
    {
        [Fact]
        public void AnEmployeeIsLetInWithHisPasswordAndRefusedWithAnother()
        {
            string code = "E" + Guid.NewGuid().ToString("N").Substring(0, 8);
            BasicInfor db = new BasicInfor(ReadAllOpt.GetConnectionNew(0));
            db.PosEmployee.InsertOnSubmit(new PosEmployee { localid = code, id = 77, code = code, loginname = code, name = "收银员", branchid = 1, passwordforlocal = UseMD5.UserMd5("123456"), state = false, isdeleted = false, OrgLoginType = "1" });
            db.SubmitChanges();
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            string message;
            loginController controller = new loginController();
            CashierRight right = controller.crBack(code, "123456", out message);
            Assert.Equal(code, right.CashierCode);
            Assert.Equal(77, right.CashierID);
            Assert.Null(controller.crBack(code, "654321", out message));
            Assert.Equal("1", message);
        }

        /// <summary>修改密码 for an employee whose login name is not his code: the code the till knows him by, his old and new password.</summary>
        [Fact]
        public void AnEmployeeWhoseLoginNameIsNotHisCodeChangesHisPassword()
        {
            string code = "E" + Guid.NewGuid().ToString("N").Substring(0, 8);
            BasicInfor db = new BasicInfor(ReadAllOpt.GetConnectionNew(0));
            db.PosEmployee.InsertOnSubmit(new PosEmployee { localid = code, id = 78, code = code, loginname = "li" + code, name = "收银员", branchid = 1, passwordforlocal = UseMD5.UserMd5("123456"), state = false, isdeleted = false, OrgLoginType = "1" });
            db.SubmitChanges();
            CurrUserLogin.CurrReadAllOpt = new ReadAllOpt();
            string message;
            Assert.True(new loginController().ChangePass(code, UseMD5.UserMd5("123456"), UseMD5.UserMd5("654321"), out message, new BasicInfor(ReadAllOpt.GetConnectionNew(0))));
            Assert.NotNull(new loginController().crBack(code, "654321", out message));
        }
    }
}
