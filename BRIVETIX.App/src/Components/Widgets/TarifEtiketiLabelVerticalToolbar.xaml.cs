/*
 * Holds a copy count and a print-multiplier flag as two-way bindable properties, and re-raises its
 * button clicks as its own events. Buttons, typed input and SetCopyCount all change the count
 * through CopyCount after clamping it to 1–99, and the change callback then rewrites the text box
 * and the "x{n}" badge. The multiplier flag picks which box icon shows and the badge colour
 * through a per-instance value-changed subscription. Typed digits take effect only on Enter or
 * when focus leaves. ConfigureForFreeLabel and SetInfoAndPrintMultiplierVisible set the Visibility
 * of the same elements, so the later call decides what shows.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Components.Widgets
{
    public partial class TarifEtiketiLabelVerticalToolbar : UserControl
    {
        /// <summary>
        /// Defaults to 1 and binds two-way by default, so a plain binding writes changes back. The
        /// metadata does no clamping, which happens only on the paths that call ClampCopyCount.
        /// </summary>
        public static readonly DependencyProperty CopyCountProperty = DependencyProperty.Register(
            nameof(CopyCount), typeof(int), typeof(TarifEtiketiLabelVerticalToolbar),
            new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnCopyCountChanged));

        /// <summary>
        /// The XAML checkbox binds to this flag. Visual updates come from the descriptor
        /// subscription in the constructor, not from a metadata callback.
        /// </summary>
        public static readonly DependencyProperty IsPrintMultiplierCheckedProperty = DependencyProperty.Register(
            nameof(IsPrintMultiplierChecked), typeof(bool), typeof(TarifEtiketiLabelVerticalToolbar),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Bound to the edit button's tooltip in XAML, with "Düzenle" as the default text.
        /// </summary>
        public static readonly DependencyProperty EditToolTipProperty = DependencyProperty.Register(
            nameof(EditToolTip), typeof(string), typeof(TarifEtiketiLabelVerticalToolbar),
            new PropertyMetadata("Düzenle"));

        public int CopyCount
        {
            get => (int)GetValue(CopyCountProperty);
            set => SetValue(CopyCountProperty, value);
        }

        public bool IsPrintMultiplierChecked
        {
            get => (bool)GetValue(IsPrintMultiplierCheckedProperty);
            set => SetValue(IsPrintMultiplierCheckedProperty, value);
        }

        public string EditToolTip
        {
            get => (string)GetValue(EditToolTipProperty);
            set => SetValue(EditToolTipProperty, value);
        }

        /// <summary>
        /// Each event is raised with the toolbar as sender and passes the original click arguments
        /// through unchanged.
        /// </summary>
        public event RoutedEventHandler? InfoClick;
        public event RoutedEventHandler? EditClick;
        public event RoutedEventHandler? DeleteClick;
        public event RoutedEventHandler? FreeLabelOpenClick;
        public event RoutedEventHandler? FreeLabelSaveClick;

        /// <summary>
        /// Serbest etiket sayfası: Aç / Kaydet düğmelerini gösterir, diğerlerini gizler.
        /// </summary>
        public void ConfigureForFreeLabel()
        {
            // The delete button is left as it is, so the free-label layout shows open, save and
            // delete. A later SetInfoAndPrintMultiplierVisible(true) shows info, edit and the
            // multiplier again while open and save stay visible.
            PrintMultiplierHost.Visibility = Visibility.Collapsed;
            InfoButton.Visibility = Visibility.Collapsed;
            EditButton.Visibility = Visibility.Collapsed;
            FreeLabelOpenButton.Visibility = Visibility.Visible;
            FreeLabelSaveButton.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Bilgi, düzenle ve baskı çarpanı alanlarını gösterir veya gizler.
        /// </summary>
        public void SetInfoAndPrintMultiplierVisible(bool isVisible)
        {
            Visibility v = isVisible ? Visibility.Visible : Visibility.Collapsed;
            InfoButton.Visibility = v;
            EditButton.Visibility = v;
            PrintMultiplierHost.Visibility = v;
        }

        public TarifEtiketiLabelVerticalToolbar()
        {
            InitializeComponent();

            // The change callback runs only when the value changes, so the default 1 never reaches
            // the UI on its own. Without this sync the text box would start empty and the icons
            // would not match the flag.
            Loaded += (_, _) =>
            {
                SyncCopyCountUi(CopyCount);
                SyncMultiplierVisual();
            };

            // Registered for this instance while it is loaded, so the icons follow the flag whether
            // the checkbox or an outside binding changes it.
            var dpd = DependencyPropertyDescriptor.FromProperty(IsPrintMultiplierCheckedProperty, typeof(TarifEtiketiLabelVerticalToolbar));
            TrackedValueChangedHelper.Add(dpd, this, (_, _) => SyncMultiplierVisual());
        }

        public void SetCopyCount(int copyCount)
        {
            // For example, 0 becomes 1 and 150 becomes 99.
            CopyCount = ClampCopyCount(copyCount);
        }

        private static void OnCopyCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is TarifEtiketiLabelVerticalToolbar toolbar)
            {
                toolbar.SyncCopyCountUi((int)e.NewValue);
            }
        }

        private void SyncCopyCountUi(int copyCount)
        {
            string text = copyCount.ToString(CultureInfo.InvariantCulture);
            // The box is written only when its text differs, so a commit that gives the same
            // digits leaves it untouched.
            if (CopyCountInput.Text != text)
            {
                CopyCountInput.Text = text;
            }

            // A count of 5 shows as "x5" on the multiplier box.
            BoxCountText.Text = $"x{copyCount}";
        }

        /// <summary>
        /// Kutu ikonlarını ve sayı rengini baskı çarpanı durumuna göre günceller.
        /// </summary>
        private void SyncMultiplierVisual()
        {
            bool on = IsPrintMultiplierChecked;
            BoxIconUnchecked.Visibility = on ? Visibility.Collapsed : Visibility.Visible;
            BoxIconChecked.Visibility = on ? Visibility.Visible : Visibility.Collapsed;
            BoxCountText.Foreground = on
                ? TarifEtiketiLabelTokens.ToolbarBoxCheckedForegroundBrush
                : TarifEtiketiLabelTokens.ToolbarBoxUncheckedForegroundBrush;
        }

        private void IncrementButton_Click(object sender, RoutedEventArgs e)
        {
            // At 99 the clamp keeps the count at 99, and at 1 the decrement below keeps it at 1.
            CopyCount = ClampCopyCount(CopyCount + 1);
        }

        private void DecrementButton_Click(object sender, RoutedEventArgs e)
        {
            CopyCount = ClampCopyCount(CopyCount - 1);
        }

        private void CopyCountInput_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Blocks any typed text that contains a non-digit, so a sign or separator never
            // reaches the box by typing.
            e.Handled = !e.Text.All(char.IsDigit);
        }

        private void CopyCountInput_LostFocus(object sender, RoutedEventArgs e)
        {
            CommitCopyCountFromInput();
        }

        private void CopyCountInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits at once and is marked handled so it goes no further.
            if (e.Key == Key.Enter)
            {
                CommitCopyCountFromInput();
                e.Handled = true;
            }
        }

        private void CommitCopyCountFromInput()
        {
            // Parsing fails on an empty box or on digits too large for int, such as "99999999999".
            // The box then falls back to the current count.
            if (!int.TryParse(CopyCountInput.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int parsed))
            {
                SyncCopyCountUi(CopyCount);
                return;
            }

            int next = ClampCopyCount(parsed);
            // With the count already 99, typing "123" clamps to 99 and leaves CopyCount unchanged,
            // so no callback fires. The explicit sync below is what rewrites "123" to "99".
            CopyCount = next;
            SyncCopyCountUi(CopyCount);
        }

        private static int ClampCopyCount(int value)
        {
            // Both bounds are inclusive.
            return Math.Clamp(value, 1, 99);
        }

        private void InfoButton_Click(object sender, RoutedEventArgs e)
        {
            InfoClick?.Invoke(this, e);
        }

        private void EditButton_Click(object sender, RoutedEventArgs e)
        {
            EditClick?.Invoke(this, e);
        }

        private void FreeLabelOpenButton_Click(object sender, RoutedEventArgs e)
        {
            FreeLabelOpenClick?.Invoke(this, e);
        }

        private void FreeLabelSaveButton_Click(object sender, RoutedEventArgs e)
        {
            FreeLabelSaveClick?.Invoke(this, e);
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            DeleteClick?.Invoke(this, e);
        }
    }
}
