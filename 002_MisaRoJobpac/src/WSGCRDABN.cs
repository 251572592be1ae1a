using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.ComponentModel;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="WSGCRDABNSoap11Binding", Namespace="http://wsgcrdabn.wsbeans.iseries")]
public class WSGCRDABN : System.Web.Services.Protocols.SoapHttpClientProtocol {

    private System.Threading.SendOrPostCallback getcreditorOperationCompleted;

    private System.Threading.SendOrPostCallback getcreditor_XMLOperationCompleted;

    /// <remarks/>
    public WSGCRDABN() {
        this.Url = "http://erp-host.example:10010/web/services/WSGCRDABN.WSGCRDABNHttpSoap11Endpoint/";
    }

    /// <remarks/>
    public event getcreditorCompletedEventHandler getcreditorCompleted;

    /// <remarks/>
    public event getcreditor_XMLCompletedEventHandler getcreditor_XMLCompleted;

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getcreditor", RequestNamespace="http://wsgcrdabn.wsbeans.iseries/xsd", ResponseNamespace="http://wsgcrdabn.wsbeans.iseries/xsd", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("return")]
    public GETCREDITORResult getcreditor(GETCREDITORInput args0) {
        object[] results = this.Invoke("getcreditor", new object[] {
                    args0});
        return ((GETCREDITORResult)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult Begingetcreditor(GETCREDITORInput args0, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("getcreditor", new object[] {
                    args0}, callback, asyncState);
    }
    
    /// <remarks/>
    public GETCREDITORResult Endgetcreditor(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((GETCREDITORResult)(results[0]));
    }
    
    /// <remarks/>
    public void getcreditorAsync(GETCREDITORInput args0) {
        this.getcreditorAsync(args0, null);
    }
    
    /// <remarks/>
    public void getcreditorAsync(GETCREDITORInput args0, object userState) {
        if ((this.getcreditorOperationCompleted == null)) {
            this.getcreditorOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetcreditorOperationCompleted);
        }
        this.InvokeAsync("getcreditor", new object[] {
                    args0}, this.getcreditorOperationCompleted, userState);
    }
    
    private void OngetcreditorOperationCompleted(object arg) {
        if ((this.getcreditorCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getcreditorCompleted(this, new getcreditorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:getcreditor_XML", RequestNamespace="http://wsgcrdabn.wsbeans.iseries/xsd", ResponseNamespace="http://wsgcrdabn.wsbeans.iseries/xsd", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("return")]
    public string getcreditor_XML(GETCREDITORInput args0) {
        object[] results = this.Invoke("getcreditor_XML", new object[] {
                    args0});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult Begingetcreditor_XML(GETCREDITORInput args0, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("getcreditor_XML", new object[] {
                    args0}, callback, asyncState);
    }
    
    /// <remarks/>
    public string Endgetcreditor_XML(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    public void getcreditor_XMLAsync(GETCREDITORInput args0) {
        this.getcreditor_XMLAsync(args0, null);
    }
    
    /// <remarks/>
    public void getcreditor_XMLAsync(GETCREDITORInput args0, object userState) {
        if ((this.getcreditor_XMLOperationCompleted == null)) {
            this.getcreditor_XMLOperationCompleted = new System.Threading.SendOrPostCallback(this.Ongetcreditor_XMLOperationCompleted);
        }
        this.InvokeAsync("getcreditor_XML", new object[] {
                    args0}, this.getcreditor_XMLOperationCompleted, userState);
    }
    
    private void Ongetcreditor_XMLOperationCompleted(object arg) {
        if ((this.getcreditor_XMLCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.getcreditor_XMLCompleted(this, new getcreditor_XMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wsgcrdabn.wsbeans.iseries/xsd")]
public class GETCREDITORInput {
    
    private string cLIENTCODEField;
    
    private decimal cREDABNField;
    
    private string dATABASEField;
    
    private string pASSWORDField;
    
    private string uSERField;
    
    /// <remarks/>
    public string CLIENTCODE {
        get {
            return this.cLIENTCODEField;
        }
        set {
            this.cLIENTCODEField = value;
        }
    }
    
    /// <remarks/>
    public decimal CREDABN {
        get {
            return this.cREDABNField;
        }
        set {
            this.cREDABNField = value;
        }
    }
    
    /// <remarks/>
    public string DATABASE {
        get {
            return this.dATABASEField;
        }
        set {
            this.dATABASEField = value;
        }
    }
    
    /// <remarks/>
    public string PASSWORD {
        get {
            return this.pASSWORDField;
        }
        set {
            this.pASSWORDField = value;
        }
    }
    
    /// <remarks/>
    public string USER {
        get {
            return this.uSERField;
        }
        set {
            this.uSERField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wsgcrdabn.wsbeans.iseries/xsd")]
public class CRED {
    
    private string cCODEField;
    
    private string cNAMEField;
    
    private string cTAXCODEField;

    private decimal cWKIDField;

    /// <remarks/>
    public string CCODE {
        get {
            return this.cCODEField;
        }
        set {
            this.cCODEField = value;
        }
    }
    
    /// <remarks/>
    public string CNAME {
        get {
            return this.cNAMEField;
        }
        set {
            this.cNAMEField = value;
        }
    }
    
    /// <remarks/>
    public string CTAXCODE {
        get {
            return this.cTAXCODEField;
        }
        set {
            this.cTAXCODEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("CWKID")]
    public decimal WkId {
        get {
            return this.cWKIDField;
        }
        set {
            this.cWKIDField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://wsgcrdabn.wsbeans.iseries/xsd")]
public class GETCREDITORResult {
    
    private int cREDCOUNTField;
    
    private CRED[] cREDITORField;
    
    private string eRRORField;
    
    /// <remarks/>
    public int CREDCOUNT {
        get {
            return this.cREDCOUNTField;
        }
        set {
            this.cREDCOUNTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("CREDITOR")]
    public CRED[] CREDITOR {
        get {
            return this.cREDITORField;
        }
        set {
            this.cREDITORField = value;
        }
    }
    
    /// <remarks/>
    public string ERROR {
        get {
            return this.eRRORField;
        }
        set {
            this.eRRORField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void getcreditorCompletedEventHandler(object sender, getcreditorCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class getcreditorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal getcreditorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public GETCREDITORResult Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((GETCREDITORResult)(this.results[0]));
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void getcreditor_XMLCompletedEventHandler(object sender, getcreditor_XMLCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class getcreditor_XMLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal getcreditor_XMLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public string Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((string)(this.results[0]));
        }
    }
}
