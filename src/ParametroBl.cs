/*
 * Wraps ParametroDALC in static read, create, update and delete calls for Parametro rows, and adds
 * lookups of a single parameter value. Most calls come in two overloads, one on a bare
 * NpgsqlConnection and one that also carries an NpgsqlTransaction. Update and single delete build
 * a Filtro on Id_Parametro from the passed entity. The combo read adds an Estado = 1 criterion and
 * sorts by Orden when that field exists. The ValorParametro overloads select by CodigoParametro,
 * Aplicacion and CodigoEmpresa, use "GENERAL" when the application is empty, and two of them
 * insert the parameter with a default value when no row matches.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Npgsql;

namespace WebFront
{
	public class ParametroBl
	{
		
		/// <summary>
		/// Passes 0 and 0 for getListS's two numeric arguments and a null transaction; the list and
		/// the error text come straight back from ParametroDALC.
		/// </summary>
		public static List<Parametro> ObtenerParametro(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return ParametroDALC.getListS(filtro,0,0,conexion,null,out error);
		}
		
		public static List<Parametro> ObtenerParametro(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return ParametroDALC.getListS(filtro,0,0,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Same query as ObtenerParametro, but getListDS returns the rows as a DataTable instead of
		/// typed objects.
		/// </summary>
		public static DataTable ObtenerParametroDS(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return ParametroDALC.getListDS(filtro,0,0,conexion,null,out error);
		}
		
		public static DataTable ObtenerParametroDS(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return ParametroDALC.getListDS(filtro,0,0,conexion,transaccion,out error);
		}

		/// <summary>
		/// Single-record read through getElementS; the first ValorParametro overload uses it and
		/// checks its result for null before reading Valor.
		/// </summary>
		public static Parametro ObtenerParametroE(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return ParametroDALC.getElementS(filtro,conexion,null,out error);
		}
		
		public static Parametro ObtenerParametroE(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return ParametroDALC.getElementS(filtro,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Without a transaction this calls createS's shorter overload rather than passing null;
		/// the long it returns is whatever createS yields.
		/// </summary>
		public static long AgregarParametro(Parametro TParametro,NpgsqlConnection conexion , out string error)
		{
			return ParametroDALC.createS(TParametro,conexion,out error);
		}
		
		public static long AgregarParametro(Parametro TParametro,NpgsqlConnection conexion,NpgsqlTransaction transaccion , out string error)
		{
			return ParametroDALC.createS(TParametro,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Builds a one-criterion filter, Id_Parametro equal to TParametro.Id_Parametro, so the
		/// update is scoped to the entity's own id.
		/// </summary>
		public static long ActualizarParametro(Parametro TParametro, NpgsqlConnection conexion , out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro,Criterio.EOperadorBinario.igual,TParametro.Id_Parametro));
			return ParametroDALC.updateS(TParametro,filtro,conexion,out error);
		}
		
		public static long ActualizarParametro(Parametro TParametro, NpgsqlConnection conexion,NpgsqlTransaction transaccion , out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro,Criterio.EOperadorBinario.igual,TParametro.Id_Parametro));
			return ParametroDALC.updateS(TParametro,filtro,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// The nested collection initializer calls Add on the criterios list the Filtro constructor
		/// already created, producing the same id filter the update builds.
		/// </summary>
		public static long EliminarParametro(Parametro TParametro, NpgsqlConnection conexion , out string error)
		{
			return ParametroDALC.deleteS(new Filtro {criterios = {Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro,Criterio.EOperadorBinario.igual,TParametro.Id_Parametro)}},conexion,out error);
		}
		
		public static long EliminarParametro(Parametro TParametro, NpgsqlConnection conexion ,NpgsqlTransaction transaccion, out string error)
		{
			return ParametroDALC.deleteS(new Filtro {criterios = {Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro,Criterio.EOperadorBinario.igual,TParametro.Id_Parametro)}},conexion,transaccion,out error);
		}
		
		/// <summary>
		/// The caller's filter is passed unchanged, so the criteria it holds alone decide which
		/// rows are deleted.
		/// </summary>
		public static long EliminarTodoParametro(Filtro filtro, NpgsqlConnection conexion , out string error)
		{
			return ParametroDALC.deleteS(filtro,conexion,out error);
		}
		
		public static long EliminarTodoParametro(Filtro filtro, NpgsqlConnection conexion ,NpgsqlTransaction transaccion, out string error)
		{
			return ParametroDALC.deleteS(filtro,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// A null filter is replaced so the Estado criterion has a list to join. A non-null filter
		/// is changed in place and still holds Estado = 1 after the call.
		/// </summary>
		public static DataTable ObtenerParametroCombo(Filtro filtro,NpgsqlConnection conexion,out string error)
		{		
			if (filtro == null) 
			{
				filtro = new Filtro();
			}
			
			// adiciona filtro para filtrar estados activos, pero solo para combos 
			filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Estado,Criterio.EOperadorBinario.igual,1));
			DataTable dt = ParametroDALC.getListDS(filtro,0,0,conexion,null,out error);
			// Sorting runs only if the Parametro field list includes Orden; DataView.ToTable
			// copies the rows in ascending Orden order into a new table that replaces dt.
			if (new Parametro().getCampos().Contains("Orden")) 
			{
				DataView dv = dt.DefaultView;
				dv.Sort = "Orden";
			    dt = dv.ToTable();
			}
			return dt;
		}
		
		/// <summary>
		/// Report reads discard the error text, so a failed query shows only in what getListS
		/// returns.
		/// </summary>
		public static List<Parametro> ObtenerParametroReporte(Filtro filtro,NpgsqlConnection conexion)
		{		
			string strerror = string.Empty;
			return ParametroDALC.getListS(filtro,0,0,conexion,null,out strerror);
		}
		
		public static DataTable ObtenerParametroDSReporte(Filtro filtro,NpgsqlConnection conexion)
		{		
			string strerror = string.Empty;
			return ParametroDALC.getListDS(filtro,0,0,conexion,null,out strerror);
		}
		
		/// <summary>
		/// Example: code "X", empresa "01" and a null application select the row whose Aplicacion
		/// is "GENERAL". If no row is found, or its Valor is null or empty, the result is "".
		/// Unlike the overloads below, nothing is inserted.
		/// </summary>
		public static string ValorParametro(string CodigoParametro, string CodigoEmpresa, string CodigoAplicacion, NpgsqlConnection conexion, out string strerror)
		{
			string ValorRetorno = "";
			if (String.IsNullOrEmpty(CodigoAplicacion))
				CodigoAplicacion = "GENERAL";
			Parametro TP = ParametroBl.ObtenerParametroE(new Filtro {criterios = {
				Parametro.nuevoCriterio(Parametro.Elemento.CodigoParametro,Criterio.EOperadorBinario.igual,CodigoParametro),
				Parametro.nuevoCriterio(Parametro.Elemento.Aplicacion,Criterio.EOperadorBinario.igual,CodigoAplicacion),
				Parametro.nuevoCriterio(Parametro.Elemento.CodigoEmpresa,Criterio.EOperadorBinario.igual,CodigoEmpresa),
				}}, conexion, out strerror);
			if (TP != null && !String.IsNullOrEmpty(TP.Valor))
				ValorRetorno = TP.Valor;			
			return ValorRetorno;
		}

		/// <summary>
		/// Si no existe, inserta parametro c/valor x defecto
		/// </summary>		
		public static string ValorParametro(string CodigoParametro, string CodigoEmpresa, string CodigoAplicacion, string strValorDefecto, NpgsqlConnection conexion, out string strerror)
		{			
			try
			{
				// A connection that is not Open, including a broken one, is closed first so that
				// Open can be called on it again. If either call throws, the default is returned
				// with the message and stack trace in strerror.
				if (conexion.State != System.Data.ConnectionState.Open)
				{
					conexion.Close();
					conexion.Open();
				}
			}
			
			catch (Exception exc)
			{
				strerror = exc.Message + "\n" + exc.StackTrace;
				return strValorDefecto;
			}
			
			string ValorRetorno = "";
			if (String.IsNullOrEmpty(CodigoAplicacion))
				CodigoAplicacion = "GENERAL";
			
			bool flagInsert = false;
			//Consulta
			List<Parametro> ListParam = ParametroBl.ObtenerParametro(new Filtro {criterios = {
				Parametro.nuevoCriterio(Parametro.Elemento.CodigoParametro,Criterio.EOperadorBinario.igual,CodigoParametro),
				Parametro.nuevoCriterio(Parametro.Elemento.Aplicacion,Criterio.EOperadorBinario.igual,CodigoAplicacion),
				Parametro.nuevoCriterio(Parametro.Elemento.CodigoEmpresa,Criterio.EOperadorBinario.igual,CodigoEmpresa),
				}},conexion  ,out strerror);
			
			// flagInsert is true only when the list is empty or null. Rows that exist but all have
			// an empty Valor leave ValorRetorno as "", and nothing is inserted.
			if (ListParam != null)
			{
				flagInsert = (ListParam.Count == 0);
				
				// The first row with a non-empty Valor wins; later rows for the same three codes
				// are ignored.
				foreach (Parametro TP in ListParam)
				{
					if ( TP != null && !String.IsNullOrEmpty(TP.Valor ) )
					{
						ValorRetorno = TP.Valor;
						break;
					}
				}
			}
			else
			{
				flagInsert = true;
			}
			
			// Any error text from the select returns the default without inserting, after a marker
			// is appended to strerror.
			if (strerror != "")
			{
				strerror += "Error en Select";
				return strValorDefecto;
			}
			//Insert
			if (flagInsert)
			{				
				// The new row stores the default as both Valor and Descripcion with Estado 1, so
				// the combo's Estado filter also finds it. The insert's error replaces strerror,
				// but the default is still returned.
				ParametroBl.AgregarParametro(new Parametro { Aplicacion = CodigoAplicacion,CodigoEmpresa = CodigoEmpresa,CodigoParametro = CodigoParametro,Valor = strValorDefecto,Descripcion = strValorDefecto,Estado = 1},conexion,out strerror);
				ValorRetorno = strValorDefecto;
			}
			return ValorRetorno;
		}
	
		/// <summary>
		/// A fresh NpgsqlConnection is built from the string and handed to the DALC calls. The
		/// finally block closes and disposes it whether the lookup returns early, succeeds or
		/// throws.
		/// </summary>
		public static string ValorParametro(string CodigoParametro, string CodigoEmpresa, string CodigoAplicacion,string strValorDefecto, string strCadenaConexion, out string strerror)
		{
			string ValorRetorno = "";
			// Assigned before the try because the catch reads strerror, and C# requires an out
			// parameter to be definitely assigned before it is read.
			strerror = "";
			if (String.IsNullOrEmpty(CodigoAplicacion))
				CodigoAplicacion = "GENERAL";				
			
			NpgsqlConnection conexion = new NpgsqlConnection(strCadenaConexion);
			try
			{
				bool flagInsert = false;
				//Consulta
				List<Parametro> ListParam = ParametroBl.ObtenerParametro(new Filtro {criterios = {
					Parametro.nuevoCriterio(Parametro.Elemento.CodigoParametro,Criterio.EOperadorBinario.igual,CodigoParametro),
					Parametro.nuevoCriterio(Parametro.Elemento.Aplicacion,Criterio.EOperadorBinario.igual,CodigoAplicacion),
					Parametro.nuevoCriterio(Parametro.Elemento.CodigoEmpresa,Criterio.EOperadorBinario.igual,CodigoEmpresa),
					}},conexion,out strerror);				
				
				if (ListParam != null)
				{
					flagInsert = (ListParam.Count == 0);
					
					foreach (Parametro TP in ListParam)
					{
						if ( TP != null && !String.IsNullOrEmpty(TP.Valor ) )
						{
							ValorRetorno = TP.Valor;
							break;
						}
					}
				}
				else
				{
					flagInsert = true;
				}
				// A null list means the select failed: as in the overload that takes a connection,
				// the default is returned without inserting.
				if (strerror != "")
				{
					strerror += "Error en Select";
					return strValorDefecto;
				}
				//Insert
				if (flagInsert )
				{
					ParametroBl.AgregarParametro(new Parametro { Aplicacion = CodigoAplicacion,CodigoEmpresa = CodigoEmpresa,CodigoParametro = CodigoParametro,Valor = strValorDefecto,Descripcion = strValorDefecto,Estado = 1},conexion,out strerror);
					ValorRetorno = strValorDefecto;
				}
			}
			catch (Exception ex)
			{
				// The message and stack trace are appended. ValorRetorno stays whatever was set
				// before the exception, "" if none.
				strerror = strerror + ex.Message + "\n" + ex.StackTrace;
			}
			finally
			{
				conexion.Close();
				conexion.Dispose();
			}
			return ValorRetorno;
		}
	}//fin clase ParametroBl
}//fin namespace
