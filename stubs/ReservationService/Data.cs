// Stands in for the rental company's reservation database: the shape of data.json, read once at start.
using System.Collections.Generic;

namespace ReservationService
{
    public class Data
    {
        public string BaseCurrency;
        public Dictionary<string, double> Rates;
        public double OneWayFee;
        public CompanySettings Settings;
        public List<Vendor> Vendors;
        public List<Place> Places;
        public Dictionary<int, string> Transmissions, Fuels;
        public List<Car> Cars;
        public List<Extra> Extras;
        public List<Coupon> Coupons;
        public List<Country> Countries;
        public List<Agency> Agencies;
        public List<Bank> Banks;
    }

    public class CompanySettings { public string AgentTelephone, AgentAddress, WhatsappTelephone; public int VendorId, DomainId; public List<int> Languages; }
    public class Vendor { public int Id; public string Name; public Dictionary<string, string> Contract; }
    public class Place { public int Id, VendorPlaceId; public string Name; public bool Airport; }
    public class Extra { public int Id, PerDay; public string Name, Description, Type; public bool Increasable; public double Price; }
    public class Coupon { public string Code; public double Percent; }
    public class Country { public string Name, PhoneCode; }
    public class Agency { public int Vendor; public string Name; public double Commission; }
    public class Bank { public string Bin; public int BankId, BankVendorId, ThreeDStatus; }

    public class Car
    {
        public int Id, Vendor, Units, Type, CategoryId, Transmission, Fuel, Passengers, Baggage, MinDays, CardPayment, AdvancePayment;
        public string Name, Image, Category;
        public List<int> Places;
        public double Daily, Discount, PayNowDiscount;
        public bool Delivery;
        public List<string> Conditions;
    }
}
