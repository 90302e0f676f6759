<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_NewAdd.aspx.cs" Inherits="noodles.admin.Admin_NewAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加新闻</title><script src="../upload.js"></script></head>
<body>
<form id="form1" runat="server"></form>
<p>图片格式：<%= PicFormat() %></p>
<form method="post" action="../ajax/Admin_NewAdd.ashx">
<input type="hidden" name="type" value="1" />
<p>标题 <input type="text" name="newname" /></p>
<p>简介 <input type="text" name="newtion" /></p>
<p>分类 <select name="newcate"><%= newscates() %></select></p>
<p>作者 <input type="text" name="neweditor" /></p>
<p>来源 <input type="text" name="newsource" /></p>
<p>新闻图 <input type="text" name="newimg" /> <input type="file" onchange="upload(this, 'Admin_NewAdd.aspx/SaveImg', 'ImgCoding', 'newimg')" /></p>
<p>轮播 <select name="newrtions"><option value="0">不加入</option><option value="1">加入</option></select></p>
<p>轮播图 <input type="text" name="newpic" /> <input type="file" onchange="upload(this, 'Admin_NewAdd.aspx/SaveImgs', 'ImgCodings', 'newpic')" /></p>
<p>置顶 <select name="newment"><option value="0">不置顶</option><option value="1">置顶</option></select></p>
<p>热度 <input type="text" name="newmood" value="0" /></p>
<p>内容 <textarea name="text"></textarea></p>
<p><input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_NewList.aspx">新闻列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
