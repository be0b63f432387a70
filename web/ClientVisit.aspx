<%@ Page Title="" Language="C#" MasterPageFile="~/web/MasterPageForm.master" AutoEventWireup="true" CodeBehind="ClientVisit.aspx.cs" Inherits="web_ClientVisit" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>

<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <a href="#" id="linkBackPress" runat="server" style="color: #ffffff;"></a>
    <asp:TextBox ID="txtSearch" runat="server" CssClass="form-control txtSearchC"></asp:TextBox>
    <asp:TextBox runat="server" list="customerlist" CssClass="form-control" autocomplete="off" ID="txtCustomer" AutoPostBack="true" OnTextChanged="txtCustomer_TextChanged"></asp:TextBox>


                            <datalist id="customerlist">
                                <asp:Repeater ID="rptrCustCodeName" runat="server">
                                    <ItemTemplate>
                                        <option value="<%# Eval("CustomerNameCode") %>"></option>
                                    </ItemTemplate>
                                </asp:Repeater>
                            </datalist>
                        <asp:TextBox runat="server" CssClass="form-control" autocomplete="off" ID="txtCustomerCode" Enabled="false"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Customer Name</asp:Label>
                        <asp:TextBox runat="server" CssClass="form-control" autocomplete="off" ID="txtCustomerName" Enabled="false"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Currency</asp:Label>
                        <asp:TextBox runat="server" CssClass="form-control" Enabled="false" ID="txtCurrency"></asp:TextBox>
                    </div>

                    <div class="form-group">
                        <asp:Label CssClass="form-label">Series</asp:Label>
                        <asp:DropDownList runat="server" CssClass="form-select" ID="ddlSeries"></asp:DropDownList>
                        
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Doc No</asp:Label>
                        <asp:TextBox runat="server" CssClass="form-control" Enabled="false" ID="txtDocNo"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Visit Date</asp:Label>
                        <asp:TextBox runat="server" CssClass="form-control txtVisitDate" ID="txtVisitDate" autocomplete="off"></asp:TextBox>
                        <asp:RequiredFieldValidator runat="server" ControlToValidate="txtVisitDate" ValidationGroup="btnSave" ID="RequiredFieldValidator1" ErrorMessage="Required" SetFocusOnError="true" Display="Dynamic" Style="color: red;"></asp:RequiredFieldValidator>
                    </div>

                    <div class="form-group">
                        <asp:Label CssClass="form-label">Unit</asp:Label>
                        <asp:TextBox runat="server" CssClass="form-control" Enabled="false" ID="txtUnit"></asp:TextBox>
                    </div>


                    <div class="form-group">
                        <asp:Label CssClass="form-label">Visit Type</asp:Label>
                        <asp:DropDownList runat="server" CssClass="form-select" ID="ddlVisitType">
                            <asp:ListItem Text="Pre Sales" Value="PreSales" Selected="True"></asp:ListItem>
                            <asp:ListItem Text="Post Sales" Value="PostSales"></asp:ListItem>
                        </asp:DropDownList>
                    </div>

                    <div class="form-group">
                        <asp:Label CssClass="form-label">Contact Person</asp:Label>
                        <asp:TextBox runat="server" CssClass="form-control" ID="txtContactPerson"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Sales Executive</asp:Label>
                        <asp:DropDownList runat="server" CssClass="form-select" ID="ddlSalesExecutive"></asp:DropDownList>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Reference</asp:Label>
                        <asp:TextBox runat="server" CssClass="form-control" ID="txtReference"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Purpose of Visit</asp:Label>
                        <asp:DropDownList runat="server" CssClass="form-select" ID="ddlPurposeOfVisit"></asp:DropDownList>
                    </div>

                    <div class="form-group">
                        <asp:Label CssClass="form-label">Points Discussed</asp:Label>
                        <asp:TextBox runat="server" CssClass="form-control" ID="txtPointsDiscussed"></asp:TextBox>
                    </div>

                    <div class="form-group">
                        <asp:Label CssClass="form-label">Remarks</asp:Label>
                        <asp:TextBox runat="server" CssClass="form-control" ID="txtRemarks"></asp:TextBox>
                    </div>

                    <div class="form-group">
                        <asp:Label CssClass="form-label">Followup Note</asp:Label>
                        <asp:TextBox runat="server" CssClass="form-control" ID="txtFollowupNote"></asp:TextBox>
                    </div>

                    <div class="form-group">
                        <asp:Label CssClass="form-label">Conclusion and Resulting Action</asp:Label>
                        <asp:TextBox runat="server" CssClass="form-control" ID="txtConclusionAndResultingAction"></asp:TextBox>
                    </div>

                    <asp:Button runat="server" CssClass="btn m-1 btn-primary" ID="btnSave" ValidationGroup="btnSave" Text="Save" OnClick="btnSave_Click" />
                </div>
            </div>
        </div>
    </div>
</asp:Content>

<asp:Content ID="Content3" ContentPlaceHolderID="ContentPlaceHolder3" runat="server">
</asp:Content>
