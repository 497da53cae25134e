/*
 * The account page's licence card: days left, a renewal hint, a used-time bar and the renew button,
 * whose click leaves the card as its bubbling RenewClick.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Panels;

public partial class AccountLicenseStatusCard : UserControl
{
    public static readonly RoutedEvent RenewClickEvent = EventManager.RegisterRoutedEvent(
        nameof(RenewClick), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(AccountLicenseStatusCard));

    private bool _initialized;

    public AccountLicenseStatusCard()
    {
        InitializeComponent();
    }

    public event RoutedEventHandler RenewClick
    {
        add => AddHandler(RenewClickEvent, value);
        remove => RemoveHandler(RenewClickEvent, value);
    }

    /// <summary>Shows the empty licence state until the page applies a record; runs once.</summary>
    public void EnsureInitialized()
    {
        if (_initialized)
            return;

        _initialized = true;
        KalanGunText.Text = "—";
        LicenseProgress.Progress = 0;
    }

    private void RenewButton_Click(object sender, RoutedEventArgs e)
    {
        e.Handled = true;
        RaiseEvent(new RoutedEventArgs(RenewClickEvent, this));
    }
}
