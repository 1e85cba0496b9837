// Stand-in for Zen.Barcode (not served): only the members the project calls
// (BarcodeDrawFactory.CodeQr, CodeQrBarcodeDraw.Draw), drawing real QR codes through ZXing.Net.
using System.Drawing;
using ZXing;
using ZXing.QrCode;

namespace Zen.Barcode
{
    public static class BarcodeDrawFactory
    {
        public static CodeQrBarcodeDraw CodeQr { get; } = new CodeQrBarcodeDraw();
    }

    public class CodeQrBarcodeDraw
    {
        /// <summary>Draws text as a QR code; maxBarHeight is the height in pixels of the code.</summary>
        public Image Draw(string text, int maxBarHeight)
        {
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new QrCodeEncodingOptions { Width = maxBarHeight, Height = maxBarHeight, Margin = 1 }
            };
            return writer.Write(text);
        }
    }
}
