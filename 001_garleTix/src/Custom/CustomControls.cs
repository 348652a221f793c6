/*
 * Xamarin.Forms control subclasses that add bindable flags. CustomLabel and FloatingActionButton
 * apply theirs at once through propertyChanged callbacks. HasUnderline and both HasShadow
 * properties are only stored in this code. CustomFrame, CustomPicker and CustomDatePicker add no
 * members.
 */
using Xamarin.Forms;

namespace garleTix.Custom
{
    public class CustomLabel : Label
    {
        /// <summary>
        /// The callback runs only on a change, so the default false leaves TextDecorations
        /// untouched until the first true. Setting false later assigns None, which also clears any
        /// other decoration.
        /// </summary>
        public static readonly BindableProperty IsUnderlineProperty = BindableProperty.Create(nameof(IsUnderline), typeof(bool), typeof(CustomLabel), false,
            propertyChanged: (b, o, n) => ((CustomLabel)b).TextDecorations = (bool)n ? TextDecorations.Underline : TextDecorations.None);

        public bool IsUnderline
        {
            get => (bool)GetValue(IsUnderlineProperty);
            set => SetValue(IsUnderlineProperty, value);
        }
    }

    public class CustomEntry : Entry
    {
        /// <summary>
        /// Defaults to true; nothing in this class reads it.
        /// </summary>
        public static readonly BindableProperty HasUnderlineProperty = BindableProperty.Create(nameof(HasUnderline), typeof(bool), typeof(CustomEntry), true);

        public bool HasUnderline
        {
            get => (bool)GetValue(HasUnderlineProperty);
            set => SetValue(HasUnderlineProperty, value);
        }
    }

    public class CustomButton : Button
    {
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(CustomButton), true);

        public bool HasShadow
        {
            get => (bool)GetValue(HasShadowProperty);
            set => SetValue(HasShadowProperty, value);
        }
    }

    public class FloatingActionButton : Button
    {
        /// <summary>
        /// Each change copies the color into BackgroundColor, and a later direct set of
        /// BackgroundColor overrides it until ButtonColor changes again. The default Color.Default
        /// is never copied, because no change has occurred.
        /// </summary>
        public static readonly BindableProperty ButtonColorProperty = BindableProperty.Create(nameof(ButtonColor), typeof(Color), typeof(FloatingActionButton), Color.Default,
            propertyChanged: (b, o, n) => ((FloatingActionButton)b).BackgroundColor = (Color)n);

        /// <summary>
        /// A property separate from CustomButton.HasShadowProperty, since this class derives from
        /// Button, not CustomButton.
        /// </summary>
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(nameof(HasShadow), typeof(bool), typeof(FloatingActionButton), true);

        public Color ButtonColor
        {
            get => (Color)GetValue(ButtonColorProperty);
            set => SetValue(ButtonColorProperty, value);
        }

        public bool HasShadow
        {
            get => (bool)GetValue(HasShadowProperty);
            set => SetValue(HasShadowProperty, value);
        }
    }

    public class CustomFrame : Frame
    {
    }

    public class CustomPicker : Picker
    {
    }

    public class CustomDatePicker : DatePicker
    {
    }
}
