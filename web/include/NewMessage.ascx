<%@ Control language="c#" Inherits="CydaNex.include.NewMessage" AutoEventWireup="false" %>
<asp:Image id="Image1" runat="server" ImageUrl="../images/msg.gif" AlternateText="新消息" /><asp:HyperLink id="Hl" runat="server" />
<asp:Image id="Image2" runat="server" ImageUrl="../images/note.gif" AlternateText="公告" /><asp:HyperLink id="Hl2" runat="server" />
<asp:Image id="Image3" runat="server" ImageUrl="../images/task.gif" AlternateText="任务" /><asp:HyperLink id="Hl3" runat="server" />
