<%@ Page language="c#" Inherits="EldaRen.Include.GetNodeInfo2" AutoEventWireup="false" %>
