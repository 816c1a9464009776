<%@ Page language="c#" Inherits="CydaNex.Message.DelMsg" AutoEventWireup="false" %>
