/*
 * Tax line of an invoice: its key, the owning Id_Factura and the HabilitadoCombo flag.
 */
namespace ModeloEntidades
{
    public class FacturaImpuesto : Entidad
    {
        public enum Elemento { Id_FacturaImpuesto, Id_Factura, HabilitadoCombo }

        public long Id_FacturaImpuesto { get; set; }
        public long Id_Factura { get; set; }
        public int HabilitadoCombo { get; set; }
    }
}
