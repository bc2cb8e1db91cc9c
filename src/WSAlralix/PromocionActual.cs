namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PromocionActual {
        
        private string skuField;
        
        private string presentacionField;
        
        private string nombrePromocionField;
        
        private string tipo_promocionField;
        
        private string vigenciaField;
        
        private string laboratorioField;
        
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
        public string Tipo_promocion {
            get {
                return this.tipo_promocionField;
            }
            set {
                this.tipo_promocionField = value;
            }
        }
        
        /// <remarks/>
        public string Vigencia {
            get {
                return this.vigenciaField;
            }
            set {
                this.vigenciaField = value;
            }
        }
        
        /// <remarks/>
        public string Laboratorio {
            get {
                return this.laboratorioField;
            }
            set {
                this.laboratorioField = value;
            }
        }
    }
}
