<%@ Page Language="C#" AutoEventWireup="true" CodeFile="MobileAPI.aspx.cs" Inherits="MobileAPI" %>
