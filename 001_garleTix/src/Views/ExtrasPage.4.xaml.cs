using AiForms.Layouts;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using garleTix.Custom;
using garleTix.Helpers;
using Plugin.Messaging;
using Newtonsoft.Json;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Analytics;
using Plugin.CrossPlatformTintedImage.Abstractions;


namespace garleTix.Views
{
    public partial class ExtrasPage : CustomContentPage
    {
    }
  
}
