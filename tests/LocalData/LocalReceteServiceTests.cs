/*
 * Each test starts from the fresh local database set up by LocalDbTestBase and drives
 * LocalReceteService. The tests cover saving captured prescriptions with their drugs and
 * diagnoses, deduplication and versioning, queries, the sync queue with its attempt limit, and
 * label edits.
 */
using BRIVETIX.LocalData.Entities;
using BRIVETIX.LocalData.Services;
using Xunit;

namespace BRIVETIX.Tests.LocalData;

public sealed class LocalReceteServiceTests : LocalDbTestBase
{
    private readonly LocalReceteService _svc = new();

    /// <summary>
    /// Only the drug count differs between saves, so it decides whether a capture counts as changed
    /// content.
    /// </summary>
    private static LocalReceteIlac[] Ilac(string adet) => [new() { Barkod = "8690001", Adet = adet, Doz = "1", Periyot = "G" }];

    private LocalReceteSaveResult Save(string eRecete, string adet, string ad = "Ayşe Kaya") =>
        _svc.SaveFromCapture(new LocalRecete { EReceteNumara = eRecete, SahipAdSoyad = ad }, Ilac(adet),
            [new LocalIcd10Tani { Icd10Kodu = "J01" }]);

    [Fact]
    public void Capture_is_saved_once_per_content_versioned_on_change_and_found_by_query()
    {
        // Identical content returns the existing record with YeniKayit false. A changed count
        // creates version 2, which points back to the first record's number.
        var first = Save("1ABC", "1");
        var same = Save("1ABC", "1");
        var changed = Save("1ABC", "2");

        Assert.True(first.YeniKayit);
        Assert.False(same.YeniKayit);
        Assert.Equal(first.Recete.No, same.Recete.No);
        Assert.Equal(2, changed.Recete.Versiyon);
        Assert.Equal(first.Recete.No, changed.Recete.OncekiVersiyonReceteNo);

        var loaded = _svc.GetByNo(first.Recete.No)!;
        Assert.Single(loaded.Ilaclar);
        Assert.Equal("J01", Assert.Single(loaded.TanilarListesi).Icd10Kodu);
        // Two matches are found: the first record and its version 2. The lowercase "ayşe" matches
        // "Ayşe" without regard to case.
        Assert.Equal(2, _svc.Sorgula(adSoyad: "ayşe").Count);
        Assert.Empty(_svc.Sorgula(eRecete: "9ZZZ"));
    }

    [Fact]
    public void Same_capture_with_surrounding_spaces_is_not_saved_again()
    {
        // The surrounding spaces are trimmed before storage and comparison, so the second save
        // matches the first.
        Save(" 2DEF ", "1");
        var again = Save(" 2DEF ", "1");

        Assert.False(again.YeniKayit);
        Assert.Equal("2DEF", again.Recete.EReceteNumara);
    }

    [Fact]
    public void Sync_queue_drops_sent_and_exhausted_prescriptions()
    {
        int sent = Save("3A", "1").Recete.No;
        int failed = Save("3B", "1").Recete.No;

        _svc.MarkSendSuccess(sent, 77);
        // The 600-character error is stored cut to 500 characters.
        _svc.MarkSendFailure(failed, new string('x', 600));

        Assert.Equal(77, _svc.GetByNo(sent)!.SunucuReceteNo);
        // After one failure the record is pending under a limit of 2 but not under 1, so it leaves
        // the queue once its attempts reach the limit. The sent record is never pending.
        var pending = Assert.Single(_svc.GetPendingForSync(null, maxAttempts: 2));
        Assert.Equal(failed, pending.No);
        Assert.Equal(500, pending.SunucuyaGonderilmeHataMesaji!.Length);
        Assert.Empty(_svc.GetPendingForSync(null, maxAttempts: 1));
    }

    [Fact]
    public void Label_edits_update_matching_drug_and_requeue_sync()
    {
        int no = Save("4A", "1").Recete.No;
        _svc.MarkSendSuccess(no, 5);

        // The barcode's spaces are trimmed before it is matched to the stored "8690001".
        bool ok = _svc.UpdateFromLabelEdits(no,
            new LocalReceteLabelHeaderUpdate { DoktorAdSoyad = "Dr. Can" },
            new LocalReceteLabelFiyatUpdate { ToplamTutar = 12.5m },
            [new LocalReceteLabelIlacUpdate { Barkod = " 8690001 ", Ad = "Yeni Ad" }]);

        var rec = _svc.GetByNo(no)!;
        Assert.True(ok);
        Assert.Equal("Dr. Can", rec.DoktorAdSoyad);
        Assert.Equal(12.5m, rec.ToplamTutar);
        Assert.Equal("Yeni Ad", rec.Ilaclar[0].Ad);
        // The record was already sent, but an edit puts it back into the sync queue. An unknown
        // number returns false.
        Assert.Single(_svc.GetPendingForSync(null, 3));
        Assert.False(_svc.UpdateFromLabelEdits(no + 100, new(), new(), []));
    }
}
