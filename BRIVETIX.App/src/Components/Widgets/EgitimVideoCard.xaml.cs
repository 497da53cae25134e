/*
 * Fills a training-video card from one model and reports clicks on it. Apply copies the title,
 * description, length and thumbnail into the controls and picks the badge colour and text from the
 * watch status. A mouse-up anywhere on the card raises CardClicked with the last model applied.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Models;

namespace BRIVETIX.App.Components.Widgets;

public partial class EgitimVideoCard : UserControl
{
    private EgitimVideoCardModel? _model;

    public event EventHandler<EgitimVideoCardModel>? CardClicked;

    public EgitimVideoCard()
    {
        InitializeComponent();
    }

    public void Apply(EgitimVideoCardModel model)
    {
        _model = model;
        TitleText.Text = model.Title;
        DescriptionText.Text = model.Description;
        DurationText.Text = model.Duration;
        // The thumbnail is loaded from the model's Uri into the brush behind the status badge.
        ThumbnailBrush.ImageSource = new BitmapImage(model.Thumbnail);

        switch (model.Status)
        {
            case EgitimVideoStatus.Tamamlandi:
                StatusBadge.Background = EgitimlerTokens.BadgeTamamlandiBrush;
                StatusBadgeText.Text = "TAMAMLANDI";
                break;
            case EgitimVideoStatus.Izlenmedi:
                StatusBadge.Background = EgitimlerTokens.BadgeIzlenmediBrush;
                StatusBadgeText.Text = "İZLENMEDİ";
                break;
            case EgitimVideoStatus.DevamEdiyor:
                StatusBadge.Background = EgitimlerTokens.BadgeDevamEdiyorBrush;
                StatusBadgeText.Text = "DEVAM EDİYOR";
                break;
            // Any status not listed above looks the same as not watched.
            default:
                StatusBadge.Background = EgitimlerTokens.BadgeIzlenmediBrush;
                StatusBadgeText.Text = "İZLENMEDİ";
                break;
        }
    }

    private void Root_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        // Until Apply has been called there is no model, so clicks raise nothing.
        if (_model != null)
        {
            CardClicked?.Invoke(this, _model);
        }
    }
}
