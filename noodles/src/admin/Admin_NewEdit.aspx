<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_NewEdit.aspx.cs" Inherits="noodles.admin.Admin_NewEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改新闻</title><script src="../upload.js"></script></head>
<body>
<form id="form1" runat="server"></form>
<p>图片格式：<%= PicFormat() %> 轮播：<%= neweditlunkg() %></p>
<form method="post" action="../ajax/Admin_Newlist.ashx">
<input type="hidden" name="type" value="2" />
<input type="hidden" name="newseditid" value="<%: neweditid() %>" />
<p>标题 <input type="text" name="newseditname" value="<%: neweditname() %>" /></p>
<p>简介 <input type="text" name="newsedittion" value="<%: newedittion() %>" /></p>
<p>分类 <select name="newcate"><%= newscates() %></select></p>
<p>作者 <input type="text" name="newsediteditor" value="<%: newediteditor() %>" /></p>
<p>来源 <input type="text" name="newseditsource" value="<%: neweditsource() %>" /></p>
<p>新闻图 <input type="text" name="newimg" value="<%: neweditimg() %>" /> <input type="file" onchange="upload(this, 'Admin_NewEdit.aspx/SaveImg', 'ImgCoding', 'newimg')" /></p>
<p>轮播 <select name="newrtions"><%= neweditlun() %></select></p>
<p>轮播图 <input type="text" name="newpic" value="<%: neweditlunpic() %>" /> <input type="file" onchange="upload(this, 'Admin_NewEdit.aspx/SaveImg', 'ImgCoding', 'newpic')" /></p>
<p>置顶 <select name="neweditment"><%= neweditment() %></select></p>
<p>热度 <input type="text" name="neweditmood" value="<%: neweditmood() %>" /></p>
<p>内容 <textarea name="text"><%: newedittxt() %></textarea></p>
<p><input type="submit" value="修改" /></p>
</form>
<p><a href="Admin_NewList.aspx">新闻列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
