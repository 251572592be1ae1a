using System.Xml.Serialization;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://abr.business.gov.au/ABRXMLSearch/", IncludeInSchema=false)]
public enum ItemsChoiceType {
    
    /// <remarks/>
    PBIEName,
    
    /// <remarks/>
    dgrFundName,
    
    /// <remarks/>
    legalName,
    
    /// <remarks/>
    mainName,
    
    /// <remarks/>
    mainTradingName,
    
    /// <remarks/>
    otherTradingName,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void ABRSearchByABNCompletedEventHandler(object sender, ABRSearchByABNCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void ABRSearchByASICCompletedEventHandler(object sender, ABRSearchByASICCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void ABRSearchByNameAdvanced2006CompletedEventHandler(object sender, ABRSearchByNameAdvanced2006CompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void ABRSearchByNameAdvancedCompletedEventHandler(object sender, ABRSearchByNameAdvancedCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void ABRSearchByNameAdvancedSimpleProtocol2006CompletedEventHandler(object sender, ABRSearchByNameAdvancedSimpleProtocol2006CompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void ABRSearchByNameAdvancedSimpleProtocolCompletedEventHandler(object sender, ABRSearchByNameAdvancedSimpleProtocolCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void ABRSearchByNameCompletedEventHandler(object sender, ABRSearchByNameCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void ABRSearchByNameSimpleProtocolCompletedEventHandler(object sender, ABRSearchByNameSimpleProtocolCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SearchByABNStatusCompletedEventHandler(object sender, SearchByABNStatusCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SearchByABNv200506CompletedEventHandler(object sender, SearchByABNv200506CompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SearchByABNv200709CompletedEventHandler(object sender, SearchByABNv200709CompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SearchByASICv200506CompletedEventHandler(object sender, SearchByASICv200506CompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SearchByCharityCompletedEventHandler(object sender, SearchByCharityCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SearchByPostcodeCompletedEventHandler(object sender, SearchByPostcodeCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SearchByRegistrationEventCompletedEventHandler(object sender, SearchByRegistrationEventCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
public delegate void SearchByUpdateEventCompletedEventHandler(object sender, SearchByUpdateEventCompletedEventArgs e);
