using System;
using System.Collections.Generic;

namespace ModeloEntidades
{
    /// <summary>
    /// Base de las entidades: cada una declara su enum Elemento con sus columnas en orden y una
    /// propiedad por columna con el mismo nombre.
    /// </summary>
    public abstract class Entidad
    {
        public static Criterio nuevoCriterio(Enum campo, Criterio.EOperadorBinario op, object valor)
        {
            return new Criterio { campo = campo.ToString(), operador = op, valor = valor };
        }

        public List<string> getCampos()
        {
            return new List<string>(Enum.GetNames(GetType().GetNestedType("Elemento")));
        }
    }
}
