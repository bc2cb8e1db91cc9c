namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class OferteoProducto {
        
        private long idField;
        
        private string codigoField;
        
        private string descripcionField;
        
        private System.DateTime fechaInicioField;
        
        private System.DateTime fechaFinField;
        
        private double porcentajeDescuentoField;
        
        private decimal precioFijoField;
        
        private long compraXField;
        
        private long llevaYField;
        
        private double porcentajePuntosField;
        
        private decimal precioPuntosField;
        
        private decimal montoDescuentoField;
        
        private long tipoPrecioDescuentoField;
        
        private eTipoPromocion tipoPromocionField;
        
        private eAfectaSobre afectaSobreField;
        
        private bool huboErrorField;
        
        private string mensajeErrorField;
        
        private string skuObsequioField;
        
        /// <remarks/>
        public long ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        public string Descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaInicio {
            get {
                return this.fechaInicioField;
            }
            set {
                this.fechaInicioField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaFin {
            get {
                return this.fechaFinField;
            }
            set {
                this.fechaFinField = value;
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
        public decimal PrecioFijo {
            get {
                return this.precioFijoField;
            }
            set {
                this.precioFijoField = value;
            }
        }
        
        /// <remarks/>
        public long CompraX {
            get {
                return this.compraXField;
            }
            set {
                this.compraXField = value;
            }
        }
        
        /// <remarks/>
        public long LlevaY {
            get {
                return this.llevaYField;
            }
            set {
                this.llevaYField = value;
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
        public decimal PrecioPuntos {
            get {
                return this.precioPuntosField;
            }
            set {
                this.precioPuntosField = value;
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
        public eTipoPromocion TipoPromocion {
            get {
                return this.tipoPromocionField;
            }
            set {
                this.tipoPromocionField = value;
            }
        }
        
        /// <remarks/>
        public eAfectaSobre AfectaSobre {
            get {
                return this.afectaSobreField;
            }
            set {
                this.afectaSobreField = value;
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
        
        /// <remarks/>
        public string SkuObsequio {
            get {
                return this.skuObsequioField;
            }
            set {
                this.skuObsequioField = value;
            }
        }
    }
}
