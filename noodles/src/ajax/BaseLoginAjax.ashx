<%@ WebHandler Language="C#" Class="noodles.ajax.BaseLoginAjax" %>
