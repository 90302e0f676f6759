<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_GameAdd.aspx.cs" Inherits="noodles.admin.Admin_GameAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加游戏</title><script src="../upload.js"></script></head>
<body>
<p>图片格式：<%= PicFormat() %></p>
<form method="post" action="../ajax/Admin_GameBase.ashx">
<input type="hidden" name="type" value="GameAdd" />
<p>名称 <input type="text" name="Game_Name" /></p>
<p>简介 <input type="text" name="Game_Simple" /></p>
<p>分类 <select name="Game_Cate"><%= GameAddCate() %></select></p>
<p>语言 <select name="Game_Lang"><%= GameLangCate() %></select></p>
<p>图标 <input type="text" name="img" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImg', 'ImgCoding', 'img')" /></p>
<p>截图1 <input type="text" name="imgSelf" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgm', 'ImgCodingm', 'imgSelf')" /></p>
<p>截图2 <input type="text" name="imgSelfs" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgs', 'ImgCodings', 'imgSelfs')" /></p>
<p>截图3 <input type="text" name="imgSelfn" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgn', 'ImgCodingn', 'imgSelfn')" /></p>
<p>截图4 <input type="text" name="imgSelfj" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgj', 'ImgCodingj', 'imgSelfj')" /></p>
<p>截图5 <input type="text" name="imgSelfz" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgz', 'ImgCodingz', 'imgSelfz')" /></p>
<p>大小 <input type="text" name="Game_Big" /></p>
<p>版本 <input type="text" name="Game_Version" /></p>
<p>评分 <input type="text" name="Game_Fen" /></p>
<p>星级 <select name="Game_Grade"><option value="1">一星</option><option value="2">二星</option><option value="3">三星</option><option value="4">四星</option><option value="5">五星</option></select></p>
<p>授权 <select name="Game_grant"><option value="1">免费软件</option><option value="2">试用软件</option><option value="3">商用软件</option><option value="4">收费软件</option></select></p>
<p>人气 <input type="text" name="Game_Mood" value="0" /></p>
<p>赞 <input type="text" name="Game_Zan" value="0" /></p>
<p>踩 <input type="text" name="Game_Cai" value="0" /></p>
<p>下载次数 <input type="text" name="Game_Downs" value="0" /></p>
<p>下载地址 <input type="text" name="Game_Link" /></p>
<p>下载地址2 <input type="text" name="Game_Links" /></p>
<p>推荐 <select name="Game_Top"><option value="0">不置顶</option><option value="1">置顶</option></select></p>
<p>轮播 <select name="Game_Rotion"><option value="0">不加入</option><option value="1">加入</option></select></p>
<p>轮播图 <input type="text" name="Rotionimg" /> <input type="file" onchange="upload(this, 'Admin_GameAdd.aspx/SaveImgp', 'ImgCodingp', 'Rotionimg')" /></p>
<p>内容 <textarea name="text"></textarea></p>
<p><input type="submit" value="提交" /></p>
</form>
<p><a href="Admin_GameList.aspx">游戏列表</a> <a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
