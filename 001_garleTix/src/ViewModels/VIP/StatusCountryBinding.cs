/*
 * Holds a name and a visibility flag that notifies bindings each time it is set.
 */
namespace garleTix.ViewModels.VIP
{
    public class StatusCountryBinding : garleTix.Notify.Base
    {
        private bool _isVisible;
        public string Name { get; set; }
        public bool IsVisible { get => _isVisible; set { _isVisible = value; OnPropertyChanged(nameof(IsVisible)); } }
    }
}
