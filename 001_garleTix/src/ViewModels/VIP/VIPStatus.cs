/*
 * Names the four states a VIP status can hold.
 */
using Plugin.Media.Abstractions;

namespace garleTix.ViewModels.VIP
{
    public enum VIPStatus
    {
        WaitingforDocument,
        WaitingforApproval,
        Denied,
        Approved
    }
}
