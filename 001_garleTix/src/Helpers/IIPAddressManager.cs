/*
 * Contract for an asynchronous lookup of an IP address, returned as text.
 */
using System.Threading.Tasks;

namespace garleTix.Helpers
{
    public interface IIPAddressManager
    {
        Task<string> GetIPAddress();
    }
}
