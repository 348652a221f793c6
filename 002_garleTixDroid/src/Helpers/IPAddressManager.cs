// The Android implementation of garleTix.Helpers.IIPAddressManager, which the first commit fetches from
// DependencyService but does not hold: the device's IPv4 address.
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using garleTix.Helpers;

[assembly: Xamarin.Forms.Dependency(typeof(garleTix.Droid.Helpers.IPAddressManager))]

namespace garleTix.Droid.Helpers
{
    public class IPAddressManager : IIPAddressManager
    {
        /// <summary>
        /// The first IPv4 address of an interface that is up and not loopback, else 127.0.0.1.
        /// </summary>
        public Task<string> GetIPAddress()
        {
            var address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(a));
            return Task.FromResult(address?.ToString() ?? "127.0.0.1");
        }
    }
}
