<%@ Page Language="C#" Inherits="Inventory_AddReduceStock" %>
