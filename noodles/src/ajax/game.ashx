<%@ WebHandler Language="C#" Class="noodles.ajax.GameBase" %>
