<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataCommentList.aspx.cs" Inherits="noodles.admin.Admin_DataCommentList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>软件评论</title></head>
<body>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="PinLun" />
<p>每页 <input type="text" name="pagesize" value="20" /> 页码 <input type="text" name="pageindex" value="1" /> <input type="submit" value="列表" /></p>
</form>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="CommDel" />
<p>评论编号 <input type="text" name="id" /> <input type="submit" value="删除" /></p>
</form>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
