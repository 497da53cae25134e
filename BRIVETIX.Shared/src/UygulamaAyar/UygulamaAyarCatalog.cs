/*
 * Holds a fixed, in-code catalog of application setting definitions and answers lookups over it;
 * each entry has a system name, label, group, scope (Firma or Istemci), value type, default
 * string, sort order, optional newline-separated options, description and a panel-visibility flag.
 * Build assembles every entry once into a case-insensitive dictionary keyed by system name, and
 * that dictionary is the single shared state every public member reads. All, GetByKapsam and
 * GetPanelVisibleByKapsam re-sort the whole set by group and then by order on each call and hand
 * back new lists. TryGet trims the name and goes straight to the dictionary, and ParseSecenekler
 * converts this catalog's newline option format for the GenelAyar parser. No call order is needed,
 * because the dictionary exists before any member runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIVETIX.Shared.GenelAyar;

namespace BRIVETIX.Shared.UygulamaAyar
{
    /// <summary>
    /// A static class with no instance state, whose members all read the one dictionary built at
    /// type initialization. To add a setting, add one Tanim call in Build; nothing registers
    /// entries at runtime, so the catalog's content is fixed for the life of the process.
    /// </summary>
    public static class UygulamaAyarCatalog
    {
        /// <summary>
        /// Initialized once, when the type is first touched, by calling Build, and never reassigned
        /// afterwards. Keys compare with OrdinalIgnoreCase, so "yazici.etiketboyutu" and
        /// "Yazici.EtiketBoyutu" reach the same entry. If Build throws, for example on a duplicate
        /// key, the runtime wraps the error in a TypeInitializationException and every later use of
        /// the class fails the same way.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, UygulamaAyarTanim> BySystemAd = Build();

        /// <summary>
        /// Rebuilt on each read: it sorts every entry by Grup, then by the integer Sira within a
        /// group, and copies the result into a fresh list. Callers may keep or change that list
        /// without touching the catalog, but each read costs a full sort. Sira compares as a
        /// number, so in group "Tema" the entries run 270, 271, 272 … 287 and only then 2715, 2716,
        /// 2815, 2816. Grup uses the default string comparer, which follows the current culture. No
        /// key orders entries that share both Grup and Sira, such as the Firma and Istemci theme
        /// entries at Sira 200.
        /// </summary>
        public static IReadOnlyList<UygulamaAyarTanim> All => BySystemAd.Values
            .OrderBy(x => x.Grup)
            .ThenBy(x => x.Sira)
            .ToList();

        /// <summary>
        /// Filters the already sorted All, so the result keeps Grup-then-Sira order for one scope;
        /// the sort still runs over the full catalog before filtering. A scope with no entries
        /// yields an empty list, not null. Group names are not tied to a scope: "Yetki" holds the
        /// Firma permission entries and also the Istemci entry "app.istemci.ui.collapsed" at Sira
        /// 300, so a UI that groups by Grup should follow the returned entries rather than assume
        /// one set of groups per scope.
        /// </summary>
        public static IReadOnlyList<UygulamaAyarTanim> GetByKapsam(UygulamaAyarKapsam kapsam) =>
            All.Where(x => x.Kapsam == kapsam).ToList();

        /// <summary>
        /// Works like GetByKapsam and also requires PaneldeGoster. Entries get true from the Tanim
        /// default unless they pass false. Each entry in group "Tema" passes false, and so do the
        /// sidebar entry and both "Arayan Widget" entries. Those entries stay reachable through
        /// TryGet and GetByKapsam but drop out here. Example: for Firma the result holds the
        /// "Yetki" and "Fatura" entries and none of the "Tema" ones.
        /// </summary>
        public static IReadOnlyList<UygulamaAyarTanim> GetPanelVisibleByKapsam(UygulamaAyarKapsam kapsam) =>
            All.Where(x => x.Kapsam == kapsam && x.PaneldeGoster).ToList();

        /// <summary>
        /// Returns false with tanim set to null for null, empty or whitespace-only input, so
        /// callers can pass raw stored values without checking them first. Otherwise it strips
        /// leading and trailing whitespace and looks the name up without regard to case. Example: "
        /// APP.ISTEMCI.ARAYAN.SAYISI " trims to a key matching "app.istemci.arayan.sayisi", which
        /// gives the Sayi definition whose default is "100".
        /// </summary>
        public static bool TryGet(string systemAd, out UygulamaAyarTanim? tanim)
        {
            // Guards the Trim call below, which would throw on null, and returns early for blank
            // names, since every key in the catalog is non-empty.
            if (string.IsNullOrWhiteSpace(systemAd))
            {
                // The out parameter must be assigned on every return path; null here matches what
                // TryGetValue leaves in tanim on a miss.
                tanim = null;
                return false;
            }

            // Trim removes whitespace only at the ends, so a name with inner spaces such as "app.
            // istemci.arayan.sayisi" does not match. Letter case is handled by the dictionary's
            // comparer. On a miss, tanim comes back null and the method returns false.
            return BySystemAd.TryGetValue(systemAd.Trim(), out tanim);
        }

        // The definitions here put one option per line; GenelAyarUiCatalog reads them '|'-separated.
        public static IReadOnlyList<GenelAyarSecenekItem> ParseSecenekler(string? raw) =>
            GenelAyarUiCatalog.ParseSecenekler(raw?.Replace('\n', '|'));

        /// <summary>
        /// Positional shorthand that passes its arguments in the same order to the
        /// UygulamaAyarTanim constructor, which keeps Build at one call per entry. Because the
        /// trailing parameters are optional, most entries stop after sira: secenekler and aciklama
        /// default to null and paneldeGoster to true. Theme entries write null for secenekler only
        /// to reach aciklama and the visibility flag. Since the string arguments are positional,
        /// swapping two of them still compiles and puts text in the wrong field.
        /// </summary>
        private static UygulamaAyarTanim Tanim(string systemAd, string ad, string grup, UygulamaAyarKapsam kapsam, GenelAyarTur tur, string varsayilan, int sira, string? secenekler = null, string? aciklama = null, bool paneldeGoster = true) =>
            new(systemAd, ad, grup, kapsam, tur, varsayilan, sira, secenekler, aciklama, paneldeGoster);

        /// <summary>
        /// Produces the only store the class reads. It runs once during type initialization through
        /// the field initializer, so anything it throws makes the class unusable for the rest of
        /// the process. The groups in use are "Yetki", "Tema", "Fatura", "Arayan Tetikleyici",
        /// "Faturalar", "Arayan Widget" and "Yazıcı". The Firma invoice entries use "Fatura" and
        /// the Istemci ones use "Faturalar", so the two sort as separate groups.
        /// </summary>
        private static IReadOnlyDictionary<string, UygulamaAyarTanim> Build()
        {
            // Firma entries with "yetki." names come first, then Istemci entries, mostly with
            // "app." names; list order does not decide display order. Defaults are strings for
            // every type: "true"/"false" for Boolean, digits such as "50" for Sayi, and "Standart"
            // or "{}" for Metin themes. Secenek options are split by '\n', usually as
            // "value:label", so "false:Yetki Yok\ntrue:Yetki Var" reaches ParseSecenekler as
            // "false:Yetki Yok|true:Yetki Var". The label sizes and "beyazkare" have no colon.
            // Nothing here checks that a default appears among its options, so keep them matched
            // by hand, as "kapat" is.
            var list = new List<UygulamaAyarTanim>
            {
                Tanim("yetki.musteri.sms.gonder.ekle", "SMS gönder ekleme", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Boolean, "true", 10),
                Tanim("yetki.musteri.sms.gonder.otomatik", "Otomatik SMS gönder", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Boolean, "true", 20),
                Tanim("yetki.musteri.sms.tema", "SMS paneli teması", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 30),
                Tanim("yetki.musteri.sms.telefon.format", "Telefon numarası formatı", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Secenek, "o", 40,
                    "o:0 555 111 22 33\nnokta:0.555.111.22.33\nboslukYok:05551112233\nbeyazkare"),
                Tanim("yetki.musteri.mail.gonder.ekle", "Mail gönder ekleme", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Secenek, "false", 50,
                    "false:Yetki Yok\ntrue:Yetki Var"),
                Tanim("yetki.musteri.mail.gonder.otomatik", "Otomatik mail gönder", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Secenek, "false", 60,
                    "false:Yetki Yok\ntrue:Yetki Var"),
                Tanim("yetki.musteri.mail.tema", "Mail paneli teması", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Secenek, "false", 70,
                    "false:Yetki Yok\ntrue:Yetki Var"),
                Tanim("yetki.musteri.eposta.gonder.ekle", "E-Posta gönder ekleme", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Secenek, "false", 80,
                    "false:Yetki Yok\ntrue:Yetki Var"),
                Tanim("yetki.musteri.eposta.gonder.otomatik", "Otomatik e-Posta gönder", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Secenek, "false", 90,
                    "false:Yetki Yok\ntrue:Yetki Var"),
                Tanim("yetki.musteri.eposta.tema", "E-Posta paneli teması", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Secenek, "Standart", 100,
                    "Standart:Standart"),
                Tanim("yetki.musteri.hesap.donemi", "Hesap işlem dönemi", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Secenek, "guncel", 110,
                    "guncel:Sadece Güncel Dönem\nonceki:Önceki Dönem\ndigerleri:Diğer Tüm Kayıtlar"),
                Tanim("yetki.musteri.konu.yonetimi", "Konu yönetimi", "Yetki", UygulamaAyarKapsam.Firma, GenelAyarTur.Secenek, "herkes", 120,
                    "herkes:Herkes Yapabilir\nkurumsal:Kurumsal Kullanıcılar\nhiyerarsi:Sadece Hiyerarşinin Üstündeki Kullanıcılar"),
                Tanim("yetki.musteri.sms.ekran.tema", "SMS panel teması", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 200,
                    null, "Panel teması", false),
                Tanim("yetki.musteri.sms.onizleme.tema", "SMS önizleme paneli", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 210,
                    null, "Panel teması", false),
                Tanim("yetki.musteri.mail.onizleme.tema", "Mail önizleme paneli", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 215,
                    null, "Form paneli teması", false),
                Tanim("yetki.musteri.mail.hazir.liste", "Mail hazır şablon listesi", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 216,
                    null, "Form paneli teması", false),
                Tanim("yetki.musteri.ogrenim.ekran.tema", "Öğrenim paneli", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 220,
                    null, "Panel teması", false),
                Tanim("yetki.musteri.ogrenim.onizleme.tema", "Öğrenim önizleme paneli", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 230,
                    null, "Panel teması", false),
                Tanim("yetki.musteri.gorev.ekran.tema", "Görevler paneli", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 240,
                    null, "Panel teması", false),
                Tanim("yetki.musteri.gorev.insan.ekran.tema", "Görev - insan kaynakları paneli", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 250,
                    null, "Panel teması", false),
                Tanim("yetki.musteri.gorev.onizleme.tema", "Görev önizleme paneli", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 260,
                    null, "Panel teması", false),
                Tanim("yetki.musteri.cari.ekran.tema", "Cari kart paneli teması", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 265,
                    null, "Form paneli teması", false),
                Tanim("yetki.musteri.fatura.liste.tema", "Fatura liste formu", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "{}", 270,
                    null, "Fatura formu teması", false),
                Tanim("yetki.musteri.fatura.kapanis.tema", "Fatura Kapanış formu", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "{}", 271,
                    null, "Fatura formu teması", false),
                Tanim("yetki.musteri.fatura.kapanis.ekle.tema", "Fatura Kapanış - ekleme formu", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "{}", 2715,
                    null, "Fatura formu teması", false),
                Tanim("yetki.musteri.fatura.kapanis.guncelle.tema", "Fatura Kapanış - güncelleme formu", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "{}", 2716,
                    null, "Fatura formu teması", false),
                Tanim("yetki.musteri.fatura.iadeli.tema", "Fatura kapanış (iadeli) formu", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "{}", 272,
                    null, "Fatura formu teması", false),
                Tanim("yetki.musteri.fatura.cek.tema", "Fatura çek", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "{}", 273,
                    null, "Fatura formu teması", false),
                Tanim("yetki.musteri.fatura.siparis.tema", "Fatura sipariş formu", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "{}", 274,
                    null, "Fatura formu teması", false),
                Tanim("yetki.musteri.fatura.manuel.tema", "Fatura manuel ekleme formu", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "{}", 275,
                    null, "Fatura formu teması", false),
                Tanim("yetki.musteri.fatura.sadak.tema", "Fatura sadakat faturası formu", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "{}", 276,
                    null, "Fatura formu teması", false),
                Tanim("yetki.musteri.fatura.hizmet.tema", "Fatura hizmet formu", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "{}", 277,
                    null, "Fatura formu teması", false),
                Tanim("yetki.musteri.fatura.cari.tema", "Cari hareket fatura listesi", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 280,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("yetki.musteri.cariekstre.fatura.tema", "Cari ekstre fatura listesi", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 281,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("yetki.musteri.cari.mutabakat.fatura.tema", "Cari mutabakat fatura listesi", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 2815,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("yetki.musteri.cari.acik.hesap.mutabakat.tema", "Cari açık hesap mutabakat listesi", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 2816,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("yetki.musteri.stok.hareket.fatura.tema", "Stok hareketi fatura listesi", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 282,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("yetki.musteri.stok.ambar.fatura.tema", "Stok ambar devri fatura listesi", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 283,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("yetki.musteri.stok.sayim.fatura.tema", "Stok sayım fatura listesi", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 284,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("yetki.musteri.cek.tahsilat.fatura.tema", "Çek tahsilat fatura detayı", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 285,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("yetki.musteri.cek.odeme.fatura.tema", "Çek ödeme fatura detayı", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 286,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("yetki.musteri.evrak.fatura.tema", "Evrak fatura detayı", "Tema", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 287,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("yetki.musteri.fatura.tema", "Fatura paneli teması", "Fatura", UygulamaAyarKapsam.Firma, GenelAyarTur.Secenek, "Standart", 10,
                    "Standart:Standart"),
                Tanim("yetki.musteri.fatura.onizleme.tema", "Fatura önizleme paneli", "Fatura", UygulamaAyarKapsam.Firma, GenelAyarTur.Metin, "Standart", 20,
                    null, "Önizleme sekmeşi odakta iken (acDetayFatura)"),
                Tanim("yetki.musteri.fatura.print.disable", "Fatura Print - List.Disable", "Fatura", UygulamaAyarKapsam.Firma, GenelAyarTur.Boolean, "false", 30,
                    null, "print.json List.Disable"),
                Tanim("app.istemci.arayan.ekran", "Bağlı telefonda arayan ekran", "Arayan Tetikleyici", UygulamaAyarKapsam.Istemci, GenelAyarTur.Boolean, "true", 10,
                    null, "Açıksa arama anında ekran uyandırma tetiği kurulur; belirsiz numarayı beyaz ekranda gösterebilir"),
                Tanim("app.istemci.arayan.onizleme.mode", "Arayan önizleme modu", "Arayan Tetikleyici", UygulamaAyarKapsam.Istemci, GenelAyarTur.Secenek, "tiklaninca", 20,
                    "tiklaninca:Panel tıklanınca aç\notomatikac:Panel otomatik açılsın"),
                Tanim("app.istemci.arayan.onizleme.gizle", "Arayan önizleme kapandığında gizle", "Arayan Tetikleyici", UygulamaAyarKapsam.Istemci, GenelAyarTur.Secenek, "kapat", 25,
                    "30saniye:30 saniye sonra gizle\n1dakika:1 dakika sonra gizle\nkapat:Uygulama kapananda gizle"),
                Tanim("app.istemci.arayan.badge", "Açıkken arayan badge göster", "Arayan Tetikleyici", UygulamaAyarKapsam.Istemci, GenelAyarTur.Secenek, "aryeaozeti", 30,
                    "aryeaozeti:Müşteri, evrak ve toplam\narryeazeti:Arama ve toplam\naryeaoz:Müşteri, evrak\narye:Sadece müşteri\nary:Sadece toplam"),
                Tanim("app.istemci.telefon.dinleme.global", "Telefon dinleme servisi", "Arayan Tetikleyici", UygulamaAyarKapsam.Istemci, GenelAyarTur.Secenek, "false", 40,
                    "false:Kapalı\ntrue:Açık"),
                Tanim("app.istemci.telefon.dinleme.mode", "Dinleme modu", "Arayan Tetikleyici", UygulamaAyarKapsam.Istemci, GenelAyarTur.Sayi, "0", 50),
                Tanim("app.istemci.arayan.sayisi", "Takılı numaralı arayan sayısı", "Arayan Tetikleyici", UygulamaAyarKapsam.Istemci, GenelAyarTur.Sayi, "100", 60),
                Tanim("app.istemci.arayan.gizle", "Arayan gizle", "Arayan Tetikleyici", UygulamaAyarKapsam.Istemci, GenelAyarTur.Boolean, "true", 70),
                Tanim("app.istemci.sms.gonder.ekle", "SMS gönder ekleme", "Arayan Tetikleyici", UygulamaAyarKapsam.Istemci, GenelAyarTur.Boolean, "false", 80),
                Tanim("app.istemci.eposta.gonder.ekle", "Mail gönder ekleme", "Arayan Tetikleyici", UygulamaAyarKapsam.Istemci, GenelAyarTur.Boolean, "true", 90),
                Tanim("app.musteri.sms.tema", "SMS paneli teması", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 200,
                    null, "Panel teması", false),
                Tanim("app.musteri.sms.onizleme.tema", "SMS önizleme paneli", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 210,
                    null, "Panel teması", false),
                Tanim("app.musteri.mail.onizleme.tema", "Mail önizleme paneli", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 215,
                    null, "Form paneli teması", false),
                Tanim("app.musteri.mail.hazir.liste", "Mail hazır şablon listesi", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 216,
                    null, "Form paneli teması", false),
                Tanim("app.musteri.ogrenim.ekran.tema", "Öğrenim paneli", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 220,
                    null, "Panel teması", false),
                Tanim("app.musteri.ogrenim.onizleme.tema", "Öğrenim önizleme paneli", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 230,
                    null, "Panel teması", false),
                Tanim("app.musteri.gorev.ekran.tema", "Görevler paneli", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 240,
                    null, "Panel teması", false),
                Tanim("app.musteri.gorev.insan.ekran.tema", "Görev - insan kaynakları paneli", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 250,
                    null, "Panel teması", false),
                Tanim("app.musteri.gorev.onizleme.tema", "Görev önizleme paneli", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 260,
                    null, "Panel teması", false),
                Tanim("app.musteri.cari.ekran.tema", "Cari kart paneli teması", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 265,
                    null, "Form paneli teması", false),
                Tanim("app.musteri.fatura.liste.tema", "Fatura liste formu", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "{}", 270,
                    null, "Fatura formu teması", false),
                Tanim("app.musteri.fatura.kapanis.tema", "Fatura Kapanış formu", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "{}", 271,
                    null, "Fatura formu teması", false),
                Tanim("app.musteri.fatura.kapanis.ekle.tema", "Fatura Kapanış - ekleme formu", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "{}", 2715,
                    null, "Fatura formu teması", false),
                Tanim("app.musteri.fatura.kapanis.guncelle.tema", "Fatura Kapanış - güncelleme formu", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "{}", 2716,
                    null, "Fatura formu teması", false),
                Tanim("app.musteri.fatura.iadeli.tema", "Fatura kapanış (iadeli) formu", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "{}", 272,
                    null, "Fatura formu teması", false),
                Tanim("app.musteri.fatura.cek.tema", "Fatura çek", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "{}", 273,
                    null, "Fatura formu teması", false),
                Tanim("app.musteri.fatura.siparis.tema", "Fatura sipariş formu", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "{}", 274,
                    null, "Fatura formu teması", false),
                Tanim("app.musteri.fatura.manuel.tema", "Fatura manuel ekleme formu", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "{}", 275,
                    null, "Fatura formu teması", false),
                Tanim("app.musteri.fatura.sadak.tema", "Fatura sadakat faturası formu", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "{}", 276,
                    null, "Fatura formu teması", false),
                Tanim("app.musteri.fatura.hizmet.tema", "Fatura hizmet formu", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "{}", 277,
                    null, "Fatura formu teması", false),
                Tanim("app.musteri.fatura.cari.tema", "Cari hareket fatura listesi", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 280,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("app.musteri.cariekstre.fatura.tema", "Cari ekstre fatura listesi", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 281,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("app.musteri.cari.mutabakat.fatura.tema", "Cari mutabakat fatura listesi", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 2815,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("app.musteri.cari.acik.hesap.mutabakat.tema", "Cari açık hesap mutabakat listesi", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 2816,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("app.musteri.stok.hareket.fatura.tema", "Stok hareketi fatura listesi", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 282,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("app.musteri.stok.ambar.fatura.tema", "Stok ambar devri fatura listesi", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 283,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("app.musteri.stok.sayim.fatura.tema", "Stok sayım fatura listesi", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 284,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("app.musteri.cek.tahsilat.fatura.tema", "Çek tahsilat fatura detayı", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 285,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("app.musteri.cek.odeme.fatura.tema", "Çek ödeme fatura detayı", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 286,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("app.musteri.evrak.fatura.tema", "Evrak fatura detayı", "Tema", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 287,
                    null, "acFaturaListe:Fatura liste formu — fatura listesi teması\ndiger:Fatura çek — fatura sipariş — manuel — sadakat — hizmet", false),
                Tanim("app.musteri.fatura.tema", "Fatura paneli teması", "Faturalar", UygulamaAyarKapsam.Istemci, GenelAyarTur.Secenek, "Standart", 10,
                    "Standart:Standart"),
                Tanim("app.musteri.fatura.onizleme.tema", "Fatura önizleme paneli", "Faturalar", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 20),
                Tanim("app.musteri.fatura.print.disable", "Fatura Print - List.Disable", "Faturalar", UygulamaAyarKapsam.Istemci, GenelAyarTur.Secenek, "false", 30,
                    "false:Yazdırma Açık\ntrue:Yazdırma Kapalı"),
                Tanim("app.musteri.fatura.liste.gorunum", "Fatura liste görünümü", "Faturalar", UygulamaAyarKapsam.Istemci, GenelAyarTur.Secenek, "standart", 40,
                    "standart:Standart\nkompakt:Kompakt"),
                Tanim("app.musteri.fatura.liste.kolonlar", "Fatura liste kolonları", "Faturalar", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "Standart", 50,
                    null, "Fatura listesi kolon düzeni"),
                Tanim("app.musteri.fatura.liste.sayfa", "Fatura liste sayfa boyutu", "Faturalar", UygulamaAyarKapsam.Istemci, GenelAyarTur.Sayi, "50", 60,
                    null, "Sayfa başına gösterilecek fatura sayısı"),
                Tanim("app.musteri.fatura.liste.siralama", "Fatura liste sıralaması", "Faturalar", UygulamaAyarKapsam.Istemci, GenelAyarTur.Secenek, "tarih", 70,
                    "tarih:Tarihe göre\nnumara:Numaraya göre"),
                Tanim("app.musteri.fatura.liste.donem", "Fatura liste dönemi", "Faturalar", UygulamaAyarKapsam.Istemci, GenelAyarTur.Secenek, "guncel", 80,
                    "guncel:Güncel Dönem\ntumu:Tüm Dönemler"),
                Tanim("app.musteri.fatura.liste.yenile", "Fatura listesi otomatik yenile", "Faturalar", UygulamaAyarKapsam.Istemci, GenelAyarTur.Boolean, "true", 90,
                    null, "Açıksa fatura listesi otomatik yenilenir"),
                Tanim("app.istemci.ui.collapsed", "Sidebar collapsed", "Yetki", UygulamaAyarKapsam.Istemci, GenelAyarTur.Boolean, "false", 300,
                    null, "Sol menü daraltma", false),
                Tanim("app.musteri.arayan.widget.settings", "Arayan widget ayarları", "Arayan Widget", UygulamaAyarKapsam.Istemci, GenelAyarTur.Metin, "{}", 310,
                    null, "Widget JSON — tema, palet, arkaplan", false),
                Tanim("app.istemci.arayan.widget.badge", "Arayan badge göster", "Arayan Widget", UygulamaAyarKapsam.Istemci, GenelAyarTur.Boolean, "true", 320,
                    null, "Badge SQL — Musteri & Evrak & Toplam arama", false),
                Tanim("Yazici.EtiketBoyutu", "Etiket boyutu", "Yazıcı", UygulamaAyarKapsam.Istemci, GenelAyarTur.Secenek, "50x30", 10,
                    "50x30\n50x40\n60x40"),
            };

            // Keys compare ordinally and without case, so two SystemAd values that differ only in
            // letter case count as duplicates. ToDictionary throws ArgumentException on any
            // duplicate, and that surfaces as a TypeInitializationException on the first use of
            // the class. When adding an entry, choose a name that is not already present in any
            // casing. Each value is the definition itself, stored under its own SystemAd.
            var dict = list.ToDictionary(x => x.SystemAd, x => x, StringComparer.OrdinalIgnoreCase);
            // Returned through the IReadOnlyDictionary interface and held in a private field, so
            // the class offers no way to add or replace entries after this point; the catalog
            // stays exactly as built here.
            return dict;
        }
    }
}
