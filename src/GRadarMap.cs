using AldaRix.GameEngine.SilverLight;

/// <summary>
/// The radar: the small map around the role; its body shows or hides.
/// </summary>
public class GRadarMap : UserControl
{
    public bool BodyVisible
    {
        get { return Container.Visibility; }
        set { Container.Visibility = value; }
    }
}
