/*
 * Code-only base of the app's main windows. Once a window has loaded it takes the current API
 * state from ApiConnectivityMonitor, if the monitor has started. SetApiOfflineOverlay covers the
 * window's content with a translucent layer that also swallows mouse input while the server is
 * unreachable, and removes it again; before the content is laid out there is nothing to cover.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Services;

namespace BRIVETIX.App.Forms;

public class BaseForm : Window
{
    private OfflineOverlayAdorner? _offlineOverlay;

    public BaseForm()
    {
        Loaded += (_, _) =>
        {
            if (ApiConnectivityMonitor.IsStarted)
                ApiConnectivityMonitor.Current.ApplyToWindow(this);
        };
    }

    public void SetApiOfflineOverlay(bool visible)
    {
        if (Content is not UIElement content || AdornerLayer.GetAdornerLayer(content) is not { } layer)
            return;

        if (visible && _offlineOverlay == null)
        {
            _offlineOverlay = new OfflineOverlayAdorner(content);
            layer.Add(_offlineOverlay);
        }
        else if (!visible && _offlineOverlay != null)
        {
            layer.Remove(_offlineOverlay);
            _offlineOverlay = null;
        }
    }

    /// <summary>
    /// Paints the scrim over the whole content; being hit-testable, it keeps clicks off the page.
    /// </summary>
    private sealed class OfflineOverlayAdorner : Adorner
    {
        public OfflineOverlayAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(OverlayDialogTokens.ScrimBackgroundBrush, null, new Rect(RenderSize));
        }
    }
}
