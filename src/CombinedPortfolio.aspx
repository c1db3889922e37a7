<%@ Page Language="C#" MasterPageFile="~/Portfolio.master" %>
