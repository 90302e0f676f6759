<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_RotationEdit.aspx.cs" Inherits="noodles.admin.Admin_RotationEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改轮播</title><script src="../upload.js"></script></head>
<body>
<p>图片格式：<%= PicFormat() %></p>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="LunBoedit" />
<input type="hidden" name="lunboid" value="<%: LunBoId() %>" />
<p>名称 <input type="text" name="LunEditName" value="<%: LunBoName() %>" /></p>
<p>图片 <input type="text" name="img" value="<%: LunBoPic() %>" /> <input type="file" onchange="upload(this, 'Admin_RotationAdd.aspx/SaveImg', 'ImgCoding', 'img')" /></p>
<p>链接 <input type="text" name="LunEditLink" value="<%: LunBoLink() %>" /></p>
<p><input type="submit" value="修改" /></p>
</form>
<p><a href="Admin_RotationList.aspx">轮播列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
