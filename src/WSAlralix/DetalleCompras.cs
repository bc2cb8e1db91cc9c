namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DetalleCompras {
        
        private string fechaField;
        
        private string farmaciaField;
        
        private string codigoField;
        
        private string presentacionField;
        
        private string piezasCompradasField;
        
        private string obsequiosEntregadosField;
        
        private string obsequiosPendientesField;
        
        private string descuentosMontoField;
        
        private string descuentosPorcentajeField;
        
        private string programaField;
        
        /// <remarks/>
        public string Fecha {
            get {
                return this.fechaField;
            }
            set {
                this.fechaField = value;
            }
        }
        
        /// <remarks/>
        public string Farmacia {
            get {
                return this.farmaciaField;
            }
            set {
                this.farmaciaField = value;
            }
        }
        
        /// <remarks/>
        public string Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        /// <remarks/>
        public string Presentacion {
            get {
                return this.presentacionField;
            }
            set {
                this.presentacionField = value;
            }
        }
        
        /// <remarks/>
        public string PiezasCompradas {
            get {
                return this.piezasCompradasField;
            }
            set {
                this.piezasCompradasField = value;
            }
        }
        
        /// <remarks/>
        public string ObsequiosEntregados {
            get {
                return this.obsequiosEntregadosField;
            }
            set {
                this.obsequiosEntregadosField = value;
            }
        }
        
        /// <remarks/>
        public string ObsequiosPendientes {
            get {
                return this.obsequiosPendientesField;
            }
            set {
                this.obsequiosPendientesField = value;
            }
        }
        
        /// <remarks/>
        public string DescuentosMonto {
            get {
                return this.descuentosMontoField;
            }
            set {
                this.descuentosMontoField = value;
            }
        }
        
        /// <remarks/>
        public string DescuentosPorcentaje {
            get {
                return this.descuentosPorcentajeField;
            }
            set {
                this.descuentosPorcentajeField = value;
            }
        }
        
        /// <remarks/>
        public string Programa {
            get {
                return this.programaField;
            }
            set {
                this.programaField = value;
            }
        }
    }
}
