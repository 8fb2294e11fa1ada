using System.Diagnostics.CodeAnalysis;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    /// <summary>
    /// Single-bit values that combine like flags, though no Flags attribute is applied. PharmaCode
    /// is Imb * 2 = 0x100000.
    /// </summary>
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public enum IxledorBarcodeType
    {
        /// <summary>
        /// Aztec 2D barcode format.
        /// </summary>
        Aztec = 0x0001,

        /// <summary>
        /// CODABAR 1D format.
        /// </summary>
        Codabar = 0x0002,

        /// <summary>
        /// Code 39 1D format.
        /// </summary>
        Code39 = 0x0004,

        /// <summary>
        /// Code 93 1D format.
        /// </summary>
        Code93 = 0x0008,

        /// <summary>
        /// Code 128 1D format.
        /// </summary>
        Code128 = 0x0010,

        /// <summary>
        /// Data Matrix 2D barcode format.
        /// </summary>
        DataMatrix = 0x0020,

        /// <summary>
        /// EAN-8 1D format.
        /// </summary>
        Ean8 = 0x0040,

        /// <summary>
        /// EAN-13 1D format.
        /// </summary>
        Ean13 = 0x0080,

        /// <summary>
        /// ITF (Interleaved Two of Five) 1D format.
        /// </summary>
        Itf = 0x0100,

        /// <summary>
        /// MaxiCode 2D barcode format.
        /// </summary>
        Maxicode = 0x0200,

        /// <summary>
        /// PDF417 format.
        /// </summary>
        Pdf417 = 0x0400,

        /// <summary>
        /// QR Code 2D barcode format.
        /// </summary>
        QrCode = 0x0800,

        /// <summary>
        /// RSS 14
        /// </summary>
        Rss14 = 0x1000,

        /// <summary>
        /// RSS EXPANDED
        /// </summary>
        RssExpanded = 0x2000,

        /// <summary>
        /// UPC-A 1D format.
        /// </summary>
        UpcA = 0x4000,

        /// <summary>
        /// UPC-E 1D format.
        /// </summary>
        UpcE = 0x8000,

        /// <summary>
        /// UPC/EAN extension format. Not a stand-alone format.
        /// </summary>
        UpcEanExtension = 0x10000,

        /// <summary>
        /// MSI
        /// </summary>
        Msi = 0x20000,

        /// <summary>
        /// PLESSEY
        /// </summary>
        Plessey = 0x40000,

        /// <summary>
        /// IMB
        /// </summary>
        Imb = 0x80000,

        /// <summary>
        /// Pharma
        /// </summary>
        PharmaCode = Imb * 2,

        /// <summary>
        /// Omits Msi, Plessey, PharmaCode and UpcEanExtension, as well as every 2D format.
        /// </summary>
        All_1D = Code39 | Code93 | Code128 | Ean8 | Ean13 |
          Itf | Codabar | UpcA | UpcE | Rss14 | RssExpanded
    }
}
