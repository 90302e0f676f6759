<%@ WebHandler Language="C#" Class="noodles.ajax.Overall" %>
