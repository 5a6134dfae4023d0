<%@ Page Language="C#" Inherits="Welririx.Core.LangTranslation" %>
<%@ Register TagPrefix="wx" Namespace="Welririx.UI.Web.Controls" Assembly="Welririx.Core" %>
<html>
<body>
<form id="frmLangTrans" runat="server">
<wx:NavigationBar id="navBarLangTrans" runat="server" />
<wx:EditBox id="ebEnglishText" runat="server" />
<wx:EditBox id="ebFullQualType" runat="server" />
<wx:GroupBox id="gbLangTrans" runat="server">
<wx:Grid id="gdTranslate" runat="server">
<wx:GridColumn id="gcTranslatedText" runat="server" DataField="TranslatedText" HeaderText="Translated Text" />
<wx:GridColumn id="gcTransLanguage" runat="server" DataField="Language" HeaderText="Language" />
<wx:GridColumn id="gcTranslationKey" runat="server" DataField="TranslationKey" HeaderText="Key" />
</wx:Grid>
</wx:GroupBox>
</form>
</body>
</html>
