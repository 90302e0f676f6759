<%@ WebHandler Language="C#" Class="noodles.ajax.Admin_Other" %>
