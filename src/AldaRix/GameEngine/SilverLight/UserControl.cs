/*
 * A base for controls. The constructor makes a Canvas named after the concrete type, puts it under
 * the control's transform, then calls the virtual InitializeComponent so subclasses build their
 * elements into Container. Width, Height and Background pass through to Container. parent walks up
 * the transform tree to the nearest enclosing UserControl. Each control keeps its own drag state
 * and at most one hint decoration.
 */
using System;
using AldaRix.Drawing;
using AldaRix.GameFramework.Logic;

namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// A control: its elements are laid out in its Container by InitializeComponent when it is made.
    /// </summary>
    public class UserControl : SpriteSL
    {
        public Canvas Container;

        public UserControl()
        {
            Container = new Canvas();
            Container.Name = GetType().Name + ".Container";
            // Container is made and parented first because InitializeComponent overrides add their
            // children to it. Those overrides run before any subclass constructor body.
            Container.transform.SetParent(transform, false);
            InitializeComponent();
        }

        protected virtual void InitializeComponent()
        {
        }

        public double BorderThickness;
        public Cursors Cursor;

        public Brush Background
        {
            get { return Container.Background; }
            set { Container.Background = value; }
        }

        internal Rectangle dragBounds;
        internal bool dragging;
        private SystemNaviBox hintDecoration;

        /// <summary>Follows the mouse within the bounds until stopDrag.</summary>
        public void startDrag(bool lockCenter, Rectangle bounds)
        {
            dragBounds = bounds;
            dragging = true;
        }

        public void stopDrag()
        {
            dragging = false;
        }

        /// <summary>Points the player at the control with the decoration at the position.</summary>
        public void InitHintDecoration(int decorationID, Point position)
        {
            // Clearing first keeps at most one hint decoration on the control.
            ClearHintDecoration();
            hintDecoration = Super.AddSystemNaviBoxByPos(Container, ">>", decorationID, position.X, position.Y);
        }

        public void ClearHintDecoration()
        {
            if (hintDecoration != null)
                Container.Children.Remove(hintDecoration, true);
            hintDecoration = null;
        }

        /// <summary>The control holding this control.</summary>
        public UserControl parent
        {
            get
            {
                // The search starts above this control, so it never returns itself. The first
                // ancestor holding a UserControl component is returned, or null when there is
                // none.
                for (UnityEngine.Transform t = transform.parent; t != null; t = t.parent)
                    if (t.GetComponent<UserControl>() != null)
                        return t.GetComponent<UserControl>();
                return null;
            }
        }

        public override double Width
        {
            get { return Container.Width; }
            set { Container.Width = value; }
        }

        public override double Height
        {
            get { return Container.Height; }
            set { Container.Height = value; }
        }
    }
}
