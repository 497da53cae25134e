/*
 * Where a dosage customisation is saved: this computer only, or every licensed computer of the
 * pharmacy.
 */
namespace BRIVETIX.App.Models;

public enum TarifKaydetmeKapsami
{
    BuBilgisayar,
    TumEczaneBilgisayarlari
}
