using System;
using System.Collections.Generic;

namespace BRIVETIX.Shared.Models.Messages;

/// <summary>
/// İstemci ayar satırlarından biri güncellendiğinde istemciye “çekmek üzere” sinyali.
/// </summary>
public class ClientIstemciAyarGuncellendiMessage
{
    public int          IstemciNo     { get; set; }
    public DateTime     UpdatedAtUtc  { get; set; }

    /// <summary>İlgili <c>IstemciSistemTanim.Adi</c> değerleri; boşsa istemci tam sync yapmalı.</summary>
    public IReadOnlyList<string> SystemAdlar { get; set; }
}
