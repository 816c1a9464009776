<%@ Control language="c#" Inherits="EldaRen.Include.left1" AutoEventWireup="false" %>
<div id="treedir" runat="server"></div>
