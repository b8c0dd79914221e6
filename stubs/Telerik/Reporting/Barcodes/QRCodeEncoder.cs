// Stand-in for the reporting library's barcode encoders (not served by any registry): the QR code
// encoder turns a barcode's value into its module matrix through the served QRCoder package.
using System.Collections;
using System.Collections.Generic;
using QRCoder;
using Telerik.Reporting.Barcodes.QRCode;

namespace Telerik.Reporting.Barcodes
{
    public abstract class Encoder
    {
        /// <summary>Rows of dark (true) and light modules for the value.</summary>
        public abstract IList<BitArray> Encode(string value);
    }

    public class QRCodeEncoder : Encoder
    {
        public ErrorCorrectionLevel ErrorCorrectionLevel { get; set; } = ErrorCorrectionLevel.M;

        public override IList<BitArray> Encode(string value)
        {
            using (var generator = new QRCodeGenerator())
            {
                var level = (QRCodeGenerator.ECCLevel)System.Enum.Parse(typeof(QRCodeGenerator.ECCLevel), ErrorCorrectionLevel.ToString());
                return generator.CreateQrCode(value ?? string.Empty, level).ModuleMatrix;
            }
        }
    }
}

namespace Telerik.Reporting.Barcodes.QRCode
{
    public enum ErrorCorrectionLevel { L, M, Q, H }
}
