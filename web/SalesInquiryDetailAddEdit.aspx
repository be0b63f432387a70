<%@ Page Title="" Language="C#" MasterPageFile="~/web/MasterPageForm.master" AutoEventWireup="true" CodeBehind="SalesInquiryDetailAddEdit.aspx.cs" Inherits="web_SalesInquiryDetailAddEdit" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">


    <style>
        .container_ss > .card {
            border-radius: 0px;
        }

        .ss_card_body {
            padding: 10px;
        }
    </style>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder2" runat="Server">
    <div class="container_ss">
        <div class="card">
            <div class="card-header">
                <a href="#" id="linkBackPress" runat="server" style="color: #ffffff;"></a>
            </div>
            <div class="card-body ss_card_body">
                <div>
                    <div class="form-group">
                        <asp:TextBox ID="txtSearch" runat="server" CssClass="form-control txtSearchC"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:TextBox list="salesItemlist" CssClass="form-control" autocomplete="off" ID="txtSalesItemCodeName" runat="server" AutoPostBack="true" OnTextChanged="txtSalesItemCode_TextChanged"></asp:TextBox>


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
                        <asp:TextBox CssClass="form-control" ID="txtSalesItemCode" runat="server" Enabled="false"></asp:TextBox>
                        <asp:RequiredFieldValidator ControlToValidate="txtSalesItemCode" ValidationGroup="btnSave" ID="RequiredFieldValidator1" runat="server" ErrorMessage="Required" SetFocusOnError="true" Display="Dynamic" Style="color: red;"></asp:RequiredFieldValidator>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Sales Item Name</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtSalesItemName" runat="server" Enabled="false"></asp:TextBox>
                        <asp:RequiredFieldValidator ControlToValidate="txtSalesItemName" ValidationGroup="btnSave" ID="RequiredFieldValidator2" runat="server" ErrorMessage="Required" SetFocusOnError="true" Display="Dynamic" Style="color: red;"></asp:RequiredFieldValidator>
                    </div>
                    <div class="row">
                        <div class="col">
                            <div class="form-group">
                                <asp:TextBox CssClass="form-control txtQuantity" ID="txtQuantity" runat="server" Text="0.00"></asp:TextBox>
                                <asp:RequiredFieldValidator ControlToValidate="txtQuantity" ValidationGroup="btnSave" ID="RequiredFieldValidator3" runat="server" ErrorMessage="Required" SetFocusOnError="true" Display="Dynamic" Style="color: red;"></asp:RequiredFieldValidator>
                            </div>
                        </div>
                    </div>
                    <div class="form-group">
                        <asp:TextBox CssClass="form-control" Enabled="false" ID="txtUOM" runat="server"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Action</asp:Label>
                        <asp:DropDownList ID="ddlAction" runat="server" CssClass="form-select">
                            <asp:ListItem Value="" Text="" Selected="True"></asp:ListItem>
                            <asp:ListItem Value="Regret" Text="Regret"></asp:ListItem>
                            <asp:ListItem Value="Under Quotation Preparation" Text="Under Quotation Preparation"></asp:ListItem>
                            <asp:ListItem Value="Under Discussion" Text="Under Discussion"></asp:ListItem>
                        </asp:DropDownList>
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
