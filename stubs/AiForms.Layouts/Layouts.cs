// Stand-in for the AiForms.Layouts package: layouts that build their children from ItemsSource and
// ItemTemplate, and a layout that wraps its children into rows.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace AiForms.Layouts
{
    public static class LayoutsInit
    {
        // The package's Init only keeps its assembly from being linked away; nothing else to do here.
        public static void Init()
        {
        }
    }

    public class WrapLayout : Layout<View>
    {
        public static readonly BindableProperty SpacingProperty =
            BindableProperty.Create(nameof(Spacing), typeof(double), typeof(WrapLayout), 0d,
                propertyChanged: (b, o, n) => ((WrapLayout)b).InvalidateLayout());

        public double Spacing { get => (double)GetValue(SpacingProperty); set => SetValue(SpacingProperty, value); }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(widthConstraint, Arrange(widthConstraint, null)));

        protected override void LayoutChildren(double x, double y, double width, double height) =>
            Arrange(width, (child, bounds) => LayoutChildIntoBoundingRegion(child, new Rectangle(x + bounds.X, y + bounds.Y, bounds.Width, bounds.Height)));

        // Places the visible children left to right, starting a new row when one does not fit; returns the height used.
        double Arrange(double width, Action<View, Rectangle> place)
        {
            double left = 0, top = 0, rowHeight = 0;
            foreach (var child in Children.Where(c => c.IsVisible))
            {
                var size = child.Measure(width, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request;
                if (left > 0 && left + size.Width > width)
                {
                    left = 0;
                    top += rowHeight + Spacing;
                    rowHeight = 0;
                }
                place?.Invoke(child, new Rectangle(left, top, size.Width, size.Height));
                left += size.Width + Spacing;
                rowHeight = Math.Max(rowHeight, size.Height);
            }
            return top + rowHeight;
        }
    }

    public class RepeatableStack : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = Repeater.ItemsSource(typeof(RepeatableStack));
        public static readonly BindableProperty ItemTemplateProperty = Repeater.ItemTemplate(typeof(RepeatableStack));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
    }

    public class RepeatableWrapLayout : WrapLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = Repeater.ItemsSource(typeof(RepeatableWrapLayout));
        public static readonly BindableProperty ItemTemplateProperty = Repeater.ItemTemplate(typeof(RepeatableWrapLayout));
        public static readonly BindableProperty ItemTapCommandProperty =
            BindableProperty.Create(nameof(ItemTapCommand), typeof(ICommand), typeof(RepeatableWrapLayout), null,
                propertyChanged: (b, o, n) => Repeater.Rebuild((Layout<View>)b));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public ICommand ItemTapCommand { get => (ICommand)GetValue(ItemTapCommandProperty); set => SetValue(ItemTapCommandProperty, value); }
    }

    static class Repeater
    {
        public static BindableProperty ItemsSource(Type owner) =>
            BindableProperty.Create("ItemsSource", typeof(IEnumerable), owner, null, propertyChanged: (b, o, n) =>
            {
                if (o is INotifyCollectionChanged oldItems)
                    oldItems.CollectionChanged -= ((Layout<View>)b).ItemsChanged;
                if (n is INotifyCollectionChanged newItems)
                    newItems.CollectionChanged += ((Layout<View>)b).ItemsChanged;
                Rebuild((Layout<View>)b);
            });

        public static BindableProperty ItemTemplate(Type owner) =>
            BindableProperty.Create("ItemTemplate", typeof(DataTemplate), owner, null, propertyChanged: (b, o, n) => Rebuild((Layout<View>)b));

        static void ItemsChanged(this Layout<View> layout, object sender, NotifyCollectionChangedEventArgs e) => Rebuild(layout);

        // Makes one child per item from the template, bound to the item; a tap command gets the item as parameter.
        public static void Rebuild(Layout<View> layout)
        {
            var items = (IEnumerable)layout.GetValue(layout is RepeatableStack ? RepeatableStack.ItemsSourceProperty : RepeatableWrapLayout.ItemsSourceProperty);
            var template = (DataTemplate)layout.GetValue(layout is RepeatableStack ? RepeatableStack.ItemTemplateProperty : RepeatableWrapLayout.ItemTemplateProperty);
            var tap = (layout as RepeatableWrapLayout)?.ItemTapCommand;
            layout.Children.Clear();
            if (items == null || template == null)
                return;
            foreach (var item in items)
            {
                var content = (template is DataTemplateSelector selector ? selector.SelectTemplate(item, layout) : template).CreateContent();
                var view = content as View ?? (content as ViewCell)?.View;
                view.BindingContext = item;
                if (tap != null)
                    view.GestureRecognizers.Add(new TapGestureRecognizer { Command = tap, CommandParameter = item });
                layout.Children.Add(view);
            }
        }
    }
}
