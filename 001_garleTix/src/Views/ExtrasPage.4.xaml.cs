using AiForms.Layouts;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using garleTix.Custom;
using garleTix.Helpers;
using garleTix.Service.Auth;
using garleTix.Service.Repository.General;
using garleTix.Shared.Models.Response.General;
using garleTix.Shared.Translate;
using garleTix.Shared.ViewModels;
using Plugin.Messaging;
using Newtonsoft.Json;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Microsoft.AppCenter.Analytics;
using Plugin.CrossPlatformTintedImage.Abstractions;
using garleTix.Cells;


namespace garleTix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExtrasPage : CustomContentPage
    {
    }
  
}
