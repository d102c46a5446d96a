/*
 * Third-party entity holding only its key and the Estado column.
 */
namespace ModeloEntidades
{
    public class Tercero : Entidad
    {
        public enum Elemento { Id_Tercero, Estado }

        public long Id_Tercero { get; set; }
        public int Estado { get; set; }
    }
}
