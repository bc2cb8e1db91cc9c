namespace PS_Alralix.WSAlralix {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WSCirculodelaSaludSoap", Namespace="http://tempuri.org/")]
    public partial class WSCirculodelaSalud : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WSCirculodelaSalud() {
            this.Url = global::PS_Alralix.Properties.Settings.Default.PS_Alralix_WSAlralix_WSCirculodelaSalud;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseLogin Login(string usuario, string password, string codigoCadena, string codigoSucursal) {
            object[] results = this.Invoke("Login", new object[] {usuario, password, codigoCadena, codigoSucursal});
            return ((ResponseLogin)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TestConnect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TestConnect() {
            object[] results = this.Invoke("TestConnect", new object[] {});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetInfoCard", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Tarjeta GetInfoCard(string sesion, string tarjeta) {
            object[] results = this.Invoke("GetInfoCard", new object[] {sesion, tarjeta});
            return ((Tarjeta)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetInfoPatient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InfoPaciente GetInfoPatient(string sesion, string tarjeta) {
            object[] results = this.Invoke("GetInfoPatient", new object[] {sesion, tarjeta});
            return ((InfoPaciente)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePatient", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseUpdatePatient UpdatePatient(string sesion, RequestUpdatePatient paciente) {
            object[] results = this.Invoke("UpdatePatient", new object[] {sesion, paciente});
            return ((ResponseUpdatePatient)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBonusProductList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseBonusList[] GetBonusProductList(string sesion, string tarjeta, BonusProductList[] productos) {
            object[] results = this.Invoke("GetBonusProductList", new object[] {sesion, tarjeta, productos});
            return ((ResponseBonusList[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetInfoPromocionProduct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetPromocionCurrentResponse GetInfoPromocionProduct(string sesion, string sku) {
            object[] results = this.Invoke("GetInfoPromocionProduct", new object[] {sesion, sku});
            return ((GetPromocionCurrentResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPromocionesEspeciales", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetPromocionesResponse GetPromocionesEspeciales(GetPromocionesRequest request) {
            object[] results = this.Invoke("GetPromocionesEspeciales", new object[] {request});
            return ((GetPromocionesResponse)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStatementPatientProducts", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseStatementPatientProducts GetStatementPatientProducts(string sesion, string tarjeta) {
            object[] results = this.Invoke("GetStatementPatientProducts", new object[] {sesion, tarjeta});
            return ((ResponseStatementPatientProducts)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Create_Sales_Folio_Receta", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ResponseSales Create_Sales_Folio_Receta(string sesion, Pedido pedido, PedidoArticulos[] articulos, string folio) {
            object[] results = this.Invoke("Create_Sales_Folio_Receta", new object[] {sesion, pedido, articulos, folio});
            return ((ResponseSales)(results[0]));
        }
    }
}
