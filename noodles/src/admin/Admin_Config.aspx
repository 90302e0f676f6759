<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Config.aspx.cs" Inherits="noodles.admin.Admin_Config" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>网站设置</title></head>
<body>
<form id="form1" runat="server"></form>
<p>LOGO <%= Weblogo() %> ICO <%= Webico() %> 网站开关 <%= Siteswitch() %></p>
<form method="post" action="../ajax/Admin_Config.ashx">
<input type="hidden" name="pid" value="<%: WebsId %>" />
<p>网站标题 <input type="text" name="Title" value="<%: Title() %>" /></p>
<p>关键词 <input type="text" name="Word" value="<%: Word() %>" /></p>
<p>简介 <input type="text" name="Descr" value="<%: Descr() %>" /></p>
<p>域名 <input type="text" name="Realm" value="<%: Realm() %>" /></p>
<p>手机域名 <input type="text" name="MRealm" value="<%: MRealm() %>" /></p>
<p>统计代码 <textarea name="Statistics"><%: Statistics() %></textarea></p>
<p>地址 <input type="text" name="Address" value="<%: Address() %>" /></p>
<p>QQ <input type="text" name="QQ" value="<%: QQ() %>" /></p>
<p>电话 <input type="text" name="Tel" value="<%: Tel() %>" /></p>
<p>ICP <input type="text" name="Icp" value="<%: Icp() %>" /></p>
<p>版权 <input type="text" name="Copyright" value="<%: Copyright() %>" /></p>
<p>许可证 <input type="text" name="Licence" value="<%: Licence() %>" /></p>
<p>备案 <input type="text" name="Beian" value="<%: Beian() %>" /></p>
<p>代码 <textarea name="Code"><%: Code() %></textarea></p>
<p>页脚 <textarea name="Footer"><%: Footer() %></textarea></p>
<p>物理路径 <input type="text" name="Path" value="<%: Path() %>" /></p>
<p>文件方式 <%= ModeKG().Replace("name=\"Web_ModeKG\"", "name=\"ModeKG\"") %></p>
<p>图片格式 <input type="text" name="file" value="<%: File() %>" /></p>
<p>上传模板 <textarea name="Upload"><%: WebUpload() %></textarea></p>
<p>上传警示 <textarea name="UploadNotes"><%: UploadNotes() %></textarea></p>
<p>用户条款 <textarea name="UserNotice"><%: UserNotice() %></textarea></p>
<p>Cookie <input type="text" name="Cookie" value="<%: Cookie() %>" /></p>
<p>点赞 <input type="text" name="Zan" value="<%: Zan() %>" /></p>
<p>踩 <input type="text" name="Cai" value="<%: Cai() %>" /></p>
<p>反馈 <input type="text" name="Feed" value="<%: Feed() %>" /></p>
<p>下载 <input type="text" name="Dows" value="<%: Dows() %>" /></p>
<p>链接申请 <input type="text" name="Link" value="<%: Link() %>" /></p>
<p>打开链接 <input type="text" name="OpenLink" value="<%: OpenLink() %>" /></p>
<p>人气 <input type="text" name="RenQi" value="<%: RenQi() %>" /></p>
<p>新闻分页 <input type="text" name="NewsPager" value="<%: NewsPagers() %>" /></p>
<p>资源分页 <input type="text" name="DataPager" value="<%: DataPagers() %>" /></p>
<p>文件检测 <input type="text" name="Have" value="<%: Have() %>" /></p>
<p>新闻公告 <input type="text" name="News" value="<%: News() %>" /></p>
<p>侵权开关 <select name="Tort_Kg"><%= TorkKg() %></select> 侵权 <input type="text" name="Tort" value="<%: Tort() %>" /></p>
<p>资源评论 <select name="DataCom_Kg"><%= DataComKg() %></select></p>
<p>新闻评论 <select name="NewsCom_Kg"><%= NewsComKg() %></select></p>
<p>游戏评论 <select name="GameCom_Kg"><%= GameComKg() %></select></p>
<p>下载页间隔 <input type="text" name="None" value="<%: None() %>" /></p>
<p>PC警示开关 <select name="Noteskg"><%= NotesKg() %></select></p>
<%= Notes().Replace("id=\"Web_Notes\"", "id=\"Web_Notes\" name=\"Notes\"") %>
<p>游戏下载页 <input type="text" name="GameNone" value="<%: GameNone() %>" /></p>
<p>手游警示开关 <select name="GameKg"><%= GameNotesKg() %></select></p>
<%= GameNotes().Replace("id=\"Web_Game_Notes\"", "id=\"Web_Game_Notes\" name=\"GameNotes\"") %>
<p>网站开关 <%= SiteswitchKG().Replace("name=\"Web_RadioKG\"", "name=\"RadioKG\"") %></p>
<%= RadioName().Replace("id=\"Web_Radio\"", "id=\"Web_Radio\" name=\"Radio\"") %>
<p>注册短信 <%= RegSms().Replace("name=\"Web_RegSmsKG\"", "name=\"RegSmsKG\"") %></p>
<p>认证 <%= AuthKG().Replace("name=\"Web_AuthKG\"", "name=\"AuthKG\"") %></p>
<p><input type="submit" value="保存" /></p>
</form>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
