<%@ Control language="c#" Inherits="EldaRen.Include.left2" AutoEventWireup="false" %>
<div id="treedir1" runat="server"></div>
