/*
 * Carries a sales inquiry's header fields and its item lines as plain strings, with no parsing or
 * checks. Both classes are marked serializable, so runtime serializers can persist their
 * instances.
 */
using System;

[Serializable]
public class Web_SalesInquiryModel
{
    public string CustomerCode { get; set; }
    public string Series { get; set; }
    public string DocNo { get; set; }
    public string DocDate { get; set; }
    public string Currency { get; set; }
    public string ContactPerson { get; set; }
    public string SalesExecutive { get; set; }
    public string Reference { get; set; }
    public string Sourceinquiry { get; set; }
    public string Remarks { get; set; }
    public string DocumentStatus { get; set; }
}

[Serializable]
public class Web_SalesInquiryModelItem
{
    public string SalesItemCodeName { get; set; }
    public string SalesItemCode { get; set; }
    public string SalesItemName { get; set; }
    public string key { get; set; }
    public string pk { get; set; }
    public string reference { get; set; }
    /// <summary>
    /// Quantity is kept as text, so it must be parsed into a number outside this class.
    /// </summary>
    public string Quantity { get; set; }
    public string UOM { get; set; }
    public string Action { get; set; }
    public string Remarks { get; set; }
}
