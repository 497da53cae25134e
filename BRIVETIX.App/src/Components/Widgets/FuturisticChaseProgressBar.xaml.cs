/*
 * Sizes a horizontal fill from Progress or, while IsIndeterminate is set, from a sine of the
 * system tick count, then puts the marker at the fill's leading edge with four sparks trailing
 * behind it. Loading, resizing and both property changes all end in ApplyProgress, which does
 * nothing until the control has a nonzero size. One storyboard built on load runs the pulse, bite,
 * spin, beam sweep and spark flicker whatever the progress is, and a 33 ms dispatcher timer
 * redraws only while indeterminate. Unloading stops and drops both, and the next Loaded builds
 * them again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Widgets;

public partial class FuturisticChaseProgressBar : UserControl
{
    /// <summary>
    /// Nothing coerces the stored value; values outside 0..1 are clamped only when drawn.
    /// </summary>
    public static readonly DependencyProperty ProgressProperty =
        DependencyProperty.Register(
            nameof(Progress),
            typeof(double),
            typeof(FuturisticChaseProgressBar),
            new PropertyMetadata(0d, OnProgressChanged));

    /// <summary>
    /// Changing this starts or stops the timer and redraws at once.
    /// </summary>
    public static readonly DependencyProperty IsIndeterminateProperty =
        DependencyProperty.Register(
            nameof(IsIndeterminate),
            typeof(bool),
            typeof(FuturisticChaseProgressBar),
            new PropertyMetadata(false, OnIndeterminateChanged));

    /// <summary>
    /// Kept so it can be stopped on unload and before a new one replaces it.
    /// </summary>
    private Storyboard? _loopStoryboard;
    /// <summary>
    /// Created on first indeterminate use and set back to null on unload.
    /// </summary>
    private System.Windows.Threading.DispatcherTimer? _indeterminateTimer;
    /// <summary>
    /// True once the dots match the current width; a resize clears it.
    /// </summary>
    private bool _dashBuilt;

    public FuturisticChaseProgressBar()
    {
        InitializeComponent();
    }

    public double Progress
    {
        get => (double)GetValue(ProgressProperty);
        set => SetValue(ProgressProperty, value);
    }

    public bool IsIndeterminate
    {
        get => (bool)GetValue(IsIndeterminateProperty);
        set => SetValue(IsIndeterminateProperty, value);
    }

    private static void OnProgressChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is FuturisticChaseProgressBar bar)
            bar.ApplyProgress();
    }

    private static void OnIndeterminateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is FuturisticChaseProgressBar bar)
        {
            bar.SyncIndeterminateTimer();
            bar.ApplyProgress();
        }
    }

    /// <summary>
    /// Loaded can fire again after Unloaded, so the storyboard and timer are rebuilt here, not in
    /// the constructor.
    /// </summary>
    private void Root_Loaded(object sender, RoutedEventArgs e)
    {
        EnsureDashes();
        StartLoopAnimations();
        SyncIndeterminateTimer();
        ApplyProgress();
    }

    private void Root_Unloaded(object sender, RoutedEventArgs e)
    {
        _loopStoryboard?.Stop();
        _loopStoryboard = null;
        if (_indeterminateTimer != null)
        {
            _indeterminateTimer.Stop();
            _indeterminateTimer.Tick -= IndeterminateTimer_Tick;
            _indeterminateTimer = null;
        }
    }

    /// <summary>
    /// Any resize, height alone included, rebuilds every dot, because their spacing depends on
    /// width and their row on height.
    /// </summary>
    private void Root_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        _dashBuilt = false;
        EnsureDashes();
        ApplyProgress();
    }

    private void SyncIndeterminateTimer()
    {
        if (IsIndeterminate)
        {
            _indeterminateTimer ??= new System.Windows.Threading.DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(33)
            };
            // Removing before adding keeps exactly one subscription when this runs again for the
            // same timer.
            _indeterminateTimer.Tick -= IndeterminateTimer_Tick;
            _indeterminateTimer.Tick += IndeterminateTimer_Tick;
            _indeterminateTimer.Start();
        }
        else if (_indeterminateTimer != null)
        {
            // The timer is kept, so turning indeterminate back on reuses it.
            _indeterminateTimer.Stop();
        }
    }

    private void IndeterminateTimer_Tick(object? sender, EventArgs e) => ApplyProgress();

    private void EnsureDashes()
    {
        // Before layout ActualWidth is 0, so nothing is built and the flag stays false, letting a
        // later call try again.
        if (_dashBuilt || ActualWidth <= 0)
            return;

        DashCanvas.Children.Clear();
        double centerY = ActualHeight / 2;
        // Dots go every 12 px from 10 while x < width − 10; a width of 100 gives x = 10, 22, 34,
        // 46, 58, 70, 82.
        for (double x = 10; x < ActualWidth - 10; x += 12)
        {
            var dash = new System.Windows.Shapes.Ellipse
            {
                Width = 3,
                Height = 3,
                Fill = UpdateDownloadDialogTokens.AccentPrimaryBrush,
                Opacity = 0.35
            };
            DashCanvas.Children.Add(dash);
            Canvas.SetLeft(dash, x);
            // Offsetting by half of the 3 px size centres each dot on the middle line.
            Canvas.SetTop(dash, centerY - 1.5);
        }

        _dashBuilt = true;
    }

    private void StartLoopAnimations()
    {
        // Stopping the old storyboard first keeps two clocks from driving the same transforms.
        _loopStoryboard?.Stop();
        var sb = new Storyboard
        {
            RepeatBehavior = RepeatBehavior.Forever
        };

        // Hunter breathe (infinite pulse)
        var scaleAnim = new DoubleAnimationUsingKeyFrames
        {
            RepeatBehavior = RepeatBehavior.Forever
        };
        scaleAnim.KeyFrames.Add(
            new EasingDoubleKeyFrame(1.0, KeyTime.FromTimeSpan(TimeSpan.Zero)));
        scaleAnim.KeyFrames.Add(
            new EasingDoubleKeyFrame(1.22, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(420)),
                new QuadraticEase { EasingMode = EasingMode.EaseInOut }));
        scaleAnim.KeyFrames.Add(
            new EasingDoubleKeyFrame(1.0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(840)),
                new QuadraticEase { EasingMode = EasingMode.EaseInOut }));

        Storyboard.SetTarget(scaleAnim, ProbePulseScale);
        Storyboard.SetTargetProperty(scaleAnim, new PropertyPath(ScaleTransform.ScaleXProperty));
        sb.Children.Add(scaleAnim);

        // The clone carries the same keyframes, so ScaleY follows ScaleX and the marker grows
        // evenly.
        var scaleAnimY = scaleAnim.Clone();
        Storyboard.SetTarget(scaleAnimY, ProbePulseScale);
        Storyboard.SetTargetProperty(scaleAnimY, new PropertyPath(ScaleTransform.ScaleYProperty));
        sb.Children.Add(scaleAnimY);

        // Classic chase mouth
        var bite = new DoubleAnimationUsingKeyFrames
        {
            RepeatBehavior = RepeatBehavior.Forever
        };
        bite.KeyFrames.Add(new DiscreteDoubleKeyFrame(1.0, KeyTime.FromTimeSpan(TimeSpan.Zero)));
        // The wedge's height drops to 15% from 140 ms to 280 ms, then stays full until 560 ms.
        bite.KeyFrames.Add(new DiscreteDoubleKeyFrame(0.15, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(140))));
        bite.KeyFrames.Add(new DiscreteDoubleKeyFrame(1.0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(280))));
        bite.KeyFrames.Add(new DiscreteDoubleKeyFrame(1.0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(560))));
        Storyboard.SetTarget(bite, BiteScale);
        Storyboard.SetTargetProperty(bite, new PropertyPath(ScaleTransform.ScaleYProperty));
        sb.Children.Add(bite);

        // Slow, creepy rotation (infinite)
        var rotate = new DoubleAnimation(0, 360, TimeSpan.FromSeconds(3.2))
        {
            RepeatBehavior = RepeatBehavior.Forever
        };
        Storyboard.SetTarget(rotate, OrbitSpin);
        Storyboard.SetTargetProperty(rotate, new PropertyPath(RotateTransform.AngleProperty));
        sb.Children.Add(rotate);

        // Infinite sweep
        var sweep = new DoubleAnimation(-80, 520, TimeSpan.FromSeconds(1.35))
        {
            RepeatBehavior = RepeatBehavior.Forever,
            EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseInOut }
        };
        Storyboard.SetTarget(sweep, ScanBeamTransform);
        Storyboard.SetTargetProperty(sweep, new PropertyPath(TranslateTransform.XProperty));
        sb.Children.Add(sweep);

        // Spark flicker loops
        AddSparkLoop(sb, Spark1, 0);
        // A 0.12 s stagger means the four sparks never flash together.
        AddSparkLoop(sb, Spark2, 0.12);
        AddSparkLoop(sb, Spark3, 0.24);
        AddSparkLoop(sb, Spark4, 0.36);

        _loopStoryboard = sb;
        sb.Begin();
    }

    private static void AddSparkLoop(Storyboard sb, UIElement spark, double delaySec)
    {
        var anim = new DoubleAnimationUsingKeyFrames
        {
            BeginTime = TimeSpan.FromSeconds(delaySec),
            RepeatBehavior = RepeatBehavior.Forever
        };
        anim.KeyFrames.Add(new LinearDoubleKeyFrame(0, KeyTime.FromTimeSpan(TimeSpan.Zero)));
        // Opacity rises to 1 in 90 ms, fades to 0 by 480 ms and stays 0 until 800 ms.
        anim.KeyFrames.Add(new LinearDoubleKeyFrame(1.0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(90))));
        anim.KeyFrames.Add(new LinearDoubleKeyFrame(0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(480))));
        anim.KeyFrames.Add(new LinearDoubleKeyFrame(0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(800))));
        Storyboard.SetTarget(anim, spark);
        Storyboard.SetTargetProperty(anim, new PropertyPath(OpacityProperty));
        sb.Children.Add(anim);
    }

    private void ApplyProgress()
    {
        if (ActualWidth <= 0 || ActualHeight <= 0)
            return;

        // The indeterminate value runs from 0.28 to 0.50; dividing the tick count by 260 gives a
        // period of about 1.63 s.
        double p = IsIndeterminate
            ? 0.28 + 0.22 * (0.5 + 0.5 * Math.Sin(Environment.TickCount / 260.0))
            : Math.Clamp(Progress, 0, 1);

        // The 22 px minimum keeps the fill as wide as the marker; width 400 at p 0.5 gives 200.
        double fillWidth = Math.Max(22, ActualWidth * p);
        FillBorder.Width = fillWidth;

        // Probe sits on the fill leading edge, a little inward so mouth stays visible.
        const double probeSize = 22;
        // The marker sits 12.1 px inside the fill edge, so fill 200 gives 187.9; Math.Max(0, …)
        // keeps Clamp's upper bound from dropping below 0 when the control is narrower than 22 px.
        double probeLeft = Math.Clamp(fillWidth - probeSize * 0.55, 0, Math.Max(0, ActualWidth - probeSize));
        // With the default height of 28, this gives a top of 3.
        double probeTop = (ActualHeight - probeSize) / 2;

        Canvas.SetLeft(ProbeHost, probeLeft);
        Canvas.SetTop(ProbeHost, probeTop);

        // Sparks sit at fixed offsets behind the marker; near the start they would go negative and
        // are held at the left edge.
        PlaceSpark(Spark1, probeLeft - 16, probeTop + 6);
        PlaceSpark(Spark2, probeLeft - 28, probeTop + 14);
        PlaceSpark(Spark3, probeLeft - 40, probeTop + 8);
        PlaceSpark(Spark4, probeLeft - 50, probeTop + 16);
    }

    /// <summary>
    /// Only the lower bound is clamped; positions are never limited on the right or bottom.
    /// </summary>
    private static void PlaceSpark(UIElement spark, double x, double y)
    {
        Canvas.SetLeft(spark, Math.Max(0, x));
        Canvas.SetTop(spark, Math.Max(0, y));
    }
}
