namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ResponseStatementPatientProducts {
        
        private DetalleCompras[] detallesField;
        
        private bool hayDetallesField;
        
        private string mensajeField;
        
        private bool isErrorField;
        
        /// <remarks/>
        public DetalleCompras[] Detalles {
            get {
                return this.detallesField;
            }
            set {
                this.detallesField = value;
            }
        }
        
        /// <remarks/>
        public bool HayDetalles {
            get {
                return this.hayDetallesField;
            }
            set {
                this.hayDetallesField = value;
            }
        }
        
        /// <remarks/>
        public string Mensaje {
            get {
                return this.mensajeField;
            }
            set {
                this.mensajeField = value;
            }
        }
        
        /// <remarks/>
        public bool IsError {
            get {
                return this.isErrorField;
            }
            set {
                this.isErrorField = value;
            }
        }
    }
}
