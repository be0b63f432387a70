<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ScreenDetail.aspx.cs" Inherits="ScreenDetail" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    <div>
        <table>
            <tr>
                <td>ScreenID</td>
                <td><asp:TextBox ID="txtScreenID" runat="server" Enabled="false"></asp:TextBox></td>
            </tr>
            <tr>
                <td>ScreenCode</td>
                <td><asp:TextBox ID="txtScreenCode" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td>Title</td>
                <td><asp:TextBox ID="txtTitle" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td>TitleQuery</td>
                <td><asp:TextBox ID="txtTitleQuery" runat="server" TextMode="MultiLine" Rows="3"></asp:TextBox></td>
            </tr>
            <tr>
                <td>DataQuery</td>
                <td><asp:TextBox ID="txtDataQuery" runat="server" TextMode="MultiLine" Rows="20" Columns="100"></asp:TextBox></td>
            </tr>
            <tr>
                <td>Filter</td>
                <td><asp:TextBox ID="txtFilter" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td>ItemHeight</td>
                <td><asp:TextBox ID="txtItemHeight" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td>ItemDesign</td>
                <td><asp:TextBox ID="txtItemDesign" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td>Approval</td>
                <td><asp:TextBox ID="txtApproval" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td colspan="2"><asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" /></td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
