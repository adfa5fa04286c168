/*
 * Holds the position, size, image, text color, alignment and font size of one named displayed
 * item.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    using MetroFramework;
    using System.Drawing;

    public class DefinedModel
    {
        /// <summary>
        /// Image starts as null and TextColor as Color.Empty, and FontSize uses MetroFramework's
        /// button size enum.
        /// </summary>
        public ContentAlignment Alignment { get; set; }

        public MetroButtonSize FontSize { get; set; }

        public int Height { get; set; }

        public System.Drawing.Image Image { get; set; }

        public int Left { get; set; }

        public string Name { get; set; }

        public ShowType ShowType { get; set; }

        public Color TextColor { get; set; }

        public int Top { get; set; }

        public int Weight { get; set; }
    }
}
