/*
 * Shows a web address or inline HTML in a modal page, under a custom bar whose Close label pops
 * the modal. The constructor stacks the bar above a WebView with no spacing between them. When
 * returnCommand is given, every navigation URL is passed to it. The hardware back button pops the
 * same modal.
 */
using Xamarin.Forms;
using System;
using garleTix.Helpers;
using garleTix.Custom;
using garleTix.Resx;

namespace garleTix.Views
{
	public class WebPage : CustomContentPage
	{
		public WebPage(Command returnCommand, string source, HtmlWebViewSource htmlSource = null)
		{
			Title = ConstVariables.AppTitle;

			var closeButtonContainer = new ContentView
			{
				Content = new CustomLabel
				{
					Text = AppResources.Close,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					HorizontalOptions = LayoutOptions.End,
					TextColor = Color.White,
					Style = (Style) Application.Current.Resources["H4-Regular"]
				},
				GestureRecognizers = {
					new TapGestureRecognizer {
						// Tapping anywhere in the container, not only on the label text, pops the
						// top modal page.
						Command = new Command (async () => {
							await NavigationHelper.PopModalAsync();
						})
					}
				},
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			CustomLabel navigationBarTitle = new CustomLabel
			{
				Text = string.Empty,
				HorizontalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Margin = new Thickness(0, 10),
				TextColor = (Color) Application.Current.Resources["PrimaryTextColor"],
				Style = (Style) Application.Current.Resources["H3-Regular"]
			};

			// Both children share the grid's single cell, so the close label sits at the right
			// while the empty title is centred over the same row.
			var navigationBarContainer = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Start,
				MinimumHeightRequest = 45,
				Padding = new Thickness(15,5),
				BackgroundColor = (Color) Application.Current.Resources["PrimaryColor"],
				Children =
				{
					closeButtonContainer,
					navigationBarTitle,
				}
			};

			if (Device.RuntimePlatform == Device.iOS) {
				// On iOS the bar's vertical padding grows from 5 to 25.
				navigationBarContainer.Padding = new Thickness (15, 25);
			}

			WebView webView = new WebView
			{
				Source = source,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			var mainLayout = new StackLayout
			{
				Spacing = 0,
				Children = {
					navigationBarContainer,
					webView
				}
			};

			// Inline HTML replaces the URL only when it has content; a null source or empty Html
			// keeps the URL.
			if (htmlSource != null && !string.IsNullOrEmpty(htmlSource.Html))
			{
				webView.Source = htmlSource;
			}

			Content =	mainLayout;

			if (returnCommand == null)
				return;
			
			// The command gets the URL before loading starts and again when it ends, so it usually
			// runs twice per navigation.
			webView.Navigating += (sender, args) =>
			{
				returnCommand?.Execute (args.Url);
			};

			webView.Navigated += (sender, args) =>
			{
				returnCommand?.Execute(args.Url);
			};
		}

		protected override bool OnBackButtonPressed()
		{
			NavigationHelper.PopModalAsync();
			// Returning true marks the press as handled, so the default back navigation does not
			// also run.
			return true;
		}
	}
}
