// Stand-in for Xamarin.Forms.Platform.Android (the renderer registry): Platform keeps each element's
// renderer and creates the renderers registered with [assembly: ExportRenderer]; the renderer bases.
// Nothing is drawn; see shared/design.md, "The host".
using System;
using System.Linq;
using Android.Content;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }

        public ExportRendererAttribute(Type handler, Type target, Type[] supportedVisuals) : base(handler, target, supportedVisuals)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }

        void SetElement(VisualElement element);
    }

    public class Platform
    {
        static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        Platform()
        {
        }

        public static IVisualElementRenderer GetRenderer(VisualElement element) => (IVisualElementRenderer)element.GetValue(RendererProperty);

        // Called by the popup stand-in, and by the host for a popped modal page: a page given a renderer is
        // shown over the others; given null, it is gone.
        public static void SetRenderer(VisualElement element, IVisualElementRenderer renderer)
        {
            element.SetValue(RendererProperty, renderer);
            if (element is Page page)
                Host.PopupChanged(page, renderer != null);
        }

        // Marks the element platform-enabled and creates its renderer (the registered one, else a plain one)
        // and the registered renderers of the views it holds, then of the views added to it later.
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            element.IsPlatformEnabled = true;
            var renderer = Create(element, context) ?? new DefaultRenderer(context);
            renderer.SetElement(element);
            foreach (var view in Views(element))
                Attach(view, context);
            element.DescendantAdded += (s, e) => {
                if (GetRenderer(element) == renderer && e.Element is VisualElement v && HeldBy(v, element))
                    Attach(v, context);
            };
            return renderer;
        }

        internal static void Show(Page page, Context context)
        {
            if (GetRenderer(page) == null)
                page.SetValue(RendererProperty, CreateRendererWithContext(page, context));
        }

        static void Attach(VisualElement element, Context context)
        {
            element.FocusChangeRequested -= MoveFocus;
            element.FocusChangeRequested += MoveFocus;
            if (GetRenderer(element) != null)
                return;
            var renderer = Create(element, context);
            if (renderer == null)
                return;
            element.SetValue(RendererProperty, renderer);
            renderer.SetElement(element);
        }

        static VisualElement _focused;

        // The platform moves the focus: one shown element holds it at a time.
        static void MoveFocus(object sender, VisualElement.FocusRequestArgs e)
        {
            var element = (VisualElement)sender;
            if (e.Focus && _focused != element)
                _focused?.SetValue(VisualElement.IsFocusedPropertyKey, false);
            if (e.Focus || _focused == element)
                _focused = e.Focus ? element : null;
            element.SetValue(VisualElement.IsFocusedPropertyKey, e.Focus);
            e.Result = true;
        }

        static IVisualElementRenderer Create(VisualElement element, Context context)
        {
            var type = Registrar.Registered.GetHandlerTypeForObject(element);
            if (type == null || !typeof(IVisualElementRenderer).IsAssignableFrom(type))
                return null;
            var withContext = type.GetConstructor(new[] { typeof(Context) });
            return (IVisualElementRenderer)(withContext != null ? withContext.Invoke(new object[] { context }) : Activator.CreateInstance(type));
        }

        // The views an element holds, not entering the pages it contains (those are shown on their own).
        internal static System.Collections.Generic.IEnumerable<VisualElement> Views(Element element) =>
            element.LogicalChildren.Where(c => !(c is Page)).SelectMany(c => new[] { c as VisualElement }.Concat(Views(c))).Where(v => v != null);

        static bool HeldBy(Element view, Element holder)
        {
            for (; view != holder; view = view.Parent)
                if (view == null || view is Page)
                    return false;
            return true;
        }

        internal static void Release(VisualElement element)
        {
            foreach (var view in Views(element))
            {
                GetRenderer(view)?.Dispose();
                view.ClearValue(RendererProperty);
            }
        }

        sealed class DefaultRenderer : VisualElementRenderer<VisualElement>
        {
            public DefaultRenderer(Context context) : base(context)
            {
            }
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    /// <summary>
    /// Derives from a plain Android View here, whereas the Xamarin.Forms renderer base is a
    /// ViewGroup that holds and lays out the renderers of the element's children.
    /// </summary>
    public abstract class VisualElementRenderer<TElement> : global::Android.Views.View, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public event EventHandler<ElementChangedEventArgs<TElement>> ElementChanged;

        public void SetElement(TElement element)
        {
            var old = Element;
            Element = element;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
        }

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
            ElementChanged?.Invoke(this, e);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Platform.Release(Element);
                Element = null;
            }
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected abstract TNativeView CreateNativeControl();

        /// <summary>
        /// Here the base makes the native control itself, for any new element while no control
        /// exists. In Xamarin.Forms the derived renderer makes it in its own OnElementChanged and
        /// hands it over with SetNativeControl, and this base makes none.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            if (e.NewElement != null && Control == null)
                Control = CreateNativeControl();
            base.OnElementChanged(e);
        }
    }

    public class FormsEditText : global::Android.Widget.EditText
    {
        public FormsEditText(Context context) : base(context)
        {
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);
    }

    public class DatePickerRenderer : ViewRenderer<DatePicker, global::Android.Widget.EditText>
    {
        public DatePickerRenderer(Context context) : base(context)
        {
        }

        protected override global::Android.Widget.EditText CreateNativeControl() => new global::Android.Widget.EditText(Context);
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public class ButtonRenderer : ViewRenderer<Button, AndroidX.AppCompat.Widget.AppCompatButton>
    {
        public ButtonRenderer(Context context) : base(context)
        {
        }

        protected override AndroidX.AppCompat.Widget.AppCompatButton CreateNativeControl() => new AndroidX.AppCompat.Widget.AppCompatButton(Context);
    }

    // The real one is itself the native card; it has no Control.
    public class FrameRenderer : VisualElementRenderer<Frame>
    {
        public FrameRenderer(Context context) : base(context)
        {
        }
    }
}
