<%@ Page Language="C#" Inherits="Inventory_Report_CrAddReduceStock" %>
<%@ Register TagPrefix="CR" Namespace="CrystalDecisions.Web" Assembly="AddReduceStock" %>
<html>
<body>
    <form id="form1" runat="server">
        <CR:CrystalReportViewer ID="CrystalReportViewer1" runat="server" />
    </form>
</body>
</html>
