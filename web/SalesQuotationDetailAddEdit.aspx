<%@ Page Title="" Language="C#" MasterPageFile="~/web/MasterPageForm.master" AutoEventWireup="true" CodeBehind="SalesQuotationDetailAddEdit.aspx.cs" Inherits="web_SalesQuotationDetailAddEdit" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder2" runat="Server">
    <div class="container_ss">
        <div class="card">
            <div class="card-header">
                <a href="#" id="linkBackPress" runat="server" style="color: #ffffff;">Sales Quotation Item</a>
            </div>
            <div class="card-body ss_card_body">
                <div>
                    <div class="form-group">
                        <asp:TextBox ID="txtSearch" runat="server" CssClass="form-control txtSearchC"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:TextBox list="salesItemlist" CssClass="form-control" autocomplete="off" ID="txtSalesItemCodeName" runat="server" AutoPostBack="true" OnTextChanged="txtSalesItemCodeName_TextChanged"></asp:TextBox>
                        <datalist id="salesItemlist">
                            <asp:Repeater ID="rptrSalesItemlist" runat="server">
                                <ItemTemplate>
                                    <option value="<%# Eval("SalesItemCodeName") %>"></option>
                                </ItemTemplate>
                            </asp:Repeater>
                        </datalist>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Sales Item Code</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtSalesItemCode" runat="server"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Sales Item Name</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtSalesItemName" runat="server"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:TextBox CssClass="form-control txtQuantity" ID="txtQuantity" runat="server" Text="0.00"></asp:TextBox>
                        <asp:RequiredFieldValidator ControlToValidate="txtQuantity" ValidationGroup="btnSave" ID="RequiredFieldValidator3" runat="server" ErrorMessage="Required" SetFocusOnError="true" Display="Dynamic" Style="color: red;"></asp:RequiredFieldValidator>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Rate</asp:Label>
                        <asp:TextBox CssClass="form-control txtRate" ID="txtRate" runat="server" autocomplete="off"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Item Value</asp:Label>
                        <asp:TextBox CssClass="form-control txtItemValue" ID="txtItemValue" runat="server"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">UOM</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtUOM" runat="server"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Remarks</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtRemarks" runat="server"></asp:TextBox>
                    </div>

                    <asp:Button ID="btnSave" runat="server" CssClass="btn m-1 btn-primary" ValidationGroup="btnSave" Text="Save" OnClick="btnSave_Click" />
                    <asp:Button ID="btnDelete" runat="server" CssClass="btn m-1 btn-primary" Text="Delete" OnClick="btnDelete_Click" />
                </div>
            </div>
        </div>
    </div>
</asp:Content>
<asp:Content ID="Content3" ContentPlaceHolderID="ContentPlaceHolder3" runat="Server">
</asp:Content>
