/*
 * Attached property that turns a ListView's ItemTapped event into an ICommand call, so a tap can
 * be handled through a binding.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace garleTix.Custom
{
    /// <summary>Runs the attached Command with the tapped item whenever a ListView item is tapped.</summary>
    public static class ItemTappedAttached
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.CreateAttached("Command", typeof(ICommand), typeof(ItemTappedAttached), null,
            propertyChanged: OnCommandChanged);

        public static ICommand GetCommand(BindableObject view) => (ICommand)view.GetValue(CommandProperty);

        public static void SetCommand(BindableObject view, ICommand value) => view.SetValue(CommandProperty, value);

        static void OnCommandChanged(BindableObject view, object oldValue, object newValue)
        {
            // Non-ListView hosts still store the value but get no handler.
            if (!(view is ListView listView)) return;
            // Unsubscribing first keeps a single handler when the command is replaced, and setting
            // null leaves none.
            listView.ItemTapped -= OnItemTapped;
            if (newValue != null)
                listView.ItemTapped += OnItemTapped;
        }

        static void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The command is read at tap time, so the latest bound value is used.
            var command = GetCommand((BindableObject)sender);
            // The tapped item is the command parameter; a null command or a false CanExecute makes
            // the tap do nothing.
            if (command != null && command.CanExecute(e.Item))
                command.Execute(e.Item);
        }
    }
}
