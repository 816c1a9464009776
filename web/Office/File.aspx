<%@ Page language="c#" Inherits="CydaNex.Office.File" AutoEventWireup="false" %>
