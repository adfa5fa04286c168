using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.Profile;
using Xunit;

namespace Tests
{
    public class ProfileTests
    {
        [Fact]
        public void ProfileNodeSavedThroughCommonConfigIsReadBackWithItsNewValue()
        {
            WXXMLFile.SaveRoot(ConfigureFileType.COMMON, "<Settings><System ApplicationName=\"POS\" UserID=\"Common\"><Forms>"
                + "<Item Name=\"FrmMain\"><Width>640</Width></Item><Item Name=\"FrmLogin\"><Width>800</Width></Item></Forms></System></Settings>");

            CommonConfig.SetNode("POS", CommonConfigType.Forms, "FrmLogin", "<Width>1024</Width>");

            Assert.Equal("<Item Name=\"FrmLogin\"><Width>1024</Width></Item>", CommonConfig.GetNode("POS", CommonConfigType.Forms, "FrmLogin"));
            Assert.Contains("<Width>640</Width>", WXXMLFile.GetRoot(ConfigureFileType.COMMON));
        }
    }
}
