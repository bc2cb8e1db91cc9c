/*
 * Defines a flat record of string, Int32 and decimal properties with no logic of its own. Every
 * property is marked for both XmlSerializer and DataContractSerializer under the same element
 * name, so either serializer can write or read it with matching element names.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Web.Script.Serialization;


namespace PS_Alralix
{
   /// <summary>
   /// Because the data contract is opt-in, DataContractSerializer handles only members marked
   /// DataMember. With no Order set, it writes and expects them in ordinal alphabetical order
   /// (Accion, COD_USU, Caja, Cod1_Art, ...), not the declaration order XmlSerializer uses. On
   /// reading, elements that arrive out of that order are left at their defaults.
   /// </summary>
   [DataContract(Name="clsBitacora")]
    public class clsBitacora
    {
        [XmlElement("Sesion")]
        [DataMember(Name = "Sesion")]
        public string Sesion { get; set; }

        [XmlElement("Accion")]
        [DataMember(Name = "Accion")]
        public Int32 Accion { get; set; }

        [XmlElement("Num_Tarjeta")]
        [DataMember(Name = "Num_Tarjeta")]
        public string Num_Tarjeta { get; set; }

        /// <summary>
        /// Fecha and Hora are plain strings, so no date or time format is checked or converted; the
        /// text passes through serialization exactly as given.
        /// </summary>
        [XmlElement("Fecha")]
        [DataMember(Name = "Fecha")]
        public string Fecha { get; set; }

        [XmlElement("Hora")]
        [DataMember(Name = "Hora")]
        public string Hora { get; set; }

        [XmlElement("Folio_NV")]
        [DataMember(Name = "Folio_NV")]
        public string Folio_NV { get; set; }

        [XmlElement("COD_USU")]
        [DataMember(Name = "COD_USU")]
        public string COD_USU { get; set; }

        [XmlElement("Caja")]
        [DataMember(Name = "Caja")]
        public Int32 Caja { get; set; }

        [XmlElement("RESP_ERR")]
        [DataMember(Name = "RESP_ERR")]
        public Int32 RESP_ERR { get; set; }

        [XmlElement("RESP_MSG")]
        [DataMember(Name = "RESP_MSG")]
        public string RESP_MSG { get; set; }

        [XmlElement("Resp_Compl")]
        [DataMember(Name = "Resp_Compl")]
        public string Resp_Compl { get; set; }

        [XmlElement("Cod1_Art")]
        [DataMember(Name = "Cod1_Art")]
        public string Cod1_Art { get; set; }

        /// <summary>
        /// The decimal and Int32 members are value types, so an element missing on deserialization
        /// leaves them at 0, while missing string members stay null.
        /// </summary>
        [XmlElement("PMP")]
        [DataMember(Name = "PMP")]
        public decimal PMP { get; set; }

        [XmlElement("Pcio_Art")]
        [DataMember(Name = "Pcio_Art")]
        public decimal Pcio_Art { get; set; }

        [XmlElement("Pzas_Pag")]
        [DataMember(Name = "Pzas_Pag")]
        public Int32 Pzas_Pag { get; set; }

        [XmlElement("Pzas_Gratis")]
        [DataMember(Name = "Pzas_Gratis")]
        public Int32 Pzas_Gratis { get; set; }

        [XmlElement("Pcio_Fijo")]
        [DataMember(Name = "Pcio_Fijo")]
        public decimal Pcio_Fijo { get; set; }

        [XmlElement("Por_Desc")]
        [DataMember(Name = "Por_Desc")]
        public decimal Por_Desc { get; set; }

        [XmlElement("Imp_Desc")]
        [DataMember(Name = "Imp_Desc")]
        public decimal Imp_Desc { get; set; }

        [XmlElement("Tipo_Desc")]
        [DataMember(Name = "Tipo_Desc")]
        public Int32 Tipo_Desc { get; set; }
    }
}
