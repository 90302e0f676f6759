<%@ WebHandler Language="C#" Class="noodles.ajax.LinkBase" %>
