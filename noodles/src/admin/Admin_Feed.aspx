<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Feed.aspx.cs" Inherits="noodles.admin.Admin_Feed" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>资源反馈</title></head>
<body>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="feed" />
<p>每页 <input type="text" name="pagesize" value="20" /> 第 <input type="text" name="pageindex" value="1" /> 页 <input type="submit" value="列表" /></p>
</form>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="feeddel" />
<p>反馈ID <input type="text" name="feed_del_id" value="<%= feedsid() %>" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
