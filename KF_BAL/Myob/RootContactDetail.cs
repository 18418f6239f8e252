/*
 * Maps one contact record from JSON onto RootContactDetail with Newtonsoft.Json. Almost every
 * field in the JSON is an object holding a single "value", so each field gets its own small
 * wrapper class here. RootContactDetail links the wrappers together by property name. Wrappers
 * with no members still let their key bind, but with default Newtonsoft settings nothing inside
 * them is kept. Phone1 and Custom are declared in the order files of this namespace and are reused
 * here.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace KF_BAL.Myob
{
    /// <summary>
    /// Declares no members, so nothing binds to it if JSON is read into this type.
    /// </summary>
    internal class RootContact
    {
    }

    public class Active
    {
        public bool value { get; set; }
    }

    /// <summary>
    /// An empty wrapper: with default Newtonsoft settings the properties inside the matching JSON
    /// object are skipped, so after reading, the field is either an empty instance or null.
    /// </summary>
    public class AddressIsSameAsInAccount
    {
    }

    public class Attention
    {
        public string value { get; set; }
    }

    public class BusinessAccount
    {
        public string value { get; set; }
    }

    public class CompanyName
    {
        public string value { get; set; }
    }

    public class ContactClass
    {
    }

    public class ContactMethod
    {
        public string value { get; set; }
    }

    public class DateOfBirth
    {
    }

    public class DisplayName
    {
        public string value { get; set; }
    }

    public class DoNotCall
    {
        public bool value { get; set; }
    }

    public class DoNotEmail
    {
        public bool value { get; set; }
    }

    public class DoNotFax
    {
        public bool value { get; set; }
    }

    public class DoNotMail
    {
        public bool value { get; set; }
    }

    public class DuplicateFound
    {
        public bool value { get; set; }
    }

    public class Email
    {
        public string value { get; set; }
    }

    public class Fax
    {
    }

    public class FaxType
    {
        public string value { get; set; }
    }

    public class FirstName
    {
        public string value { get; set; }
    }

    public class Gender
    {
    }

    public class Image
    {
    }

    public class JobTitle
    {
    }

    public class LanguageOrLocale
    {
    }

    public class LastIncomingActivity
    {
    }

    /// <summary>
    /// Because value is a DateTime, Newtonsoft parses the date text while reading, and text that is
    /// not a date makes the read fail. A wrapper without a value leaves DateTime.MinValue.
    /// </summary>
    public class LastModifiedDateTime
    {
        public DateTime value { get; set; }
    }

    public class LastName
    {
        public string value { get; set; }
    }

    public class LastOutgoingActivity
    {
    }

    /// <summary>
    /// Holds the record's link entries; self is read from the "self" key.
    /// </summary>
    public class Links
    {
        public string self { get; set; }

        /// <summary>
        /// The JSON key "files:put" contains a colon, which a C# identifier cannot, so JsonProperty
        /// binds it to filesput. Renaming the property is harmless, but changing the attribute
        /// string stops it binding.
        /// </summary>
        [JsonProperty("files:put")]
        public string filesput { get; set; }
    }

    public class MaritalStatus
    {
    }

    public class MiddleName
    {
    }

    public class NoMarketing
    {
        public bool value { get; set; }
    }

    public class NoMassMail
    {
        public bool value { get; set; }
    }

    public class Owner
    {
    }

    public class OwnerEmployeeName
    {
    }

    public class ParentAccount
    {
    }

    public class Phone1Type
    {
        public string value { get; set; }
    }

    public class Phone2
    {
        public string value { get; set; }
    }

    public class Phone2Type
    {
        public string value { get; set; }
    }

    public class Phone3
    {
    }

    public class Phone3Type
    {
        public string value { get; set; }
    }

    public class Reason
    {
    }

    /// <summary>
    /// Properties bind to JSON keys by the property name, not by the wrapper's type name, so
    /// renaming a wrapper class is harmless but renaming a property changes which key is read. A
    /// wrapper whose key is missing stays null, so read X.value only after checking X. A wrapper
    /// present without a value gives the type default: false, 0, null or DateTime.MinValue.
    /// </summary>
    public class RootContactDetail
    {
        public string id { get; set; }
        public int rowNumber { get; set; }
        /// <summary>
        /// Here note is plain text, whereas the order models use a Note wrapper or object for the
        /// same key.
        /// </summary>
        public string note { get; set; }
        public Active Active { get; set; }
        public AddressIsSameAsInAccount AddressIsSameAsInAccount { get; set; }
        public Attention Attention { get; set; }
        public BusinessAccount BusinessAccount { get; set; }
        public CompanyName CompanyName { get; set; }
        public ContactClass ContactClass { get; set; }
        public ContactID ContactID { get; set; }
        public ContactMethod ContactMethod { get; set; }
        public DateOfBirth DateOfBirth { get; set; }
        public DisplayName DisplayName { get; set; }
        public DoNotCall DoNotCall { get; set; }
        public DoNotEmail DoNotEmail { get; set; }
        public DoNotFax DoNotFax { get; set; }
        public DoNotMail DoNotMail { get; set; }
        public DuplicateFound DuplicateFound { get; set; }
        public Email Email { get; set; }
        public Fax Fax { get; set; }
        public FaxType FaxType { get; set; }
        public FirstName FirstName { get; set; }
        public Gender Gender { get; set; }
        public Image Image { get; set; }
        public JobTitle JobTitle { get; set; }
        public LanguageOrLocale LanguageOrLocale { get; set; }
        public LastIncomingActivity LastIncomingActivity { get; set; }
        public LastModifiedDateTime LastModifiedDateTime { get; set; }
        public LastName LastName { get; set; }
        public LastOutgoingActivity LastOutgoingActivity { get; set; }
        public MaritalStatus MaritalStatus { get; set; }
        public MiddleName MiddleName { get; set; }
        public NoMarketing NoMarketing { get; set; }
        public NoMassMail NoMassMail { get; set; }
        public Owner Owner { get; set; }
        public OwnerEmployeeName OwnerEmployeeName { get; set; }
        public ParentAccount ParentAccount { get; set; }
        /// <summary>
        /// Phone1 is declared with the order model, so changing it also changes ShipToContact.
        /// </summary>
        public Phone1 Phone1 { get; set; }
        public Phone1Type Phone1Type { get; set; }
        public Phone2 Phone2 { get; set; }
        public Phone2Type Phone2Type { get; set; }
        public Phone3 Phone3 { get; set; }
        public Phone3Type Phone3Type { get; set; }
        public Reason Reason { get; set; }
        public Source Source { get; set; }
        public SourceCampaign SourceCampaign { get; set; }
        public SpouseOrPartnerName SpouseOrPartnerName { get; set; }
        public Status Status { get; set; }
        public Title Title { get; set; }
        public Type Type { get; set; }
        public WebSite WebSite { get; set; }
        public Workgroup Workgroup { get; set; }
        public WorkgroupDescription WorkgroupDescription { get; set; }
        /// <summary>
        /// Bound from the lowercase "custom" key into Custom, whose only member is Transactions, so
        /// other custom groups are not kept.
        /// </summary>
        public Custom custom { get; set; }
        /// <summary>
        /// The leading underscore is part of the JSON key "_links", which is matched through this
        /// property name.
        /// </summary>
        public Links _links { get; set; }
        /// <summary>
        /// The element type is object, so Newtonsoft stores JSON objects as JObject and primitive
        /// values as plain .NET values; callers must check each element's runtime type.
        /// </summary>
        public List<object> files { get; set; }
    }

    public class Source
    {
    }

    public class SourceCampaign
    {
    }

    public class SpouseOrPartnerName
    {
    }

    public class Title
    {
    }

    public class Type
    {
        public string value { get; set; }
    }

    public class WebSite
    {
    }

    public class Workgroup
    {
    }

    public class WorkgroupDescription
    {
    }
}
