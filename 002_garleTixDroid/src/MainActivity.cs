/*
 * Android entry activity: it attaches a theme handler to App.OnUseTheme, keeps itself in a static
 * context field, sets the tab and toolbar layouts, initializes Xamarin.Forms and the UI plugins,
 * then loads App. Permission results are handed on to the Permissions plugin.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using Xamarin.Forms.Platform.Android;

using garleTix.Provider.Company;
using Acr.UserDialogs;
using FFImageLoading.Forms.Platform;
using Plugin.CrossPlatformTintedImage.Android;
using AiForms.Layouts;
using Corcav.Behaviors;

namespace garleTix.Droid
{
    [Activity(Label = "Brarilin Car Rental", Icon = "@drawable/Brarilin", Theme = "@style/BrarilinTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Holds the activity itself, not the application object; each OnCreate overwrites it.
        /// </summary>
        public static Android.Content.Context ApplicationContext;
        protected override void OnCreate(Bundle bundle)
        {
            // The handler must be attached before LoadApplication creates App, or the first theme
            // event would be missed. It replaces the handler of an earlier activity.
            SetStyle();
            ApplicationContext = this;
            // Assigned before base.OnCreate so the tab bar and toolbar use these layouts.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(bundle);
            Xamarin.Forms.Forms.Init(this, bundle);

            LayoutsInit.Init();
            Infrastructure.Init();
            CachedImageRenderer.Init(false);
            TintedImageRenderer.Init();

            UserDialogs.Init(this);
            Rg.Plugins.Popup.Popup.Init(this, bundle);
           
            LoadApplication(new App());

        }

        private void SetStyle()
        {
            App.OnUseTheme = delegate (object sender, EventArgs args)
            {
                // Senders that do not implement ICompany are ignored and the current theme stays.
                if (!(sender is ICompany app))
                {
                    return;
                }
                // Finds the Resource.Style field named by AndroidTheme by reflection and applies
                // its id; a name with no such field makes GetField return null, so GetValue
                // throws.
                this.SetTheme((int)typeof(Resource.Style).GetField(app.AndroidTheme).GetValue(null));
                // SetStatusBarColor is only called on API 21 (Lollipop) or later.
                if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
                {
                    this.SetStatusBarColor(app.PrimaryColor.ToAndroid());
                }
            };
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] global::Android.Content.PM.Permission[] grantResults)
        {
            // Hands the results to the Permissions plugin.
            Plugin.Permissions.PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
