/// <summary>
/// The game's text field defaults.
/// </summary>
public class HSTextField
{
    public const string fontName = "SimSun";
    public const int defaultFontSize = 12;
}
