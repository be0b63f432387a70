/*
 * Carries a sales quotation's header and item lines as unparsed strings, and both classes are
 * marked serializable. The header's properties match the quotation edit page's text boxes and
 * drop-downs one to one, for example customer, series, valid-upto date and net value.
 */
using System;

[Serializable]
public class Web_SalesQuotationModel
{
    public string Customer { get; set; }
    public string CustomerCode { get; set; }
    public string Series { get; set; }
    public string DocNo { get; set; }
    public string DocDate { get; set; }
    public string Currency { get; set; }
    public string ContactPerson { get; set; }
    public string SalesExecutive { get; set; }
    public string Reference { get; set; }
    public string Remarks { get; set; }
    public string DocumentStatus { get; set; }
    public string ValidUptoDate { get; set; }
    /// <summary>
    /// BasicValue, DiscountPer and NetValue are text and must be parsed before any arithmetic.
    /// StringToFloatDefault, for example, turns text that does not parse into 0.
    /// </summary>
    public string BasicValue { get; set; }
    public string DiscountPer { get; set; }
    public string Subject { get; set; }
    public string DeliveryDate { get; set; }
    public string TermsAndConditions { get; set; }
    public string NetValue { get; set; }
}

[Serializable]
public class Web_SalesQuotationModelItem
{
    public string SalesItemCodeName { get; set; }
    public string SalesItemCode { get; set; }
    public string SalesItemName { get; set; }
    public string key { get; set; }
    public string pk { get; set; }
    public string Rate { get; set; }
    public string Quantity { get; set; }
    public string UOM { get; set; }
    public string ItemValue { get; set; }
    public string Remarks { get; set; }
}
