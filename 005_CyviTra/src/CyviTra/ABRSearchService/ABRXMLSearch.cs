namespace CyviTra.ABRSearchService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    /// <exclude/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ABRXMLSearchSoap", Namespace="http://abr.business.gov.au/ABRXMLSearch/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Individual))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Address))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Organisation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseBody))]
    public class ABRXMLSearch : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ABRSearchByABNOperationCompleted;
        
        private System.Threading.SendOrPostCallback ABRSearchByASICOperationCompleted;
        
        private System.Threading.SendOrPostCallback ABRSearchByNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback ABRSearchByNameAdvancedOperationCompleted;
        
        private System.Threading.SendOrPostCallback ABRSearchByNameAdvanced2006OperationCompleted;
        
        private System.Threading.SendOrPostCallback ABRSearchByNameSimpleProtocolOperationCompleted;
        
        private System.Threading.SendOrPostCallback ABRSearchByNameAdvancedSimpleProtocolOperationCompleted;
        
        private System.Threading.SendOrPostCallback ABRSearchByNameAdvancedSimpleProtocol2006OperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchByABNv200506OperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchByASICv200506OperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchByPostcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchByABNStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchByRegistrationEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchByUpdateEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchByCharityOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchByABNv200709OperationCompleted;
        
        /// <remarks/>
        public ABRXMLSearch() {
            this.Url = "http://abr.business.gov.au/AbrXmlSearch/AbrXmlSearch.asmx";
        }
        
        /// <remarks/>
        public event ABRSearchByABNCompletedEventHandler ABRSearchByABNCompleted;
        
        /// <remarks/>
        public event ABRSearchByASICCompletedEventHandler ABRSearchByASICCompleted;
        
        /// <remarks/>
        public event ABRSearchByNameCompletedEventHandler ABRSearchByNameCompleted;
        
        /// <remarks/>
        public event ABRSearchByNameAdvancedCompletedEventHandler ABRSearchByNameAdvancedCompleted;
        
        /// <remarks/>
        public event ABRSearchByNameAdvanced2006CompletedEventHandler ABRSearchByNameAdvanced2006Completed;
        
        /// <remarks/>
        public event ABRSearchByNameSimpleProtocolCompletedEventHandler ABRSearchByNameSimpleProtocolCompleted;
        
        /// <remarks/>
        public event ABRSearchByNameAdvancedSimpleProtocolCompletedEventHandler ABRSearchByNameAdvancedSimpleProtocolCompleted;
        
        /// <remarks/>
        public event ABRSearchByNameAdvancedSimpleProtocol2006CompletedEventHandler ABRSearchByNameAdvancedSimpleProtocol2006Completed;
        
        /// <remarks/>
        public event SearchByABNv200506CompletedEventHandler SearchByABNv200506Completed;
        
        /// <remarks/>
        public event SearchByASICv200506CompletedEventHandler SearchByASICv200506Completed;
        
        /// <remarks/>
        public event SearchByPostcodeCompletedEventHandler SearchByPostcodeCompleted;
        
        /// <remarks/>
        public event SearchByABNStatusCompletedEventHandler SearchByABNStatusCompleted;
        
        /// <remarks/>
        public event SearchByRegistrationEventCompletedEventHandler SearchByRegistrationEventCompleted;
        
        /// <remarks/>
        public event SearchByUpdateEventCompletedEventHandler SearchByUpdateEventCompleted;
        
        /// <remarks/>
        public event SearchByCharityCompletedEventHandler SearchByCharityCompleted;
        
        /// <remarks/>
        public event SearchByABNv200709CompletedEventHandler SearchByABNv200709Completed;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/ABRSearchByABN", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload ABRSearchByABN(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            object[] results = this.Invoke("ABRSearchByABN", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginABRSearchByABN(string searchString, string includeHistoricalDetails, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ABRSearchByABN", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndABRSearchByABN(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void ABRSearchByABNAsync(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            this.ABRSearchByABNAsync(searchString, includeHistoricalDetails, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void ABRSearchByABNAsync(string searchString, string includeHistoricalDetails, string authenticationGuid, object userState) {
            if ((this.ABRSearchByABNOperationCompleted == null)) {
                this.ABRSearchByABNOperationCompleted = new System.Threading.SendOrPostCallback(this.OnABRSearchByABNOperationCompleted);
            }
            this.InvokeAsync("ABRSearchByABN", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid}, this.ABRSearchByABNOperationCompleted, userState);
        }
        
        private void OnABRSearchByABNOperationCompleted(object arg) {
            if ((this.ABRSearchByABNCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ABRSearchByABNCompleted(this, new ABRSearchByABNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/ABRSearchByASIC", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload ABRSearchByASIC(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            object[] results = this.Invoke("ABRSearchByASIC", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginABRSearchByASIC(string searchString, string includeHistoricalDetails, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ABRSearchByASIC", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndABRSearchByASIC(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void ABRSearchByASICAsync(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            this.ABRSearchByASICAsync(searchString, includeHistoricalDetails, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void ABRSearchByASICAsync(string searchString, string includeHistoricalDetails, string authenticationGuid, object userState) {
            if ((this.ABRSearchByASICOperationCompleted == null)) {
                this.ABRSearchByASICOperationCompleted = new System.Threading.SendOrPostCallback(this.OnABRSearchByASICOperationCompleted);
            }
            this.InvokeAsync("ABRSearchByASIC", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid}, this.ABRSearchByASICOperationCompleted, userState);
        }
        
        private void OnABRSearchByASICOperationCompleted(object arg) {
            if ((this.ABRSearchByASICCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ABRSearchByASICCompleted(this, new ABRSearchByASICCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/ABRSearchByName", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload ABRSearchByName(ExternalRequestNameSearch externalNameSearch, string authenticationGuid) {
            object[] results = this.Invoke("ABRSearchByName", new object[] {
                        externalNameSearch,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginABRSearchByName(ExternalRequestNameSearch externalNameSearch, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ABRSearchByName", new object[] {
                        externalNameSearch,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndABRSearchByName(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void ABRSearchByNameAsync(ExternalRequestNameSearch externalNameSearch, string authenticationGuid) {
            this.ABRSearchByNameAsync(externalNameSearch, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void ABRSearchByNameAsync(ExternalRequestNameSearch externalNameSearch, string authenticationGuid, object userState) {
            if ((this.ABRSearchByNameOperationCompleted == null)) {
                this.ABRSearchByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnABRSearchByNameOperationCompleted);
            }
            this.InvokeAsync("ABRSearchByName", new object[] {
                        externalNameSearch,
                        authenticationGuid}, this.ABRSearchByNameOperationCompleted, userState);
        }
        
        private void OnABRSearchByNameOperationCompleted(object arg) {
            if ((this.ABRSearchByNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ABRSearchByNameCompleted(this, new ABRSearchByNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/ABRSearchByNameAdvanced", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload ABRSearchByNameAdvanced(ExternalRequestNameSearchAdvanced externalNameSearch, string authenticationGuid) {
            object[] results = this.Invoke("ABRSearchByNameAdvanced", new object[] {
                        externalNameSearch,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginABRSearchByNameAdvanced(ExternalRequestNameSearchAdvanced externalNameSearch, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ABRSearchByNameAdvanced", new object[] {
                        externalNameSearch,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndABRSearchByNameAdvanced(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void ABRSearchByNameAdvancedAsync(ExternalRequestNameSearchAdvanced externalNameSearch, string authenticationGuid) {
            this.ABRSearchByNameAdvancedAsync(externalNameSearch, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void ABRSearchByNameAdvancedAsync(ExternalRequestNameSearchAdvanced externalNameSearch, string authenticationGuid, object userState) {
            if ((this.ABRSearchByNameAdvancedOperationCompleted == null)) {
                this.ABRSearchByNameAdvancedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnABRSearchByNameAdvancedOperationCompleted);
            }
            this.InvokeAsync("ABRSearchByNameAdvanced", new object[] {
                        externalNameSearch,
                        authenticationGuid}, this.ABRSearchByNameAdvancedOperationCompleted, userState);
        }
        
        private void OnABRSearchByNameAdvancedOperationCompleted(object arg) {
            if ((this.ABRSearchByNameAdvancedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ABRSearchByNameAdvancedCompleted(this, new ABRSearchByNameAdvancedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/ABRSearchByNameAdvanced2006", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload ABRSearchByNameAdvanced2006(ExternalRequestNameSearchAdvanced2006 externalNameSearch, string authenticationGuid) {
            object[] results = this.Invoke("ABRSearchByNameAdvanced2006", new object[] {
                        externalNameSearch,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginABRSearchByNameAdvanced2006(ExternalRequestNameSearchAdvanced2006 externalNameSearch, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ABRSearchByNameAdvanced2006", new object[] {
                        externalNameSearch,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndABRSearchByNameAdvanced2006(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void ABRSearchByNameAdvanced2006Async(ExternalRequestNameSearchAdvanced2006 externalNameSearch, string authenticationGuid) {
            this.ABRSearchByNameAdvanced2006Async(externalNameSearch, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void ABRSearchByNameAdvanced2006Async(ExternalRequestNameSearchAdvanced2006 externalNameSearch, string authenticationGuid, object userState) {
            if ((this.ABRSearchByNameAdvanced2006OperationCompleted == null)) {
                this.ABRSearchByNameAdvanced2006OperationCompleted = new System.Threading.SendOrPostCallback(this.OnABRSearchByNameAdvanced2006OperationCompleted);
            }
            this.InvokeAsync("ABRSearchByNameAdvanced2006", new object[] {
                        externalNameSearch,
                        authenticationGuid}, this.ABRSearchByNameAdvanced2006OperationCompleted, userState);
        }
        
        private void OnABRSearchByNameAdvanced2006OperationCompleted(object arg) {
            if ((this.ABRSearchByNameAdvanced2006Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ABRSearchByNameAdvanced2006Completed(this, new ABRSearchByNameAdvanced2006CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/ABRSearchByNameSimpleProtocol", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload ABRSearchByNameSimpleProtocol(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid) {
            object[] results = this.Invoke("ABRSearchByNameSimpleProtocol", new object[] {
                        name,
                        postcode,
                        legalName,
                        tradingName,
                        NSW,
                        SA,
                        ACT,
                        VIC,
                        WA,
                        NT,
                        QLD,
                        TAS,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginABRSearchByNameSimpleProtocol(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ABRSearchByNameSimpleProtocol", new object[] {
                        name,
                        postcode,
                        legalName,
                        tradingName,
                        NSW,
                        SA,
                        ACT,
                        VIC,
                        WA,
                        NT,
                        QLD,
                        TAS,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndABRSearchByNameSimpleProtocol(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void ABRSearchByNameSimpleProtocolAsync(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid) {
            this.ABRSearchByNameSimpleProtocolAsync(name, postcode, legalName, tradingName, NSW, SA, ACT, VIC, WA, NT, QLD, TAS, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void ABRSearchByNameSimpleProtocolAsync(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, object userState) {
            if ((this.ABRSearchByNameSimpleProtocolOperationCompleted == null)) {
                this.ABRSearchByNameSimpleProtocolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnABRSearchByNameSimpleProtocolOperationCompleted);
            }
            this.InvokeAsync("ABRSearchByNameSimpleProtocol", new object[] {
                        name,
                        postcode,
                        legalName,
                        tradingName,
                        NSW,
                        SA,
                        ACT,
                        VIC,
                        WA,
                        NT,
                        QLD,
                        TAS,
                        authenticationGuid}, this.ABRSearchByNameSimpleProtocolOperationCompleted, userState);
        }
        
        private void OnABRSearchByNameSimpleProtocolOperationCompleted(object arg) {
            if ((this.ABRSearchByNameSimpleProtocolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ABRSearchByNameSimpleProtocolCompleted(this, new ABRSearchByNameSimpleProtocolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/ABRSearchByNameAdvancedSimpleProtocol", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload ABRSearchByNameAdvancedSimpleProtocol(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, string searchWidth, string minimumScore) {
            object[] results = this.Invoke("ABRSearchByNameAdvancedSimpleProtocol", new object[] {
                        name,
                        postcode,
                        legalName,
                        tradingName,
                        NSW,
                        SA,
                        ACT,
                        VIC,
                        WA,
                        NT,
                        QLD,
                        TAS,
                        authenticationGuid,
                        searchWidth,
                        minimumScore});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginABRSearchByNameAdvancedSimpleProtocol(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, string searchWidth, string minimumScore, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ABRSearchByNameAdvancedSimpleProtocol", new object[] {
                        name,
                        postcode,
                        legalName,
                        tradingName,
                        NSW,
                        SA,
                        ACT,
                        VIC,
                        WA,
                        NT,
                        QLD,
                        TAS,
                        authenticationGuid,
                        searchWidth,
                        minimumScore}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndABRSearchByNameAdvancedSimpleProtocol(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void ABRSearchByNameAdvancedSimpleProtocolAsync(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, string searchWidth, string minimumScore) {
            this.ABRSearchByNameAdvancedSimpleProtocolAsync(name, postcode, legalName, tradingName, NSW, SA, ACT, VIC, WA, NT, QLD, TAS, authenticationGuid, searchWidth, minimumScore, null);
        }
        
        /// <remarks/>
        public void ABRSearchByNameAdvancedSimpleProtocolAsync(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, string searchWidth, string minimumScore, object userState) {
            if ((this.ABRSearchByNameAdvancedSimpleProtocolOperationCompleted == null)) {
                this.ABRSearchByNameAdvancedSimpleProtocolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnABRSearchByNameAdvancedSimpleProtocolOperationCompleted);
            }
            this.InvokeAsync("ABRSearchByNameAdvancedSimpleProtocol", new object[] {
                        name,
                        postcode,
                        legalName,
                        tradingName,
                        NSW,
                        SA,
                        ACT,
                        VIC,
                        WA,
                        NT,
                        QLD,
                        TAS,
                        authenticationGuid,
                        searchWidth,
                        minimumScore}, this.ABRSearchByNameAdvancedSimpleProtocolOperationCompleted, userState);
        }
        
        private void OnABRSearchByNameAdvancedSimpleProtocolOperationCompleted(object arg) {
            if ((this.ABRSearchByNameAdvancedSimpleProtocolCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ABRSearchByNameAdvancedSimpleProtocolCompleted(this, new ABRSearchByNameAdvancedSimpleProtocolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/ABRSearchByNameAdvancedSimpleProtocol2006", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload ABRSearchByNameAdvancedSimpleProtocol2006(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, string searchWidth, string minimumScore, string maxSearchResults) {
            object[] results = this.Invoke("ABRSearchByNameAdvancedSimpleProtocol2006", new object[] {
                        name,
                        postcode,
                        legalName,
                        tradingName,
                        NSW,
                        SA,
                        ACT,
                        VIC,
                        WA,
                        NT,
                        QLD,
                        TAS,
                        authenticationGuid,
                        searchWidth,
                        minimumScore,
                        maxSearchResults});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginABRSearchByNameAdvancedSimpleProtocol2006(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, string searchWidth, string minimumScore, string maxSearchResults, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ABRSearchByNameAdvancedSimpleProtocol2006", new object[] {
                        name,
                        postcode,
                        legalName,
                        tradingName,
                        NSW,
                        SA,
                        ACT,
                        VIC,
                        WA,
                        NT,
                        QLD,
                        TAS,
                        authenticationGuid,
                        searchWidth,
                        minimumScore,
                        maxSearchResults}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndABRSearchByNameAdvancedSimpleProtocol2006(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void ABRSearchByNameAdvancedSimpleProtocol2006Async(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, string searchWidth, string minimumScore, string maxSearchResults) {
            this.ABRSearchByNameAdvancedSimpleProtocol2006Async(name, postcode, legalName, tradingName, NSW, SA, ACT, VIC, WA, NT, QLD, TAS, authenticationGuid, searchWidth, minimumScore, maxSearchResults, null);
        }
        
        /// <remarks/>
        public void ABRSearchByNameAdvancedSimpleProtocol2006Async(string name, string postcode, string legalName, string tradingName, string NSW, string SA, string ACT, string VIC, string WA, string NT, string QLD, string TAS, string authenticationGuid, string searchWidth, string minimumScore, string maxSearchResults, object userState) {
            if ((this.ABRSearchByNameAdvancedSimpleProtocol2006OperationCompleted == null)) {
                this.ABRSearchByNameAdvancedSimpleProtocol2006OperationCompleted = new System.Threading.SendOrPostCallback(this.OnABRSearchByNameAdvancedSimpleProtocol2006OperationCompleted);
            }
            this.InvokeAsync("ABRSearchByNameAdvancedSimpleProtocol2006", new object[] {
                        name,
                        postcode,
                        legalName,
                        tradingName,
                        NSW,
                        SA,
                        ACT,
                        VIC,
                        WA,
                        NT,
                        QLD,
                        TAS,
                        authenticationGuid,
                        searchWidth,
                        minimumScore,
                        maxSearchResults}, this.ABRSearchByNameAdvancedSimpleProtocol2006OperationCompleted, userState);
        }
        
        private void OnABRSearchByNameAdvancedSimpleProtocol2006OperationCompleted(object arg) {
            if ((this.ABRSearchByNameAdvancedSimpleProtocol2006Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ABRSearchByNameAdvancedSimpleProtocol2006Completed(this, new ABRSearchByNameAdvancedSimpleProtocol2006CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/SearchByABNv200506", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload SearchByABNv200506(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            object[] results = this.Invoke("SearchByABNv200506", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchByABNv200506(string searchString, string includeHistoricalDetails, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchByABNv200506", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndSearchByABNv200506(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void SearchByABNv200506Async(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            this.SearchByABNv200506Async(searchString, includeHistoricalDetails, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void SearchByABNv200506Async(string searchString, string includeHistoricalDetails, string authenticationGuid, object userState) {
            if ((this.SearchByABNv200506OperationCompleted == null)) {
                this.SearchByABNv200506OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchByABNv200506OperationCompleted);
            }
            this.InvokeAsync("SearchByABNv200506", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid}, this.SearchByABNv200506OperationCompleted, userState);
        }
        
        private void OnSearchByABNv200506OperationCompleted(object arg) {
            if ((this.SearchByABNv200506Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchByABNv200506Completed(this, new SearchByABNv200506CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/SearchByASICv200506", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload SearchByASICv200506(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            object[] results = this.Invoke("SearchByASICv200506", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchByASICv200506(string searchString, string includeHistoricalDetails, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchByASICv200506", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndSearchByASICv200506(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void SearchByASICv200506Async(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            this.SearchByASICv200506Async(searchString, includeHistoricalDetails, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void SearchByASICv200506Async(string searchString, string includeHistoricalDetails, string authenticationGuid, object userState) {
            if ((this.SearchByASICv200506OperationCompleted == null)) {
                this.SearchByASICv200506OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchByASICv200506OperationCompleted);
            }
            this.InvokeAsync("SearchByASICv200506", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid}, this.SearchByASICv200506OperationCompleted, userState);
        }
        
        private void OnSearchByASICv200506OperationCompleted(object arg) {
            if ((this.SearchByASICv200506Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchByASICv200506Completed(this, new SearchByASICv200506CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/SearchByPostcode", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload SearchByPostcode(string postcode, string authenticationGuid) {
            object[] results = this.Invoke("SearchByPostcode", new object[] {
                        postcode,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchByPostcode(string postcode, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchByPostcode", new object[] {
                        postcode,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndSearchByPostcode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void SearchByPostcodeAsync(string postcode, string authenticationGuid) {
            this.SearchByPostcodeAsync(postcode, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void SearchByPostcodeAsync(string postcode, string authenticationGuid, object userState) {
            if ((this.SearchByPostcodeOperationCompleted == null)) {
                this.SearchByPostcodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchByPostcodeOperationCompleted);
            }
            this.InvokeAsync("SearchByPostcode", new object[] {
                        postcode,
                        authenticationGuid}, this.SearchByPostcodeOperationCompleted, userState);
        }
        
        private void OnSearchByPostcodeOperationCompleted(object arg) {
            if ((this.SearchByPostcodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchByPostcodeCompleted(this, new SearchByPostcodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/SearchByABNStatus", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload SearchByABNStatus(string postcode, string activeABNsOnly, string currentGSTRegistrationOnly, string entityTypeCode, string authenticationGuid) {
            object[] results = this.Invoke("SearchByABNStatus", new object[] {
                        postcode,
                        activeABNsOnly,
                        currentGSTRegistrationOnly,
                        entityTypeCode,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchByABNStatus(string postcode, string activeABNsOnly, string currentGSTRegistrationOnly, string entityTypeCode, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchByABNStatus", new object[] {
                        postcode,
                        activeABNsOnly,
                        currentGSTRegistrationOnly,
                        entityTypeCode,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndSearchByABNStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void SearchByABNStatusAsync(string postcode, string activeABNsOnly, string currentGSTRegistrationOnly, string entityTypeCode, string authenticationGuid) {
            this.SearchByABNStatusAsync(postcode, activeABNsOnly, currentGSTRegistrationOnly, entityTypeCode, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void SearchByABNStatusAsync(string postcode, string activeABNsOnly, string currentGSTRegistrationOnly, string entityTypeCode, string authenticationGuid, object userState) {
            if ((this.SearchByABNStatusOperationCompleted == null)) {
                this.SearchByABNStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchByABNStatusOperationCompleted);
            }
            this.InvokeAsync("SearchByABNStatus", new object[] {
                        postcode,
                        activeABNsOnly,
                        currentGSTRegistrationOnly,
                        entityTypeCode,
                        authenticationGuid}, this.SearchByABNStatusOperationCompleted, userState);
        }
        
        private void OnSearchByABNStatusOperationCompleted(object arg) {
            if ((this.SearchByABNStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchByABNStatusCompleted(this, new SearchByABNStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/SearchByRegistrationEvent", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload SearchByRegistrationEvent(string postcode, string state, string entityTypeCode, string month, string year, string authenticationGuid) {
            object[] results = this.Invoke("SearchByRegistrationEvent", new object[] {
                        postcode,
                        state,
                        entityTypeCode,
                        month,
                        year,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchByRegistrationEvent(string postcode, string state, string entityTypeCode, string month, string year, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchByRegistrationEvent", new object[] {
                        postcode,
                        state,
                        entityTypeCode,
                        month,
                        year,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndSearchByRegistrationEvent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void SearchByRegistrationEventAsync(string postcode, string state, string entityTypeCode, string month, string year, string authenticationGuid) {
            this.SearchByRegistrationEventAsync(postcode, state, entityTypeCode, month, year, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void SearchByRegistrationEventAsync(string postcode, string state, string entityTypeCode, string month, string year, string authenticationGuid, object userState) {
            if ((this.SearchByRegistrationEventOperationCompleted == null)) {
                this.SearchByRegistrationEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchByRegistrationEventOperationCompleted);
            }
            this.InvokeAsync("SearchByRegistrationEvent", new object[] {
                        postcode,
                        state,
                        entityTypeCode,
                        month,
                        year,
                        authenticationGuid}, this.SearchByRegistrationEventOperationCompleted, userState);
        }
        
        private void OnSearchByRegistrationEventOperationCompleted(object arg) {
            if ((this.SearchByRegistrationEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchByRegistrationEventCompleted(this, new SearchByRegistrationEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/SearchByUpdateEvent", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload SearchByUpdateEvent(string postcode, string state, string entityTypeCode, string updatedate, string authenticationGuid) {
            object[] results = this.Invoke("SearchByUpdateEvent", new object[] {
                        postcode,
                        state,
                        entityTypeCode,
                        updatedate,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchByUpdateEvent(string postcode, string state, string entityTypeCode, string updatedate, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchByUpdateEvent", new object[] {
                        postcode,
                        state,
                        entityTypeCode,
                        updatedate,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndSearchByUpdateEvent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void SearchByUpdateEventAsync(string postcode, string state, string entityTypeCode, string updatedate, string authenticationGuid) {
            this.SearchByUpdateEventAsync(postcode, state, entityTypeCode, updatedate, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void SearchByUpdateEventAsync(string postcode, string state, string entityTypeCode, string updatedate, string authenticationGuid, object userState) {
            if ((this.SearchByUpdateEventOperationCompleted == null)) {
                this.SearchByUpdateEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchByUpdateEventOperationCompleted);
            }
            this.InvokeAsync("SearchByUpdateEvent", new object[] {
                        postcode,
                        state,
                        entityTypeCode,
                        updatedate,
                        authenticationGuid}, this.SearchByUpdateEventOperationCompleted, userState);
        }
        
        private void OnSearchByUpdateEventOperationCompleted(object arg) {
            if ((this.SearchByUpdateEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchByUpdateEventCompleted(this, new SearchByUpdateEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/SearchByCharity", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload SearchByCharity(string postcode, string state, string charityTypeCode, string concessionTypeCode, string authenticationGuid) {
            object[] results = this.Invoke("SearchByCharity", new object[] {
                        postcode,
                        state,
                        charityTypeCode,
                        concessionTypeCode,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchByCharity(string postcode, string state, string charityTypeCode, string concessionTypeCode, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchByCharity", new object[] {
                        postcode,
                        state,
                        charityTypeCode,
                        concessionTypeCode,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndSearchByCharity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void SearchByCharityAsync(string postcode, string state, string charityTypeCode, string concessionTypeCode, string authenticationGuid) {
            this.SearchByCharityAsync(postcode, state, charityTypeCode, concessionTypeCode, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void SearchByCharityAsync(string postcode, string state, string charityTypeCode, string concessionTypeCode, string authenticationGuid, object userState) {
            if ((this.SearchByCharityOperationCompleted == null)) {
                this.SearchByCharityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchByCharityOperationCompleted);
            }
            this.InvokeAsync("SearchByCharity", new object[] {
                        postcode,
                        state,
                        charityTypeCode,
                        concessionTypeCode,
                        authenticationGuid}, this.SearchByCharityOperationCompleted, userState);
        }
        
        private void OnSearchByCharityOperationCompleted(object arg) {
            if ((this.SearchByCharityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchByCharityCompleted(this, new SearchByCharityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://abr.business.gov.au/ABRXMLSearch/SearchByABNv200709", RequestNamespace="http://abr.business.gov.au/ABRXMLSearch/", ResponseNamespace="http://abr.business.gov.au/ABRXMLSearch/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ABRPayloadSearchResults", IsNullable=true)]
        public Payload SearchByABNv200709(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            object[] results = this.Invoke("SearchByABNv200709", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid});
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSearchByABNv200709(string searchString, string includeHistoricalDetails, string authenticationGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchByABNv200709", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid}, callback, asyncState);
        }
        
        /// <remarks/>
        public Payload EndSearchByABNv200709(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Payload)(results[0]));
        }
        
        /// <remarks/>
        public void SearchByABNv200709Async(string searchString, string includeHistoricalDetails, string authenticationGuid) {
            this.SearchByABNv200709Async(searchString, includeHistoricalDetails, authenticationGuid, null);
        }
        
        /// <remarks/>
        public void SearchByABNv200709Async(string searchString, string includeHistoricalDetails, string authenticationGuid, object userState) {
            if ((this.SearchByABNv200709OperationCompleted == null)) {
                this.SearchByABNv200709OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchByABNv200709OperationCompleted);
            }
            this.InvokeAsync("SearchByABNv200709", new object[] {
                        searchString,
                        includeHistoricalDetails,
                        authenticationGuid}, this.SearchByABNv200709OperationCompleted, userState);
        }
        
        private void OnSearchByABNv200709OperationCompleted(object arg) {
            if ((this.SearchByABNv200709Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchByABNv200709Completed(this, new SearchByABNv200709CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
