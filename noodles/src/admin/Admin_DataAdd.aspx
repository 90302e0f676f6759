<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataAdd.aspx.cs" Inherits="noodles.admin.Admin_DataAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加软件</title><script src="../upload.js"></script></head>
<body>
<form id="form1" runat="server"></form>
<p>图片格式：<%= PicFormat() %></p>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="6" />
<p>名称 <input type="text" name="data_name" /></p>
<p>简介 <input type="text" name="data_simple" /></p>
<p>分类 <select name="data_cate"><%= datacates() %></select></p>
<p>有图列表 <select name="data_have"><option value="0">不加入</option><option value="1">加入</option></select></p>
<p>大小 <input type="text" name="data_size" /></p>
<p>图片 <input type="text" name="Url_pic" /> <input type="file" onchange="upload(this, 'Admin_DataAdd.aspx/SaveImg', 'ImgCoding', 'Url_pic')" /></p>
<p>语言 <select name="data_age"><%= datalang() %></select></p>
<p>授权 <select name="data_grant"><option value="1">免费软件</option><option value="2">试用软件</option><option value="3">商用软件</option><option value="4">收费软件</option></select></p>
<p>等级 <select name="data_grade"><option value="1">一星</option><option value="2">二星</option><option value="3">三星</option><option value="4">四星</option><option value="5">五星</option></select></p>
<p>支持系统 <input type="text" name="data_port" /></p>
<p>备注 <input type="text" name="data_mark" /></p>
<p>人气 <input type="text" name="data_popu" value="0" /></p>
<p>积分 <input type="text" name="data_jifen" value="0" /></p>
<p>下载次数 <input type="text" name="data_down" value="0" /></p>
<p>点赞 <input type="text" name="data_dianz" value="0" /></p>
<p>踩 <input type="text" name="data_negative" value="0" /></p>
<p>置顶 <select name="data_top"><option value="0">不置顶</option><option value="1">置顶</option></select></p>
<p>推荐 <select name="data_tone"><option value="0">不加入</option><option value="1">加入</option></select></p>
<p>轮播 <select name="data_rotion"><option value="0">不加入</option><option value="1">加入</option></select></p>
<p>轮播图 <input type="text" name="pic" /> <input type="file" onchange="upload(this, 'Admin_DataAdd.aspx/SaveImgs', 'ImgCodings', 'pic')" /></p>
<p>链接A <input type="text" name="data_name1" /> <input type="text" name="data_down1" /></p>
<p>链接B <input type="text" name="data_name2" /> <input type="text" name="data_down2" /></p>
<p>链接C <input type="text" name="data_name3" /> <input type="text" name="data_down3" /></p>
<p>链接D <input type="text" name="data_name4" /> <input type="text" name="data_down4" /></p>
<p>内容 <textarea name="text"></textarea></p>
<p><input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_DataList.aspx">软件列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
