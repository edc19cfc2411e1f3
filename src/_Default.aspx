<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="_Default.aspx.cs" Inherits="MixedWebAppSample._Default" %>

<form id="form1" runat="server">
  <asp:ScriptManager runat="server" ID="ScriptManager1" OnResolveScriptReference="ScriptManager1_ResolveScriptReference">
      <Scripts>
          <%--To learn more about bundling scripts in ScriptManager see http://go.microsoft.com/fwlink/?LinkID=301884 --%>
          <%--Framework Scripts--%>
          <asp:ScriptReference Name="MsAjaxBundle" />
          <asp:ScriptReference Name="jquery" />
          <asp:ScriptReference Name="bootstrap" />
          <asp:ScriptReference Name="respond" />
      </Scripts>
  </asp:ScriptManager>
  <div class="navbar navbar-inverse navbar-fixed-top">
      <div class="container">
          <div class="navbar-header">
              <button type="button" class="navbar-toggle" data-toggle="collapse" data-target=".navbar-collapse">
                  <span class="icon-bar"></span>
                  <span class="icon-bar"></span>
                  <span class="icon-bar"></span>
              </button>
              <a class="navbar-brand" href="~/">Application name</a>
          </div>
          <div class="navbar-collapse collapse">
              <ul class="nav navbar-nav">
                  <li><a href="~/">Home</a></li>
                  <li><a href="~/About">About</a></li>
                  <li><a href="~/Contact">Contact</a></li>
              </ul>
          </div>
      </div>
  </div>
  <div class="container body-content">
    <h2>Welcome to ASP.NET - Default.aspx</h2>
    <p class="lead">ASP.NET is a free web framework for building great Web sites and Web applications using HTML, CSS and JavaScript.</p>
    <hr />
    <footer>
        <p>&copy; <%: DateTime.Now.Year %> - My ASP.NET Application</p>
    </footer>
  </div>
</form>
