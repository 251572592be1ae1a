/*
 * Defines the plain data shapes exchanged with the registered-letter service: letters with their
 * links, categories, fields and postal address, mappings between external and service ids, and
 * batches of changes. The attributes affect only XML output, renaming elements and list items.
 * Every list is created in its owner's constructor, so callers can add to a new object's lists at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jaltavio.Norvabex.ClientSDK.RegisteredLetters
{
    public class Field
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class Link
    {
        public string Href { get; set; }

        public string Rel { get; set; }
    }

    public class Mapping
    {
        public string ExternalId { get; set; }

        public string Id { get; set; }
    }

    public class RegisteredLetter
    {
        public RegisteredLetter()
        {
            this.Links = new List<Link>();
            this.Categories = new List<string>();
            this.Fields = new List<Field>();
        }

        public string Id { get; set; }

        /// <summary>
        /// In XML this property is written as ExtID; Json.NET ignores the Xml attributes, so JSON
        /// keeps the name ExternalId.
        /// </summary>
        [XmlElement("ExtID")]
        public string ExternalId { get; set; }

        /// <summary>
        /// Each link appears as a RelatedLink element inside a Links wrapper element; Categories
        /// and Fields follow the same pattern.
        /// </summary>
        [XmlArrayItem("RelatedLink")]
        public List<Link> Links { get; set; }

        [XmlArrayItem("Category")]
        public List<string> Categories { get; set; }

        [XmlArrayItem("Field")]
        public List<Field> Fields {get;set;}

        /// <summary>
        /// XML names this element StatusCode, while JSON keeps Status.
        /// </summary>
        [XmlElement("StatusCode")]
        public string Status { get; set; }

        public string Number { get; set; }

        /// <summary>
        /// Nullable so a letter without a post date can be represented; XML writes it as PostDate.
        /// </summary>
        [XmlElement("PostDate")]
        public DateTime? DateTime { get; set; }

        public string Sender { get; set; }

        public string Receiver { get; set; }

        public string FileName { get; set; }

        public string DeliveryCompany { get; set; }

        public bool ReceiveNotification { get; set; }

        public string Insurance { get; set; }

        #region ReceiverPostalAddress
        /// <summary>
        /// The attribute keeps the element name equal to the property name; the surrounding region
        /// holds only this property.
        /// </summary>
        [XmlElement(ElementName = "ReceiverPostalAddress")]
        public PostalAddress ReceiverPostalAddress { get; set; }
        #endregion       
    }

    public class PostalAddress
    {
        public string Unformatted { get; set; }
        public string Label { get; set; }
        public string Building { get; set; }
        public string Street { get; set; }
        public string PostalCode { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
    }

    /// <summary>
    /// Batch as received from the service: Id identifies it and Count is carried as sent, not
    /// computed from the three lists.
    /// </summary>
    public class RegisteredLetterBatch
    {
        public RegisteredLetterBatch()
        {
            this.Added = new List<RegisteredLetter>();
            this.Changed = new List<RegisteredLetter>();
            this.Removed = new List<string>();
        }

        public Guid Id { get; set; }

        public int Count { get; set; }

        [XmlArrayItem("RegisteredLetter")]
        public List<RegisteredLetter> Added { get; set; }

        [XmlArrayItem("RegisteredLetter")]
        public List<RegisteredLetter> Changed { get; set; }

        [XmlArrayItem("RegisteredLetterId")]
        public List<string> Removed { get; set; }
    }

    /// <summary>
    /// Outgoing batch in which additions and edits share one list and removals are sent as letter
    /// ids.
    /// </summary>
    public class RegisteredLetterChangeBatch
    {
        public RegisteredLetterChangeBatch()
        {
            this.ChangedOrAdded = new List<RegisteredLetter>();
            this.Removed = new List<string>();
        }

        [XmlArrayItem("RegisteredLetter")]
        public List<RegisteredLetter> ChangedOrAdded { get; set; }

        [XmlArrayItem("RegisteredLetterId")]
        public List<string> Removed { get; set; }
    }
}
