namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Articulo {
        
        private long idField;
        
        private string codigoField;
        
        private string codigoalternoField;
        
        private string codigoEANField;
        
        private string descripcioncortoField;
        
        private string descripcionlargaField;
        
        private string laboratorioField;
        
        private System.DateTime fechaaltaField;
        
        private System.DateTime fechavigenciaField;
        
        private string marcaField;
        
        private decimal preciodistribuidorField;
        
        private decimal preciodescField;
        
        private System.DateTime fechainiciooferteoField;
        
        private System.DateTime fechafinoferteoField;
        
        private long duracionField;
        
        private long requiererecetaField;
        
        private bool statusField;
        
        private string usuario_createField;
        
        private System.DateTime fecha_createField;
        
        private OferteoProducto oferteoProductoField;
        
        private bool huboErrorField;
        
        private string mensajeErrorField;
        
        /// <remarks/>
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        /// <remarks/>
        public string codigoalterno {
            get {
                return this.codigoalternoField;
            }
            set {
                this.codigoalternoField = value;
            }
        }
        
        /// <remarks/>
        public string codigoEAN {
            get {
                return this.codigoEANField;
            }
            set {
                this.codigoEANField = value;
            }
        }
        
        /// <remarks/>
        public string descripcioncorto {
            get {
                return this.descripcioncortoField;
            }
            set {
                this.descripcioncortoField = value;
            }
        }
        
        /// <remarks/>
        public string descripcionlarga {
            get {
                return this.descripcionlargaField;
            }
            set {
                this.descripcionlargaField = value;
            }
        }
        
        /// <remarks/>
        public string laboratorio {
            get {
                return this.laboratorioField;
            }
            set {
                this.laboratorioField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime fechaalta {
            get {
                return this.fechaaltaField;
            }
            set {
                this.fechaaltaField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime fechavigencia {
            get {
                return this.fechavigenciaField;
            }
            set {
                this.fechavigenciaField = value;
            }
        }
        
        /// <remarks/>
        public string marca {
            get {
                return this.marcaField;
            }
            set {
                this.marcaField = value;
            }
        }
        
        /// <remarks/>
        public decimal preciodistribuidor {
            get {
                return this.preciodistribuidorField;
            }
            set {
                this.preciodistribuidorField = value;
            }
        }
        
        /// <remarks/>
        public decimal preciodesc {
            get {
                return this.preciodescField;
            }
            set {
                this.preciodescField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime fechainiciooferteo {
            get {
                return this.fechainiciooferteoField;
            }
            set {
                this.fechainiciooferteoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime fechafinoferteo {
            get {
                return this.fechafinoferteoField;
            }
            set {
                this.fechafinoferteoField = value;
            }
        }
        
        /// <remarks/>
        public long duracion {
            get {
                return this.duracionField;
            }
            set {
                this.duracionField = value;
            }
        }
        
        /// <remarks/>
        public long requierereceta {
            get {
                return this.requiererecetaField;
            }
            set {
                this.requiererecetaField = value;
            }
        }
        
        /// <remarks/>
        public bool status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string usuario_create {
            get {
                return this.usuario_createField;
            }
            set {
                this.usuario_createField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime fecha_create {
            get {
                return this.fecha_createField;
            }
            set {
                this.fecha_createField = value;
            }
        }
        
        /// <remarks/>
        public OferteoProducto OferteoProducto {
            get {
                return this.oferteoProductoField;
            }
            set {
                this.oferteoProductoField = value;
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
}
