using ComponentFactory.Krypton.Toolkit;

namespace LannoTro.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// The progress window of classOldTelbetorPEProtocolConvert (its oknoPostepu). The converter
    /// converts nothing yet, so nothing shows this window.
    /// </summary>
    class frmImportFromPEX : KryptonForm
    {
    }
}
