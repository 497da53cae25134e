/*
 * Fills the notification detail view from a NotificationDetailContent in one call and then runs
 * its entry animation.
 */
using System.Windows.Controls;
using BRIVETIX.App.Helpers;

namespace BRIVETIX.App.Components.Panels;

public partial class NotificationDetailPanel : UserControl
{
    public NotificationDetailPanel()
    {
        InitializeComponent();
    }

    public void ShowDetail(NotificationDetailContent content, bool animate)
    {
        CategoryBadge.Background = content.CategoryBackground;
        CategoryText.Foreground = content.CategoryForeground;
        CategoryText.Text = content.CategoryLabel;
        DateText.Text = content.DateText;
        TitleText.Text = content.Title;
        BodyPrimaryText.Text = content.BodyPrimary;
        BodySecondaryText.Text = content.BodySecondary;
        // The secondary text, solution card and action button collapse when their text is null,
        // empty or whitespace, so a notification without them leaves no blank gap; their content
        // is still assigned first.
        BodySecondaryText.Visibility = string.IsNullOrWhiteSpace(content.BodySecondary)
            ? System.Windows.Visibility.Collapsed
            : System.Windows.Visibility.Visible;
        SolutionCard.Body = content.SolutionText;
        SolutionCard.Visibility = string.IsNullOrWhiteSpace(content.SolutionText)
            ? System.Windows.Visibility.Collapsed
            : System.Windows.Visibility.Visible;
        PrimaryActionButton.Content = content.ActionLabel;
        PrimaryActionButton.Visibility = string.IsNullOrWhiteSpace(content.ActionLabel)
            ? System.Windows.Visibility.Collapsed
            : System.Windows.Visibility.Visible;

        // Runs after every field is set, so the view always animates in already filled; the
        // animate flag is passed on unchanged.
        NotificationViewAnimator.AnimateIn(DetailContent, animate);
    }
}
