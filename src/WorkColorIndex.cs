/*
 * Five work-color slots: background, foreground, gradient, first step and last step.
 */
namespace ColorBug
{
    public enum WorkColorIndex
    {
        Background,
        Foreground,
        Gradient,
        FirstStep,
        LastStep
    }
}
