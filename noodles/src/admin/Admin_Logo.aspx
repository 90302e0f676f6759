<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_Logo.aspx.cs" Inherits="noodles.admin.Admin_Logo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>LOGO设置</title><script src="../upload.js"></script></head>
<body>
<p>图片格式：<%= PicFormat() %></p>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="mdpic" />
<input type="hidden" name="Id" value="<%: Id() %>" />
<p>LOGO <input type="text" name="img" value="<%: Logo() %>" /> <input type="file" onchange="upload(this, 'Admin_Logo.aspx/SaveImg', 'ImgCoding', 'img')" /></p>
<p>ICO <input type="text" name="imgico" value="<%: Ico() %>" /> <input type="file" onchange="upload(this, 'Admin_Logo.aspx/SaveImgico', 'ImgCodingico', 'imgico')" /></p>
<p>手机LOGO <input type="text" name="imgm" value="<%: MLogo() %>" /> <input type="file" onchange="upload(this, 'Admin_Logo.aspx/SaveImgm', 'ImgCodingm', 'imgm')" /></p>
<p><input type="submit" value="保存" /></p>
</form>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
