<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_RotationAdd.aspx.cs" Inherits="noodles.admin.Admin_RotationAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加轮播</title><script src="../upload.js"></script></head>
<body>
<p>图片格式：<%= PicFormat() %></p>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="LunBo" />
<p>名称 <input type="text" name="LunName" /></p>
<p>图片 <input type="text" name="img" /> <input type="file" onchange="upload(this, 'Admin_RotationAdd.aspx/SaveImg', 'ImgCoding', 'img')" /></p>
<p>链接 <input type="text" name="LunLink" /></p>
<p><input type="submit" value="添加" /></p>
</form>
<p><a href="Admin_RotationList.aspx">轮播列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
