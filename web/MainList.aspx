<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MainList.aspx.cs" Inherits="web_MainList" %>

<!DOCTYPE html>
<html>
<head>
    <script type="text/javascript">
        function setCookie(name, value, days) {
            var d = new Date();
            d.setTime(d.getTime() + days * 24 * 60 * 60 * 1000);
            document.cookie = name + "=" + value + "; expires=" + d.toUTCString();
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        <a href="Logout.aspx" runat="server">Logout</a>
                        <div class="back-button" id="dvBackBtn" runat="server">
                            
                            <a href="#" id="linkBackPress" runat="server" style="color: #ffffff;"></a>
                        </div>
                            <%: dtScreen.Rows.Count > 0 ? dtScreen.Rows[0]["Title"] : "" %></a>
                        </div>
                    </div>


                    <div class="search-wrapper me-2" id="dvSearch" runat="server">
                        <asp:TextBox ID="txtSearch" runat="server" CssClass="form-control txtSearchC" autocomplete="off"></asp:TextBox>
                        <a class="search-trigger-btn ss_a_Search" href="#">
                            
                            <asp:Image runat="server" ImageUrl="images/search.png" CssClass="imgSearch" />
                        </a>
                    </div>

                    <div id="dvLogout" runat="server" visible="false">
                        <a class="setting-trigger-btn" id="settingTriggerBtn" href="#">
                            <img src="images/settings_white.png" style="max-width: 70%;" />
                        </a>
                    </div>




                </div>
                <!-- # Header Two Layout End-->
            </div>

        </div>

        

        <asp:PlaceHolder ID="phDesign1" runat="server" Visible="false">
            <div class="page-content-wrapper py-3 phDesign1">
                <div class="container container_ss">
                    <ul id="ulDesign1" runat="server" class="list-group ulDesign1">
                        <asp:Repeater ID="rptrDesign1" runat="server">
                            <ItemTemplate>
                                
                                
                                <li class="list-group-item row" onclick='<%# HttpUtility.HtmlEncode(Eval("ref").ToString() == "" ? "" : "window.location=\"MainList.aspx?screencode=" + HttpUtility.UrlEncode(Eval("ref").ToString()) + "&key=" + HttpUtility.UrlEncode(Eval("key").ToString()) + "\";") %>'>
                                    <div>
                                        <div class="img-wrap">
                                            <img class="DesignImg" style='<%# Eval("icon").ToString() == "" ? "display:none;" : "" %>' src='<%# HttpUtility.HtmlEncode("ssicons/ic_" + Eval("icon") + ".png") %>' />
                                        </div>
                                        <div class="flex-container ss_row1">
                                            <div class="flex-child left">
                                                <span class="ss_row_title ss_search1"><%# HttpUtility.HtmlEncode(Eval("d1")) %></span>
                                            </div>
                                            <div class="flex-child right ss_search1">
                                                <%# HttpUtility.HtmlEncode(Eval("d4")) %>
                                            </div>
                                        </div>
                                        <div class="flex-container ss_row2">
                                            <div class="flex-child left ss_search1">
                                                <%# HttpUtility.HtmlEncode(Eval("d2")) %>
                                            </div>
                                            <div class="flex-child right ss_search1">
                                                <%# HttpUtility.HtmlEncode(Eval("d5")) %>
                                            </div>
                                        </div>
                                        <div class="flex-container ss_row3">
                                            <div class="flex-child left ss_search1">
                                                <%# HttpUtility.HtmlEncode(Eval("d3")) %>
                                            </div>
                                            <div class="flex-child right ss_search1">
                                                <%# HttpUtility.HtmlEncode(Eval("d6")) %>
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

        <asp:PlaceHolder ID="phDesign2" runat="server" Visible="false">
            <div class="page-content-wrapper py-3 phDesign2">
                <div class="container container_ss">
                    <ul id="ulDesign2" runat="server" class="list-group">
                        <asp:Repeater ID="rptrDesign2" runat="server">
                            <ItemTemplate>
                                
                                <li class="list-group-item row" onclick='<%# HttpUtility.HtmlEncode(Eval("ref").ToString() == "" ? "" : "window.location=\"MainList.aspx?screencode=" + HttpUtility.UrlEncode(Eval("ref").ToString()) + "&key=" + HttpUtility.UrlEncode(Eval("key").ToString()) + "\";") %>'>
                                    <div>
                                        <div style="float: left; width: 90%">
                                            <div class="flex-container">
                                                <div class="flex-child left">
                                                    <span class="ss_row_title ss_design_row_span1"><%# HttpUtility.HtmlEncode(Eval("d1")) %></span>
                                                </div>
                                            </div>
                                            <div class="flex-container">
                                                <div class="flex-child left">
                                                    <span class="ss_row_title ss_design_row_span2"><%# HttpUtility.HtmlEncode(Eval("d2")) %></span>
                                                </div>
                                            </div>
                                        </div>

                                        <img class="DesignImg" style='visibility: <%# Eval("icon").ToString() == "" ? "hidden" : "visible" %>' src='<%# HttpUtility.HtmlEncode("ssicons/ic_" + Eval("icon") + ".png") %>' />
                                    </div>
                                </li>
                            </ItemTemplate>
                        </asp:Repeater>
                    </ul>
                </div>
            </div>
        </asp:PlaceHolder>

        <asp:PlaceHolder ID="phDesign3" runat="server" Visible="false">
                            <asp:GridView ID="GridViewDesign3" runat="server" CssClass="data-table" AutoGenerateColumns="true"></asp:GridView>
                        </div>
                    </div>
                </div>
            </div>
        </asp:PlaceHolder>

        <asp:PlaceHolder ID="phToast" runat="server" Visible="false">
                        <asp:Label ID="lblMsg" runat="server" CssClass="mb-1 text-white"></asp:Label>
                    </div>
                    <button class="btn btn-close position-relative p-1 ms-auto" type="button" data-bs-dismiss="toast" aria-label="Close"></button>
                </div>
            </div>
        </asp:PlaceHolder>

        <asp:PlaceHolder ID="phRemoveCookie" runat="server" Visible="false">
            <script type="text/javascript">
                setCookie('ss_refresh', '0', -10);
            </script>
        </asp:PlaceHolder>
    </form>
</body>


</html>
