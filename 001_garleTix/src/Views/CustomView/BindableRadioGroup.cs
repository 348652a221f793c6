/*
 * Provides a bindable group of radio buttons that report integer keys instead of positions.
 * Setting ItemsSource rebuilds every button and rechecks the current SelectedIndex, and setting
 * SelectedIndex checks the button with that key. When the user checks a button, the others are
 * unchecked, the key is written back to SelectedIndex, and CheckedChanged is raised and then
 * Command runs. rads and Children hold the buttons in the same order and are cleared together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace garleTix.Custom
{
    /// <summary>A radio button of a BindableRadioGroup; Key is what the group reports when it is checked.</summary>
    public class CustomRadioButton : RadioButton
    {
        /// <summary>
        /// Set once when the button is built: the dictionary key, or the item's position.
        /// </summary>
        public int Key { get; set; }

        /// <summary>
        /// A plain alias of IsChecked, used by the group.
        /// </summary>
        public bool Checked
        {
            get => IsChecked;
            set => IsChecked = value;
        }
    }

    /// <summary>
    /// One radio button per item of ItemsSource: an IDictionary&lt;int, string&gt; gives each button its key
    /// and text, any other list its position and text. SelectedIndex is the checked button's key; a newly
    /// checked button reports its key through CheckedChanged and Command.
    /// </summary>
    public class BindableRadioGroup : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(BindableRadioGroup), null,
            propertyChanged: (b, o, n) => ((BindableRadioGroup)b).Build());

        /// <summary>
        /// The default of -1 matches no key, so nothing is checked at first; TwoWay lets the user's
        /// choice flow back to the bound source.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(BindableRadioGroup), -1, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((BindableRadioGroup)b).Check((int)n));

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(BindableRadioGroup));

        /// <summary>
        /// Buttons in build order; Check and the uncheck loop search this list, not Children.
        /// </summary>
        public List<CustomRadioButton> rads = new List<CustomRadioButton>();

        public event EventHandler<int> CheckedChanged;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        private void Build()
        {
            Children.Clear();
            rads.Clear();
            if (ItemsSource == null)
                return;
            foreach (object item in ItemsSource)
            {
                // Enumerating an IDictionary<int, string> yields KeyValuePair items, so {7:"A",
                // 9:"B"} gives keys 7 and 9, while the list ["A", "B"] gives 0 and 1; a null item
                // gets null content.
                var rad = item is KeyValuePair<int, string> pair
                    ? new CustomRadioButton { Key = pair.Key, Content = pair.Value }
                    : new CustomRadioButton { Key = rads.Count, Content = item?.ToString() };
                rad.CheckedChanged += OnRadioCheckedChanged;
                rads.Add(rad);
                Children.Add(rad);
            }
            // Applies the current selection to the new buttons; a key that is no longer present
            // leaves every button unchecked.
            Check(SelectedIndex);
        }

        private void Check(int key)
        {
            // With duplicate keys, Find takes the first match.
            CustomRadioButton rad = rads.Find(r => r.Key == key);
            if (rad != null)
                rad.Checked = true;
        }

        private void OnRadioCheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // Unchecking also raises this event; only the newly checked button acts on it.
            if (!e.Value)
                return;
            var checkedRad = (CustomRadioButton)sender;
            // Unchecking the others fires their handlers with false, and those return at once.
            foreach (CustomRadioButton rad in rads)
                if (rad != checkedRad)
                    rad.Checked = false;
            // This re-enters Check with the same key, which finds the button already checked.
            SelectedIndex = checkedRad.Key;
            CheckedChanged?.Invoke(this, checkedRad.Key);
            Command?.Execute(checkedRad.Key);
        }
    }
}
