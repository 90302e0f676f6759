<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_CommentList.aspx.cs" Inherits="noodles.admin.Admin_CommentList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>评论列表</title></head>
<body>
<p>评论列表</p>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
