<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_GameEdit.aspx.cs" Inherits="noodles.admin.Admin_GameEdit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>编辑游戏</title><script src="../upload.js"></script></head>
<body>
<p>图片格式：<%= PicFormat() %></p>
<p>上传者：<%= UserName() %></p>
<p>轮播：<%= GameRotionKg() %></p>
<form method="post" action="../ajax/Admin_GameBase.ashx">
<input type="hidden" name="type" value="GameEdit" />
<input type="hidden" name="Game_Edit_Id" value="<%: GameId() %>" />
<p>名称 <input type="text" name="Game_Edit_Name" value="<%= GameEditName() %>" /></p>
<p>简介 <input type="text" name="Game_Edit_Simple" value="<%= GameEditSimple() %>" /></p>
<p>分类 <select name="Game_Edit_Cate"><%= GameEditCate() %></select></p>
<p>语言 <select name="Game_Edit_Lang"><%= GameEditLang() %></select></p>
<p>图标 <input type="text" name="img" value="<%= GameEditImg() %>" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImg', 'ImgCoding', 'img')" /></p>
<p>截图1 <input type="text" name="imgSelf" value="<%= GameEditImgA() %>" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgm', 'ImgCodingm', 'imgSelf')" /></p>
<p>截图2 <input type="text" name="imgSelfs" value="<%= GameEditImgB() %>" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgs', 'ImgCodings', 'imgSelfs')" /></p>
<p>截图3 <input type="text" name="imgSelfn" value="<%= GameEditImgC() %>" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgn', 'ImgCodingn', 'imgSelfn')" /></p>
<p>截图4 <input type="text" name="imgSelfj" value="<%= GameEditImgD() %>" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgj', 'ImgCodingj', 'imgSelfj')" /></p>
<p>截图5 <input type="text" name="imgSelfz" value="<%= GameEditImgE() %>" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgz', 'ImgCodingz', 'imgSelfz')" /></p>
<p>全图 <input type="text" name="imgs" value="<%= GameEditQuanImg() %>" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgb', 'ImgCodingb', 'imgs')" /></p>
<p>分图 <input type="text" name="imgd" value="<%= GameEditFenImg() %>" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgc', 'ImgCodingc', 'imgd')" /></p>
<p>大小 <input type="text" name="Game_Edit_Big" value="<%= GameEditBig() %>" /></p>
<p>版本 <input type="text" name="Game_Edit_Version" value="<%= GameEditVersion() %>" /></p>
<p>评分 <input type="text" name="Game_Edit_Fen" value="<%: GameEditFen() %>" /></p>
<p>星级 <select name="Game_Edit_Grade"><%= GameEditGrade() %></select></p>
<p>授权 <select name="Game_Edit_grant"><%= GameEditPower() %></select></p>
<p>人气 <input type="text" name="Game_Edit_Mood" value="<%: GameEditMood() %>" /></p>
<p>赞 <input type="text" name="Game_Edit_Zan" value="<%: GameEditZan() %>" /></p>
<p>踩 <input type="text" name="Game_Edit_Cai" value="<%: GameEditCai() %>" /></p>
<p>下载次数 <input type="text" name="Game_Edit_Downs" value="<%: GameEditDowns() %>" /></p>
<p>下载地址 <input type="text" name="Game_Edit_Link" value="<%= GameEditLink() %>" /></p>
<p>下载地址2 <input type="text" name="Game_Edit_Links" value="<%= GameEditLinks() %>" /></p>
<p>推荐 <select name="Game_Edit_Top"><%= GameEditTop() %></select></p>
<p>轮播 <select name="Game_Edit_Rotion"><%= GameEditRotion() %></select></p>
<p>轮播图 <input type="text" name="Rotionimg" value="<%= GameRotionImg() %>" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgp', 'ImgCodingp', 'Rotionimg')" /></p>
<p>审核 <select name="Game_Edit_Status"><%= GameEditSta() %></select></p>
<p>拒绝理由 <input type="text" name="Game_Edit_Jujue" value="<%= GameEditJujue() %>" /></p>
<p>备注 <input type="text" name="Game_Edit_Notes" value="<%= GameEditNotes() %>" /></p>
<p>内容 <textarea name="text"><%: GameEditContent() %></textarea></p>
<p><input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_GameList.aspx">游戏列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
