namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PedidoArticulos {
        
        private string skuField;
        
        private long piezasPagadasField;
        
        private long piezasGratisField;
        
        private decimal precioField;
        
        private decimal precioPOSField;
        
        private decimal precioFijoField;
        
        private decimal porcentajeDescuentoField;
        
        private decimal montoDescuentoField;
        
        private decimal iVAField;
        
        private decimal porcentajeIVAField;
        
        /// <remarks/>
        public string Sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        /// <remarks/>
        public long PiezasPagadas {
            get {
                return this.piezasPagadasField;
            }
            set {
                this.piezasPagadasField = value;
            }
        }
        
        /// <remarks/>
        public long PiezasGratis {
            get {
                return this.piezasGratisField;
            }
            set {
                this.piezasGratisField = value;
            }
        }
        
        /// <remarks/>
        public decimal Precio {
            get {
                return this.precioField;
            }
            set {
                this.precioField = value;
            }
        }
        
        /// <remarks/>
        public decimal PrecioPOS {
            get {
                return this.precioPOSField;
            }
            set {
                this.precioPOSField = value;
            }
        }
        
        /// <remarks/>
        public decimal PrecioFijo {
            get {
                return this.precioFijoField;
            }
            set {
                this.precioFijoField = value;
            }
        }
        
        /// <remarks/>
        public decimal PorcentajeDescuento {
            get {
                return this.porcentajeDescuentoField;
            }
            set {
                this.porcentajeDescuentoField = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoDescuento {
            get {
                return this.montoDescuentoField;
            }
            set {
                this.montoDescuentoField = value;
            }
        }
        
        /// <remarks/>
        public decimal IVA {
            get {
                return this.iVAField;
            }
            set {
                this.iVAField = value;
            }
        }
        
        /// <remarks/>
        public decimal PorcentajeIVA {
            get {
                return this.porcentajeIVAField;
            }
            set {
                this.porcentajeIVAField = value;
            }
        }
    }
}
