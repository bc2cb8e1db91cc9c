namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Pedido {
        
        private string noTarjetaField;
        
        private string usuarioField;
        
        private decimal totalField;
        
        private string noTicketField;
        
        /// <remarks/>
        public string NoTarjeta {
            get {
                return this.noTarjetaField;
            }
            set {
                this.noTarjetaField = value;
            }
        }
        
        /// <remarks/>
        public string Usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
            }
        }
        
        /// <remarks/>
        public decimal Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        /// <remarks/>
        public string NoTicket {
            get {
                return this.noTicketField;
            }
            set {
                this.noTicketField = value;
            }
        }
    }
}
