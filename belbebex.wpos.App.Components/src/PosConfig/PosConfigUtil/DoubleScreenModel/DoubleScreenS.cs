/*
 * Holds second-screen display settings: three text rows, a directory, a show time, a video flag
 * and a list of videos.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel
{
    using System.Collections.Generic;

    public class DoubleScreenS
    {
        public string Dir { get; set; }

        public string FirstRowInfo { get; set; }

        public bool IsShowVideo { get; set; }

        public string SecondRowInfo { get; set; }

        public int ShowTime { get; set; }

        public string selectPhotoSizeInfo { get; set; }

        public string ThirdRowInfo { get; set; }

        /// <summary>
        /// The list is not created here, so it is null until a caller assigns one.
        /// </summary>
        public List<VideoInfo> VideoInfos { get; set; }
    }
}
