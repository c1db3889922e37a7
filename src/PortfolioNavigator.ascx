<%@ Control Language="C#" Src="PortfolioNavigator.ascx.cs" Inherits="UserControls_PortfolioNavigator" %>
<%@ Register TagPrefix="FT" Namespace="FTWebControl" %>
<table id="tblMenu" runat="server">
    <tr>
        <td id="PFHoling" runat="server"><FT:FTWebButton ID="lnkHoldingPortfolio" runat="server" OnClick="lnkHoldingPortfolio_Click" /></td>
        <td id="PFToday" runat="server"><FT:FTWebButton ID="lnkTodaysPortfolio" runat="server" OnClick="lnkTodaysPortfolio_Click" /></td>
        <td id="PFCombined" runat="server"><FT:FTWebButton ID="lnkCombinedPortfolio" runat="server" OnClick="lnkCombinedPortfolio_Click" /></td>
    </tr>
</table>
