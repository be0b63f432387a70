<%@ Page Title="" Language="C#" MasterPageFile="~/web/MasterPageForm.master" AutoEventWireup="true" CodeBehind="SalesQuotationHeaderAddEdit.aspx.cs" Inherits="web_SalesQuotationHeaderAddEdit" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder2" runat="Server">
    <div class="content">
        <div class="card">
            <a runat="server" id="linkBackPress" href="#" style="color: #ffffff;">Sales Quotation</a>
            <asp:TextBox CssClass="form-control txtSearchC" ID="txtSearch" runat="server"></asp:TextBox>
            <div class="card-body">
                <div class="col-12">
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Customer</asp:Label>
                        <asp:TextBox CssClass="form-control" list="customerlist" autocomplete="off" ID="txtCustomer" runat="server" OnTextChanged="txtCustomer_TextChanged" AutoPostBack="true"></asp:TextBox>

                        <datalist id="customerlist">
                            <asp:Repeater ID="rptrCustCodeName" runat="server">
                                <ItemTemplate>
                                    <option value="<%#Convert.ToString( Eval("CustomerNameCode")) %>"></option>
                                </ItemTemplate>
                            </asp:Repeater>
                        </datalist>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Customer Code</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtCustomerCode" autocomplete="off" runat="server" Enabled="false"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Series</asp:Label>
                        <asp:DropDownList CssClass="form-select" ID="ddlSeries" runat="server"></asp:DropDownList>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Doc No</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtDocNo" runat="server" Enabled="false"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Doc Date</asp:Label>
                        <asp:TextBox CssClass="form-control txtDocDate" ID="txtDocDate" runat="server" autocomplete="off"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Currency</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtCurrency" runat="server" Enabled="false"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Contact Person</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtContactPerson" runat="server"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Sales Executive</asp:Label>
                        <asp:DropDownList CssClass="form-select" ID="ddlSalesExecutive" runat="server"></asp:DropDownList>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Reference</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtReference" runat="server"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Remarks</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtRemarks" runat="server"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Document Status</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtDocumentStatus" runat="server" Enabled="false"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Valid Upto Date</asp:Label>
                        <asp:TextBox CssClass="form-control txtValidUptoDate" ID="txtValidUptoDate" runat="server" autocomplete="off"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Basic Value</asp:Label>
                        <asp:TextBox CssClass="form-control txtBasicValue" ID="txtBasicValue" runat="server" Enabled="false"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Discount Per</asp:Label>
                        <asp:TextBox CssClass="form-control txtDiscountPer" ID="txtDiscountPer" runat="server"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Subject</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtSubject" runat="server"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Delivery Date</asp:Label>
                        <asp:TextBox CssClass="form-control txtDeliveryDate" ID="txtDeliveryDate" runat="server" autocomplete="off"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Terms and Conditions</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtTermsAndConditions" runat="server"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Net Value</asp:Label>
                        <asp:TextBox CssClass="form-control txtNetValue" ID="txtNetValue" runat="server" Enabled="false"></asp:TextBox>
                    </div>

                    <asp:Button Text="0 Items" ID="btnItems" runat="server" CssClass="btn m-1 btn-primary" OnClick="btnItems_Click" />
                    <asp:Button Text="Save" ValidationGroup="btnSave" ID="btnSave" runat="server" CssClass="btn m-1 btn-primary" OnClick="btnSave_Click" />
                </div>
            </div>
        </div>
    </div>
</asp:Content>
<asp:Content ID="Content3" ContentPlaceHolderID="ContentPlaceHolder3" runat="Server">
</asp:Content>
