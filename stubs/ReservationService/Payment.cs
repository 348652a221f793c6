// Stands in for the card payment side (bank charge, 3-D Secure) of the rental company's services: unpaid unless a test approves.
namespace ReservationService
{
    public static class Payment
    {
        // Only a test's own call sets this; no command-line flag or environment variable does.
        public static bool Approve { get; set; }

        public const string Declined = "Card payment declined: this payment stand-in takes no card payments.";
    }
}
