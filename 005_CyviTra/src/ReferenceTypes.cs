/*
 * Describes the reply of the ABR XML search service for XmlSerializer: a Payload holds a Response,
 * whose single Item is one of four body classes picked by the name of the element under it. Only
 * the business entity body carries fields; it holds repeated elements as arrays of the smaller
 * types below. The completion argument classes hand the Payload of an asynchronous search to its
 * handler through Result, which rethrows the call's error first.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

// The data types of the ABR XML search proxy (CyviTra.ABRSearchService.ABRXMLSearch) that
// ABRXMLSearch.cs, Reference.cs and DbConnector use and that Reference.cs does not hold: the reply
// payload with the members the connector reads, the parameter types of the name searches, and the
// async completion arguments. In the global namespace, beside Reference.cs.

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class Payload {
    public Response response;
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class Response {
    /// <summary>
    /// XmlSerializer chooses the class from the element name, so a businessEntity element yields a
    /// ResponseBusinessEntity and an exception element yields a ResponseException; readers must
    /// type-test Item before casting.
    /// </summary>
    [XmlElement("abnList", typeof(ResponseABNList))]
    [XmlElement("businessEntity", typeof(ResponseBusinessEntity))]
    [XmlElement("exception", typeof(ResponseException))]
    [XmlElement("searchResultsList", typeof(ResponseSearchResultsList))]
    public ResponseBody Item;
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public abstract class ResponseBody {
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class ResponseException : ResponseBody {
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class ResponseABNList : ResponseBody {
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class ResponseSearchResultsList : ResponseBody {
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class ResponseBusinessEntity : ResponseBody {
    /// <summary>
    /// XmlElement on an array makes each repeated ABN element one item, in document order, with no
    /// wrapping element around them.
    /// </summary>
    [XmlElement("ABN")]
    public Identifier[] ABN;

    [XmlElement("entityStatus")]
    public EntityStatus[] entityStatus;

    /// <summary>
    /// One array holds both name kinds: a legalName element becomes an IndividualName and a
    /// mainName element becomes an OrganisationName, so each item has to be tested for its type.
    /// </summary>
    [XmlElement("legalName", typeof(IndividualName))]
    [XmlElement("mainName", typeof(OrganisationName))]
    public object[] Items;

    /// <summary>
    /// With no attribute, the element name is the field name; a single element, not an array.
    /// </summary>
    public EntityType entityType;

    /// <summary>
    /// Trading names reuse OrganisationName, so their text is in organisationName as for mainName.
    /// </summary>
    [XmlElement("mainTradingName")]
    public OrganisationName[] mainTradingName;

    [XmlElement("mainBusinessPhysicalAddress")]
    public Address[] mainBusinessPhysicalAddress;
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class Identifier {
    public string identifierValue;
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class EntityStatus {
    /// <summary>
    /// Fields without attributes map to elements of the same name; an element missing from the
    /// reply leaves its string field null.
    /// </summary>
    public string entityStatusCode;

    /// <summary>
    /// The xs:date type carries no time of day, so the value is read with a zero time part.
    /// </summary>
    [XmlElement(DataType = "date")]
    public DateTime effectiveFrom;

    /// <summary>
    /// DateTime is a value type, so a reply without effectiveTo leaves the field at
    /// default(DateTime), not null.
    /// </summary>
    [XmlElement(DataType = "date")]
    public DateTime effectiveTo;
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class EntityType {
    public string entityDescription;
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class Individual {
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class IndividualName : Individual {
    /// <summary>
    /// A person's name comes in up to three parts; any part absent from the reply stays null.
    /// </summary>
    public string givenName;
    public string otherGivenName;
    public string familyName;
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class Organisation {
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class OrganisationName : Organisation {
    public string organisationName;
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class Address {
    /// <summary>
    /// Only the state code and postcode of an address are mapped; other address elements in the
    /// reply are not read.
    /// </summary>
    public string stateCode;
    public string postcode;
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class ExternalRequestNameSearch {
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class ExternalRequestNameSearchAdvanced {
}

/// <remarks/>
[XmlType(Namespace = "http://abr.business.gov.au/ABRXMLSearch/")]
public class ExternalRequestNameSearchAdvanced2006 {
}

/// <summary>
/// Completion arguments of the asynchronous searches; every search answers a Payload.
/// </summary>
public class PayloadCompletedEventArgs : AsyncCompletedEventArgs {
    /// <summary>
    /// The return values of the completed call; the search result is element 0.
    /// </summary>
    private readonly object[] results;

    /// <summary>
    /// The base class keeps the error, the cancelled flag and the caller's state; only code in this
    /// assembly can build these arguments.
    /// </summary>
    internal PayloadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
        this.results = results;
    }

    public Payload Result {
        get {
            // This throws when the call failed or was cancelled, so a handler never reads a
            // Payload from a failed or cancelled search.
            this.RaiseExceptionIfNecessary();
            return ((Payload)(this.results[0]));
        }
    }
}

/// <summary>
/// Each class adds only a constructor that passes everything to the base class. A handler of any of
/// these searches therefore reads Result as a Payload in the same way.
/// </summary>
public class ABRSearchByABNCompletedEventArgs : PayloadCompletedEventArgs { internal ABRSearchByABNCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class ABRSearchByASICCompletedEventArgs : PayloadCompletedEventArgs { internal ABRSearchByASICCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class ABRSearchByNameCompletedEventArgs : PayloadCompletedEventArgs { internal ABRSearchByNameCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class ABRSearchByNameAdvancedCompletedEventArgs : PayloadCompletedEventArgs { internal ABRSearchByNameAdvancedCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class ABRSearchByNameAdvanced2006CompletedEventArgs : PayloadCompletedEventArgs { internal ABRSearchByNameAdvanced2006CompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class ABRSearchByNameSimpleProtocolCompletedEventArgs : PayloadCompletedEventArgs { internal ABRSearchByNameSimpleProtocolCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class ABRSearchByNameAdvancedSimpleProtocolCompletedEventArgs : PayloadCompletedEventArgs { internal ABRSearchByNameAdvancedSimpleProtocolCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class ABRSearchByNameAdvancedSimpleProtocol2006CompletedEventArgs : PayloadCompletedEventArgs { internal ABRSearchByNameAdvancedSimpleProtocol2006CompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class SearchByABNv200506CompletedEventArgs : PayloadCompletedEventArgs { internal SearchByABNv200506CompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class SearchByASICv200506CompletedEventArgs : PayloadCompletedEventArgs { internal SearchByASICv200506CompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class SearchByPostcodeCompletedEventArgs : PayloadCompletedEventArgs { internal SearchByPostcodeCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class SearchByABNStatusCompletedEventArgs : PayloadCompletedEventArgs { internal SearchByABNStatusCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class SearchByRegistrationEventCompletedEventArgs : PayloadCompletedEventArgs { internal SearchByRegistrationEventCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class SearchByUpdateEventCompletedEventArgs : PayloadCompletedEventArgs { internal SearchByUpdateEventCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class SearchByCharityCompletedEventArgs : PayloadCompletedEventArgs { internal SearchByCharityCompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
public class SearchByABNv200709CompletedEventArgs : PayloadCompletedEventArgs { internal SearchByABNv200709CompletedEventArgs(object[] r, Exception e, bool c, object s) : base(r, e, c, s) { } }
