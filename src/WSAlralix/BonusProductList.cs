namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BonusProductList {
        
        private string skuField;
        
        private long piezasField;
        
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
        public long Piezas {
            get {
                return this.piezasField;
            }
            set {
                this.piezasField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseBonusList))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ResponseBonus {
        
        private string skuField;
        
        private long piezasPorComprarField;
        
        private long piezasGratisField;
        
        private long piezasAcumuladasField;
        
        private long piezasPendientesField;
        
        private double porcentajeDescuentoField;
        
        private decimal montoDescuentoField;
        
        private long tipoPrecioDescuentoField;
        
        private decimal precioFijoField;
        
        private double porcentajePuntosField;
        
        private decimal efectivoxPuntoField;
        
        private bool huboErrorField;
        
        private string mensajeErrorField;
        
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
        public long PiezasPorComprar {
            get {
                return this.piezasPorComprarField;
            }
            set {
                this.piezasPorComprarField = value;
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
        public long PiezasAcumuladas {
            get {
                return this.piezasAcumuladasField;
            }
            set {
                this.piezasAcumuladasField = value;
            }
        }
        
        /// <remarks/>
        public long PiezasPendientes {
            get {
                return this.piezasPendientesField;
            }
            set {
                this.piezasPendientesField = value;
            }
        }
        
        /// <remarks/>
        public double PorcentajeDescuento {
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
        public long TipoPrecioDescuento {
            get {
                return this.tipoPrecioDescuentoField;
            }
            set {
                this.tipoPrecioDescuentoField = value;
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
        public double PorcentajePuntos {
            get {
                return this.porcentajePuntosField;
            }
            set {
                this.porcentajePuntosField = value;
            }
        }
        
        /// <remarks/>
        public decimal EfectivoxPunto {
            get {
                return this.efectivoxPuntoField;
            }
            set {
                this.efectivoxPuntoField = value;
            }
        }
        
        /// <remarks/>
        public bool HuboError {
            get {
                return this.huboErrorField;
            }
            set {
                this.huboErrorField = value;
            }
        }
        
        /// <remarks/>
        public string MensajeError {
            get {
                return this.mensajeErrorField;
            }
            set {
                this.mensajeErrorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ResponseBonusList : ResponseBonus {
    }
}
