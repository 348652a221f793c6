// Stand-in for the Rg.Plugins.Popup package: popup pages and the popup stack they are shown on. The host
// stand-in's Platform makes a pushed popup shown (platform-enabled, its renderers created); nothing is drawn.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        internal static Android.Content.Context Context { get; private set; }

        public static void Init(Android.Content.Context context, Android.OS.Bundle bundle)
        {
            Context = context;
        }
    }
}

namespace Rg.Plugins.Popup.Enums
{
    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Top,
        Right,
        Bottom,
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public interface IPopupAnimation
    {
    }

    public class FadeAnimation : IPopupAnimation
    {
        public bool HasBackgroundAnimation { get; set; } = true;
    }

    public class MoveAnimation : FadeAnimation
    {
        public Enums.MoveAnimationOptions PositionIn { get; set; }
        public Enums.MoveAnimationOptions PositionOut { get; set; }
    }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty HasSystemPaddingProperty = BindableProperty.Create(nameof(HasSystemPadding), typeof(bool), typeof(PopupPage), true);
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty = BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);
        public static readonly BindableProperty AnimationProperty = BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage), null);
        public static readonly BindableProperty BackgroundClickedCommandProperty = BindableProperty.Create(nameof(BackgroundClickedCommand), typeof(ICommand), typeof(PopupPage), null);

        public bool HasSystemPadding { get => (bool)GetValue(HasSystemPaddingProperty); set => SetValue(HasSystemPaddingProperty, value); }
        public bool CloseWhenBackgroundIsClicked { get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty); set => SetValue(CloseWhenBackgroundIsClickedProperty, value); }
        public IPopupAnimation Animation { get => (IPopupAnimation)GetValue(AnimationProperty); set => SetValue(AnimationProperty, value); }
        public ICommand BackgroundClickedCommand { get => (ICommand)GetValue(BackgroundClickedCommandProperty); set => SetValue(BackgroundClickedCommandProperty, value); }

        // What the platform calls when the user taps the dimmed background around the popup.
        public async Task SendBackgroundClick()
        {
            BackgroundClickedCommand?.Execute(null);
            if (CloseWhenBackgroundIsClicked)
                await PopupNavigation.Instance.RemovePageAsync(this);
        }
    }
}

namespace Rg.Plugins.Popup.Services
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }

    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupStackNavigation();

        class PopupStackNavigation : IPopupNavigation
        {
            readonly List<PopupPage> stack = new List<PopupPage>();

            public IReadOnlyList<PopupPage> PopupStack => stack.AsReadOnly();

            /// <summary>
            /// The animate argument is ignored in this stub: the page is added, given its renderer
            /// and sent Appearing at once, and the task is already complete, whereas the package
            /// plays the page's animation when animate is true.
            /// </summary>
            public Task PushAsync(PopupPage page, bool animate = true)
            {
                if (stack.Contains(page))
                    throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before to push it again");
                stack.Add(page);
                page.Parent = Application.Current;
                Platform.SetRenderer(page, Platform.CreateRendererWithContext(page, Rg.Plugins.Popup.Popup.Context));
                page.SendAppearing();
                return Task.CompletedTask;
            }

            public Task PopAsync(bool animate = true)
            {
                if (stack.Count == 0)
                    throw new IndexOutOfRangeException("No Page in PopupStack");
                return RemovePageAsync(stack[stack.Count - 1], animate);
            }

            public async Task PopAllAsync(bool animate = true)
            {
                while (stack.Count > 0)
                    await RemovePageAsync(stack[stack.Count - 1], animate);
            }

            /// <summary>
            /// Here too animate is ignored, so the page is removed at once with no closing
            /// animation.
            /// </summary>
            public Task RemovePageAsync(PopupPage page, bool animate = true)
            {
                if (!stack.Remove(page))
                    throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
                page.SendDisappearing();
                Platform.GetRenderer(page)?.Dispose();
                Platform.SetRenderer(page, null);
                page.Parent = null;
                return Task.CompletedTask;
            }
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation sender, PopupPage page, bool animate = true) => PopupNavigation.Instance.PushAsync(page, animate);

        public static Task PopPopupAsync(this INavigation sender, bool animate = true) => PopupNavigation.Instance.PopAsync(animate);

        public static Task PopAllPopupAsync(this INavigation sender, bool animate = true) => PopupNavigation.Instance.PopAllAsync(animate);
    }
}
