/*
 * Renders a barcode string into an image with BarcodeLib, labelled underneath in a fixed font, for
 * the tag layout drawn by PosPrinter. GetBarcode hands back the drawn Image through its out
 * parameter and also returns the encoded image bytes in GIF form from GetImageData.
 */
using BarcodeLib;
using System.Drawing;
using System.Drawing.Imaging;

namespace belbebex.wpos.App.Components.PosPrintUtil
{
    /// <summary>
    /// 生成标签
    /// </summary>
    public class PosCreateTagImage
    {
        /// <summary>
        /// 生成条形码
        /// </summary>
        /// <param name="height">条码高度</param>
        /// <param name="width">打印宽度</param>
        /// <param name="size">字体大小</param>
        /// <param name="type">条形码类型</param>
        /// <param name="code">条码内容</param>
        /// <param name="image">输出图片</param>
        /// <returns></returns>
        public static byte[] GetBarcode(int height, int width, int size, TYPE type, string code, out Image image)
        {
            image = null;
            Barcode Code = new Barcode();
            Code.BackColor = Color.White;
            Code.ForeColor = Color.Black;
            Code.IncludeLabel = true;
            Code.Alignment = AlignmentPositions.CENTER;
            Code.LabelPosition = LabelPositions.BOTTOMCENTER;
            Code.ImageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
            System.Drawing.Font font = new System.Drawing.Font("宋体", size);
            Code.LabelFont = font;
            Code.Height = height;
            // Widths under 124 are raised to 124. A tag column 40 mm wide, scaled by 4 in
            // PosPrinter, gives 160 and passes through unchanged, while 30 mm gives 120 and
            // becomes 124.
            if (width < 124)
            {
                Code.Width = 124;
            }
            else
                Code.Width = width;
            
            //生成条形码
            image = Code.Encode(type, code);
            return Code.GetImageData(SaveTypes.GIF);
        }

        private static void SaveImage(Image image,string p)
        {
            string path = "F:\\"+p;
            image.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

    }
}
