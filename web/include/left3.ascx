<%@ Control language="c#" Inherits="EldaRen.Include.left3" AutoEventWireup="false" %>
<div id="treedir2" runat="server"></div>
