/*
 * Produces the client key: the configured value trimmed when one is given, otherwise a string
 * built from the processor and disk serial numbers.
 */
using System;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Services;

/// <summary>
/// İstemci anahtarı: önce config, yoksa lisans numarası (donanım tabanlı).
/// </summary>
public static class IstemciAnahtarProvider
{
    private const string AnahtarAlinamadi = "Lisans Anahtar Alinamadi";

    public static string Resolve(string? configOverride)
    {
        if (!string.IsNullOrWhiteSpace(configOverride))
            return configOverride.Trim();

        return LisansNumarasiniGetir();
    }

    /// <summary>
    /// Local DB / lisans olmadan ham donanım numarası.
    /// </summary>
    public static string LisansNumarasiniGetir()
    {
        try
        {
            string islmciSeriNo = string.Empty;
            string harddiskSeriNo = string.Empty;

            // Each hardware read fails on its own; a failure leaves that part empty, so the key
            // can come out as "ECZA--<disk>-LSN" and still be returned.
            try
            {
                islmciSeriNo = HardwareInfo.GetProcessorId();
            }
            catch
            {
                // ignored
            }

            try
            {
                harddiskSeriNo = HardwareInfo.GetHddSerialNo();
            }
            catch
            {
                // ignored
            }

            return $"ECZA-{islmciSeriNo}-{harddiskSeriNo}-LSN";
        }
        catch
        {
            // Reached only if building the string itself throws, since both hardware reads already
            // catch their own errors.
            return AnahtarAlinamadi;
        }
    }
}
