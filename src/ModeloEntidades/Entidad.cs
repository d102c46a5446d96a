using System;
using System.Collections.Generic;

namespace ModeloEntidades
{
    /// <summary>
    /// Base of the entities: each declares its enum Elemento with its columns in order, and one
    /// property per column with the same name.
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
