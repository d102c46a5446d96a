/*
 * Company entity holding only its key and the Estado column.
 */
namespace ModeloEntidades
{
    public class Empresa : Entidad
    {
        public enum Elemento { Id_Empresa, Estado }

        public long Id_Empresa { get; set; }
        public int Estado { get; set; }
    }
}
