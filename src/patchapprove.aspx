<%@ Page Language="C#" MasterPageFile="Site.master" Inherits="PatchApprove" %>
