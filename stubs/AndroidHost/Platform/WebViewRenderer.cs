// Stand-in for Xamarin.Forms.Platform.Android's WebViewRenderer: loads a URL source by HTTP GET, following
// redirects itself, and raises Navigating for each URL and Navigated where it ends. Nothing is drawn.
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(WebView), typeof(WebViewRenderer))]

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// Has no Control here. The Xamarin.Forms renderer is a ViewRenderer whose Control is an
    /// Android WebView, and that view does the loading and drawing.
    /// </summary>
    public class WebViewRenderer : VisualElementRenderer<WebView>
    {
        CancellationTokenSource _load;

        public WebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            if (e.OldElement != null)
                e.OldElement.PropertyChanged -= OnElementPropertyChanged;
            if (e.NewElement != null)
            {
                e.NewElement.PropertyChanged += OnElementPropertyChanged;
                Load();
            }
            base.OnElementChanged(e);
        }

        void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == WebView.SourceProperty.PropertyName)
                Load();
        }

        void Load()
        {
            _load?.Cancel();
            _load = null;
            if (Element.Source is UrlWebViewSource source && !string.IsNullOrEmpty(source.Url))
            {
                var load = _load = new CancellationTokenSource();
                IWebViewController web = Element;
                Host.Post(async () => await Navigate(web, source.Url, load.Token));
            }
        }

        static async Task Navigate(IWebViewController web, string url, CancellationToken cancel)
        {
            // Only each response's status and Location header are read. The body is dropped, so
            // scripts, frames and links in a page start no further navigation, unlike in a real
            // WebView.
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                while (!cancel.IsCancellationRequested)
                {
                    var source = new UrlWebViewSource { Url = url };
                    var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
                    web.SendNavigating(navigating);
                    var result = WebNavigationResult.Cancel;
                    string next = null;
                    if (!navigating.Cancel && !cancel.IsCancellationRequested)
                    {
                        try
                        {
                            using (var response = await http.GetAsync(url, cancel))
                            {
                                var location = response.Headers.Location;
                                if ((int)response.StatusCode / 100 == 3 && location != null)
                                    next = new Uri(new Uri(url), location).AbsoluteUri;
                            }
                            result = WebNavigationResult.Success;
                        }
                        catch (OperationCanceledException) when (!cancel.IsCancellationRequested)
                        {
                            result = WebNavigationResult.Timeout;
                        }
                        catch (Exception e) when (!(e is OperationCanceledException))
                        {
                            Console.WriteLine("[webview] " + url + ": " + e.GetBaseException().Message);
                            result = WebNavigationResult.Failure;
                        }
                    }
                    if (cancel.IsCancellationRequested)
                        return;
                    if (next == null)
                    {
                        web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, result));
                        return;
                    }
                    url = next;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            _load?.Cancel();
            if (Element != null)
                Element.PropertyChanged -= OnElementPropertyChanged;
            base.Dispose(disposing);
        }
    }
}
