/*
 * A user control that keeps horizontal and vertical scroll-bar visibility as plain integers and
 * holds a viewer object, which it also places in its Container.
 */
using System.Runtime.CompilerServices;
using AldaRix.GameEngine.SilverLight;

public class GScrollView : AldaRix.GameEngine.SilverLight.UserControl, AldaRix.GameEngine.SilverLight.ISilverLight
{
   public GScrollView(int width = 0, int height = 0, int z = 0) { Width = width; Height = height; }

   public void ResetScrollView() {}

   public int HorizontalScrollBarVisibility
   {
      get { return horizontalScrollBarVisibility; }
      set { horizontalScrollBarVisibility = value; }
   }

   public int VerticalScrollBarVisibility
   {
      get { return verticalScrollBarVisibility; }
      set { verticalScrollBarVisibility = value; }
   }

   public object Viewer
   {
      get { return viewer; }
      // The field is assigned before the cast, so a value that is not a SpriteSL throws yet stays
      // stored in viewer.
      set { viewer = value; Container.Children.Add((SpriteSL)value); }
   }

   private int verticalScrollBarVisibility;
   private int horizontalScrollBarVisibility;
   private object viewer;
}
