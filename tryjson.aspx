<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="tryjson.aspx.cs" Inherits="tryjson" %>

<!DOCTYPE html>

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <asp:Label ID="lblJson" runat="server"></asp:Label>
            <br />
            <br />
            <br />
            <asp:Label ID="lbl2" runat="server"></asp:Label>
        </div>
    </form>
</body>
</html>
