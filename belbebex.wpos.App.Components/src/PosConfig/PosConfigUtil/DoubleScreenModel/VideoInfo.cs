/*
 * Holds one item of DoubleScreenS.VideoInfos as two names and a number.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel
{
    public class VideoInfo
    {
        public string FileName { get; set; }

        public string FullName { get; set; }

        public int No { get; set; }
    }
}
