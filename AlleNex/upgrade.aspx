<%@ Page Language="C#" Inherits="AlleNex.Upgrade" %>
<script>
function doupgrade(button)
{
	button.value="Upgrading...";
}
</script>
<form runat="server">
<table id="readme" runat="server"><tr><td>Upgrades the database.</td></tr></table>
<table id="over" runat="server"><tr><td>Upgraded.</td></tr></table>
<table id="upgraded" runat="server"><tr><td>Already upgraded.</td></tr></table>
<asp:Literal id="msg" runat="server"/>
<asp:Button id="submit" runat="server" Text="Upgrade" OnClick="Submit_OnClick"/>
</form>
