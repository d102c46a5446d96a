/*
 * Entity with its key and a HabilitadoCombo column, and no Estado column.
 */
namespace ModeloEntidades
{
    public class FacturaEvento : Entidad
    {
        public enum Elemento { Id_FacturaEvento, HabilitadoCombo }

        public long Id_FacturaEvento { get; set; }
        public int HabilitadoCombo { get; set; }
    }
}
