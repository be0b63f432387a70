<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MobileAPI.aspx.cs" Inherits="MobileAPI" %>
