namespace BRIVETIX.Sniffer;

/// <summary>
/// Sniffer kurulum biçimini temsil eder.
/// </summary>
public enum SnifferKurulumTipi
{
    /// <summary>
    /// Otomatik kurulum akışı. Varsayılan değer.
    /// </summary>
    Otomatik,

    /// <summary>
    /// Kullanıcının elle yönettiği kurulum akışı.
    /// </summary>
    Manuel
}
