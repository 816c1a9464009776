<%@ Page language="c#" Inherits="EldaRen.Include.GetNodeInfo1" AutoEventWireup="false" %>
