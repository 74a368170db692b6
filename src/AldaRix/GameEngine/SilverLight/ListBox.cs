using System.Collections.Generic;

namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// The items of a list box: adding one shows it in the list.
    /// </summary>
    public class ObservableCollection
    {
        private readonly ListBox owner;
        private readonly List<SpriteSL> items = new List<SpriteSL>();

        internal ObservableCollection(ListBox owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(SpriteSL item)
        {
            items.Add(item);
            owner.Container.Children.Add(item);
            Canvas.SetTop(item, (items.Count - 1) * owner.ItemHeight);
        }
    }

    /// <summary>
    /// A list of elements, one under the other.
    /// </summary>
    public class ListBox : UserControl
    {
        public double ItemHeight = 40;
        private ObservableCollection items;

        public ObservableCollection ItemsSource
        {
            get { return items ?? (items = new ObservableCollection(this)); }
        }
    }
}
