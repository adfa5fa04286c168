using belbebex.wpos.App.Configuration;
using belbebex.wpos.App.DTO;
using belbebex.wpos.App.Profile;
using belbebex.wpos.App.DTO.Server;
using belbebex.wpos.App.DTO.Server.PosLogin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class DtoProfileTests
    {
        [Fact]
        public void RequestSerialisesItsBodyWithoutTransportFieldsAndResponseParsesBack()
        {
            LinkItemRequest request = new LinkItemRequest { userCode = "1001", userPass = "pw", TokenCode = "secret" };
            JObject body = JObject.Parse(JsonConvert.SerializeObject(request));
            Assert.Equal("1001", (string)body["userCode"]);
            Assert.Equal("/security/login", (string)body["RequestURI"]);
            Assert.Null(body["TokenCode"]);
            Assert.Null(body["RequestSystem"]);
            Assert.Null(body["RequestUserID"]);

            LinkItemResponse response = JsonConvert.DeserializeObject<LinkItemResponse>(
                "{\"Succeed\":true,\"MessageCode\":22,\"PosItemList\":[{\"PosCode\":\"P01\",\"StoreID\":3}]}");
            Assert.True(response.Succeed);
            Assert.Equal(WSMessageCode.MSG_AUTH_ERROR_PASSWORD, response.MessageCode);
            Assert.Equal("P01", response.PosItemList[0].PosCode);
            Assert.Equal(3, response.PosItemList[0].StoreID);
        }

        [Fact]
        public void ListRequestPutsTheCodesIntoThePathOtherTypesUseTheBarePath()
        {
            WarehouseInfoRequest request = new WarehouseInfoRequest { OrganCode = "A01", StoreCode = "S02", RequestType = IRestRequestOperationType.GetList };
            Assert.Equal("/bas/warehouseInfo/A01S02", request.RequestURI);
            request.RequestType = IRestRequestOperationType.Post;
            Assert.Equal("/bas/warehouseInfo", request.RequestURI);
        }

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
