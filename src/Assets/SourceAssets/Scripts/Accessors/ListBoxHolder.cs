namespace Accessors
{
    sealed class ListBoxHolder
    {
        internal static ListBox Instance;
    }
}
