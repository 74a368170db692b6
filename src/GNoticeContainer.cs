/*
 * User control holding a left offset, with entry points to reposition it and add coloured notices.
 */
using AldaRix.GameEngine.SilverLight;

public class GNoticeContainer : UserControl
{
    public double _LeftPos = 0;

    public void resetPosition(double pos = 0)
    {
       
    }

    public void AddNotice(Canvas canvas, string text, uint color = 0xFFFF0000)
    {
        
    }
}
