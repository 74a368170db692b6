/*
 * A plain item holding a text string and an arbitrary tag object.
 */
using System.Runtime.CompilerServices;

public class GTextBlockExItem
{
   public GTextBlockExItem() {}

   public void Link(AldaRix.GameEngine.SilverLight.SolidColorBrush value) {}

   public void Unlink() {}

   public string Text;

   public object Tag;
}
