<%@ Page Title="" Language="C#" MasterPageFile="~/web/MasterPageForm.master" AutoEventWireup="true" CodeBehind="SalesInquiryHeaderAddEdit.aspx.cs" Inherits="web_SalesInquiryHeaderAddEdit" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <style>
        .form-control, .input-group-text {
            padding: 2px 3px;
        }

        .btnSearchC {
            width: 46px;
            border: solid 1px #ced4da;
            border-left: none;
            background: #e8e8e8;
            color: #212529;
            border-top-right-radius: 4px;
            border-bottom-right-radius: 4px;
            padding: inherit;
            margin-left: -30px;
            z-index: 9999;
            position: relative;
            text-align: center;
        }

        .txtSearchC {
            border-radius: 4px;
        }
    </style>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder2" runat="Server">

    <div class="content">
        <div class="card ">

            <a runat="server" id="linkBackPress" href="#" style="color: #ffffff;">
                <asp:Panel runat="server" ID="pnlHeaderBack">
                    <div class="card-header">
                        <h4 class="card-title text-white">Sales Inquiry</h4>
                        <div class="input-group">
                            <div class="input-group">

                                <asp:TextBox CssClass="form-control txtSearchC" ID="txtSearch" runat="server"></asp:TextBox>

                            </div>
                        </div>
                    </div>
                </asp:Panel>
            </a>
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



                        <asp:TextBox CssClass="form-control" ID="txtCustomerCode" autocomplete="off" runat="server" Enabled="false"></asp:TextBox>
                        
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Series</asp:Label>
                        <asp:DropDownList CssClass="form-select" ID="ddlSeries" runat="server"></asp:DropDownList>
                        <asp:RequiredFieldValidator ID="requirefield1" runat="server" InitialValue="" ValidationGroup="btnSave" ControlToValidate="ddlSeries" ErrorMessage="Required" Display="Dynamic" Style="color: red;"></asp:RequiredFieldValidator>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Doc No</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtDocNo" runat="server" Enabled="false"></asp:TextBox>
                    </div>
                    <div class="form-group">
                        <asp:Label CssClass="form-label">Doc Date</asp:Label>
                        <asp:TextBox CssClass="form-control txtDocDate" ID="txtDocDate" runat="server" autocomplete="off"></asp:TextBox>
                        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtDocDate" SetFocusOnError="true" ValidationGroup="btnSave" Display="Dynamic" ErrorMessage="Required" Style="color: red;"></asp:RequiredFieldValidator>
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
                        <asp:Label CssClass="form-label">Source Inquiry</asp:Label>
                        <asp:DropDownList CssClass="form-select" ID="ddlSourceInquiry" runat="server"></asp:DropDownList>
                    </div>

                    <div class="form-group">
                        <asp:Label CssClass="form-label">Remarks</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtRemarks" runat="server"></asp:TextBox>
                    </div>

                    <div class="form-group">
                        <asp:Label CssClass="form-label">Document Status</asp:Label>
                        <asp:TextBox CssClass="form-control" ID="txtDocumentStatus" runat="server" Enabled="false"></asp:TextBox>
                    </div>

                    <asp:Button Text="0 Items" ID="btnItems" runat="server" CssClass="btn m-1 btn-primary" OnClick="btnItems_Click" />
                    <asp:Button Text="Save" ValidationGroup="btnSave" ID="btnSave" runat="server" CssClass="btn m-1 btn-primary" OnClick="btnSave_Click" />
                    
                    
                </div>
            </div>
        </div>
    </div>
</asp:Content>
<asp:Content ID="Content3" ContentPlaceHolderID="ContentPlaceHolder3" runat="Server">
    <script>
      
        $('[id$="txtRefreshCust"]').hide();
        $('[id$="txtRefreshCustCode"]').hide();
    </script>
</asp:Content>
