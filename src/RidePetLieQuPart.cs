using AldaRix.GameEngine.SilverLight;

/// <summary>
/// The ride-pet hunting part: its animation plays while it is active.
/// </summary>
public class RidePetLieQuPart : SelectablePart
{
    public bool AnimationActive { get; private set; }

    public void ActiveAnimation(bool active)
    {
        AnimationActive = active;
    }
}
