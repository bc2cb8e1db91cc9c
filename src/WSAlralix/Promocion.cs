namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Promocion {
        
        private string skuField;
        
        private string presentacionField;
        
        private string nombrePromocionField;
        
        private string fechaFinField;
        
        private string tipoPromocionField;
        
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
        public string NombrePromocion {
            get {
                return this.nombrePromocionField;
            }
            set {
                this.nombrePromocionField = value;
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
        public string TipoPromocion {
            get {
                return this.tipoPromocionField;
            }
            set {
                this.tipoPromocionField = value;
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
