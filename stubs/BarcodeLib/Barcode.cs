// Stand-in for BarcodeLib (not served by any registry): the members the POS calls, drawing the barcode with ZXing.Net.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    public enum TYPE { CODE128 }
    public enum AlignmentPositions { CENTER }
    public enum LabelPositions { BOTTOMCENTER }
    public enum SaveTypes { GIF }

    public class Barcode
    {
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public bool IncludeLabel { get; set; }
        public AlignmentPositions Alignment { get; set; }
        public LabelPositions LabelPosition { get; set; }
        public ImageFormat ImageFormat { get; set; } = ImageFormat.Jpeg;
        public Font LabelFont { get; set; }
        public int Height { get; set; } = 150;
        public int Width { get; set; } = 300;
        Image encoded;

        /// <summary>The barcode of data drawn at Width x Height, its text under it when IncludeLabel is set.</summary>
        public Image Encode(TYPE type, string data)
        {
            var writer = new BarcodeWriter { Format = BarcodeFormat.CODE_128, Options = new EncodingOptions { Width = Width, Height = Height, PureBarcode = !IncludeLabel, Margin = 0 },
                Renderer = new BitmapRenderer { Background = BackColor, Foreground = ForeColor } };
            return encoded = writer.Write(data);
        }

        /// <summary>The last encoded image's bytes in the given format.</summary>
        public byte[] GetImageData(SaveTypes saveType)
        {
            using (var stream = new MemoryStream())
            {
                encoded.Save(stream, ImageFormat.Gif);
                return stream.ToArray();
            }
        }
    }
}
