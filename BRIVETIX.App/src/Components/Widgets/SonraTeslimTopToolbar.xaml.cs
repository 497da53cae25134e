/*
 * Forwards clicks from the back, new, save and print buttons as the toolbar's own events, with the
 * toolbar as sender. It also keeps a copy count of at least 1, shown both as "N adet" beside the
 * steppers and as a badge on the print button. IsEditEnabled turns off saving and the copy
 * steppers together, but printing stays available.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Components.Buttons;

namespace BRIVETIX.App.Components.Widgets
{
    public partial class SonraTeslimTopToolbar : System.Windows.Controls.UserControl
    {
        public event RoutedEventHandler BackClick;
        public event RoutedEventHandler NewRecordClick;
        public event RoutedEventHandler SaveClick;
        public event RoutedEventHandler PrintClick;
        public event EventHandler<int> CopyCountChanged;

        /// <summary>
        /// Starts at 1 and never goes below 1.
        /// </summary>
        private int _copyCount = 1;
        private bool _isEditEnabled = true;

        public int CopyCount
        {
            get => _copyCount;
            set
            {
                // Values below 1 are raised to 1. For example, pressing minus at 1 asks for 0,
                // which becomes 1, equal to the current value, so no event fires.
                var normalized = Math.Max(1, value);
                if (_copyCount == normalized)
                {
                    // The text is refreshed even when the count does not change, so the display
                    // stays in step after any set.
                    SyncCopyVisual();
                    return;
                }

                _copyCount = normalized;
                SyncCopyVisual();
                // Raised only on a real change, after the label and badge already show the new
                // count.
                CopyCountChanged?.Invoke(this, _copyCount);
            }
        }

        public bool ShowBackButton
        {
            get => BackButton.Visibility == Visibility.Visible;
            set => BackButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }

        public bool ShowSaveButton
        {
            get => SaveButton.Visibility == Visibility.Visible;
            set
            {
                SaveButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                // The gap before the copy counter depends on both the save and new buttons, so it
                // is recomputed whenever either one is toggled.
                SyncLeadingActionMargins();
            }
        }

        public bool ShowNewRecordButton
        {
            get => NewRecordButton.Visibility == Visibility.Visible;
            set
            {
                NewRecordButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                SyncLeadingActionMargins();
            }
        }

        public bool IsEditEnabled
        {
            get => _isEditEnabled;
            set
            {
                // Back, new record and print stay enabled; only save and the copy steppers follow
                // this flag.
                _isEditEnabled = value;
                SaveButton.IsEnabled = value;
                CopyMinusButton.IsEnabled = value;
                CopyPlusButton.IsEnabled = value;
                // Disabled steppers are dimmed to 0.45 opacity.
                CopyMinusButton.Opacity = value ? 1.0 : 0.45;
                CopyPlusButton.Opacity = value ? 1.0 : 0.45;
            }
        }

        public Thickness ContentPadding
        {
            get => ToolbarRoot.Padding;
            set => ToolbarRoot.Padding = value;
        }

        public HorizontalAlignment ActionsAlignment
        {
            get => ActionsHost.HorizontalAlignment;
            set => ActionsHost.HorizontalAlignment = value;
        }

        public SonraTeslimTopToolbar()
        {
            InitializeComponent();
            // The inner button's args are passed on unchanged, but the sender is replaced by the
            // toolbar.
            BackButton.Click += (_, e) => BackClick?.Invoke(this, e);
            NewRecordButton.Click += (_, e) => NewRecordClick?.Invoke(this, e);
            SaveButton.Click += (_, e) => SaveClick?.Invoke(this, e);
            PrintButton.Click += (_, e) => PrintClick?.Invoke(this, e);

            LabelToolbarHoverHelper.Attach(CopyMinusButton);
            LabelToolbarHoverHelper.Attach(CopyPlusButton);

            // Puts the starting count (1) into the label and badge before any set happens.
            SyncCopyVisual();
        }

        private void CopyMinus_Click(object sender, RoutedEventArgs e)
        {
            // This guard covers only clicks; code can still set CopyCount while editing is
            // disabled.
            if (!_isEditEnabled) return;
            CopyCount = _copyCount - 1;
        }

        private void CopyPlus_Click(object sender, RoutedEventArgs e)
        {
            if (!_isEditEnabled) return;
            CopyCount = _copyCount + 1;
        }

        private void SyncCopyVisual()
        {
            CopyCountText.Text = $"{_copyCount} adet";
            PrintBadgeText.Text = _copyCount.ToString();
        }

        private void SyncLeadingActionMargins()
        {
            // A button counts as shown only when it is Visible.
            var hasLeadingActions = ShowNewRecordButton || ShowSaveButton;
            // With no save or new button visible, the copy counter sits flush against the start of
            // the actions row instead of keeping a 12-unit gap.
            CopyCountHost.Margin = hasLeadingActions
                ? new Thickness(12, 0, 0, 0)
                : new Thickness(0);
        }
    }
}
