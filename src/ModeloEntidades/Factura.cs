/*
 * Invoice entity. Elemento lists its six columns in the order createS writes them, and each column
 * has a property of the same name.
 */
namespace ModeloEntidades
{
    public class Factura : Entidad
    {
        public enum Elemento { Id_Factura, Tipo, Numero, CodigoTercero, CUFE, Estado }

        public long Id_Factura { get; set; }
        public string Tipo { get; set; }
        public int Numero { get; set; }
        public long CodigoTercero { get; set; }
        public string CUFE { get; set; }
        public int Estado { get; set; }
    }
}
