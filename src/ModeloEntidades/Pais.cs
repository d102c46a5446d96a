/*
 * Entity with its key and the HabilitadoCombo flag column.
 */
namespace ModeloEntidades
{
    public class Pais : Entidad
    {
        public enum Elemento { Id_Pais, HabilitadoCombo }

        public long Id_Pais { get; set; }
        public int HabilitadoCombo { get; set; }
    }
}
