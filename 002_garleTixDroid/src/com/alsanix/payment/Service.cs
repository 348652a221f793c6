// The payment service's proxy, which the first commit uses (Service/SoapService.cs) but does not hold, in the
// generated form of the reservation proxy beside it; only the operation the app calls. Its address comes from
// GARLETIX_PAYMENT_URL (the service's own address by default).
namespace garleTix.Droid.com.alsanix.payment {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public Service() {
            this.Url = System.Environment.GetEnvironmentVariable("GARLETIX_PAYMENT_URL") ?? "https://payment.carrental.example/service.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POST_3D_SECURE_CONTROL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string POST_3D_SECURE_CONTROL(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, string VENDORID, string DOMAINID, string BANKID, string BANKVENDORID, string CUSTOMEREMAILADDRESS, string CARDHOLDER, string CARDNUMBER, string EXPIREDYEAR, string EXPIREDMONTH, string SECURITYCODE, string INSTALLMENTCOUNT, string PAYMENTAMOUNT, string ORDERNO, string IPADDRESS, string CALLBACKURL, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6, string PARAM7, string PARAM8, string PARAM9, string PARAM10, string PARAM11, string PARAM12, string PARAM13, string PARAM14) {
            object[] results = this.Invoke("POST_3D_SECURE_CONTROL", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        VENDORID,
                        DOMAINID,
                        BANKID,
                        BANKVENDORID,
                        CUSTOMEREMAILADDRESS,
                        CARDHOLDER,
                        CARDNUMBER,
                        EXPIREDYEAR,
                        EXPIREDMONTH,
                        SECURITYCODE,
                        INSTALLMENTCOUNT,
                        PAYMENTAMOUNT,
                        ORDERNO,
                        IPADDRESS,
                        CALLBACKURL,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6,
                        PARAM7,
                        PARAM8,
                        PARAM9,
                        PARAM10,
                        PARAM11,
                        PARAM12,
                        PARAM13,
                        PARAM14});
            return ((string)(results[0]));
        }
    }
}
