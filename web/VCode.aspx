<%@ Page Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.VCode" %>
