namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Farmacia {
        
        private string nombrecomercialField;
        
        private string nombresucursalField;
        
        private string direccionField;
        
        private string coloniaField;
        
        private string codigopostalField;
        
        private string municipioField;
        
        private string ciudadField;
        
        private string estadoField;
        
        private string ladaField;
        
        private string telefonoField;
        
        private string latitudField;
        
        private string longitudField;
        
        /// <remarks/>
        public string nombrecomercial {
            get {
                return this.nombrecomercialField;
            }
            set {
                this.nombrecomercialField = value;
            }
        }
        
        /// <remarks/>
        public string nombresucursal {
            get {
                return this.nombresucursalField;
            }
            set {
                this.nombresucursalField = value;
            }
        }
        
        /// <remarks/>
        public string direccion {
            get {
                return this.direccionField;
            }
            set {
                this.direccionField = value;
            }
        }
        
        /// <remarks/>
        public string colonia {
            get {
                return this.coloniaField;
            }
            set {
                this.coloniaField = value;
            }
        }
        
        /// <remarks/>
        public string codigopostal {
            get {
                return this.codigopostalField;
            }
            set {
                this.codigopostalField = value;
            }
        }
        
        /// <remarks/>
        public string municipio {
            get {
                return this.municipioField;
            }
            set {
                this.municipioField = value;
            }
        }
        
        /// <remarks/>
        public string ciudad {
            get {
                return this.ciudadField;
            }
            set {
                this.ciudadField = value;
            }
        }
        
        /// <remarks/>
        public string estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        public string lada {
            get {
                return this.ladaField;
            }
            set {
                this.ladaField = value;
            }
        }
        
        /// <remarks/>
        public string telefono {
            get {
                return this.telefonoField;
            }
            set {
                this.telefonoField = value;
            }
        }
        
        /// <remarks/>
        public string latitud {
            get {
                return this.latitudField;
            }
            set {
                this.latitudField = value;
            }
        }
        
        /// <remarks/>
        public string longitud {
            get {
                return this.longitudField;
            }
            set {
                this.longitudField = value;
            }
        }
    }
}
