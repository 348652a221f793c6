/*
 * Gives a contact page the company's phone, WhatsApp, website and address, and turns taps into
 * actions: calling the center, opening a WhatsApp chat, or opening the website.
 */
using garleTix.Models;
using garleTix.Notify;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace garleTix.ViewModels
{
    public class ContactPageViewModel : Base
    {
        /// <summary>
        /// Read once from App.Company when the view model is created. The null-conditional leaves
        /// these values null when Information is null.
        /// </summary>
        public string CallCenterNumber { get; private set; } = App.Company.Information?.AgentTelephone;
        public string WhatsappNumber { get; private set; } = App.Company.Information?.DefaultVendorWhatsappTelephone;
        public string Website { get; private set; } = App.Company.Website;
        public string Address { get; private set; } = App.Company.Information?.AgentAddress;

        public ContactPageViewModel()
        {
            CallCommand = new Command(OnCall);
            SendWhatsappMessageCommand = new Command(OnSendWhatsappMessage);
            GoWebsiteCommand = new Command(OnGoWebsite);
        }

        public ICommand CallCommand { get; set; }
        public ICommand SendWhatsappMessageCommand { get; set; }
        public ICommand GoWebsiteCommand { get; set; }

        private void OnCall()
        {
            App.CallToCenterCommand.Execute(default);
        }

        private void OnSendWhatsappMessage()
        {
            // A null WhatsappNumber gives an empty phone parameter in the link.
            Device.OpenUri(new Uri($"https://api.whatsapp.com/send?phone={WhatsappNumber}"));
        }

        private void OnGoWebsite()
        {
            // The Uri constructor throws if Website is null or is not a valid absolute URI.
            Device.OpenUri(new Uri(Website));
        }
    }
}
