<%@ Page Title="" Language="C#" MasterPageFile="~/web/MasterPageForm.master" AutoEventWireup="true" CodeBehind="SalesQuotationItemList.aspx.cs" Inherits="web_SalesQuotationItemList" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder2" runat="Server">
    <a href="#" id="linkBackPress" runat="server" style="color: #ffffff;">Sales Quotation</a>
    <asp:TextBox ID="txtSearch" runat="server" CssClass="form-control txtSearchC"></asp:TextBox>
    <a class="search-trigger-btn ss_a_Search" href="#">
        <asp:Image ImageUrl="images/search.png" CssClass="imgSearch" ID="imgSearch" runat="server" />
    </a>
    <asp:PlaceHolder ID="phDesign1" runat="server">
        <div class="page-content-wrapper py-3 phDesign1">
            <div class="container container_ss">
                <ul id="ulDesign1" runat="server" class="list-group ulDesign1">
                    <asp:Repeater ID="rptrDesign1" runat="server">
                        <ItemTemplate>
                            <li class="list-group-item row" onclick='window.location="SalesQuotationDetailAddEdit.aspx?screencode=q_sqli_e&key=<%# HttpUtility.HtmlEncode(Uri.EscapeDataString(Convert.ToString(Eval("pk")))) %>&type=EditItem&ItemCode=<%# HttpUtility.HtmlEncode(Uri.EscapeDataString(Convert.ToString(Eval("SalesItemCode")))) %>"'>
                                <div>
                                    <div class="flex-container ss_row1">
                                        <div class="flex-child left">
                                            <span class="ss_row_title ss_search1"><%# HttpUtility.HtmlEncode(Eval("SalesItemCode")) %></span>
                                        </div>
                                        <div class="flex-child right ss_search1">
                                            <%# HttpUtility.HtmlEncode(Eval("Quantity")) %>
                                        </div>
                                    </div>
                                    <div class="flex-container ss_row2">
                                        <div class="flex-child left ss_search1">
                                            <%# HttpUtility.HtmlEncode(Eval("SalesItemName")) %>
                                        </div>
                                        <div class="flex-child right ss_search1">
                                            <%# HttpUtility.HtmlEncode(Eval("UOM")) %>
                                        </div>
                                    </div>
                                </div>
                            </li>
                        </ItemTemplate>
                    </asp:Repeater>
                </ul>
            </div>
        </div>
    </asp:PlaceHolder>
</asp:Content>
<asp:Content ID="Content3" ContentPlaceHolderID="ContentPlaceHolder3" runat="Server">
    <a href="SalesQuotationDetailAddEdit.aspx?screencode=q_sqli_e&key=&type=newItem">Add Item</a>
</asp:Content>
