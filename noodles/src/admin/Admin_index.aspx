<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="noodles.admin.index" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= Title() %></title></head>
<body>
<h1><%= Title() %></h1>
<p>管理员：<span id="admin"><%= AdminNames() %></span></p>
<p>浏览器：<%= getBrowser() %> 系统：<%= SystemCheck() %> 服务器IP：<%= GetIPAddress() %></p>
<ul>
<li><a href="Admin_CateGoryAdd.aspx">Admin_CateGoryAdd.aspx</a></li>
<li><a href="Admin_CateGoryList.aspx">Admin_CateGoryList.aspx</a></li>
<li><a href="Admin_ChangePwd.aspx">Admin_ChangePwd.aspx</a></li>
<li><a href="Admin_Clause.aspx?Clausesid=1">Admin_Clause.aspx?Clausesid=1</a></li>
<li><a href="Admin_CommentList.aspx">Admin_CommentList.aspx</a></li>
<li><a href="Admin_Config.aspx?mg=1">Admin_Config.aspx?mg=1</a></li>
<li><a href="Admin_DataAdd.aspx">Admin_DataAdd.aspx</a></li>
<li><a href="Admin_DataCateGoryAdd.aspx">Admin_DataCateGoryAdd.aspx</a></li>
<li><a href="Admin_DataCateGoryList.aspx">Admin_DataCateGoryList.aspx</a></li>
<li><a href="Admin_DataCommentList.aspx">Admin_DataCommentList.aspx</a></li>
<li><a href="Admin_DataHave.aspx">Admin_DataHave.aspx</a></li>
<li><a href="Admin_DataList.aspx">Admin_DataList.aspx</a></li>
<li><a href="Admin_DataQuery.aspx">Admin_DataQuery.aspx</a></li>
<li><a href="Admin_DataRotionList.aspx">Admin_DataRotionList.aspx</a></li>
<li><a href="Admin_DataToneList.aspx">Admin_DataToneList.aspx</a></li>
<li><a href="Admin_DataTopList.aspx">Admin_DataTopList.aspx</a></li>
<li><a href="Admin_Feed.aspx">Admin_Feed.aspx</a></li>
<li><a href="Admin_Ftp.aspx">Admin_Ftp.aspx</a></li>
<li><a href="Admin_GameAdd.aspx">Admin_GameAdd.aspx</a></li>
<li><a href="Admin_GameCateGoryAdd.aspx">Admin_GameCateGoryAdd.aspx</a></li>
<li><a href="Admin_GameCateGoryList.aspx">Admin_GameCateGoryList.aspx</a></li>
<li><a href="Admin_GameCommentList.aspx">Admin_GameCommentList.aspx</a></li>
<li><a href="Admin_GameList.aspx">Admin_GameList.aspx</a></li>
<li><a href="Admin_GameQuery.aspx">Admin_GameQuery.aspx</a></li>
<li><a href="Admin_GameRotionList.aspx">Admin_GameRotionList.aspx</a></li>
<li><a href="Admin_GameTopList.aspx">Admin_GameTopList.aspx</a></li>
<li><a href="Admin_Gateway.aspx?GatessId=1">Admin_Gateway.aspx?GatessId=1</a></li>
<li><a href="Admin_LanguageAdd.aspx">Admin_LanguageAdd.aspx</a></li>
<li><a href="Admin_LanguageList.aspx">Admin_LanguageList.aspx</a></li>
<li><a href="Admin_Logo.aspx">Admin_Logo.aspx</a></li>
<li><a href="Admin_NewAdd.aspx">Admin_NewAdd.aspx</a></li>
<li><a href="Admin_NewList.aspx">Admin_NewList.aspx</a></li>
<li><a href="Admin_NewQuery.aspx">Admin_NewQuery.aspx</a></li>
<li><a href="Admin_NewsCommentList.aspx">Admin_NewsCommentList.aspx</a></li>
<li><a href="Admin_NewsMentList.aspx">Admin_NewsMentList.aspx</a></li>
<li><a href="Admin_NewsRotationList.aspx">Admin_NewsRotationList.aspx</a></li>
<li><a href="Admin_ParaMeter.aspx?mg=1">Admin_ParaMeter.aspx?mg=1</a></li>
<li><a href="Admin_Record.aspx">Admin_Record.aspx</a></li>
<li><a href="Admin_RecordIP.aspx">Admin_RecordIP.aspx</a></li>
<li><a href="Admin_RotationAdd.aspx">Admin_RotationAdd.aspx</a></li>
<li><a href="Admin_RotationList.aspx">Admin_RotationList.aspx</a></li>
<li><a href="Admin_Sms.aspx">Admin_Sms.aspx</a></li>
<li><a href="Admin_Update.aspx">Admin_Update.aspx</a></li>
</ul>
</body>
</html>
