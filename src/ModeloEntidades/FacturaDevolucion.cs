/*
 * Entity tied to an invoice through Id_Factura, with its own key and an Estado column.
 */
namespace ModeloEntidades
{
    public class FacturaDevolucion : Entidad
    {
        public enum Elemento { Id_FacturaDevolucion, Id_Factura, Estado }

        public long Id_FacturaDevolucion { get; set; }
        public long Id_Factura { get; set; }
        public int Estado { get; set; }
    }
}
