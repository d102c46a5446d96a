/*
 * Invoice detail row: its own key and the Id_Factura of the invoice it belongs to.
 */
namespace ModeloEntidades
{
    public class DetalleFactura : Entidad
    {
        public enum Elemento { Id_DetalleFactura, Id_Factura }

        public long Id_DetalleFactura { get; set; }
        public long Id_Factura { get; set; }
    }
}
