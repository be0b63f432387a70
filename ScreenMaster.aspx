<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ScreenMaster.aspx.cs" Inherits="ScreenMaster" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="ScreenID" DataSourceID="SqlDataSource1">
                <Columns>
                    <asp:BoundField DataField="ScreenID" HeaderText="ScreenID" InsertVisible="False" ReadOnly="True" SortExpression="ScreenID" />
                    <asp:BoundField DataField="ScreenCode" HeaderText="ScreenCode" SortExpression="ScreenCode" />
                    <asp:BoundField DataField="Title" HeaderText="Title" SortExpression="Title" />
                    <asp:BoundField DataField="TitleQuery" HeaderText="TitleQuery" SortExpression="TitleQuery" />
                    <asp:BoundField DataField="DataQuery" HeaderText="DataQuery" SortExpression="DataQuery" />
                    <asp:BoundField DataField="Filter" HeaderText="Filter" SortExpression="Filter" />
                    <asp:BoundField DataField="ItemHeight" HeaderText="ItemHeight" SortExpression="ItemHeight" />
                    <asp:BoundField DataField="ItemDesign" HeaderText="ItemDesign" SortExpression="ItemDesign" />
                    <asp:BoundField DataField="Approval" HeaderText="Approval" SortExpression="Approval" />
                    <asp:HyperLinkField Text="Edit" DataNavigateUrlFields="ScreenID" DataNavigateUrlFormatString="ScreenDetail.aspx?ID={0}" />
                </Columns>
            </asp:GridView>
            <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:ConnectionString2 %>" SelectCommand="SELECT * FROM [Screen]"></asp:SqlDataSource>
        </div>
    </form>
</body>
</html>
