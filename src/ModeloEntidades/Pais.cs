namespace ModeloEntidades
{
    public class Pais : Entidad
    {
        public enum Elemento { Id_Pais, Hside }

        public long Id_Pais { get; set; }
        public int Hside { get; set; }
    }
}
