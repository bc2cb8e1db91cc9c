namespace PS_Alralix.WSAlralix {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EstadoCuentaP {
        
        private string fechaField;
        
        private string nombrefarmaciaField;
        
        private string noticketField;
        
        private double precioField;
        
        private int puntosgeneradosField;
        
        private int puntosusadosField;
        
        private double precio_aField;
        
        private double preciodescField;
        
        private int anuladosField;
        
        private string productoField;
        
        private int piezapagadasField;
        
        private int piezaobsequioField;
        
        /// <remarks/>
        public string fecha {
            get {
                return this.fechaField;
            }
            set {
                this.fechaField = value;
            }
        }
        
        /// <remarks/>
        public string nombrefarmacia {
            get {
                return this.nombrefarmaciaField;
            }
            set {
                this.nombrefarmaciaField = value;
            }
        }
        
        /// <remarks/>
        public string noticket {
            get {
                return this.noticketField;
            }
            set {
                this.noticketField = value;
            }
        }
        
        /// <remarks/>
        public double precio {
            get {
                return this.precioField;
            }
            set {
                this.precioField = value;
            }
        }
        
        /// <remarks/>
        public int puntosgenerados {
            get {
                return this.puntosgeneradosField;
            }
            set {
                this.puntosgeneradosField = value;
            }
        }
        
        /// <remarks/>
        public int puntosusados {
            get {
                return this.puntosusadosField;
            }
            set {
                this.puntosusadosField = value;
            }
        }
        
        /// <remarks/>
        public double precio_a {
            get {
                return this.precio_aField;
            }
            set {
                this.precio_aField = value;
            }
        }
        
        /// <remarks/>
        public double preciodesc {
            get {
                return this.preciodescField;
            }
            set {
                this.preciodescField = value;
            }
        }
        
        /// <remarks/>
        public int anulados {
            get {
                return this.anuladosField;
            }
            set {
                this.anuladosField = value;
            }
        }
        
        /// <remarks/>
        public string producto {
            get {
                return this.productoField;
            }
            set {
                this.productoField = value;
            }
        }
        
        /// <remarks/>
        public int piezapagadas {
            get {
                return this.piezapagadasField;
            }
            set {
                this.piezapagadasField = value;
            }
        }
        
        /// <remarks/>
        public int piezaobsequio {
            get {
                return this.piezaobsequioField;
            }
            set {
                this.piezaobsequioField = value;
            }
        }
    }
}
