<%@ WebService Language="C#" Class="CustomsServer.customservice, CustomsServer" %>
