/*
 * Holds one image for a popup viewer and a command that closes it. Each constructor sets Image
 * from a file path, a URI or a ready ImageSource, raising a change notice, and CancelCommand pops
 * the current popup.
 */
using System;
using System.Windows.Input;
using garleTix.Helpers;
using Xamarin.Forms;

namespace garleTix.ViewModels
{
    public class ViewMediaPageViewModel : Notify.Base
    {
        private ImageSource _image;

        public ImageSource Image
        {
            get
            {
                return _image;
            }
            set
            {
                _image = value;
                OnPropertyChanged("Image");
            }
        }

        public ViewMediaPageViewModel(string path)
        {
            Image = ImageSource.FromFile(path);
            CancelCommand = new Command(OnCancel);
        }

        public ViewMediaPageViewModel(Uri uri)
        {
            Image = ImageSource.FromUri(uri);
            CancelCommand = new Command(OnCancel);
        }

        public ViewMediaPageViewModel(ImageSource source)
        {
            Image = source;
            CancelCommand = new Command(OnCancel);
        }

        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Only closes the popup; the Image property is left as it was.
        /// </summary>
        private async void OnCancel()
        {
            await NavigationHelper.PopPopupAsync();
        }
    }
}
