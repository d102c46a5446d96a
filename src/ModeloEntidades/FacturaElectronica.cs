/*
 * Entity holding only its key and the HabilitadoCombo flag column.
 */
namespace ModeloEntidades
{
    public class FacturaElectronica : Entidad
    {
        public enum Elemento { Id_FacturaElectronica, HabilitadoCombo }

        public long Id_FacturaElectronica { get; set; }
        public int HabilitadoCombo { get; set; }
    }
}
