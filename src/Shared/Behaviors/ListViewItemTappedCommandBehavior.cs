/*
 * Lets a ListView run an ICommand with the tapped item, through an attached bindable property.
 * Setting the property hooks a shared static handler to ItemTapped. On each tap, the handler reads
 * the command back from the list and clears the selection. It then executes the command only when
 * the list is enabled, not refreshing, and CanExecute accepts the item.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace PelraTo.Shared.Behaviors
{
    public sealed class ListViewItemTappedCommandBehavior
    {
        public static readonly BindableProperty ItemTappedCommandProperty =
              BindableProperty.CreateAttached(
                "ItemTappedCommand",
                typeof(ICommand),
                typeof(ListViewItemTappedCommandBehavior),
                defaultValue: null,
                validateValue: null,
                defaultBindingMode: BindingMode.OneWay,
                propertyChanged: OnItemTappedCommandChanged);

        private static void OnItemTappedCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
                var listView = bindable as ListView;

                if (listView == null)
                    return;

                // Removing the handler before adding it keeps a single subscription when the
                // property is set repeatedly. Setting it to null leaves the handler attached, and
                // the handler's null check then skips execution.
                listView.ItemTapped -= ListViewItemTappedCommandBehaviorOnTapped;
                listView.ItemTapped += ListViewItemTappedCommandBehaviorOnTapped;
        }

        private static void ListViewItemTappedCommandBehaviorOnTapped(object sender, ItemTappedEventArgs args)
        {
                if (!(sender is ListView listView))
                    return;

                if (listView.IsEnabled && !listView.IsRefreshing)
                {
                    var command = GetItemTappedCommand(listView);
                    // The selection is cleared whenever the list is enabled and not refreshing,
                    // even if no command runs, so the tapped item does not remain SelectedItem.
                    listView.SelectedItem = null;

                    if (command != null && command.CanExecute(args.Item))
                    {
                        command.Execute(args.Item);
                    }
                }
        }

        public static ICommand GetItemTappedCommand(BindableObject bindableObject)
        {
            return (ICommand)bindableObject.GetValue(ItemTappedCommandProperty);
        }

        public static void SetItemTappedCommand(BindableObject bindableObject, object value)
        {
            bindableObject.SetValue(ItemTappedCommandProperty, value);
        }
    }
}
