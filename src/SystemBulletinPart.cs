/*
 * A UserControl whose constructor, BodyBackground setter and methods take arguments but have empty
 * bodies, so calling them changes no state.
 */
using AldaRix.GameEngine.SilverLight;

using UnityEngine;

public class SystemBulletinPart : UserControl
{ 
    public SystemBulletinPart(SpriteSL sprite)
    {
    }

    public AldaRix.GameEngine.SilverLight.Brush BodyBackground
    { 
        set
        {
        }
    }

    public void InitPartSize(int width, int height) 
    {
    }
    public void InitPartData()
    {
    } 
    public void ShowBullitin(string msgID, int Num, uint color, string text) 
    {
    }
    public bool IsPlaying()
    {
        // Constant result, so any poll reports not playing, even right after ShowBullitin.
        return false;
    }
}
