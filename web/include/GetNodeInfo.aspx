<%@ Page language="c#" Inherits="EldaRen.Include.GetNodeInfo" AutoEventWireup="false" %>
