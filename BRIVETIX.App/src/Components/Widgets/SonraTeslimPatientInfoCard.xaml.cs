/*
 * Collects prescription number, patient name, phone and remaining amount from four text boxes and
 * returns them as one model. Every edit goes through one shared handler, which refreshes the phone
 * placeholder and then raises PatientInfoChanged. Writing values from code fires the same handler,
 * so listeners are notified for programmatic changes too.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Components.Widgets
{
    public partial class SonraTeslimPatientInfoCard : System.Windows.Controls.UserControl
    {
        private bool _isReadOnly;

        public event EventHandler PatientInfoChanged;

        /// <summary>
        /// Locks only user typing in the four boxes; SetPatientInfo and Clear can still replace the
        /// text while the card is read-only.
        /// </summary>
        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                _isReadOnly = value;
                PrescriptionNumberBox.IsReadOnly = value;
                PatientNameBox.IsReadOnly = value;
                PhoneBox.IsReadOnly = value;
                RemainingAmountBox.IsReadOnly = value;
            }
        }

        public SonraTeslimPatientInfoCard()
        {
            InitializeComponent();
            // No TextChanged has fired yet at this point, so the placeholder is set here to match
            // the empty phone box.
            SyncPhonePlaceholder();
        }

        /// <summary>
        /// Each field is trimmed and a null Text becomes an empty string, so the model never
        /// carries surrounding spaces.
        /// </summary>
        public SonraTeslimPatientInfoModel GetPatientInfo()
        {
            return new SonraTeslimPatientInfoModel
            {
                PrescriptionNumber = PrescriptionNumberBox.Text?.Trim() ?? string.Empty,
                PatientName = PatientNameBox.Text?.Trim() ?? string.Empty,
                Phone = PhoneBox.Text?.Trim() ?? string.Empty,
                RemainingAmount = RemainingAmountBox.Text?.Trim() ?? string.Empty
            };
        }

        /// <summary>
        /// info is dereferenced directly and must not be null. Each assigned box whose text
        /// actually changes fires TextChanged, so one call can raise PatientInfoChanged up to four
        /// times.
        /// </summary>
        public void SetPatientInfo(SonraTeslimPatientInfoModel info)
        {
            PrescriptionNumberBox.Text = info.PrescriptionNumber;
            PatientNameBox.Text = info.PatientName;
            PhoneBox.Text = info.Phone;
            RemainingAmountBox.Text = info.RemainingAmount;
            SyncPhonePlaceholder();
        }

        public void Clear()
        {
            // Routes through SetPatientInfo, so the fields take the fresh model's values and
            // listeners hear about each box that changes.
            SetPatientInfo(new SonraTeslimPatientInfoModel());
        }

        private void Field_TextChanged(object sender, TextChangedEventArgs e)
        {
            SyncPhonePlaceholder();
            PatientInfoChanged?.Invoke(this, EventArgs.Empty);
        }

        private void SyncPhonePlaceholder()
        {
            // Only a truly empty phone shows the placeholder; a box holding just spaces hides it.
            PhonePlaceholder.Visibility = string.IsNullOrEmpty(PhoneBox.Text)
                ? Visibility.Visible
                : Visibility.Collapsed;
        }
    }
}
