<%@ Page Language="C#" Inherits="ExportDocument" %>
