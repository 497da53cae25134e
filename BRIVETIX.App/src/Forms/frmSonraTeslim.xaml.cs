/*
 * Drives the screen for medicines owed to a patient. The form keeps in-memory copies of the
 * pending and delivered records from a local store, and shows one active record across the drug
 * list, patient card, label preview and delivery card. Saving, delivering and deleting each write
 * to the store first. Each then calls ReloadFromStore, rebuilds the sidebar list and reloads the
 * record into the cards, so the screen always shows what the store returned. Card change events
 * redraw the label preview, except while a record is being pushed into the cards. Pharmacy details
 * and templates load asynchronously once the control is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Components.Navigation;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.App.Services;
using BRIVETIX.Shared;
using BRIVETIX.Shared.Models.Responses;
using BRIVETIX.LocalData.Services;

namespace BRIVETIX.App.Forms
{
    public partial class FrmSonraTeslim : UserControl
    {
        /// <summary>
        /// Every change goes through this store and is followed by ReloadFromStore, so the lists
        /// below never diverge from it.
        /// </summary>
        private readonly LocalSonraTeslimService _store = new();
        /// <summary>
        /// Both caches are cleared and refilled together by ReloadFromStore; the sidebar shows one
        /// of them depending on the active tab key.
        /// </summary>
        private readonly List<SonraTeslimRecordModel> _pending = new();
        private readonly List<SonraTeslimRecordModel> _delivered = new();
        /// <summary>
        /// Null for a new unsaved record, including one handed over from the prescription screen; a
        /// LocalId of 0 or less is also treated as unsaved.
        /// </summary>
        private SonraTeslimRecordModel? _activeRecord;
        /// <summary>
        /// Sequence number a new record receives on its first save, and the number the preview
        /// shows for an unsaved draft; it is re-read from the store on every reload.
        /// </summary>
        private int _nextSequence = 1;
        private bool _cameFromTarif;
        /// <summary>
        /// While true, RefreshPreview does nothing, so filling several cards in a row does not
        /// redraw the label once per change event; callers clear it and then draw once explicitly.
        /// </summary>
        private bool _suppressPreview;
        /// <summary>
        /// Header text resolved for the pharmacy and printed as the label footer; if it is blank or
        /// _hesap is null, printing resolves both again.
        /// </summary>
        private string? _pharmacyFooter;
        private ClientHesapResponse? _hesap;

        public FrmSonraTeslim()
        {
            // Runs before the final BeginNewEmptyRecord so that _nextSequence and both caches are
            // already filled when the empty preview and list are drawn.
            InitializeComponent();
            ReloadFromStore();

            RecordList.SetTabs(new[]
            {
                new TabbedRecordListTab { Key = "pending", Title = "BEKLEYENLER" },
                new TabbedRecordListTab { Key = "delivered", Title = "TESLİM EDİLENLER" }
            }, "pending");
            RecordList.ActiveTabChanged += (_, _) => RefreshListItems();
            // The item's Tag is the record model set in RefreshListItems; any other tag becomes
            // null, which LoadRecord ignores.
            RecordList.ItemActivated += (_, item) => LoadRecord(item.Tag as SonraTeslimRecordModel);
            RecordList.DeleteSelectedRequested += (_, items) => DeleteRecords(items);

            TopToolbar.BackClick += (_, _) => BackToTarifRequested?.Invoke(this, new RoutedEventArgs());
            TopToolbar.NewRecordClick += (_, _) => BeginNewEmptyRecord(fromTarif: false);
            TopToolbar.SaveClick += (_, _) => SaveCurrentDraft();
            // Any exception thrown by the print path is caught inside PrintActiveLabelAsync, so
            // this async handler does not surface errors itself.
            TopToolbar.PrintClick += async (_, _) => await PrintActiveLabelAsync();

            // Only the prescription handoff path turns the back button on.
            TopToolbar.ShowBackButton = false;

            DrugListCard.DrugsChanged += (_, _) => RefreshPreview();
            PatientInfoCard.PatientInfoChanged += (_, _) => RefreshPreview();
            DeliveryInfo.DeliverClick += (_, _) => DeliverActiveRecord();
            LabelPreview.ActiveTemplateChanged += async (_, id) => await PersistActiveTemplateAsync(id);

            // Pharmacy details and templates need awaited calls, so they load after the control is
            // shown instead of in the constructor.
            Loaded += async (_, _) => await InitializeAsync();

            BeginNewEmptyRecord(fromTarif: false);
            RefreshListItems();
        }

        /// <summary>
        /// On any failure, the preview gets no header or account, with both the name and phone
        /// flags true, and the templates are still listed. RefreshTemplateList has its own fallback
        /// as well.
        /// </summary>
        private async Task InitializeAsync()
        {
            try
            {
                await ApplyPharmacyContextAsync();
                RefreshTemplateList();
                RefreshPreview();
            }
            catch
            {
                LabelPreview.SetPharmacyContext(null, null, true, true, null);
                RefreshTemplateList();
            }
        }

        /// <summary>
        /// Resolves the header and account, loads the settings on demand, and passes the display
        /// flags to the preview. The print path calls it again when an earlier attempt left the
        /// header or account empty.
        /// </summary>
        private async Task ApplyPharmacyContextAsync()
        {
            var ct = CancellationToken.None;
            (string? header, ClientHesapResponse? hesap) = await SonraTeslimPrintService
                .ResolvePharmacyAsync(ct)
                .ConfigureAwait(true);

            _pharmacyFooter = header;
            _hesap = hesap;

            var ayarlar = AppContext.Current.Ayarlar;
            if (!ayarlar.IsLoaded)
                await ayarlar.LoadAsync(ct).ConfigureAwait(true);

            string? gorunAdi = ayarlar.GetValue(BRIVETIX.Shared.UygulamaAyar.UygulamaAyarKapsam.Firma, "Etiket.EczaneAdiGoster");
            string? gorunTel = ayarlar.GetValue(BRIVETIX.Shared.UygulamaAyar.UygulamaAyarKapsam.Firma, "Etiket.EczaneTelefonGoster");
            // A missing or blank setting counts as shown; any other value except a
            // case-insensitive "true" hides the item, so "TRUE" shows it and "false" or "0" hides
            // it.
            bool eczaneAdiGoster = string.IsNullOrWhiteSpace(gorunAdi)
                || string.Equals(gorunAdi, "true", StringComparison.OrdinalIgnoreCase);
            bool telefonGoster = string.IsNullOrWhiteSpace(gorunTel)
                || string.Equals(gorunTel, "true", StringComparison.OrdinalIgnoreCase);

            // The phone text for the label is passed as stored, without a fallback.
            string? etikettekiTel = ayarlar.GetValue(BRIVETIX.Shared.UygulamaAyar.UygulamaAyarKapsam.Firma, "Etiket.EtiketteTelefon");
            LabelPreview.SetPharmacyContext(header, hesap, eczaneAdiGoster, telefonGoster, etikettekiTel);
        }

        /// <summary>
        /// Uses the stored template JSON only when the settings are loaded; otherwise it passes
        /// null and lets the helper choose. If anything throws, it loads the helper's templates
        /// with no active id.
        /// </summary>
        private void RefreshTemplateList()
        {
            try
            {
                var ayarlar = AppContext.Current.Ayarlar;
                var sablonlar = LabelDesignTemplateListHelper.ForEtiketTuru(
                    "sonra-teslim",
                    ayarlar.IsLoaded ? ayarlar.GetEtiketSablonlarJson("sonra-teslim") : null);
                var aktifId = ayarlar.IsLoaded ? ayarlar.GetAktifSablonId("sonra-teslim") : null;
                LabelPreview.LoadTemplates(sablonlar, aktifId);
            }
            catch
            {
                var yedek = LabelDesignTemplateListHelper.ForEtiketTuru("sonra-teslim", null);
                LabelPreview.LoadTemplates(yedek, null);
            }
        }

        /// <summary>
        /// Blank ids are ignored. Errors are swallowed, so the chosen template still applies in the
        /// preview for now but may not be saved as the active one.
        /// </summary>
        private async Task PersistActiveTemplateAsync(string templateId)
        {
            if (string.IsNullOrWhiteSpace(templateId))
                return;

            try
            {
                var ayarlar = AppContext.Current.Ayarlar;
                if (!ayarlar.IsLoaded)
                    await ayarlar.LoadAsync().ConfigureAwait(true);

                await ayarlar.SaveAktifSablonIdAsync("sonra-teslim", templateId).ConfigureAwait(true);
            }
            catch
            {
            }
        }

        public event RoutedEventHandler? BackToTarifRequested;

        public bool CameFromTarif => _cameFromTarif;

        /// <summary>Ana menüden açıldığında her zaman yeni boş kayıt.</summary>
        public void OpenFromMenu()
        {
            BeginNewEmptyRecord(fromTarif: false);
            RefreshListItems();
        }

        /// <summary>Tarife özelden: ilaç ve hasta dolu, kayıt sol listede yok.</summary>
        public void OpenFromTarif(SonraTeslimTarifHandoffModel handoff)
        {
            // The handed-over drugs and patient are not saved here; _activeRecord stays null, so
            // the first save creates a new record numbered with _nextSequence.
            _cameFromTarif = true;
            TopToolbar.ShowBackButton = true;

            _activeRecord = null;
            _suppressPreview = true;

            DrugListCard.SetDrugs(handoff.Drugs);
            PatientInfoCard.SetPatientInfo(handoff.Patient);
            TopToolbar.CopyCount = 1;
            DeliveryInfo.SetWaitingState();
            DeliveryInfo.ClearHistory();

            _suppressPreview = false;
            ApplyEditMode(isDelivered: false);
            // With no override and no active record, the preview falls back to _nextSequence.
            RefreshPreview(null);
        }

        /// <summary>Sonra teslimatta teslim edilen ilaçı kaynak listede sıfırlar.</summary>
        public void ZeroDrugQuantity(string sourceDrugKey)
        {
            // Used after a late delivery to set the matching line's quantity to 0.
            DrugListCard.SetDrugQuantityByKey(sourceDrugKey, 0);
        }

        /// <summary>
        /// Keys are SourceDrugKey, or the title when it is null, compared case-insensitively. Blank
        /// keys are skipped, and when two lines share a key, the later line's quantity wins.
        /// </summary>
        public IReadOnlyDictionary<string, int> GetQuantitiesBySourceKey()
        {
            var map = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (var drug in DrugListCard.Drugs)
            {
                var key = drug.SourceDrugKey ?? drug.DrugTitle;
                if (!string.IsNullOrWhiteSpace(key))
                    map[key] = drug.Quantity;
            }

            return map;
        }

        private void BeginNewEmptyRecord(bool fromTarif)
        {
            // Keeps _cameFromTarif as given; DeleteRecords passes the current value so the back
            // button survives deleting the active record.
            _cameFromTarif = fromTarif;
            TopToolbar.ShowBackButton = fromTarif;
            _activeRecord = null;
            _suppressPreview = true;

            DrugListCard.ClearDrugs();
            PatientInfoCard.Clear();
            TopToolbar.CopyCount = 1;
            DeliveryInfo.SetWaitingState();
            DeliveryInfo.ClearHistory();

            _suppressPreview = false;
            ApplyEditMode(isDelivered: false);
            // The empty preview already shows the number the next saved record will receive.
            LabelPreview.ClearPreview(_nextSequence);
            ClearListSelection();
        }

        /// <summary>
        /// Returns true only when the store accepted the draft; PrintActiveLabelAsync relies on
        /// this to stop printing after a failed validation or save.
        /// </summary>
        private bool SaveCurrentDraft()
        {
            if (_activeRecord?.IsDelivered == true)
            {
                AppNotificationService.ShowWarning(this, "Kayıt kilitli", "Teslim edilmiş kayıt düzenlenemez.");
                return false;
            }

            if (!TryValidateForSave(out var patient, out var drugs))
                return false;

            try
            {
                // A new record takes _nextSequence, while an edited one keeps its own; for
                // example, with next sequence 7 a new draft is saved as 7, and editing record 3
                // keeps 3.
                var isNew = _activeRecord is null || _activeRecord.LocalId <= 0;
                var sequence = isNew ? _nextSequence : _activeRecord!.SequenceNumber;

                // Built from the cards rather than copied from _activeRecord, so it is always
                // marked as not delivered; LocalId 0 marks it as new for the store.
                var record = new SonraTeslimRecordModel
                {
                    LocalId = _activeRecord?.LocalId ?? 0,
                    SequenceNumber = sequence,
                    PrescriptionNumber = patient.PrescriptionNumber,
                    PatientName = patient.PatientName,
                    Phone = patient.Phone,
                    RemainingAmount = patient.RemainingAmount,
                    ListSubtitle = SonraTeslimLocalMapper.BuildListSubtitle(patient.PatientName, patient.PrescriptionNumber),
                    IsDelivered = false,
                    PrintCopyCount = TopToolbar.CopyCount,
                    Drugs = drugs
                };

                var saved = _store.SaveDraft(
                    SonraTeslimLocalMapper.ToDraftEntity(record),
                    SonraTeslimLocalMapper.ToIlacEntities(drugs),
                    isNew ? "Kayıt Oluşturuldu" : "Kayıt Düzenlendi");

                ReloadFromStore();
                // Replaced by the model of the saved entity, so the id assigned by the store is
                // used for selection and later saves.
                _activeRecord = SonraTeslimLocalMapper.ToModel(saved);
                RecordList.SetActiveTab("pending");
                RefreshListItems(_activeRecord.LocalId.ToString());
                // Refills the cards from the saved model, so the screen shows what the store kept,
                // including history.
                LoadRecord(_activeRecord);

                AppNotificationService.ShowSuccess(this, "Kaydedildi", "Sonra teslim kaydı saklandı.");
                return true;
            }
            catch (Exception ex)
            {
                AppNotificationService.ShowError(this, "Kayıt hatası", ex.Message);
                return false;
            }
        }

        private async Task PrintActiveLabelAsync()
        {
            try
            {
                // Records that are not delivered, new ones included, are saved first; delivered
                // records skip validation and print as they are.
                if (_activeRecord?.IsDelivered != true && !SaveCurrentDraft())
                    return;

                if (_activeRecord == null)
                {
                    AppNotificationService.ShowWarning(this, "Yazdırma", "Yazdırılacak kayıt seçili değil.");
                    return;
                }

                var record = _activeRecord!;
                var patient = PatientInfoCard.GetPatientInfo();
                var drugs = DrugListCard.Drugs;

                // Delivered records never went through TryValidateForSave, so the print path
                // checks again for a titled line with quantity at least 1.
                var hasDrugLines = drugs.Any(d => d.Quantity >= 1 && !string.IsNullOrWhiteSpace(d.DrugTitle));
                if (!hasDrugLines)
                {
                    AppNotificationService.ShowWarning(this, "Eksik bilgi", "Yazdırmak için en az bir ilaç (adet ≥ 1) gerekli.");
                    return;
                }

                if (string.IsNullOrWhiteSpace(_pharmacyFooter) || _hesap is null)
                    await ApplyPharmacyContextAsync().ConfigureAwait(true);

                var label = SonraTeslimPrintService.CreateLabelModel(
                    record.SequenceNumber,
                    patient.PrescriptionNumber,
                    patient.PatientName,
                    patient.RemainingAmount,
                    drugs,
                    _pharmacyFooter);

                await SonraTeslimPrintService.PrintAsync(
                    label,
                    Math.Max(1, TopToolbar.CopyCount),
                    this,
                    LabelPreview.ActiveTemplateId);

                AppNotificationService.ShowSuccess(this, "Yazdırıldı", "Sonra teslim etiketi yazdırıldı.");
            }
            catch (Exception ex)
            {
                AppNotificationService.ShowError(this, "Yazdırma hatası", ex.Message);
            }
        }

        /// <summary>
        /// Lines with a blank title are dropped, and lines with quantity 0 are kept once any line
        /// has 1 or more. For example, [A×0, B×2, blank×5] saves A×0 and B×2. The patient needs a
        /// name or a prescription number.
        /// </summary>
        private bool TryValidateForSave(out SonraTeslimPatientInfoModel patient, out List<SonraTeslimDrugLineModel> drugs)
        {
            patient = PatientInfoCard.GetPatientInfo();
            drugs = DrugListCard.Drugs
                .Where(d => !string.IsNullOrWhiteSpace(d.DrugTitle))
                .Select(d => new SonraTeslimDrugLineModel
                {
                    DrugTitle = d.DrugTitle,
                    Quantity = d.Quantity,
                    SourceDrugKey = d.SourceDrugKey ?? d.DrugTitle
                })
                .ToList();

            if (!drugs.Any(d => d.Quantity >= 1))
            {
                AppNotificationService.ShowWarning(this, "Eksik bilgi", "En az bir ilaç için adet 1 veya daha fazla olmalıdır.");
                return false;
            }

            if (string.IsNullOrWhiteSpace(patient.PatientName) && string.IsNullOrWhiteSpace(patient.PrescriptionNumber))
            {
                AppNotificationService.ShowWarning(this, "Eksik bilgi", "Ad soyad veya reçete numarası giriniz.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only a saved record that is still pending can be delivered; a new draft must be saved
        /// first.
        /// </summary>
        private void DeliverActiveRecord()
        {
            if (_activeRecord == null || _activeRecord.IsDelivered || _activeRecord.LocalId <= 0)
            {
                AppNotificationService.ShowWarning(this, "Teslim", "Önce kaydı kaydedin, sonra teslim edin.");
                return;
            }

            try
            {
                // The store marks the record delivered and returns it; after reloading, the
                // delivered tab is shown and LoadRecord makes the cards read-only.
                var delivered = _store.Deliver(_activeRecord.LocalId);
                ReloadFromStore();
                _activeRecord = SonraTeslimLocalMapper.ToModel(delivered);
                RecordList.SetActiveTab("delivered");
                RefreshListItems(_activeRecord.LocalId.ToString());
                LoadRecord(_activeRecord);

                AppNotificationService.ShowSuccess(this, "Teslim edildi", "Kayıt teslim edilenlere taşındı.");
            }
            catch (Exception ex)
            {
                AppNotificationService.ShowError(this, "Teslim hatası", ex.Message);
            }
        }

        private void DeleteRecords(IReadOnlyList<TabbedRecordListItem> items)
        {
            // Items whose tag is not a record, or whose record was never saved, are left out; if
            // none remain, nothing is deleted.
            var ids = items
                .Select(x => x.Tag as SonraTeslimRecordModel)
                .Where(x => x != null && x.LocalId > 0)
                .Select(x => x!.LocalId)
                .ToList();

            if (ids.Count == 0)
                return;

            try
            {
                _store.Delete(ids);
                // Checked against the ids just deleted; if the open record was among them, the
                // cards are reset to an empty record.
                var wasActive = _activeRecord != null && ids.Contains(_activeRecord.LocalId);
                ReloadFromStore();

                if (wasActive)
                    BeginNewEmptyRecord(fromTarif: _cameFromTarif);

                RefreshListItems();
            }
            catch (Exception ex)
            {
                AppNotificationService.ShowError(this, "Silme hatası", ex.Message);
            }
        }

        /// <summary>
        /// Null is ignored, which covers list items whose tag is not a record.
        /// </summary>
        private void LoadRecord(SonraTeslimRecordModel? record)
        {
            if (record is null)
                return;

            _activeRecord = record;
            _suppressPreview = true;

            DrugListCard.SetDrugs(record.Drugs);
            PatientInfoCard.SetPatientInfo(new SonraTeslimPatientInfoModel
            {
                PrescriptionNumber = record.PrescriptionNumber,
                PatientName = record.PatientName,
                Phone = record.Phone,
                RemainingAmount = record.RemainingAmount
            });
            TopToolbar.CopyCount = record.PrintCopyCount;

            if (record.IsDelivered)
                DeliveryInfo.SetDeliveredState();
            else
                DeliveryInfo.SetWaitingState();

            DeliveryInfo.SetHistory(record.History);

            _suppressPreview = false;
            ApplyEditMode(record.IsDelivered);
            // Draws the preview once, after the cards are filled, using the record's own sequence
            // number.
            RefreshPreview(record.SequenceNumber);
        }

        /// <summary>
        /// Delivered records become read-only and lose the save button; printing stays available.
        /// </summary>
        private void ApplyEditMode(bool isDelivered)
        {
            TopToolbar.ShowSaveButton = !isDelivered;
            TopToolbar.IsEditEnabled = !isDelivered;
            DrugListCard.IsReadOnly = isDelivered;
            PatientInfoCard.IsReadOnly = isDelivered;
        }

        private void RefreshPreview(int? sequenceOverride = null)
        {
            if (_suppressPreview)
                return;

            var patient = PatientInfoCard.GetPatientInfo();
            LabelPreview.ApplyPreview(
                patient.PrescriptionNumber,
                patient.PatientName,
                patient.RemainingAmount,
                DrugListCard.Drugs,
                sequenceOverride ?? _activeRecord?.SequenceNumber ?? _nextSequence);
        }

        /// <summary>
        /// Item ids use LocalId for saved records and the sequence number otherwise. An item is
        /// selected when selectId matches its LocalId or sequence text; failing that, it is
        /// selected when it is the saved active record.
        /// </summary>
        private void RefreshListItems(string? selectId = null)
        {
            var source = RecordList.ActiveTabKey == "delivered" ? _delivered : _pending;
            var items = source.Select(r =>
            {
                var item = new TabbedRecordListItem
                {
                    Id = r.LocalId > 0 ? r.LocalId.ToString() : r.SequenceNumber.ToString(),
                    Title = SonraTeslimSequenceFormatter.Format(r.SequenceNumber),
                    Subtitle = r.ListSubtitle,
                    Tag = r
                };

                item.IsSelected = selectId != null && (selectId == r.LocalId.ToString() || selectId == r.SequenceNumber.ToString())
                    ? true
                    : _activeRecord != null && _activeRecord.LocalId == r.LocalId && r.LocalId > 0;

                return item;
            }).ToList();

            RecordList.SetItems(items);
        }

        private void ClearListSelection()
        {
            // "__none__" matches no id, so selection falls back to the active record; after
            // BeginNewEmptyRecord that is null, and no item is selected.
            RefreshListItems("__none__");
        }

        private void ReloadFromStore()
        {
            _pending.Clear();
            _delivered.Clear();
            _pending.AddRange(_store.GetPending().Select(SonraTeslimLocalMapper.ToModel));
            _delivered.AddRange(_store.GetDelivered().Select(SonraTeslimLocalMapper.ToModel));
            // The store decides the next number, so deleting or delivering records changes it only
            // as far as the store does.
            _nextSequence = _store.GetNextSequence();
        }
    }
}
