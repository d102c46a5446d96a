using ModeloEntidades;
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using Npgsql;

namespace WebFront
{
    /// <summary>
    /// Static helpers: next table ids through ConsecutivoBl, rounding, filtered table copies and
    /// the DV check digit.
    /// </summary>
    public class GeneralBl
    {

        // obtiene el siguiente ID disponible de una tabla, con que se esta trabajando, sin transaccion

        public static Int64 SiguienteIdTabla(string StrTabla, NpgsqlConnection localconexion)
        {
            ConsecutivoBl consecutivoBl = new ConsecutivoBl();
            // No transaction is passed, so this id is taken outside any transaction the caller
            // holds.
            return consecutivoBl.SiguienteConsecutivo(StrTabla, localconexion);
        }

        // obtiene el siguiente ID disponible de una tabla, con que se esta trabajando

        public static Int64 SiguienteIdTabla(string StrTabla, NpgsqlConnection localconexion, NpgsqlTransaction transaction)
        {
            ConsecutivoBl consecutivoBl = new ConsecutivoBl();
            // Passing the transaction keeps the id request in the same unit of work as the
            // caller's inserts.
            return consecutivoBl.SiguienteConsecutivo(StrTabla, localconexion, transaction);
        }

        // obtiene el siguiente ID disponible de una tabla, con que se esta trabajando, sin transaccion

        public static Int64 SiguienteIdTabla(string StrTabla, string campo, NpgsqlConnection localconexion)
        {
            ConsecutivoBl consecutivoBl = new ConsecutivoBl();
            return consecutivoBl.SiguienteConsecutivo(StrTabla, campo, localconexion);
        }

        // obtiene el siguiente ID disponible de una tabla, con que se esta trabajando

        public static Int64 SiguienteIdTabla(string StrTabla, string campo, NpgsqlConnection localconexion, NpgsqlTransaction transaction)
        {
            ConsecutivoBl consecutivoBl = new ConsecutivoBl();
            return consecutivoBl.SiguienteConsecutivo(StrTabla, campo, localconexion, transaction);
        }

        // redondea un numero segun los digitos digitados
        public static decimal Redondear(decimal Valor, int digitos)
        {
            decimal resp = 0;
            // Positive digits round to decimal places. Zero or negative digits round to a power of
            // ten, e.g. Valor 1234, digitos -2: 1234/100 = 12.34, rounds to 12, times 100 = 1200.
            if (digitos > 0)
            {
                resp = Math.Round(Valor, digitos);
            }
            else
            {
                // Math.Round on decimal rounds halves to even, e.g. 1250 with digitos -2 gives
                // 12.5, rounded to 12, so the result is 1200.
                long x = (long)Math.Pow(10.0, -digitos);
                if (x != 0)
                {
                    resp = (Valor / x);
                    resp = Math.Round(resp, 0);
                    resp = resp * x;
                }
            }
            return resp;
        }

        // copia a un dataTable 
        public static DataTable CopiaTabla(DataTable Datos, string Campos, string Condicion)
        {
            // A null Campos gives no list here; the check below then keeps every column.
            string[] Camp = Campos?.Split(',');
            string CamposEliminar = "";
            DataTable dt = new DataTable();

            try
            {
                DataTable dtNew = Datos.Copy();

                if (!string.IsNullOrEmpty(Condicion))
                {
                    // The filter is set on the view, and only the final ToTable applies it.
                    dtNew.DefaultView.RowFilter = Condicion;
                }

                if (!string.IsNullOrEmpty(Campos))
                {
                    foreach (DataColumn col in dtNew.Columns) // columnas que vienen en la tabla
                    {
                        int x = 0;
                        foreach (var item in Camp) //columnas que se deben dejar en la tabla
                        {
                            if (col.ColumnName == item)
                            {
                                x = 1;
                            }
                        }
                        if (x == 0)
                        {
                            // Columns not named in Campos are collected first and removed after
                            // the loop, because the column collection cannot change while it is
                            // being enumerated.
                            CamposEliminar += col.ColumnName + ",";
                        }
                    }
                    foreach (var colu in CamposEliminar.Split(','))
                    {
                        // The trailing comma yields an empty name; the Contains check skips it.
                        if (dtNew.Columns.Contains(colu))
                        {
                            dtNew.Columns.Remove(colu);
                        }
                    }
                }
                // ToTable(true) keeps only distinct rows, so duplicate rows left after columns are
                // removed collapse into one.
                dt = dtNew.DefaultView.ToTable(true);

            }
            catch (Exception)
            {
                // A bad Condicion or a null Datos is the caller's error, not an empty result.
                throw;
            }

            return dt;
        }


        // Calcular el digito Controlador (DV)
        public static int CalcularDV(long NumeroIdentificacion)
        {
            int respuesta = 0;

            //Arreglo interno
            int[] ArregloInterno = { 41, 37, 29, 23, 19, 17, 13, 7, 3 };
            // The id is weighted digit by digit from its decimal text, so it is handled as a
            // string.
            string Numero = NumeroIdentificacion.ToString();

            long validator;
            long.TryParse(Numero.Substring(0, 1), out validator);

            // A 10-digit id whose first digit is above 1 is cut to its first 9 digits before
            // weighting.
            if (Numero.Length > 8 && validator > 1 && Numero.Length == 10)
            {
                Numero = Numero.Substring(0, 9);
            }

            // Left-pads with zeros to 9 digits so each digit lines up with its weight, e.g. 12345
            // becomes 000012345.
            for (int i = 9 - Numero.Length; i > 0; i--)
                Numero = string.Format("0{0}", Numero);

            int contador = 0;
            decimal total = 0;
            int arregloDeNIT = 0;
            // Anything still 10 digits or longer returns -1 instead of a check digit.
            if (Numero.Length >= 10)
            {
                return -1;
            }
            while (contador < Numero.Length)
            {
                int.TryParse(Numero.Substring(contador, 1), out arregloDeNIT);
                total += decimal.Multiply(arregloDeNIT, ArregloInterno[contador]);
                contador++;
            }
            decimal division = total / 11;
            // This takes the remainder of total divided by 11 from the fractional part, e.g. total
            // 100: 100/11 = 9.0909..., fraction times 11 = 1.
            int resultado = (int)Math.Round((division - Math.Truncate(division)) * 11, 0);

            // Remainders 0 and 1 are used directly; larger ones give 11 minus the remainder, e.g.
            // remainder 4 gives 7.
            if (resultado > 1)
            {
                respuesta = 11 - resultado;
            }
            else
            {
                respuesta = resultado;
            }
            return respuesta;
        }



    }
}
