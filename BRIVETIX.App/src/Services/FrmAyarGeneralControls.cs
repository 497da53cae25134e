/*
 * The controls of the settings screen's general tab that FrmAyarUiBinder reads and writes. Resolve
 * finds them in the tab's panel by type and layout order, the way LabelSettingsPanel finds its
 * controls: the description toggle rows are, in order, start with Windows, show the E button, E
 * button shows the last prescription and sound on prescription notice; the labeled selects are the
 * fasting/fed notice, period listing and notice direction; the number steppers are the prescription
 * notice time and the over-the-counter wait time, both in seconds.
 */
using System.Linq;
using System.Windows;
using BRIVETIX.App.Components.Inputs;

namespace BRIVETIX.App.Services;

public sealed class FrmAyarGeneralControls
{
    public LabeledToggleDescriptionRow WindowsBaslatToggle { get; private set; } = null!;
    public LabeledToggleDescriptionRow EButonuGosterToggle { get; private set; } = null!;
    public LabeledToggleDescriptionRow EButonuSonReceteToggle { get; private set; } = null!;
    public LabeledToggleDescriptionRow ReceteSesliUyariToggle { get; private set; } = null!;
    public LabeledSelect AcTokSelect { get; private set; } = null!;
    public LabeledSelect PeriiyotSelect { get; private set; } = null!;
    public LabeledSelect BildirimYonuSelect { get; private set; } = null!;
    public LabeledNumberStepper ReceteMesajSureStepper { get; private set; } = null!;
    public LabeledNumberStepper EldenSatisSureStepper { get; private set; } = null!;

    public void Resolve(DependencyObject panel)
    {
        var toggles = panel.FindAll<LabeledToggleDescriptionRow>().ToList();
        var selects = panel.FindAll<LabeledSelect>().ToList();
        var steppers = panel.FindAll<LabeledNumberStepper>().ToList();

        WindowsBaslatToggle = toggles.ElementAtOrDefault(0)!;
        EButonuGosterToggle = toggles.ElementAtOrDefault(1)!;
        EButonuSonReceteToggle = toggles.ElementAtOrDefault(2)!;
        ReceteSesliUyariToggle = toggles.ElementAtOrDefault(3)!;
        AcTokSelect = selects.ElementAtOrDefault(0)!;
        PeriiyotSelect = selects.ElementAtOrDefault(1)!;
        BildirimYonuSelect = selects.ElementAtOrDefault(2)!;
        ReceteMesajSureStepper = steppers.ElementAtOrDefault(0)!;
        EldenSatisSureStepper = steppers.ElementAtOrDefault(1)!;
    }
}
