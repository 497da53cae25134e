/*
 * The notification detail's solution box: a grey card with a blue left stripe, a "Çözüm" heading
 * and the Body text under it.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Panels;

public class NotificationSolutionCard : Border
{
    public static readonly DependencyProperty BodyProperty =
        DependencyProperty.Register(
            nameof(Body),
            typeof(string),
            typeof(NotificationSolutionCard),
            new PropertyMetadata(string.Empty, (d, e) => ((NotificationSolutionCard)d)._bodyText.Text = e.NewValue as string ?? string.Empty));

    private readonly TextBlock _bodyText = new()
    {
        TextWrapping = TextWrapping.Wrap,
        FontSize = NotificationsPageTokens.SolutionBodyFontSize,
        Foreground = NotificationsPageTokens.DetailBodyForegroundBrush
    };

    public NotificationSolutionCard()
    {
        Padding = NotificationsPageTokens.SolutionCardPadding;
        CornerRadius = NotificationsPageTokens.SolutionCardCornerRadiusValue;
        Background = NotificationsPageTokens.SolutionCardBackgroundBrush;
        BorderBrush = NotificationsPageTokens.SolutionCardBorderBrush;
        BorderThickness = new Thickness(NotificationsPageTokens.SolutionCardBorderThickness, 0, 0, 0);

        var content = new StackPanel();
        content.Children.Add(new TextBlock
        {
            Text = "Çözüm",
            Margin = NotificationsPageTokens.SolutionTitleBottomMargin,
            FontSize = NotificationsPageTokens.SolutionTitleFontSize,
            FontWeight = FontWeights.SemiBold,
            Foreground = NotificationsPageTokens.DetailTitleForegroundBrush
        });
        content.Children.Add(_bodyText);
        Child = content;
    }

    public string Body
    {
        get => (string)GetValue(BodyProperty);
        set => SetValue(BodyProperty, value);
    }
}
