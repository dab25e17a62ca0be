<%@ Control Language="c#" AutoEventWireup="false" Inherits="PelroDor.UI.cart" %>
<asp:Panel ID="Panel1" runat="server">
<asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="false" DataKeyField="ID" ShowFooter="true">
<Columns>
<asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="cbInfo" runat="server" /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="ID" HeaderText="编号" ReadOnly="true" />
<asp:TemplateColumn HeaderText="名称"><ItemTemplate><%# GetProductName(Eval("ProductID").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="类别"><ItemTemplate><%# GetType(Eval("ProductID").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="零售价"><ItemTemplate><%# GetSalePrice(Eval("ProductID").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="ProductPrice" HeaderText="订货价" ReadOnly="true" DataFormatString="{0:n2}" />
<asp:BoundColumn DataField="Num" HeaderText="数量" />
<asp:TemplateColumn HeaderText="尺码小计"><ItemTemplate><%# tdsum(Eval("ProductPrice").ToString(), Eval("Num").ToString(), Eval("chimashu").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="pm" HeaderText="订货金额" ReadOnly="true" />
<asp:BoundColumn DataField="mart" HeaderText="备注" ReadOnly="true" />
<asp:TemplateColumn HeaderText="零售金额"><ItemTemplate><%# GetSaleSum(Eval("ProductID").ToString(), Eval("Num").ToString(), Eval("chimashu").ToString()) %></ItemTemplate></asp:TemplateColumn>
<asp:EditCommandColumn EditText="编辑" UpdateText="更新" CancelText="取消" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Button ID="Button1" runat="server" Text="删除所选" /> <asp:Button ID="Button2" runat="server" Text="提交订单" />
