/*
 * Shows a WhatsApp button that opens a chat with the company's default vendor number, and removes
 * its content when no number is set. A static command reloads the XAML of the most recently
 * constructed instance.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Windows.Input;

namespace garleTix.Views.CustomView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WhatsappView : ContentView
    {
        /// <summary>
        /// Static, so each new instance replaces the command, and invoking it reloads only the
        /// latest view.
        /// </summary>
        public static ICommand RenderAgain;
        public WhatsappView()
        {
            InitializeComponent();
            // Clears the existing name scope before InitializeComponent runs again, so the XAML
            // loads into a fresh scope.
            RenderAgain = new Command(() => { ClearValue(Xamarin.Forms.Internals.NameScope.NameScopeProperty); InitializeComponent(); });

            if (string.IsNullOrEmpty(App.Company?.Information?.DefaultVendorWhatsappTelephone))
            {
                // A null Company, null Information or empty number all leave the view blank.
                Content = null;
            }

        }

        void WhatsappButton_OnClicked(object sender, EventArgs e)
        {
            // The number goes into the phone query parameter as stored, without escaping.
            Device.OpenUri(new Uri($"https://api.whatsapp.com/send?phone={App.Company.Information.DefaultVendorWhatsappTelephone}"));
        }
    }
}
