using System.Collections.Generic;

namespace ModeloEntidades
{
    /// <summary>
    /// Criterios de una consulta: el DALC los une con AND; un filtro vacio o nulo no filtra.
    /// </summary>
    public class Filtro
    {
        public List<Criterio> criterios { get; } = new List<Criterio>();
    }

    /// <summary>
    /// Un criterio: columna, operador y valor. El valor viaja siempre como parametro.
    /// </summary>
    public class Criterio
    {
        public enum EOperadorBinario
        {
            igual,
            Igual = igual
        }

        public string campo { get; set; }
        public EOperadorBinario operador { get; set; }
        public object valor { get; set; }
    }
}
