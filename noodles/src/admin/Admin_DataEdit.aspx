<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_DataEdit.aspx.cs" Inherits="noodles.admin.Admin_DataEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>编辑审核软件</title><script src="../upload.js"></script></head>
<body>
<form id="form1" runat="server"></form>
<p>图片格式：<%= PicFormat() %> 文件域名：<%= webfile() %></p>
<p>发布用户：<%= UserName() %> 轮播状态：<%= dataeditrotionkg() %></p>
<form method="post" action="../ajax/Admin_DateBase.ashx">
<input type="hidden" name="type" value="8" />
<input type="hidden" name="data_edit_id" value="<%: dataeditid() %>" />
<p>名称 <input type="text" name="data_Edit_name" value="<%: dataeditname() %>" /></p>
<p>简介 <input type="text" name="data_edit_simple" value="<%: dataeditsimple() %>" /></p>
<p>分类 <select name="data_edit_cate"><%= LoadCategories(0) %></select></p>
<p>有图列表 <select name="data_edit_have"><%= dataedithave() %></select></p>
<p>大小 <input type="text" name="data_edit_size" value="<%: dataeditbig() %>" /></p>
<p>语言 <select name="data_edit_age"><%= dataeditlang() %></select></p>
<p>授权 <select name="data_edit_grant"><%= dataeditpower() %></select></p>
<p>等级 <select name="data_edit_grade"><%= dataeditgrade() %></select></p>
<p>支持系统 <input type="text" name="data_edit_port" value="<%: dataeditsus() %>" /></p>
<p>备注 <input type="text" name="data_edit_mark" value="<%: dataeditnotes() %>" /></p>
<p>图片 <input type="text" name="Url_pic" value="<%: dataeditpic() %>" /> <input type="file" onchange="upload(this, 'Admin_DataEdit.aspx/SaveImg', 'ImgCoding', 'Url_pic')" /></p>
<p>主图 <input type="text" name="pvc" value="<%: dataditpvc() %>" /> <input type="file" onchange="upload(this, 'Admin_DataEdit.aspx/SaveImg', 'ImgCoding', 'pvc')" /></p>
<p>主图A <input type="text" name="ppc" value="<%: dataditppc() %>" /> <input type="file" onchange="upload(this, 'Admin_DataEdit.aspx/SaveImg', 'ImgCoding', 'ppc')" /></p>
<p>人气 <input type="text" name="data_edit_popu" value="<%: dataeditmood() %>" /></p>
<p>积分 <input type="text" name="data_edit_jifen" value="<%: dataeditjifen() %>" /></p>
<p>下载次数 <input type="text" name="data_edit_down" value="<%: dataeditdowns() %>" /></p>
<p>点赞 <input type="text" name="data_edit_dianz" value="<%: dataeditzan() %>" /></p>
<p>踩 <input type="text" name="data_edit_negative" value="<%: dataeditnegative() %>" /></p>
<p>审核 <select name="data_edit_status"><%= dataeditsta() %></select></p>
<p>拒绝理由 <input type="text" name="data_edit_ju" /></p>
<p>置顶 <select name="data_edit_top"><%= dataedittop() %></select></p>
<p>推荐 <select name="data_edit_tone"><%= dataedittone() %></select></p>
<p>轮播 <select name="data_edit_rotion"><%= dataeditrotion() %></select></p>
<p>轮播图 <input type="text" name="pic" value="<%: dataeditrotionpic() %>" /> <input type="file" onchange="upload(this, 'Admin_DataEdit.aspx/SaveImg', 'ImgCoding', 'pic')" /></p>
<p>链接A <input type="text" name="data_edit_name1" value="<%: dataeditnameA() %>" /> <input type="text" name="data_edit_down1" value="<%: dataeditlinkA() %>" /></p>
<p>链接B <input type="text" name="data_edit_name2" value="<%: dataeditnameB() %>" /> <input type="text" name="data_edit_down2" value="<%: dataeditlinkB() %>" /></p>
<p>链接C <input type="text" name="data_edit_name3" value="<%: dataeditnameC() %>" /> <input type="text" name="data_edit_down3" value="<%: dataeditlinkC() %>" /></p>
<p>链接D <input type="text" name="data_edit_name4" value="<%: dataeditnameD() %>" /> <input type="text" name="data_edit_down4" value="<%: dataeditlinkD() %>" /></p>
<p>内容 <textarea name="text"><%: dataeditctt() %></textarea></p>
<p><input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_DataList.aspx">软件列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
