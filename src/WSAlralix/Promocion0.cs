namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Promocion0 {
        
        private string skuField;
        
        private string presentacionField;
        
        private int idPromocionField;
        
        private string nombrePromocionField;
        
        private string fechaInicioField;
        
        private string fechaFinField;
        
        private int idTipoPromocionField;
        
        private string tipoPromocionField;
        
        private int compraXField;
        
        private int gratisYField;
        
        private decimal porcentajeDesctoField;
        
        private decimal precioFijoField;
        
        private decimal montoDesctoField;
        
        private string politicasField;
        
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
        public string Presentacion {
            get {
                return this.presentacionField;
            }
            set {
                this.presentacionField = value;
            }
        }
        
        /// <remarks/>
        public int IdPromocion {
            get {
                return this.idPromocionField;
            }
            set {
                this.idPromocionField = value;
            }
        }
        
        /// <remarks/>
        public string NombrePromocion {
            get {
                return this.nombrePromocionField;
            }
            set {
                this.nombrePromocionField = value;
            }
        }
        
        /// <remarks/>
        public string FechaInicio {
            get {
                return this.fechaInicioField;
            }
            set {
                this.fechaInicioField = value;
            }
        }
        
        /// <remarks/>
        public string FechaFin {
            get {
                return this.fechaFinField;
            }
            set {
                this.fechaFinField = value;
            }
        }
        
        /// <remarks/>
        public int IdTipoPromocion {
            get {
                return this.idTipoPromocionField;
            }
            set {
                this.idTipoPromocionField = value;
            }
        }
        
        /// <remarks/>
        public string TipoPromocion {
            get {
                return this.tipoPromocionField;
            }
            set {
                this.tipoPromocionField = value;
            }
        }
        
        /// <remarks/>
        public int CompraX {
            get {
                return this.compraXField;
            }
            set {
                this.compraXField = value;
            }
        }
        
        /// <remarks/>
        public int GratisY {
            get {
                return this.gratisYField;
            }
            set {
                this.gratisYField = value;
            }
        }
        
        /// <remarks/>
        public decimal PorcentajeDescto {
            get {
                return this.porcentajeDesctoField;
            }
            set {
                this.porcentajeDesctoField = value;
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
        public decimal MontoDescto {
            get {
                return this.montoDesctoField;
            }
            set {
                this.montoDesctoField = value;
            }
        }
        
        /// <remarks/>
        public string Politicas {
            get {
                return this.politicasField;
            }
            set {
                this.politicasField = value;
            }
        }
    }
}
