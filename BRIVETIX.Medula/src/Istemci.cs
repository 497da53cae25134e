/*
 * Turns the HTML text of a prescription page into a Recete, returned inside an IslemDurum.
 * Receteolustur loads the page with HtmlAgilityPack and reads the header fields and totals through
 * XPathValueGetir and XPathDecimalValueGetir. It then walks the drug table rows: SatirAtlanmali
 * filters each row, ReadFormValues builds an id-to-value map, and ReadIlacInfo maps that onto a
 * ReceteIlac. Finally it reads the ICD-10 rows from their first two cells. Every text value read
 * passes through TurkceKarakterDuzenle, and the class keeps no state between calls.
 */
using HtmlAgilityPack;
using System.Globalization;
using System.Linq;
using System.Net;

namespace BRIVETIX.Medula
{
    public class Istemci : IDisposable
    {
        public void Dispose()
        {
        }

        public string XPathValueGetir(HtmlNode Node, string XPath)
        {
            return XPathValueGetir(Node, new[] { XPath });
        }

        /// <summary>
        /// Tries the paths in order and returns the first result that is not blank, decoded by
        /// TurkceKarakterDuzenle and trimmed. A null array, blank paths or no match give an empty
        /// string. For example, with a label path and then an input path for the same id, a missing
        /// or empty label falls through to the input's value attribute.
        /// </summary>
        public string XPathValueGetir(HtmlNode Node, string[] XPaths)
        {
            if (XPaths == null) return string.Empty;

            foreach (var xpath in XPaths)
            {
                if (string.IsNullOrWhiteSpace(xpath)) continue;

                var val = XPathReadSingle(Node, xpath);
                if (!string.IsNullOrWhiteSpace(val))
                    return TurkceKarakterDuzenle(val).Trim();
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the value attribute for input and select elements (the select's own attribute,
        /// not its selected option) and trimmed inner text for every other tag. A path that matches
        /// nothing yields an empty string.
        /// </summary>
        private string XPathReadSingle(HtmlNode node, string xpath)
        {
            string value = string.Empty;
            var target = node.SelectSingleNode(xpath);

            if (target != null)
            {
                var tag = target.OriginalName.ToLower();

                if (tag == "input" || tag == "select")
                {
                    value = target.Attributes["value"]?.Value ?? target.Attributes["Value"]?.Value ?? string.Empty;
                }
                else if (tag == "label" || tag == "textarea" || tag == "span")
                {
                    value = target.InnerText?.Trim() ?? string.Empty;
                }
                else
                {
                    value = target.InnerText?.Trim() ?? string.Empty;
                }
            }

            return value;
        }

        /// <summary>
        /// An empty id returns 0 without searching. Otherwise the id is looked up as label, input,
        /// span and div in that order. The first non-blank text is parsed with the given culture,
        /// and anything missing or unparseable ends up as 0.
        /// </summary>
        private decimal XPathDecimalValueGetir(HtmlNode node, string id, CultureInfo cultureInfo)
        {
            if (string.IsNullOrEmpty(id)) return decimal.Zero;

            // Farklı sayfa yapılarında aynı ID farklı tag ile gelebildiği için label/input/span/div birlikte denenir
            var raw = XPathValueGetir(node, new[]
            {
                "//label[@id='" + id + "']",
                "//input[@id='" + id + "']",
                "//span[@id='" + id + "']",
                "//div[@id='" + id + "']"
            }) ?? string.Empty;

            return raw.Trim().DecimalDegerKontrol(cultureInfo);
        }

        /// <summary>
        /// A null node, a missing attribute collection or a missing attribute all give an empty
        /// string, so callers never receive null.
        /// </summary>
        private static string GetHtmlAttribute(HtmlNode node, string attrName)
        {
            return node?.Attributes?[attrName]?.Value ?? string.Empty;
        }

        /// <summary>
        /// Bir container node'un (satır/div/tr) içindeki form verilerini okur.
        /// Dictionary olarak döner: key = id, value = değer
        /// </summary>
        private Dictionary<string, string> ReadFormValues(HtmlNode container)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // Descendants walks the whole subtree in document order, so a control nested anywhere
            // inside the row is read, not only direct children; ids compare case-insensitively.
            foreach (var node in container.Descendants())
            {
                var nodeId = GetHtmlAttribute(node, "id");
                if (string.IsNullOrWhiteSpace(nodeId)) continue;

                if (values.ContainsKey(nodeId)) continue; // ilk değeri koru

                // Input, select, label and span return an empty string rather than null. An
                // earlier empty control therefore still claims its id and keeps a later one with
                // the same id out.
                var val = ReadControlValue(node);
                if (val != null)
                    values[nodeId] = TurkceKarakterDuzenle(val);
            }

            return values;
        }

        /// <summary>
        /// Classifies a node by its lower-cased tag name. Input and select give their value
        /// attribute. Label gives subparam_data_val, or its trimmed text when that attribute is
        /// empty. Span gives the value of a nested control. Any other tag returns null, so
        /// ReadFormValues ignores it.
        /// </summary>
        private string? ReadControlValue(HtmlNode node)
        {
            var tag = (node.Name ?? node.OriginalName ?? string.Empty).ToLowerInvariant();

            if (tag == "input" || tag == "select")
            {
                return GetHtmlAttribute(node, "value");
            }

            if (tag == "label")
            {
                var subVal = GetHtmlAttribute(node, "subparam_data_val");
                if (string.IsNullOrEmpty(subVal))
                    return (node.InnerText ?? string.Empty).Trim();
                return subVal;
            }

            if (tag == "span")
            {
                // A select anywhere inside the span is preferred over an input, whatever their
                // order. For a select, the trimmed text of the option marked selected is returned,
                // not its value; no selected option gives an empty string.
                var nested = node.SelectSingleNode(".//select") ?? node.SelectSingleNode(".//input");
                if (nested == null)
                    return string.Empty;
                if (nested.Name == "select")
                {
                    var secim = nested.SelectSingleNode(".//option[@selected]");
                    if (secim == null)
                        return string.Empty;
                    return (secim.InnerText ?? string.Empty).Trim();
                }
                return GetHtmlAttribute(nested, "value").Trim();
            }

            return null;
        }

        /// <summary>
        /// Looks the name up directly first, case-insensitively. Failing that, it compares only the
        /// part of each key after its last colon, so a key 'form1:tbl:0:adet_counter' answers a
        /// request for 'adet_counter'. When several keys share that suffix, the first one met while
        /// enumerating wins. A null dictionary, an empty name or no match give an empty string.
        /// </summary>
        private static string GetValue(Dictionary<string, string> dictionary, string name)
        {
            if (dictionary == null || string.IsNullOrEmpty(name))
                return string.Empty;

            if (dictionary.TryGetValue(name, out var value))
                return value ?? string.Empty;

            foreach (var kv in dictionary)
            {
                var lastColon = kv.Key.LastIndexOf(':');
                var shortKey = lastColon >= 0 ? kv.Key.Substring(lastColon + 1) : kv.Key;
                if (string.Equals(shortKey, name, StringComparison.OrdinalIgnoreCase))
                    return kv.Value ?? string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// A row is skipped when it contains the span named order_selection_nonEBis20_search, when
        /// its own id contains 'urunbox' in any case, or when it has no select whose id is exactly
        /// select_urun_li_uc.
        /// </summary>
        private static bool SatirAtlanmali(HtmlNode row)
        {
            if (row.SelectSingleNode(".//span[@name='order_selection_nonEBis20_search']") != null)
                return true;

            var id = GetHtmlAttribute(row, "id");
            if (!string.IsNullOrEmpty(id) && id.IndexOf("urunbox", StringComparison.OrdinalIgnoreCase) >= 0)
                return true;

            return row.SelectSingleNode(".//select[@id='select_urun_li_uc']") == null;
        }

        /// <summary>
        /// Builds one drug from the row's id map, looking up each field by its short id through
        /// GetValue. Fields that are not found keep the ReceteIlac defaults: empty strings, 0 and a
        /// null date.
        /// </summary>
        private ReceteIlac ReadIlacInfo(HtmlNode row, Dictionary<string, string> values, CultureInfo cultureInfo)
        {
            var ilac = new ReceteIlac();

            // Secili becomes true only when the first checkbox in the row carries a checked
            // attribute; a row without a checkbox leaves it false.
            var secili = row.SelectSingleNode(".//input[@type='checkbox']");
            if (secili != null)
                ilac.Secili = secili.Attributes["checked"] != null;

            ilac.Barkod = GetValue(values, "select_urun_li_uc");
            ilac.Adet = GetValue(values, "adet_counter");

            var periyotSayisi = GetValue(values, "kullanis_sekli_miktar_giris");
            var periyotTipi = GetValue(values, "periyot_turu_combo");
            // Periyot needs both parts: a count of '2' and a type of 'Gün' give '2 Gün', and if
            // either part is empty Periyot stays empty.
            if (!string.IsNullOrEmpty(periyotSayisi) && !string.IsNullOrEmpty(periyotTipi))
                ilac.Periyot = periyotSayisi + " " + periyotTipi;

            var dozSayisi = GetValue(values, "kullanis_sekli_form_dozu");
            var dozMiktari = GetValue(values, "dozaj_miktari");
            var dozBirimi = GetValue(values, "dozaj_miktari_birim_combo");
            // Doz needs a count and a unit, while the amount is optional and is dropped when
            // empty. For example '1', '' and 'Tablet' give '1 Tablet', and '1', '500' and 'mg'
            // give '1 500 mg'.
            if (!string.IsNullOrEmpty(dozSayisi) && !string.IsNullOrEmpty(dozBirimi))
                ilac.Doz = string.Join(" ", new[] { dozSayisi, dozMiktari, dozBirimi }.Where(s => !string.IsNullOrEmpty(s)));

            ilac.Ad = GetValue(values, "ILAC_ADI");

            var tutarStr = GetValue(values, "ILAC_FIYATTUTAR");
            // Empty price text leaves the price at 0. Non-empty text is parsed with the page
            // culture and still becomes 0 if it cannot be read.
            if (!string.IsNullOrEmpty(tutarStr))
                ilac.Tutar = tutarStr.DecimalDegerKontrol(cultureInfo);

            var farkStr = GetValue(values, "ILAC_FIYATFARKI");
            if (!string.IsNullOrEmpty(farkStr))
                ilac.Fark = farkStr.DecimalDegerKontrol(cultureInfo);

            ilac.Rapor = GetValue(values, "ILAC_RAPORNO");

            var verilecegiTarihStr = GetValue(values, "ITEM_VERILECEBILECEGI_TARIH");
            // Convert.ToDateTime throws on text it cannot read as a date, and nothing here catches
            // the exception. It reaches Receteolustur and marks the whole parse as failed.
            if (!string.IsNullOrEmpty(verilecegiTarihStr))
                ilac.VerilecebilecegiTarih = Convert.ToDateTime(verilecegiTarihStr, cultureInfo);

            ilac.Mesaj = GetValue(values, "idListesi_ItemMetni");

            return ilac;
        }

        /// <summary>
        /// Null or empty input returns an empty string. The text is HTML-decoded once, and any
        /// listed entity sequences still present are then replaced with ordinal comparison. This
        /// also covers double-encoded text: '&amp;amp;uuml;' decodes to '&amp;uuml;', which the
        /// table turns into 'ü'. If replacing throws, the original undecoded input is returned.
        /// </summary>
        public string TurkceKarakterDuzenle(string txt)
        {
            if (string.IsNullOrEmpty(txt)) return txt ?? string.Empty;

            string output = WebUtility.HtmlDecode(txt) ?? txt;
            var replacements = new Dictionary<string, string>
            {
                { "&uuml;", "ü" },
                { "&Uuml;", "Ü" },
                { "&Ouml;", "Ö" },
                { "&ouml;", "ö" },
                { "&#305;", "ı" },
                { "&#304;", "İ" },
                { "&Ccedil;", "Ç" },
                { "&ccedil;", "ç" },
                { "&#350;", "Ş" },
                { "&#351;", "ş" },
                { "&#286;", "Ğ" },
                { "&#287;", "ğ" },
                { "&Idot;", "İ" },
                { "&gbreve;", "ğ" },
                { "&#246;", "ö" },
                { "&scedil;", "ş" },
                { "&#252;", "ü" },
                { "&#199;", "Ç" }
            };

            try
            {
                foreach (var entry in replacements)
                {
                    output = output.Replace(entry.Key, entry.Value, StringComparison.Ordinal);
                }
            }
            catch (Exception)
            {
                return txt;
            }

            return output;
        }

        /// <summary>
        /// Medula HTML (Text) olarak gelen Reçete verisini parse eder.
        /// </summary>
        public IslemDurum Receteolustur(string Txt, CultureInfo? CultureInfo = null)
        {
            var islemDurum = new IslemDurum();
            islemDurum.Durum = true;
            islemDurum.Mesaj = "Reçete oluşturuldu";

            Recete recete = new Recete();

            // CultureInfo
            if (CultureInfo == null)
            {
                // Without a culture, the current thread culture is used. The chosen culture drives
                // every date and decimal parse below.
                CultureInfo = CultureInfo.CurrentCulture;
            }

            // Türkçe karakterler değerler okunurken düzenlenir

            HtmlDocument doc = new HtmlDocument();
            // Loading happens before the try, so an exception thrown here is not turned into a
            // failed IslemDurum.
            doc.LoadHtml(Txt);

            try
            {
                // ====== METİN ALANLARI ======
                recete.TcKimlik = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_tc']");
                // Both parts are joined with a space and not trimmed, so when neither part is
                // found the result is a single space.
                recete.SahipAdSoyad = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_Ad']") + " " + XPathValueGetir(doc.DocumentNode, "//input[@id='txt_Soyad']");
                recete.Turu = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_recete_turu']");
                recete.EReceteNumara = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_ereceteno']");
                recete.ProtokolNumara = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_receteno']");
                recete.DoktorAdSoyad = string.Format("{0} {1}", XPathValueGetir(doc.DocumentNode, "//input[@id='txt_Dr_Ad']"), XPathValueGetir(doc.DocumentNode, "//input[@id='txt_Dr_Soyad']"));
                recete.TeslimAlanTc = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_teslim_alan_tc']");
                recete.TeslimAlanAdSoyad = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_Hastanin_Adý']") + " " + XPathValueGetir(doc.DocumentNode, "//input[@id='txt_Hastanin_Soyadý']");
                recete.IlaclariTeslimAlan = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_ilaclari_teslim_alan']");
                recete.ProvizyonTipi = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_provizyon']");
                recete.TesisKodu = XPathValueGetir(doc.DocumentNode, "//input[@id='lbl_Aktif_Tesis_Kodu']");
                recete.ReceteAltTuru = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_recete_alt_turu']");
                recete.HastaTuru = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_hasta_provizyon_turu']");
                recete.DipTescNo = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_disteberli_Tesisnomu']");
                recete.DoktorTipi = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_calisan_Dr_Tipi']");
                recete.DrDipNo = XPathValueGetir(doc.DocumentNode, "//input[@id='lblCalisan_Dr_Dip_No']");
                recete.Brans = XPathValueGetir(doc.DocumentNode, "//input[@id='lblbrans']");
                recete.Sertifika = XPathValueGetir(doc.DocumentNode, "//input[@id='lblSertifika']");
                recete.UyariKodu = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_uyari_kodu']");
                // The flag is true for any value containing the digit 1 anywhere, such as '1' or
                // '10'; a missing field gives false.
                recete.Karekodlu = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_karekodlu']").Contains("1");
                recete.SiraliDagitim = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_sirali_dagitimli']").Contains("1");
                recete.Kapsam = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_kapsam']");
                recete.KarekodDurumu = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_KarekodDurum']");
                recete.ReceteNo = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_ereceteno2']");

                // ToUpper uses the current culture's casing rules, not the culture passed in.
                if (recete.DoktorAdSoyad != null)
                {
                    recete.DoktorAdSoyad = recete.DoktorAdSoyad.ToUpper();
                }

                // ====== TARIHLER ======
                try
                {
                    var tempTarih = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_receteTarihi']");
                    if (tempTarih != string.Empty) recete.Tarih = Convert.ToDateTime(tempTarih, CultureInfo);

                    tempTarih = XPathValueGetir(doc.DocumentNode, "//input[@id='txt_Ilac_tarihi']");
                    if (tempTarih != string.Empty) recete.IlacTarihi = Convert.ToDateTime(tempTarih, CultureInfo);
                }
                catch (Exception) { }

                // Each total is searched as a label, input, span and div with the given id; a
                // missing or unparseable total stays 0.
                recete.FiyatBilgisi.ReceteKatkiPayiElden = XPathDecimalValueGetir(doc.DocumentNode, "TOPLAM_HASTA_KATKI_PAYI_ELDEN", CultureInfo);
                recete.FiyatBilgisi.ReceteKatkiPayiMaastan = XPathDecimalValueGetir(doc.DocumentNode, "TOPLAM_HASTA_KATKI_PAYI_MAASTAN", CultureInfo);
                recete.FiyatBilgisi.MuayeneKatkiPayiElden = XPathDecimalValueGetir(doc.DocumentNode, "TOPLAM_MUAYENE_KATKI_PAYI_ELDEN", CultureInfo);
                recete.FiyatBilgisi.MuayeneKatkiPayiMaastan = XPathDecimalValueGetir(doc.DocumentNode, "TOPLAM_MUAYENE_KATKI_PAYI_MAASTAN", CultureInfo);
                recete.FiyatBilgisi.EzcaneIndirimTutari = XPathDecimalValueGetir(doc.DocumentNode, "TOPLAM_EZCANE_INDIRIM_TUTARI", CultureInfo);
                recete.FiyatBilgisi.IlKatkiPayiMaastan = XPathDecimalValueGetir(doc.DocumentNode, "TOPLAM_IL_KATKI_PAYI_MAASTAN", CultureInfo);
                recete.FiyatBilgisi.FiyatFarki = XPathDecimalValueGetir(doc.DocumentNode, "FIYAT_FARK_TUTARI", CultureInfo);
                recete.FiyatBilgisi.KdvYuzdeSekiz = XPathDecimalValueGetir(doc.DocumentNode, "TOPLAM_KDV_SEKIZ", CultureInfo);
                recete.FiyatBilgisi.KdvYuzdeOnSekiz = XPathDecimalValueGetir(doc.DocumentNode, "TOPLAM_KDV_ONSEKIZ", CultureInfo);
                recete.FiyatBilgisi.ToplamTutar = XPathDecimalValueGetir(doc.DocumentNode, "genelToplam", CultureInfo);
                recete.FiyatBilgisi.OdenecekTutar = XPathDecimalValueGetir(doc.DocumentNode, "TOPLAM_KATKI_PAYI_TUTARI", CultureInfo);
                recete.FiyatBilgisi.EzcaneOdenmesiGerekenToplamTutar = XPathDecimalValueGetir(doc.DocumentNode, "EZCANE_ODENMESI_GEREKEN_TOPLAM_TUTAR", CultureInfo);

                // ====== İLAÇLAR ======
                var validRows = doc.DocumentNode.SelectNodes("//tr[@id='form1:search_results_VedekPage:success_ilac_IFRAME:search_results_VedekPage:success_ilac_IFRAME_tbl:0:search_results_VedekPage:ILAC_VEDEK_tbl:ITEM_ROW']");
                if (validRows != null)
                {
                    foreach (var row in validRows)
                    {
                        if (SatirAtlanmali(row)) continue;

                        var values = ReadFormValues(row);
                        var ilac = ReadIlacInfo(row, values, CultureInfo);

                        // Rows whose barcode is blank or contains the '-- Seciniz --' text are
                        // dropped.
                        if (!string.IsNullOrWhiteSpace(ilac.Barkod) && !ilac.Barkod.Contains("-- Seciniz --"))
                            recete.IlacListesi.Add(ilac);
                    }
                }

                // ====== ICD10 TANILARI ======
                var icd10TaniListesi = new List<Icd10Tani>();
                // Rows matching the stricter id pattern are preferred. Only when none exist does
                // the code fall back to any tr whose id contains idXSagmerBIGLISTE_tbl.
                var icdRows = doc.DocumentNode.SelectNodes("//tr[starts-with(@id,'fm:idXSagmerBIGLISTE_tbl:') and contains(@id,':idListesi_Satir')]");
                if (icdRows == null || icdRows.Count == 0)
                {
                    icdRows = doc.DocumentNode.SelectNodes("//tr[contains(@id,'idXSagmerBIGLISTE_tbl')]");
                }

                if (icdRows != null)
                {
                    foreach (var row in icdRows)
                    {
                        // Only rows whose parent element is a tbody are used.
                        if (!string.Equals(row.ParentNode?.Name, "tbody", StringComparison.OrdinalIgnoreCase)) continue;
                        var cells = row.SelectNodes("./td");
                        // A row needs at least two td cells. The first cell's input value is the
                        // code and the second's is the description; rows with an empty code are
                        // dropped.
                        if (cells == null || cells.Count < 2) continue;

                        string kod = TurkceKarakterDuzenle(cells[0].SelectSingleNode(".//input")?.Attributes["value"]?.Value ?? string.Empty);
                        string tani = TurkceKarakterDuzenle(cells[1].SelectSingleNode(".//input")?.Attributes["value"]?.Value ?? string.Empty);
                        if (!string.IsNullOrEmpty(kod))
                        {
                            icd10TaniListesi.Add(new Icd10Tani { Kod = kod, Tani = tani });
                        }
                    }
                }
                recete.Icd10TaniListesi = icd10TaniListesi;
            }

            catch (Exception ex)
            {
                // On failure, Mesaj holds the entire input text and Hata holds the exception,
                // while Tip keeps its default Basarili value.
                islemDurum.Durum = false;
                islemDurum.Mesaj = Txt;
                islemDurum.Hata = ex;
            }
            // Deger is set on both paths, so after a failure it carries the Recete as filled up to
            // the point of the exception.
            islemDurum.Deger = recete;
            return islemDurum;
        }
    }
}
