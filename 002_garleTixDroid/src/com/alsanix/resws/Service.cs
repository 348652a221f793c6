namespace garleTix.Droid.com.alsanix.resws {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public new string Url
        {
            get { return base.Url; }
            set
            {
                if ((IsLocalFileSystemWebService(base.Url) == true
                            && (this.useDefaultCredentialsSetExplicitly == false)
                            && (IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get { return base.UseDefaultCredentials; }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        private System.Threading.SendOrPostCallback GET_SETTINGSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_LOCATIONSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_VEHICLESOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_VEHICLES1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_VEHICLE_EXTRASOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_VEHICLE_EXTRAS1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_EXTRAS_ALLOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_SUMMARYOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_SUMMARY1OperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_PAYMENT_SETTINGSOperationCompleted;
        
        private System.Threading.SendOrPostCallback POST_RESERVATIONOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_RESERVATIONOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_RESERVATION1OperationCompleted;
        
        private System.Threading.SendOrPostCallback POST_RESERVATION_CANCELOperationCompleted;
        
        private System.Threading.SendOrPostCallback POST_AGENCYOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_AGENCIESOperationCompleted;
        
        private System.Threading.SendOrPostCallback POST_AGENCY_USEROperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_AGENCY_USERSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_AGENCY_LOGINOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_AGENCY_RESERVATIONOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_AGENCY_RESERVATION1OperationCompleted;
        
        private System.Threading.SendOrPostCallback POST_LOGIN_CREATEOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_LOGINOperationCompleted;
        
        private System.Threading.SendOrPostCallback POST_LOGIN_PASSWDOperationCompleted;
        
        private System.Threading.SendOrPostCallback POST_LOGIN_UPDATEOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_COUNTRYOperationCompleted;
        
        private System.Threading.SendOrPostCallback POST_ENCODEVALUESOperationCompleted;
        
        private System.Threading.SendOrPostCallback GET_VENDOR_INFOOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Service() {
            this.Url = "https://booking-service.example/service.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event GET_SETTINGSCompletedEventHandler GET_SETTINGSCompleted;
        
        public event GET_LOCATIONSCompletedEventHandler GET_LOCATIONSCompleted;
        
        public event GET_VEHICLESCompletedEventHandler GET_VEHICLESCompleted;
        
        public event GET_VEHICLES1CompletedEventHandler GET_VEHICLES1Completed;
        
        public event GET_VEHICLE_EXTRASCompletedEventHandler GET_VEHICLE_EXTRASCompleted;
        
        public event GET_VEHICLE_EXTRAS1CompletedEventHandler GET_VEHICLE_EXTRAS1Completed;
        
        public event GET_EXTRAS_ALLCompletedEventHandler GET_EXTRAS_ALLCompleted;
        
        public event GET_SUMMARYCompletedEventHandler GET_SUMMARYCompleted;
        
        public event GET_SUMMARY1CompletedEventHandler GET_SUMMARY1Completed;
        
        public event GET_PAYMENT_SETTINGSCompletedEventHandler GET_PAYMENT_SETTINGSCompleted;
        
        public event POST_RESERVATIONCompletedEventHandler POST_RESERVATIONCompleted;
        
        public event GET_RESERVATIONCompletedEventHandler GET_RESERVATIONCompleted;
        
        public event GET_RESERVATION1CompletedEventHandler GET_RESERVATION1Completed;
        
        public event POST_RESERVATION_CANCELCompletedEventHandler POST_RESERVATION_CANCELCompleted;
        
        public event POST_AGENCYCompletedEventHandler POST_AGENCYCompleted;
        
        public event GET_AGENCIESCompletedEventHandler GET_AGENCIESCompleted;
        
        public event POST_AGENCY_USERCompletedEventHandler POST_AGENCY_USERCompleted;
        
        public event GET_AGENCY_USERSCompletedEventHandler GET_AGENCY_USERSCompleted;
        
        public event GET_AGENCY_LOGINCompletedEventHandler GET_AGENCY_LOGINCompleted;
        
        public event GET_AGENCY_RESERVATIONCompletedEventHandler GET_AGENCY_RESERVATIONCompleted;
        
        public event GET_AGENCY_RESERVATION1CompletedEventHandler GET_AGENCY_RESERVATION1Completed;
        
        public event POST_LOGIN_CREATECompletedEventHandler POST_LOGIN_CREATECompleted;
        
        public event GET_LOGINCompletedEventHandler GET_LOGINCompleted;
        
        public event POST_LOGIN_PASSWDCompletedEventHandler POST_LOGIN_PASSWDCompleted;
        
        public event POST_LOGIN_UPDATECompletedEventHandler POST_LOGIN_UPDATECompleted;
        
        public event GET_COUNTRYCompletedEventHandler GET_COUNTRYCompleted;
        
        public event POST_ENCODEVALUESCompletedEventHandler POST_ENCODEVALUESCompleted;
        
        public event GET_VENDOR_INFOCompletedEventHandler GET_VENDOR_INFOCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_SETTINGS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_SETTINGS(string APIKEY, string APIPASSWORD, string LANGISOCODE) {
            object[] results = this.Invoke("GET_SETTINGS", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE});
            return ((string)(results[0]));
        }
        
        public void GET_SETTINGSAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE) {
            this.GET_SETTINGSAsync(APIKEY, APIPASSWORD, LANGISOCODE, null);
        }
        
        public void GET_SETTINGSAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, object userState) {
            if ((this.GET_SETTINGSOperationCompleted == null)) {
                this.GET_SETTINGSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_SETTINGSOperationCompleted);
            }
            this.InvokeAsync("GET_SETTINGS", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE}, this.GET_SETTINGSOperationCompleted, userState);
        }
        
        private void OnGET_SETTINGSOperationCompleted(object arg) {
            if ((this.GET_SETTINGSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_SETTINGSCompleted(this, new GET_SETTINGSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_LOCATIONS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_LOCATIONS(string APIKEY, string APIPASSWORD, string LANGISOCODE) {
            object[] results = this.Invoke("GET_LOCATIONS", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE});
            return ((string)(results[0]));
        }
        
        public void GET_LOCATIONSAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE) {
            this.GET_LOCATIONSAsync(APIKEY, APIPASSWORD, LANGISOCODE, null);
        }
        
        public void GET_LOCATIONSAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, object userState) {
            if ((this.GET_LOCATIONSOperationCompleted == null)) {
                this.GET_LOCATIONSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_LOCATIONSOperationCompleted);
            }
            this.InvokeAsync("GET_LOCATIONS", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE}, this.GET_LOCATIONSOperationCompleted, userState);
        }
        
        private void OnGET_LOCATIONSOperationCompleted(object arg) {
            if ((this.GET_LOCATIONSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_LOCATIONSCompleted(this, new GET_LOCATIONSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_VEHICLES", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_VEHICLES(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME) {
            object[] results = this.Invoke("GET_VEHICLES", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME});
            return ((string)(results[0]));
        }
        
        public void GET_VEHICLESAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME) {
            this.GET_VEHICLESAsync(APIKEY, APIPASSWORD, LANGISOCODE, CURRENCYISOCODE, PICKUPLOCATIONID, RETURNLOCATIONID, PICKUPDATE, RETURNDATE, PICKUPTIME, RETURNTIME, null);
        }
        
        public void GET_VEHICLESAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, object userState) {
            if ((this.GET_VEHICLESOperationCompleted == null)) {
                this.GET_VEHICLESOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_VEHICLESOperationCompleted);
            }
            this.InvokeAsync("GET_VEHICLES", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME}, this.GET_VEHICLESOperationCompleted, userState);
        }
        
        private void OnGET_VEHICLESOperationCompleted(object arg) {
            if ((this.GET_VEHICLESCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_VEHICLESCompleted(this, new GET_VEHICLESCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GET_VEHICLES1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_VEHICLES_V2", RequestElementName="GET_VEHICLES_V2", RequestNamespace="http://tempuri.org/", ResponseElementName="GET_VEHICLES_V2Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GET_VEHICLES_V2Result")]
        public string GET_VEHICLES(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            object[] results = this.Invoke("GET_VEHICLES1", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        TOKEN,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6});
            return ((string)(results[0]));
        }
        
        public void GET_VEHICLES1Async(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            this.GET_VEHICLES1Async(APIKEY, APIPASSWORD, LANGISOCODE, CURRENCYISOCODE, PICKUPLOCATIONID, RETURNLOCATIONID, PICKUPDATE, RETURNDATE, PICKUPTIME, RETURNTIME, TOKEN, PARAM1, PARAM2, PARAM3, PARAM4, PARAM5, PARAM6, null);
        }
        
        public void GET_VEHICLES1Async(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6, object userState) {
            if ((this.GET_VEHICLES1OperationCompleted == null)) {
                this.GET_VEHICLES1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_VEHICLES1OperationCompleted);
            }
            this.InvokeAsync("GET_VEHICLES1", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        TOKEN,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6}, this.GET_VEHICLES1OperationCompleted, userState);
        }
        
        private void OnGET_VEHICLES1OperationCompleted(object arg) {
            if ((this.GET_VEHICLES1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_VEHICLES1Completed(this, new GET_VEHICLES1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_VEHICLE_EXTRAS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_VEHICLE_EXTRAS(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID) {
            object[] results = this.Invoke("GET_VEHICLE_EXTRAS", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        VENDORID,
                        VEHICLEID});
            return ((string)(results[0]));
        }
        
        public void GET_VEHICLE_EXTRASAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID) {
            this.GET_VEHICLE_EXTRASAsync(APIKEY, APIPASSWORD, LANGISOCODE, CURRENCYISOCODE, PICKUPLOCATIONID, RETURNLOCATIONID, PICKUPDATE, RETURNDATE, PICKUPTIME, RETURNTIME, VENDORID, VEHICLEID, null);
        }
        
        public void GET_VEHICLE_EXTRASAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID, object userState) {
            if ((this.GET_VEHICLE_EXTRASOperationCompleted == null)) {
                this.GET_VEHICLE_EXTRASOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_VEHICLE_EXTRASOperationCompleted);
            }
            this.InvokeAsync("GET_VEHICLE_EXTRAS", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        VENDORID,
                        VEHICLEID}, this.GET_VEHICLE_EXTRASOperationCompleted, userState);
        }
        
        private void OnGET_VEHICLE_EXTRASOperationCompleted(object arg) {
            if ((this.GET_VEHICLE_EXTRASCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_VEHICLE_EXTRASCompleted(this, new GET_VEHICLE_EXTRASCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GET_VEHICLE_EXTRAS1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_VEHICLE_EXTRAS_V2", RequestElementName="GET_VEHICLE_EXTRAS_V2", RequestNamespace="http://tempuri.org/", ResponseElementName="GET_VEHICLE_EXTRAS_V2Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GET_VEHICLE_EXTRAS_V2Result")]
        public string GET_VEHICLE_EXTRAS(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            object[] results = this.Invoke("GET_VEHICLE_EXTRAS1", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        VENDORID,
                        VEHICLEID,
                        TOKEN,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6});
            return ((string)(results[0]));
        }
        
        public void GET_VEHICLE_EXTRAS1Async(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            this.GET_VEHICLE_EXTRAS1Async(APIKEY, APIPASSWORD, LANGISOCODE, CURRENCYISOCODE, PICKUPLOCATIONID, RETURNLOCATIONID, PICKUPDATE, RETURNDATE, PICKUPTIME, RETURNTIME, VENDORID, VEHICLEID, TOKEN, PARAM1, PARAM2, PARAM3, PARAM4, PARAM5, PARAM6, null);
        }
        
        public void GET_VEHICLE_EXTRAS1Async(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6, object userState) {
            if ((this.GET_VEHICLE_EXTRAS1OperationCompleted == null)) {
                this.GET_VEHICLE_EXTRAS1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_VEHICLE_EXTRAS1OperationCompleted);
            }
            this.InvokeAsync("GET_VEHICLE_EXTRAS1", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        VENDORID,
                        VEHICLEID,
                        TOKEN,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6}, this.GET_VEHICLE_EXTRAS1OperationCompleted, userState);
        }
        
        private void OnGET_VEHICLE_EXTRAS1OperationCompleted(object arg) {
            if ((this.GET_VEHICLE_EXTRAS1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_VEHICLE_EXTRAS1Completed(this, new GET_VEHICLE_EXTRAS1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_EXTRAS_ALL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_EXTRAS_ALL(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME) {
            object[] results = this.Invoke("GET_EXTRAS_ALL", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME});
            return ((string)(results[0]));
        }
        
        public void GET_EXTRAS_ALLAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME) {
            this.GET_EXTRAS_ALLAsync(APIKEY, APIPASSWORD, LANGISOCODE, CURRENCYISOCODE, PICKUPLOCATIONID, RETURNLOCATIONID, PICKUPDATE, RETURNDATE, PICKUPTIME, RETURNTIME, null);
        }
        
        public void GET_EXTRAS_ALLAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, object userState) {
            if ((this.GET_EXTRAS_ALLOperationCompleted == null)) {
                this.GET_EXTRAS_ALLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_EXTRAS_ALLOperationCompleted);
            }
            this.InvokeAsync("GET_EXTRAS_ALL", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME}, this.GET_EXTRAS_ALLOperationCompleted, userState);
        }
        
        private void OnGET_EXTRAS_ALLOperationCompleted(object arg) {
            if ((this.GET_EXTRAS_ALLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_EXTRAS_ALLCompleted(this, new GET_EXTRAS_ALLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_SUMMARY", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_SUMMARY(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID, string EXTRAIDLIST) {
            object[] results = this.Invoke("GET_SUMMARY", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        VENDORID,
                        VEHICLEID,
                        EXTRAIDLIST});
            return ((string)(results[0]));
        }
        
        public void GET_SUMMARYAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID, string EXTRAIDLIST) {
            this.GET_SUMMARYAsync(APIKEY, APIPASSWORD, LANGISOCODE, CURRENCYISOCODE, PICKUPLOCATIONID, RETURNLOCATIONID, PICKUPDATE, RETURNDATE, PICKUPTIME, RETURNTIME, VENDORID, VEHICLEID, EXTRAIDLIST, null);
        }
        
        public void GET_SUMMARYAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID, string EXTRAIDLIST, object userState) {
            if ((this.GET_SUMMARYOperationCompleted == null)) {
                this.GET_SUMMARYOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_SUMMARYOperationCompleted);
            }
            this.InvokeAsync("GET_SUMMARY", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        VENDORID,
                        VEHICLEID,
                        EXTRAIDLIST}, this.GET_SUMMARYOperationCompleted, userState);
        }
        
        private void OnGET_SUMMARYOperationCompleted(object arg) {
            if ((this.GET_SUMMARYCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_SUMMARYCompleted(this, new GET_SUMMARYCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GET_SUMMARY1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_SUMMARY_V2", RequestElementName="GET_SUMMARY_V2", RequestNamespace="http://tempuri.org/", ResponseElementName="GET_SUMMARY_V2Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GET_SUMMARY_V2Result")]
        public string GET_SUMMARY(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID, string EXTRAIDLIST, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            object[] results = this.Invoke("GET_SUMMARY1", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        VENDORID,
                        VEHICLEID,
                        EXTRAIDLIST,
                        TOKEN,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6});
            return ((string)(results[0]));
        }
        
        public void GET_SUMMARY1Async(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID, string EXTRAIDLIST, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            this.GET_SUMMARY1Async(APIKEY, APIPASSWORD, LANGISOCODE, CURRENCYISOCODE, PICKUPLOCATIONID, RETURNLOCATIONID, PICKUPDATE, RETURNDATE, PICKUPTIME, RETURNTIME, VENDORID, VEHICLEID, EXTRAIDLIST, TOKEN, PARAM1, PARAM2, PARAM3, PARAM4, PARAM5, PARAM6, null);
        }
        
        public void GET_SUMMARY1Async(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, int PICKUPLOCATIONID, int RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, int VENDORID, int VEHICLEID, string EXTRAIDLIST, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6, object userState) {
            if ((this.GET_SUMMARY1OperationCompleted == null)) {
                this.GET_SUMMARY1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_SUMMARY1OperationCompleted);
            }
            this.InvokeAsync("GET_SUMMARY1", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        VENDORID,
                        VEHICLEID,
                        EXTRAIDLIST,
                        TOKEN,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6}, this.GET_SUMMARY1OperationCompleted, userState);
        }
        
        private void OnGET_SUMMARY1OperationCompleted(object arg) {
            if ((this.GET_SUMMARY1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_SUMMARY1Completed(this, new GET_SUMMARY1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_PAYMENT_SETTINGS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_PAYMENT_SETTINGS(string APIKEY, string APIPASSWORD, string LANGISOCODE, string VENDORID, string DOMAINID, string BINNO, bool ADVANCEPAYMENTTYPEACTIVE, string PAYMENTAMOUNT) {
            object[] results = this.Invoke("GET_PAYMENT_SETTINGS", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        VENDORID,
                        DOMAINID,
                        BINNO,
                        ADVANCEPAYMENTTYPEACTIVE,
                        PAYMENTAMOUNT});
            return ((string)(results[0]));
        }
        
        public void GET_PAYMENT_SETTINGSAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string VENDORID, string DOMAINID, string BINNO, bool ADVANCEPAYMENTTYPEACTIVE, string PAYMENTAMOUNT) {
            this.GET_PAYMENT_SETTINGSAsync(APIKEY, APIPASSWORD, LANGISOCODE, VENDORID, DOMAINID, BINNO, ADVANCEPAYMENTTYPEACTIVE, PAYMENTAMOUNT, null);
        }
        
        public void GET_PAYMENT_SETTINGSAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string VENDORID, string DOMAINID, string BINNO, bool ADVANCEPAYMENTTYPEACTIVE, string PAYMENTAMOUNT, object userState) {
            if ((this.GET_PAYMENT_SETTINGSOperationCompleted == null)) {
                this.GET_PAYMENT_SETTINGSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_PAYMENT_SETTINGSOperationCompleted);
            }
            this.InvokeAsync("GET_PAYMENT_SETTINGS", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        VENDORID,
                        DOMAINID,
                        BINNO,
                        ADVANCEPAYMENTTYPEACTIVE,
                        PAYMENTAMOUNT}, this.GET_PAYMENT_SETTINGSOperationCompleted, userState);
        }
        
        private void OnGET_PAYMENT_SETTINGSOperationCompleted(object arg) {
            if ((this.GET_PAYMENT_SETTINGSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_PAYMENT_SETTINGSCompleted(this, new GET_PAYMENT_SETTINGSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POST_RESERVATION", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string POST_RESERVATION(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, string PICKUPLOCATIONID, string RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, string VENDORID, string VEHICLEID, string EXTRAIDLIST, string CUSTOMERINSTUTIONTYPENO, string CUSTOMERNAME, string CUSTOMERSURNAME, string CUSTOMERTELEPHONE, string CUSTOMEREMAIL, string CUSTOMERPERSONALNUMBER, string CUSTOMERNOTE, string CUSTOMEREXPLANATION, string COMPANYTITLE, string COMPANYADDRESS, string COMPANYTAXOFFICE, string COMPANYTAXNO, string FLIGHTNOARRIVAL, string FLIGHTNODEPARTURE, string CUSTOMERIP, string PAIDAMOUNT, string SENDMAIL, string UPDATERESNO, bool CREDITCARDPAYMENTTYPEACTIVE, bool ADVANCEPAYMENTTYPEACTIVE, string BANKID, string BANKVENDORID, string CREDITCARDHOLDER, string CREDITCARDNO, string EXPIREDYEAR, string EXPIREDMONTH, string SECURITYCODE, string INSTALLMENTCOUNT, string THREEDPAYMENTACTIVE, string PARAM1VALUE, string PARAM2VALUE, string PARAM3VALUE, string PARAM4VALUE, string PARAM5VALUE, string PARAM6VALUE, string PARAM7VALUE, string PARAM8VALUE, string PARAM9VALUE, string PARAM10VALUE, string PARAM11VALUE, string PARAM12VALUE, string PARAM13VALUE, string PARAM14VALUE) {
            object[] results = this.Invoke("POST_RESERVATION", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        VENDORID,
                        VEHICLEID,
                        EXTRAIDLIST,
                        CUSTOMERINSTUTIONTYPENO,
                        CUSTOMERNAME,
                        CUSTOMERSURNAME,
                        CUSTOMERTELEPHONE,
                        CUSTOMEREMAIL,
                        CUSTOMERPERSONALNUMBER,
                        CUSTOMERNOTE,
                        CUSTOMEREXPLANATION,
                        COMPANYTITLE,
                        COMPANYADDRESS,
                        COMPANYTAXOFFICE,
                        COMPANYTAXNO,
                        FLIGHTNOARRIVAL,
                        FLIGHTNODEPARTURE,
                        CUSTOMERIP,
                        PAIDAMOUNT,
                        SENDMAIL,
                        UPDATERESNO,
                        CREDITCARDPAYMENTTYPEACTIVE,
                        ADVANCEPAYMENTTYPEACTIVE,
                        BANKID,
                        BANKVENDORID,
                        CREDITCARDHOLDER,
                        CREDITCARDNO,
                        EXPIREDYEAR,
                        EXPIREDMONTH,
                        SECURITYCODE,
                        INSTALLMENTCOUNT,
                        THREEDPAYMENTACTIVE,
                        PARAM1VALUE,
                        PARAM2VALUE,
                        PARAM3VALUE,
                        PARAM4VALUE,
                        PARAM5VALUE,
                        PARAM6VALUE,
                        PARAM7VALUE,
                        PARAM8VALUE,
                        PARAM9VALUE,
                        PARAM10VALUE,
                        PARAM11VALUE,
                        PARAM12VALUE,
                        PARAM13VALUE,
                        PARAM14VALUE});
            return ((string)(results[0]));
        }
        
        public void POST_RESERVATIONAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, string PICKUPLOCATIONID, string RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, string VENDORID, string VEHICLEID, string EXTRAIDLIST, string CUSTOMERINSTUTIONTYPENO, string CUSTOMERNAME, string CUSTOMERSURNAME, string CUSTOMERTELEPHONE, string CUSTOMEREMAIL, string CUSTOMERPERSONALNUMBER, string CUSTOMERNOTE, string CUSTOMEREXPLANATION, string COMPANYTITLE, string COMPANYADDRESS, string COMPANYTAXOFFICE, string COMPANYTAXNO, string FLIGHTNOARRIVAL, string FLIGHTNODEPARTURE, string CUSTOMERIP, string PAIDAMOUNT, string SENDMAIL, string UPDATERESNO, bool CREDITCARDPAYMENTTYPEACTIVE, bool ADVANCEPAYMENTTYPEACTIVE, string BANKID, string BANKVENDORID, string CREDITCARDHOLDER, string CREDITCARDNO, string EXPIREDYEAR, string EXPIREDMONTH, string SECURITYCODE, string INSTALLMENTCOUNT, string THREEDPAYMENTACTIVE, string PARAM1VALUE, string PARAM2VALUE, string PARAM3VALUE, string PARAM4VALUE, string PARAM5VALUE, string PARAM6VALUE, string PARAM7VALUE, string PARAM8VALUE, string PARAM9VALUE, string PARAM10VALUE, string PARAM11VALUE, string PARAM12VALUE, string PARAM13VALUE, string PARAM14VALUE) {
            this.POST_RESERVATIONAsync(APIKEY, APIPASSWORD, LANGISOCODE, CURRENCYISOCODE, PICKUPLOCATIONID, RETURNLOCATIONID, PICKUPDATE, RETURNDATE, PICKUPTIME, RETURNTIME, VENDORID, VEHICLEID, EXTRAIDLIST, CUSTOMERINSTUTIONTYPENO, CUSTOMERNAME, CUSTOMERSURNAME, CUSTOMERTELEPHONE, CUSTOMEREMAIL, CUSTOMERPERSONALNUMBER, CUSTOMERNOTE, CUSTOMEREXPLANATION, COMPANYTITLE, COMPANYADDRESS, COMPANYTAXOFFICE, COMPANYTAXNO, FLIGHTNOARRIVAL, FLIGHTNODEPARTURE, CUSTOMERIP, PAIDAMOUNT, SENDMAIL, UPDATERESNO, CREDITCARDPAYMENTTYPEACTIVE, ADVANCEPAYMENTTYPEACTIVE, BANKID, BANKVENDORID, CREDITCARDHOLDER, CREDITCARDNO, EXPIREDYEAR, EXPIREDMONTH, SECURITYCODE, INSTALLMENTCOUNT, THREEDPAYMENTACTIVE, PARAM1VALUE, PARAM2VALUE, PARAM3VALUE, PARAM4VALUE, PARAM5VALUE, PARAM6VALUE, PARAM7VALUE, PARAM8VALUE, PARAM9VALUE, PARAM10VALUE, PARAM11VALUE, PARAM12VALUE, PARAM13VALUE, PARAM14VALUE, null);
        }
        
        public void POST_RESERVATIONAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, string PICKUPLOCATIONID, string RETURNLOCATIONID, string PICKUPDATE, string RETURNDATE, string PICKUPTIME, string RETURNTIME, string VENDORID, string VEHICLEID, string EXTRAIDLIST, string CUSTOMERINSTUTIONTYPENO, string CUSTOMERNAME, string CUSTOMERSURNAME, string CUSTOMERTELEPHONE, string CUSTOMEREMAIL, string CUSTOMERPERSONALNUMBER, string CUSTOMERNOTE, string CUSTOMEREXPLANATION, string COMPANYTITLE, string COMPANYADDRESS, string COMPANYTAXOFFICE, string COMPANYTAXNO, string FLIGHTNOARRIVAL, string FLIGHTNODEPARTURE, string CUSTOMERIP, string PAIDAMOUNT, string SENDMAIL, string UPDATERESNO, bool CREDITCARDPAYMENTTYPEACTIVE, bool ADVANCEPAYMENTTYPEACTIVE, string BANKID, string BANKVENDORID, string CREDITCARDHOLDER, string CREDITCARDNO, string EXPIREDYEAR, string EXPIREDMONTH, string SECURITYCODE, string INSTALLMENTCOUNT, string THREEDPAYMENTACTIVE, string PARAM1VALUE, string PARAM2VALUE, string PARAM3VALUE, string PARAM4VALUE, string PARAM5VALUE, string PARAM6VALUE, string PARAM7VALUE, string PARAM8VALUE, string PARAM9VALUE, string PARAM10VALUE, string PARAM11VALUE, string PARAM12VALUE, string PARAM13VALUE, string PARAM14VALUE, object userState) {
            if ((this.POST_RESERVATIONOperationCompleted == null)) {
                this.POST_RESERVATIONOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOST_RESERVATIONOperationCompleted);
            }
            this.InvokeAsync("POST_RESERVATION", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        PICKUPLOCATIONID,
                        RETURNLOCATIONID,
                        PICKUPDATE,
                        RETURNDATE,
                        PICKUPTIME,
                        RETURNTIME,
                        VENDORID,
                        VEHICLEID,
                        EXTRAIDLIST,
                        CUSTOMERINSTUTIONTYPENO,
                        CUSTOMERNAME,
                        CUSTOMERSURNAME,
                        CUSTOMERTELEPHONE,
                        CUSTOMEREMAIL,
                        CUSTOMERPERSONALNUMBER,
                        CUSTOMERNOTE,
                        CUSTOMEREXPLANATION,
                        COMPANYTITLE,
                        COMPANYADDRESS,
                        COMPANYTAXOFFICE,
                        COMPANYTAXNO,
                        FLIGHTNOARRIVAL,
                        FLIGHTNODEPARTURE,
                        CUSTOMERIP,
                        PAIDAMOUNT,
                        SENDMAIL,
                        UPDATERESNO,
                        CREDITCARDPAYMENTTYPEACTIVE,
                        ADVANCEPAYMENTTYPEACTIVE,
                        BANKID,
                        BANKVENDORID,
                        CREDITCARDHOLDER,
                        CREDITCARDNO,
                        EXPIREDYEAR,
                        EXPIREDMONTH,
                        SECURITYCODE,
                        INSTALLMENTCOUNT,
                        THREEDPAYMENTACTIVE,
                        PARAM1VALUE,
                        PARAM2VALUE,
                        PARAM3VALUE,
                        PARAM4VALUE,
                        PARAM5VALUE,
                        PARAM6VALUE,
                        PARAM7VALUE,
                        PARAM8VALUE,
                        PARAM9VALUE,
                        PARAM10VALUE,
                        PARAM11VALUE,
                        PARAM12VALUE,
                        PARAM13VALUE,
                        PARAM14VALUE}, this.POST_RESERVATIONOperationCompleted, userState);
        }
        
        private void OnPOST_RESERVATIONOperationCompleted(object arg) {
            if ((this.POST_RESERVATIONCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POST_RESERVATIONCompleted(this, new POST_RESERVATIONCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_RESERVATION", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_RESERVATION(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO) {
            object[] results = this.Invoke("GET_RESERVATION", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        RESERVATIONNO});
            return ((string)(results[0]));
        }
        
        public void GET_RESERVATIONAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO) {
            this.GET_RESERVATIONAsync(APIKEY, APIPASSWORD, LANGISOCODE, RESERVATIONNO, null);
        }
        
        public void GET_RESERVATIONAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO, object userState) {
            if ((this.GET_RESERVATIONOperationCompleted == null)) {
                this.GET_RESERVATIONOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_RESERVATIONOperationCompleted);
            }
            this.InvokeAsync("GET_RESERVATION", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        RESERVATIONNO}, this.GET_RESERVATIONOperationCompleted, userState);
        }
        
        private void OnGET_RESERVATIONOperationCompleted(object arg) {
            if ((this.GET_RESERVATIONCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_RESERVATIONCompleted(this, new GET_RESERVATIONCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GET_RESERVATION1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_RESERVATION_V2", RequestElementName="GET_RESERVATION_V2", RequestNamespace="http://tempuri.org/", ResponseElementName="GET_RESERVATION_V2Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GET_RESERVATION_V2Result")]
        public string GET_RESERVATION(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            object[] results = this.Invoke("GET_RESERVATION1", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        RESERVATIONNO,
                        TOKEN,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6});
            return ((string)(results[0]));
        }
        
        public void GET_RESERVATION1Async(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            this.GET_RESERVATION1Async(APIKEY, APIPASSWORD, LANGISOCODE, RESERVATIONNO, TOKEN, PARAM1, PARAM2, PARAM3, PARAM4, PARAM5, PARAM6, null);
        }
        
        public void GET_RESERVATION1Async(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO, string TOKEN, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6, object userState) {
            if ((this.GET_RESERVATION1OperationCompleted == null)) {
                this.GET_RESERVATION1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_RESERVATION1OperationCompleted);
            }
            this.InvokeAsync("GET_RESERVATION1", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        RESERVATIONNO,
                        TOKEN,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6}, this.GET_RESERVATION1OperationCompleted, userState);
        }
        
        private void OnGET_RESERVATION1OperationCompleted(object arg) {
            if ((this.GET_RESERVATION1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_RESERVATION1Completed(this, new GET_RESERVATION1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POST_RESERVATION_CANCEL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string POST_RESERVATION_CANCEL(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO, string COMMENT) {
            object[] results = this.Invoke("POST_RESERVATION_CANCEL", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        RESERVATIONNO,
                        COMMENT});
            return ((string)(results[0]));
        }
        
        public void POST_RESERVATION_CANCELAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO, string COMMENT) {
            this.POST_RESERVATION_CANCELAsync(APIKEY, APIPASSWORD, LANGISOCODE, RESERVATIONNO, COMMENT, null);
        }
        
        public void POST_RESERVATION_CANCELAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO, string COMMENT, object userState) {
            if ((this.POST_RESERVATION_CANCELOperationCompleted == null)) {
                this.POST_RESERVATION_CANCELOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOST_RESERVATION_CANCELOperationCompleted);
            }
            this.InvokeAsync("POST_RESERVATION_CANCEL", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        RESERVATIONNO,
                        COMMENT}, this.POST_RESERVATION_CANCELOperationCompleted, userState);
        }
        
        private void OnPOST_RESERVATION_CANCELOperationCompleted(object arg) {
            if ((this.POST_RESERVATION_CANCELCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POST_RESERVATION_CANCELCompleted(this, new POST_RESERVATION_CANCELCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POST_AGENCY", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string POST_AGENCY(string APIKEY, string APIPASSWORD, string LANGISOCODE, string ACTIVE, string AGENTNAME, string TELEPHONE, string EMAIL, string ADDRESS, string GSM, string AUTHORIZED, string AGENTPASSWORD, float AGENCYCOMMISSION, string UPDATEMODE, string UPDATEAPIKEY) {
            object[] results = this.Invoke("POST_AGENCY", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        ACTIVE,
                        AGENTNAME,
                        TELEPHONE,
                        EMAIL,
                        ADDRESS,
                        GSM,
                        AUTHORIZED,
                        AGENTPASSWORD,
                        AGENCYCOMMISSION,
                        UPDATEMODE,
                        UPDATEAPIKEY});
            return ((string)(results[0]));
        }
        
        public void POST_AGENCYAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string ACTIVE, string AGENTNAME, string TELEPHONE, string EMAIL, string ADDRESS, string GSM, string AUTHORIZED, string AGENTPASSWORD, float AGENCYCOMMISSION, string UPDATEMODE, string UPDATEAPIKEY) {
            this.POST_AGENCYAsync(APIKEY, APIPASSWORD, LANGISOCODE, ACTIVE, AGENTNAME, TELEPHONE, EMAIL, ADDRESS, GSM, AUTHORIZED, AGENTPASSWORD, AGENCYCOMMISSION, UPDATEMODE, UPDATEAPIKEY, null);
        }
        
        public void POST_AGENCYAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string ACTIVE, string AGENTNAME, string TELEPHONE, string EMAIL, string ADDRESS, string GSM, string AUTHORIZED, string AGENTPASSWORD, float AGENCYCOMMISSION, string UPDATEMODE, string UPDATEAPIKEY, object userState) {
            if ((this.POST_AGENCYOperationCompleted == null)) {
                this.POST_AGENCYOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOST_AGENCYOperationCompleted);
            }
            this.InvokeAsync("POST_AGENCY", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        ACTIVE,
                        AGENTNAME,
                        TELEPHONE,
                        EMAIL,
                        ADDRESS,
                        GSM,
                        AUTHORIZED,
                        AGENTPASSWORD,
                        AGENCYCOMMISSION,
                        UPDATEMODE,
                        UPDATEAPIKEY}, this.POST_AGENCYOperationCompleted, userState);
        }
        
        private void OnPOST_AGENCYOperationCompleted(object arg) {
            if ((this.POST_AGENCYCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POST_AGENCYCompleted(this, new POST_AGENCYCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_AGENCIES", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_AGENCIES(string APIKEY, string APIPASSWORD, string LANGISOCODE, string VENDORID) {
            object[] results = this.Invoke("GET_AGENCIES", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        VENDORID});
            return ((string)(results[0]));
        }
        
        public void GET_AGENCIESAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string VENDORID) {
            this.GET_AGENCIESAsync(APIKEY, APIPASSWORD, LANGISOCODE, VENDORID, null);
        }
        
        public void GET_AGENCIESAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string VENDORID, object userState) {
            if ((this.GET_AGENCIESOperationCompleted == null)) {
                this.GET_AGENCIESOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_AGENCIESOperationCompleted);
            }
            this.InvokeAsync("GET_AGENCIES", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        VENDORID}, this.GET_AGENCIESOperationCompleted, userState);
        }
        
        private void OnGET_AGENCIESOperationCompleted(object arg) {
            if ((this.GET_AGENCIESCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_AGENCIESCompleted(this, new GET_AGENCIESCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POST_AGENCY_USER", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string POST_AGENCY_USER(string APIKEY, string APIPASSWORD, string LANGISOCODE, string ACTIVE, string EMAIL, string USERNAME, string USERPASSWORD, string NAME, string SURNAME, string UPDATEMODE, string UPDATEAPIKEY, string UPDATEUSERID) {
            object[] results = this.Invoke("POST_AGENCY_USER", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        ACTIVE,
                        EMAIL,
                        USERNAME,
                        USERPASSWORD,
                        NAME,
                        SURNAME,
                        UPDATEMODE,
                        UPDATEAPIKEY,
                        UPDATEUSERID});
            return ((string)(results[0]));
        }
        
        public void POST_AGENCY_USERAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string ACTIVE, string EMAIL, string USERNAME, string USERPASSWORD, string NAME, string SURNAME, string UPDATEMODE, string UPDATEAPIKEY, string UPDATEUSERID) {
            this.POST_AGENCY_USERAsync(APIKEY, APIPASSWORD, LANGISOCODE, ACTIVE, EMAIL, USERNAME, USERPASSWORD, NAME, SURNAME, UPDATEMODE, UPDATEAPIKEY, UPDATEUSERID, null);
        }
        
        public void POST_AGENCY_USERAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string ACTIVE, string EMAIL, string USERNAME, string USERPASSWORD, string NAME, string SURNAME, string UPDATEMODE, string UPDATEAPIKEY, string UPDATEUSERID, object userState) {
            if ((this.POST_AGENCY_USEROperationCompleted == null)) {
                this.POST_AGENCY_USEROperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOST_AGENCY_USEROperationCompleted);
            }
            this.InvokeAsync("POST_AGENCY_USER", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        ACTIVE,
                        EMAIL,
                        USERNAME,
                        USERPASSWORD,
                        NAME,
                        SURNAME,
                        UPDATEMODE,
                        UPDATEAPIKEY,
                        UPDATEUSERID}, this.POST_AGENCY_USEROperationCompleted, userState);
        }
        
        private void OnPOST_AGENCY_USEROperationCompleted(object arg) {
            if ((this.POST_AGENCY_USERCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POST_AGENCY_USERCompleted(this, new POST_AGENCY_USERCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_AGENCY_USERS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_AGENCY_USERS(string APIKEY, string APIPASSWORD, string LANGISOCODE) {
            object[] results = this.Invoke("GET_AGENCY_USERS", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE});
            return ((string)(results[0]));
        }
        
        public void GET_AGENCY_USERSAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE) {
            this.GET_AGENCY_USERSAsync(APIKEY, APIPASSWORD, LANGISOCODE, null);
        }
        
        public void GET_AGENCY_USERSAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, object userState) {
            if ((this.GET_AGENCY_USERSOperationCompleted == null)) {
                this.GET_AGENCY_USERSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_AGENCY_USERSOperationCompleted);
            }
            this.InvokeAsync("GET_AGENCY_USERS", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE}, this.GET_AGENCY_USERSOperationCompleted, userState);
        }
        
        private void OnGET_AGENCY_USERSOperationCompleted(object arg) {
            if ((this.GET_AGENCY_USERSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_AGENCY_USERSCompleted(this, new GET_AGENCY_USERSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_AGENCY_LOGIN", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_AGENCY_LOGIN(string LANGISOCODE, string USERNAME, string USERPASSWORD, string AGENCYCODE) {
            object[] results = this.Invoke("GET_AGENCY_LOGIN", new object[] {
                        LANGISOCODE,
                        USERNAME,
                        USERPASSWORD,
                        AGENCYCODE});
            return ((string)(results[0]));
        }
        
        public void GET_AGENCY_LOGINAsync(string LANGISOCODE, string USERNAME, string USERPASSWORD, string AGENCYCODE) {
            this.GET_AGENCY_LOGINAsync(LANGISOCODE, USERNAME, USERPASSWORD, AGENCYCODE, null);
        }
        
        public void GET_AGENCY_LOGINAsync(string LANGISOCODE, string USERNAME, string USERPASSWORD, string AGENCYCODE, object userState) {
            if ((this.GET_AGENCY_LOGINOperationCompleted == null)) {
                this.GET_AGENCY_LOGINOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_AGENCY_LOGINOperationCompleted);
            }
            this.InvokeAsync("GET_AGENCY_LOGIN", new object[] {
                        LANGISOCODE,
                        USERNAME,
                        USERPASSWORD,
                        AGENCYCODE}, this.GET_AGENCY_LOGINOperationCompleted, userState);
        }
        
        private void OnGET_AGENCY_LOGINOperationCompleted(object arg) {
            if ((this.GET_AGENCY_LOGINCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_AGENCY_LOGINCompleted(this, new GET_AGENCY_LOGINCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_AGENCY_RESERVATION", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_AGENCY_RESERVATION(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO) {
            object[] results = this.Invoke("GET_AGENCY_RESERVATION", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        RESERVATIONNO});
            return ((string)(results[0]));
        }
        
        public void GET_AGENCY_RESERVATIONAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO) {
            this.GET_AGENCY_RESERVATIONAsync(APIKEY, APIPASSWORD, LANGISOCODE, RESERVATIONNO, null);
        }
        
        public void GET_AGENCY_RESERVATIONAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO, object userState) {
            if ((this.GET_AGENCY_RESERVATIONOperationCompleted == null)) {
                this.GET_AGENCY_RESERVATIONOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_AGENCY_RESERVATIONOperationCompleted);
            }
            this.InvokeAsync("GET_AGENCY_RESERVATION", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        RESERVATIONNO}, this.GET_AGENCY_RESERVATIONOperationCompleted, userState);
        }
        
        private void OnGET_AGENCY_RESERVATIONOperationCompleted(object arg) {
            if ((this.GET_AGENCY_RESERVATIONCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_AGENCY_RESERVATIONCompleted(this, new GET_AGENCY_RESERVATIONCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.WebMethodAttribute(MessageName="GET_AGENCY_RESERVATION1")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_AGENCY_RESERVATION_V2", RequestElementName="GET_AGENCY_RESERVATION_V2", RequestNamespace="http://tempuri.org/", ResponseElementName="GET_AGENCY_RESERVATION_V2Response", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GET_AGENCY_RESERVATION_V2Result")]
        public string GET_AGENCY_RESERVATION(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO, string STARTDATE, string ENDDATE, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            object[] results = this.Invoke("GET_AGENCY_RESERVATION1", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        RESERVATIONNO,
                        STARTDATE,
                        ENDDATE,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6});
            return ((string)(results[0]));
        }
        
        public void GET_AGENCY_RESERVATION1Async(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO, string STARTDATE, string ENDDATE, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            this.GET_AGENCY_RESERVATION1Async(APIKEY, APIPASSWORD, LANGISOCODE, RESERVATIONNO, STARTDATE, ENDDATE, PARAM1, PARAM2, PARAM3, PARAM4, PARAM5, PARAM6, null);
        }
        
        public void GET_AGENCY_RESERVATION1Async(string APIKEY, string APIPASSWORD, string LANGISOCODE, string RESERVATIONNO, string STARTDATE, string ENDDATE, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6, object userState) {
            if ((this.GET_AGENCY_RESERVATION1OperationCompleted == null)) {
                this.GET_AGENCY_RESERVATION1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_AGENCY_RESERVATION1OperationCompleted);
            }
            this.InvokeAsync("GET_AGENCY_RESERVATION1", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        RESERVATIONNO,
                        STARTDATE,
                        ENDDATE,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6}, this.GET_AGENCY_RESERVATION1OperationCompleted, userState);
        }
        
        private void OnGET_AGENCY_RESERVATION1OperationCompleted(object arg) {
            if ((this.GET_AGENCY_RESERVATION1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_AGENCY_RESERVATION1Completed(this, new GET_AGENCY_RESERVATION1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POST_LOGIN_CREATE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string POST_LOGIN_CREATE(string APIKEY, string APIPASSWORD, string LANGISOCODE, string SOOTTYPE, string NAME, string SURNAME, string EMAIL, string TELEPHONE, string USERNAME, string PASSWORD, string ISTCCITIZENS, string TCNO, string COMPANYNAME, string ADDRESS, string TAXOFFICE, string TAXNO, string VIPREFERENCENO) {
            object[] results = this.Invoke("POST_LOGIN_CREATE", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        SOOTTYPE,
                        NAME,
                        SURNAME,
                        EMAIL,
                        TELEPHONE,
                        USERNAME,
                        PASSWORD,
                        ISTCCITIZENS,
                        TCNO,
                        COMPANYNAME,
                        ADDRESS,
                        TAXOFFICE,
                        TAXNO,
                        VIPREFERENCENO});
            return ((string)(results[0]));
        }
        
        public void POST_LOGIN_CREATEAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string SOOTTYPE, string NAME, string SURNAME, string EMAIL, string TELEPHONE, string USERNAME, string PASSWORD, string ISTCCITIZENS, string TCNO, string COMPANYNAME, string ADDRESS, string TAXOFFICE, string TAXNO, string VIPREFERENCENO) {
            this.POST_LOGIN_CREATEAsync(APIKEY, APIPASSWORD, LANGISOCODE, SOOTTYPE, NAME, SURNAME, EMAIL, TELEPHONE, USERNAME, PASSWORD, ISTCCITIZENS, TCNO, COMPANYNAME, ADDRESS, TAXOFFICE, TAXNO, VIPREFERENCENO, null);
        }
        
        public void POST_LOGIN_CREATEAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string SOOTTYPE, string NAME, string SURNAME, string EMAIL, string TELEPHONE, string USERNAME, string PASSWORD, string ISTCCITIZENS, string TCNO, string COMPANYNAME, string ADDRESS, string TAXOFFICE, string TAXNO, string VIPREFERENCENO, object userState) {
            if ((this.POST_LOGIN_CREATEOperationCompleted == null)) {
                this.POST_LOGIN_CREATEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOST_LOGIN_CREATEOperationCompleted);
            }
            this.InvokeAsync("POST_LOGIN_CREATE", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        SOOTTYPE,
                        NAME,
                        SURNAME,
                        EMAIL,
                        TELEPHONE,
                        USERNAME,
                        PASSWORD,
                        ISTCCITIZENS,
                        TCNO,
                        COMPANYNAME,
                        ADDRESS,
                        TAXOFFICE,
                        TAXNO,
                        VIPREFERENCENO}, this.POST_LOGIN_CREATEOperationCompleted, userState);
        }
        
        private void OnPOST_LOGIN_CREATEOperationCompleted(object arg) {
            if ((this.POST_LOGIN_CREATECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POST_LOGIN_CREATECompleted(this, new POST_LOGIN_CREATECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_LOGIN", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_LOGIN(string APIKEY, string APIPASSWORD, string LANGISOCODE, string TOKEN, string EMAIL, string USERNAME, string PASSWORD, string ISFORGOTPASSWORD, string PARAM1, string PARAM2, string PARAM3, string PARAM4) {
            object[] results = this.Invoke("GET_LOGIN", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        TOKEN,
                        EMAIL,
                        USERNAME,
                        PASSWORD,
                        ISFORGOTPASSWORD,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4});
            return ((string)(results[0]));
        }
        
        public void GET_LOGINAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string TOKEN, string EMAIL, string USERNAME, string PASSWORD, string ISFORGOTPASSWORD, string PARAM1, string PARAM2, string PARAM3, string PARAM4) {
            this.GET_LOGINAsync(APIKEY, APIPASSWORD, LANGISOCODE, TOKEN, EMAIL, USERNAME, PASSWORD, ISFORGOTPASSWORD, PARAM1, PARAM2, PARAM3, PARAM4, null);
        }
        
        public void GET_LOGINAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string TOKEN, string EMAIL, string USERNAME, string PASSWORD, string ISFORGOTPASSWORD, string PARAM1, string PARAM2, string PARAM3, string PARAM4, object userState) {
            if ((this.GET_LOGINOperationCompleted == null)) {
                this.GET_LOGINOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_LOGINOperationCompleted);
            }
            this.InvokeAsync("GET_LOGIN", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        TOKEN,
                        EMAIL,
                        USERNAME,
                        PASSWORD,
                        ISFORGOTPASSWORD,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4}, this.GET_LOGINOperationCompleted, userState);
        }
        
        private void OnGET_LOGINOperationCompleted(object arg) {
            if ((this.GET_LOGINCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_LOGINCompleted(this, new GET_LOGINCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POST_LOGIN_PASSWD", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string POST_LOGIN_PASSWD(string APIKEY, string APIPASSWORD, string LANGISOCODE, string TOKEN, string EMAIL, string NEWPASSWORD, string NEWPASSWORDREPLY) {
            object[] results = this.Invoke("POST_LOGIN_PASSWD", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        TOKEN,
                        EMAIL,
                        NEWPASSWORD,
                        NEWPASSWORDREPLY});
            return ((string)(results[0]));
        }
        
        public void POST_LOGIN_PASSWDAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string TOKEN, string EMAIL, string NEWPASSWORD, string NEWPASSWORDREPLY) {
            this.POST_LOGIN_PASSWDAsync(APIKEY, APIPASSWORD, LANGISOCODE, TOKEN, EMAIL, NEWPASSWORD, NEWPASSWORDREPLY, null);
        }
        
        public void POST_LOGIN_PASSWDAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string TOKEN, string EMAIL, string NEWPASSWORD, string NEWPASSWORDREPLY, object userState) {
            if ((this.POST_LOGIN_PASSWDOperationCompleted == null)) {
                this.POST_LOGIN_PASSWDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOST_LOGIN_PASSWDOperationCompleted);
            }
            this.InvokeAsync("POST_LOGIN_PASSWD", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        TOKEN,
                        EMAIL,
                        NEWPASSWORD,
                        NEWPASSWORDREPLY}, this.POST_LOGIN_PASSWDOperationCompleted, userState);
        }
        
        private void OnPOST_LOGIN_PASSWDOperationCompleted(object arg) {
            if ((this.POST_LOGIN_PASSWDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POST_LOGIN_PASSWDCompleted(this, new POST_LOGIN_PASSWDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POST_LOGIN_UPDATE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string POST_LOGIN_UPDATE(string APIKEY, string APIPASSWORD, string LANGISOCODE, string TOKEN, string NAME, string SURNAME, string TELEPHONE, string ISTCCITIZENS, string TCNO, string COMPANYNAME, string ADDRESS, string TAXOFFICE, string TAXNO, string VIPREFERENCENO, DOCUMENT[] DOCUMENT) {
            object[] results = this.Invoke("POST_LOGIN_UPDATE", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        TOKEN,
                        NAME,
                        SURNAME,
                        TELEPHONE,
                        ISTCCITIZENS,
                        TCNO,
                        COMPANYNAME,
                        ADDRESS,
                        TAXOFFICE,
                        TAXNO,
                        VIPREFERENCENO,
                        DOCUMENT});
            return ((string)(results[0]));
        }
        
        public void POST_LOGIN_UPDATEAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string TOKEN, string NAME, string SURNAME, string TELEPHONE, string ISTCCITIZENS, string TCNO, string COMPANYNAME, string ADDRESS, string TAXOFFICE, string TAXNO, string VIPREFERENCENO, DOCUMENT[] DOCUMENT) {
            this.POST_LOGIN_UPDATEAsync(APIKEY, APIPASSWORD, LANGISOCODE, TOKEN, NAME, SURNAME, TELEPHONE, ISTCCITIZENS, TCNO, COMPANYNAME, ADDRESS, TAXOFFICE, TAXNO, VIPREFERENCENO, DOCUMENT, null);
        }
        
        public void POST_LOGIN_UPDATEAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string TOKEN, string NAME, string SURNAME, string TELEPHONE, string ISTCCITIZENS, string TCNO, string COMPANYNAME, string ADDRESS, string TAXOFFICE, string TAXNO, string VIPREFERENCENO, DOCUMENT[] DOCUMENT, object userState) {
            if ((this.POST_LOGIN_UPDATEOperationCompleted == null)) {
                this.POST_LOGIN_UPDATEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOST_LOGIN_UPDATEOperationCompleted);
            }
            this.InvokeAsync("POST_LOGIN_UPDATE", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        TOKEN,
                        NAME,
                        SURNAME,
                        TELEPHONE,
                        ISTCCITIZENS,
                        TCNO,
                        COMPANYNAME,
                        ADDRESS,
                        TAXOFFICE,
                        TAXNO,
                        VIPREFERENCENO,
                        DOCUMENT}, this.POST_LOGIN_UPDATEOperationCompleted, userState);
        }
        
        private void OnPOST_LOGIN_UPDATEOperationCompleted(object arg) {
            if ((this.POST_LOGIN_UPDATECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POST_LOGIN_UPDATECompleted(this, new POST_LOGIN_UPDATECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_COUNTRY", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_COUNTRY(string APIKEY, string APIPASSWORD, string LANGISOCODE) {
            object[] results = this.Invoke("GET_COUNTRY", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE});
            return ((string)(results[0]));
        }
        
        public void GET_COUNTRYAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE) {
            this.GET_COUNTRYAsync(APIKEY, APIPASSWORD, LANGISOCODE, null);
        }
        
        public void GET_COUNTRYAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, object userState) {
            if ((this.GET_COUNTRYOperationCompleted == null)) {
                this.GET_COUNTRYOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_COUNTRYOperationCompleted);
            }
            this.InvokeAsync("GET_COUNTRY", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE}, this.GET_COUNTRYOperationCompleted, userState);
        }
        
        private void OnGET_COUNTRYOperationCompleted(object arg) {
            if ((this.GET_COUNTRYCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_COUNTRYCompleted(this, new GET_COUNTRYCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POST_ENCODEVALUES", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string POST_ENCODEVALUES(string APIKEY, string APIPASSWORD, string LANGISOCODE, string[] ENCODEVALUES) {
            object[] results = this.Invoke("POST_ENCODEVALUES", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        ENCODEVALUES});
            return ((string)(results[0]));
        }
        
        public void POST_ENCODEVALUESAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string[] ENCODEVALUES) {
            this.POST_ENCODEVALUESAsync(APIKEY, APIPASSWORD, LANGISOCODE, ENCODEVALUES, null);
        }
        
        public void POST_ENCODEVALUESAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string[] ENCODEVALUES, object userState) {
            if ((this.POST_ENCODEVALUESOperationCompleted == null)) {
                this.POST_ENCODEVALUESOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOST_ENCODEVALUESOperationCompleted);
            }
            this.InvokeAsync("POST_ENCODEVALUES", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        ENCODEVALUES}, this.POST_ENCODEVALUESOperationCompleted, userState);
        }
        
        private void OnPOST_ENCODEVALUESOperationCompleted(object arg) {
            if ((this.POST_ENCODEVALUESCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POST_ENCODEVALUESCompleted(this, new POST_ENCODEVALUESCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GET_VENDOR_INFO", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GET_VENDOR_INFO(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, string VENDORID, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            object[] results = this.Invoke("GET_VENDOR_INFO", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        VENDORID,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6});
            return ((string)(results[0]));
        }
        
        public void GET_VENDOR_INFOAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, string VENDORID, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6) {
            this.GET_VENDOR_INFOAsync(APIKEY, APIPASSWORD, LANGISOCODE, CURRENCYISOCODE, VENDORID, PARAM1, PARAM2, PARAM3, PARAM4, PARAM5, PARAM6, null);
        }
        
        public void GET_VENDOR_INFOAsync(string APIKEY, string APIPASSWORD, string LANGISOCODE, string CURRENCYISOCODE, string VENDORID, string PARAM1, string PARAM2, string PARAM3, string PARAM4, string PARAM5, string PARAM6, object userState) {
            if ((this.GET_VENDOR_INFOOperationCompleted == null)) {
                this.GET_VENDOR_INFOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGET_VENDOR_INFOOperationCompleted);
            }
            this.InvokeAsync("GET_VENDOR_INFO", new object[] {
                        APIKEY,
                        APIPASSWORD,
                        LANGISOCODE,
                        CURRENCYISOCODE,
                        VENDORID,
                        PARAM1,
                        PARAM2,
                        PARAM3,
                        PARAM4,
                        PARAM5,
                        PARAM6}, this.GET_VENDOR_INFOOperationCompleted, userState);
        }
        
        private void OnGET_VENDOR_INFOOperationCompleted(object arg) {
            if ((this.GET_VENDOR_INFOCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GET_VENDOR_INFOCompleted(this, new GET_VENDOR_INFOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
