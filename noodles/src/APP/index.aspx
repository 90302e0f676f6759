<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="noodles.APP.index" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>应用 - <%= Title() %></title>
<meta name="keywords" content="<%= Word() %>" />
<meta name="description" content="<%= Descr() %>" />
<link rel="icon" href="<%= WebIco() %>" />
</head>
<body>
<h1>应用</h1>
<p>
<a href="/index.aspx">首页</a> <a href="/Soft/index.aspx">软件</a> <a href="/Game/index.aspx">游戏</a> <a href="/APP/index.aspx">应用</a>
<a href="/News/index.aspx">资讯</a> <a href="/Rank/Soft.aspx">排行</a> <a href="/search.aspx">搜索</a>
</p>
<div id="GameMainCateName"><%= GameMainCateName(1) %></div>
<ul id="GameTopName"><%= GameTopName(1) %></ul>
<ul id="GameLunbo"><%= GameLunbo(1) %></ul>
<ul id="GameLunboTmb"><%= GameLunboTmb(1) %></ul>
<ul id="GameListRank"><%= GameListRank(1) %></ul>
<ul id="GameList"><% foreach (System.Data.DataRow row in dal.noodles.GameCategoryforDal.GetAppList(1).Rows) { %><%= GameList(Convert.ToInt32(row["GameCateId"])) %><% } %></ul>
<ul id="GameListMood"><%= GameListMood() %></ul>
<ul id="GameNew"><%= GameNew() %></ul>
<ul id="GameDowns"><%= GameDowns() %></ul>
<ul id="GameZanRank"><%= GameZanRank() %></ul>
<% if (Gamesid > 0) { %>
<h2 id="GameName"><%= GameName() %></h2>
<p>编号 <span id="GameId"><%= GameId() %></span> 分类 <a href="./GameList.aspx?Classid=<%= GameGoryId() %>"><%= GameGoryName() %></a></p>
<p><img src="<%= GamePic() %>" alt="" /> <span id="GameSimple"><%= GameSimple() %></span></p>
<p>赞 <span id="GameZan"><%= GameZan() %></span> 踩 <span id="GameCai"><%= GameCai() %></span>
版本 <%= GameVersion() %> 更新 <%= GameUpdateTime() %> 大小 <%= GameBig() %> 语言 <%= GameLang() %>
评论 <span id="CommentCount"><%= CommentCount() %></span></p>
<p>安卓 <%= GameAndroid() %> 苹果 <%= GameIos() %></p>
<div id="GameDown"><%= GameDown() %></div>
<div id="GameContentPic"><%= GameContentPic() %></div>
<div id="GameContent"><%= GameContent() %></div>
<form method="post" action="/ajax/game.ashx">
<input type="hidden" name="ids" value="1" /> 编号 <input type="text" id="gamesid" runat="server" />
<button type="submit" name="type" value="DianZan">赞</button> <button type="submit" name="type" value="Cai">踩</button>
<button type="submit" name="type" value="DownTj">下载计数</button>
</form>
<form method="post" action="/ajax/game.ashx">
<input type="hidden" name="type" value="PinLun" /><input type="hidden" name="gamesid" value="<%= Gamesid %>" />
<textarea name="text"></textarea> <input type="submit" value="发表评论" />
</form>
<form method="post" action="/ajax/game.ashx">
<input type="hidden" name="type" value="PinlunList" /><input type="hidden" name="gamesid" value="<%= Gamesid %>" />
<input type="hidden" name="pid" value="1" /><input type="hidden" name="pagesize" value="10" />
第<input type="text" name="pageindex" value="1" size="3" />页 <input type="submit" value="查看评论" />
</form>
<ul id="GameSimilar"><%= GameSimilar() %></ul>
<% } %>
<ul id="GameMoodList"><%= GameMoodList() %></ul>
<ul id="GameDownRank"><%= GameDownRank() %></ul>
<ul id="GameReviewOK"><%= GameReviewOK() %></ul>
<ul id="GameReviewNO"><%= GameReviewNO() %></ul>
<p>QQ: <%= QQ() %></p>
<p id="links"><%= Link() %></p>
<div id="footer"><%= Footer() %></div>
</body>
</html>
