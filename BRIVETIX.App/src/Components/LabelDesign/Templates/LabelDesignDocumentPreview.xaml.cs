/*
 * Shows a label document as an image sized by PreviewWidth and PreviewHeight, or a hint when there
 * is no document. Changing any of the three properties calls Refresh, which renders the document
 * to a base64 PNG, decodes that back into an image source and paints the border from the canvas
 * background.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates
{
    public partial class LabelDesignDocumentPreview : UserControl
    {
        public static readonly DependencyProperty DocumentProperty =
            DependencyProperty.Register(nameof(Document), typeof(LabelDesignDocument), typeof(LabelDesignDocumentPreview),
                new PropertyMetadata(null, OnDocumentChanged));

        public static readonly DependencyProperty PreviewWidthProperty =
            DependencyProperty.Register(nameof(PreviewWidth), typeof(double), typeof(LabelDesignDocumentPreview),
                new PropertyMetadata(182d, OnDocumentChanged));

        public static readonly DependencyProperty PreviewHeightProperty =
            DependencyProperty.Register(nameof(PreviewHeight), typeof(double), typeof(LabelDesignDocumentPreview),
                new PropertyMetadata(100d, OnDocumentChanged));

        public LabelDesignDocument? Document
        {
            get => (LabelDesignDocument?)GetValue(DocumentProperty);
            set => SetValue(DocumentProperty, value);
        }

        public double PreviewWidth
        {
            get => (double)GetValue(PreviewWidthProperty);
            set => SetValue(PreviewWidthProperty, value);
        }

        public double PreviewHeight
        {
            get => (double)GetValue(PreviewHeightProperty);
            set => SetValue(PreviewHeightProperty, value);
        }

        public LabelDesignDocumentPreview()
        {
            InitializeComponent();
        }

        private static void OnDocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is LabelDesignDocumentPreview p)
                p.Refresh();
        }

        /// <summary>
        /// Public so callers can re-render after editing the same document instance, since changes
        /// inside it raise no property change here.
        /// </summary>
        public void Refresh()
        {
            if (Document == null)
            {
                PreviewImage.Source = null;
                EmptyHint.Visibility = Visibility.Visible;
                return;
            }

            EmptyHint.Visibility = Visibility.Collapsed;

            // Size is rounded and raised to at least 40 by 24 pixels; PreviewWidth 10.4 rounds to
            // 10 and becomes 40, while the default 182 by 100 passes through unchanged.
            var renderW = Math.Max(40, (int)Math.Round(PreviewWidth));
            var renderH = Math.Max(24, (int)Math.Round(PreviewHeight));
            var b64 = LabelDesignPreviewRenderer.RenderToPngBase64(Document, renderW, renderH);
            PreviewImage.Source = LabelDesignPreviewRenderer.FromBase64(b64);
            // White is passed to Parse as the fallback brush for the canvas background.
            RootBorder.Background = LabelDesignBrushHelper.Parse(Document.Canvas.Background, System.Windows.Media.Brushes.White);
        }
    }
}
