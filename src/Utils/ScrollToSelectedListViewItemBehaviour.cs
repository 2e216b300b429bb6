using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace CashMaker.Utils
{
    public class ScrollToSelectedListViewItemBehaviour : Behavior<ListView>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.SelectionChanged += AssociatedObjectOnSelectionChanged;
            AssociatedObject.IsVisibleChanged += AssociatedObjectOnIsVisibleChanged;
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            ScrollIntoLastItem(sender);
        }

        protected override void OnDetaching()
        {
            AssociatedObject.SelectionChanged -= AssociatedObjectOnSelectionChanged;
            AssociatedObject.IsVisibleChanged -= AssociatedObjectOnIsVisibleChanged;

            base.OnDetaching();
        }

        private static void AssociatedObjectOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ScrollIntoFirstSelectedItem(sender);
        }

        private static void AssociatedObjectOnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ScrollIntoFirstSelectedItem(sender);
        }

        private static void ScrollIntoFirstSelectedItem(object sender)
        {
            if (!(sender is ListView listView)) return;
            var selectedItems = listView.SelectedItems;
            if (selectedItems.Count > 0)
                listView.ScrollIntoView(selectedItems[0]);
        }

        private static void ScrollIntoLastItem(object sender)
        {
            if (!(sender is ListView listView)) return;
            var ListItems = listView.Items;
            if (ListItems.Count > 0)
                listView.ScrollIntoView(ListItems[ListItems.Count - 1]);
        }
    }
}
