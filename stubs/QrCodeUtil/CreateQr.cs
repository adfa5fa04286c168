// Stand-in for the QrCodeUtil library (not served by any registry): Image_Qr draws the QR code of a text with QRCoder.
using System.Drawing;
using QRCoder;

namespace QrCodeUtil
{
    public static class CreateQr
    {
        public static Bitmap Image_Qr(string text)
        {
            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M))
                return new QRCode(data).GetGraphic(4);
        }
    }
}
