<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Admin_ParaMeter.aspx.cs" Inherits="noodles.admin.Admin_ParaMeter" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>参数设置</title></head>
<body>
<form method="post" action="../ajax/Admin_Other.ashx">
<input type="hidden" name="type" value="Para" />
<input type="hidden" name="pid" value="<%: WebsId %>" />
<p>游戏分类 <input type="text" name="GameClassPara" value="<%: GameClassPara() %>" /></p>
<p>应用分类 <input type="text" name="AppClassPara" value="<%: AppClassPara() %>" /></p>
<p>软件分类 <input type="text" name="SoftClassPara" value="<%: SoftClassPara() %>" /></p>
<p>软件分类a <input type="text" name="SoftaClassPara" value="<%: SoftaClassPara() %>" /></p>
<p>软件分类w <input type="text" name="SoftwClassPara" value="<%: SoftwClassPara() %>" /></p>
<p>软件分类e <input type="text" name="SofteClassPara" value="<%: SofteClassPara() %>" /></p>
<p>软件分类r <input type="text" name="SoftrClassPara" value="<%: SoftrClassPara() %>" /></p>
<p>软件分类t <input type="text" name="SofttClassPara" value="<%: SofttClassPara() %>" /></p>
<p>软件分类y <input type="text" name="SoftyClassPara" value="<%: SoftyClassPara() %>" /></p>
<p>软件分类u <input type="text" name="SoftuClassPara" value="<%: SoftuClassPara() %>" /></p>
<p>敏感词 <textarea name="SensitivePara"><%: SensitivePara() %></textarea></p>
<p><input type="submit" value="保存" /></p>
</form>
<p><a href="Admin_index.aspx">后台首页</a></p>
</body>
</html>
