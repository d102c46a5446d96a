using System.Collections.Generic;

namespace ModeloEntidades
{
    /// <summary>
    /// A query's criteria: the DALC joins them with AND; an empty or null filter filters nothing.
    /// </summary>
    public class Filtro
    {
        public List<Criterio> criterios { get; } = new List<Criterio>();
    }

    /// <summary>
    /// One criterion: column, operator and value. The value always travels as a parameter.
    /// </summary>
    public class Criterio
    {
        public enum EOperadorBinario
        {
            igual
        }

        public string campo { get; set; }
        public EOperadorBinario operador { get; set; }
        public object valor { get; set; }
    }
}
