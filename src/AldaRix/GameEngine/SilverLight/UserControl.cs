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
            Container.transform.SetParent(transform, false);
            InitializeComponent();
        }

        protected virtual void InitializeComponent()
        {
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
