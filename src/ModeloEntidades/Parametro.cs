/*
 * Parameter row: a Valor stored under CodigoParametro together with Aplicacion and CodigoEmpresa,
 * plus a description and an Estado flag. String columns left null are inserted as NULL.
 */
namespace ModeloEntidades
{
    public class Parametro : Entidad
    {
        public enum Elemento { Id_Parametro, Aplicacion, CodigoEmpresa, CodigoParametro, Valor, Descripcion, Estado }

        public long Id_Parametro { get; set; }
        public string Aplicacion { get; set; }
        public string CodigoEmpresa { get; set; }
        public string CodigoParametro { get; set; }
        public string Valor { get; set; }
        public string Descripcion { get; set; }
        public int Estado { get; set; }
    }
}
