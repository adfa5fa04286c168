using System.Drawing;
using System.Resources;
using belbebex.wpos.App.Components.PosWeb.Util;
using Xunit;

namespace Tests
{
    public class ResourceTests
    {
        [Fact]
        public void ThePicturesOfComponentsAreReadBackAtTheSizeTheirButtonShowsThem()
        {
            ResourceManager resources = new ResourceManager("belbebex.wpos.App.Components.Properties.Resources", typeof(TakenInfo).Assembly);
            using (Bitmap search = (Bitmap)resources.GetObject("搜索1"))
            {
                Assert.Equal(new Size(39, 39), search.Size);
            }
        }
    }
}
