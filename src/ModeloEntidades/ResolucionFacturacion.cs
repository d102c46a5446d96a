/*
 * Entity for the ResolucionFacturacion table: its key and the Estado column.
 */
namespace ModeloEntidades
{
    public class ResolucionFacturacion : Entidad
    {
        public enum Elemento { Id_ResolucionFacturacion, Estado }

        public long Id_ResolucionFacturacion { get; set; }
        public int Estado { get; set; }
    }
}
