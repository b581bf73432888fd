<%@ Page Language="C#" CodeFile="src/eLeaveChecking.cs" Inherits="eLeaveChecking" %>
<html>
<head><title>eLeave Checking</title></head>
<body>
   <form runat="server">
      <asp:GridView ID="grdRemainingBalance" runat="server" OnRowDataBound="grdRemainingBalance_RowDataBound" />
   </form>
</body>
</html>
