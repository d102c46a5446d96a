/*
 * Exposes ResolucionFacturacion persistence as static methods that forward to
 * ResolucionFacturacionDALC. Reads return typed lists, a DataTable or a single element. Create,
 * update and delete take the entity or a Filtro, and most offer an overload with an
 * NpgsqlTransaction. Update and single delete turn the entity's Id_ResolucionFacturacion into a
 * one-criterion filter before calling the DALC. The combo read adds an Estado = 1 criterion and
 * reorders the table by Orden when the entity has that field. The report reads call the same list
 * queries but discard the error text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Npgsql;

namespace WebFront
{
	public class ResolucionFacturacionBl
	{
		
		/// <summary>
		/// getListS is called with 0 and 0 for its two numeric arguments and a null transaction;
		/// its list and error text pass straight through.
		/// </summary>
		public static List<ResolucionFacturacion> ObtenerResolucionFacturacion(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return ResolucionFacturacionDALC.getListS(filtro,0,0,conexion,null,out error);
		}
		
		public static List<ResolucionFacturacion> ObtenerResolucionFacturacion(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return ResolucionFacturacionDALC.getListS(filtro,0,0,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Returns the same query's rows as a DataTable from getListDS.
		/// </summary>
		public static DataTable ObtenerResolucionFacturacionDS(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return ResolucionFacturacionDALC.getListDS(filtro,0,0,conexion,null,out error);
		}
		
		public static DataTable ObtenerResolucionFacturacionDS(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return ResolucionFacturacionDALC.getListDS(filtro,0,0,conexion,transaccion,out error);
		}

		/// <summary>
		/// Reads a single ResolucionFacturacion through getElementS for the given filter.
		/// </summary>
		public static ResolucionFacturacion ObtenerResolucionFacturacionE(Filtro filtro,NpgsqlConnection conexion,out string error)
		{
			return ResolucionFacturacionDALC.getElementS(filtro,conexion,null,out error);
		}
		
		public static ResolucionFacturacion ObtenerResolucionFacturacionE(Filtro filtro,NpgsqlConnection conexion,NpgsqlTransaction transaccion,out string error)
		{
			return ResolucionFacturacionDALC.getElementS(filtro,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Delegates to createS without a transaction argument; the transactional overload below
		/// passes one explicitly.
		/// </summary>
		public static long AgregarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion,NpgsqlConnection conexion , out string error)
		{
			return ResolucionFacturacionDALC.createS(TResolucionFacturacion,conexion,out error);
		}
		
		public static long AgregarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion,NpgsqlConnection conexion,NpgsqlTransaction transaccion , out string error)
		{
			return ResolucionFacturacionDALC.createS(TResolucionFacturacion,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// The filter holds one criterion, Id_ResolucionFacturacion equal to the entity's id, so a
		/// change to the id on the entity redirects which record updateS targets.
		/// </summary>
		public static long ActualizarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion, NpgsqlConnection conexion , out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.igual,TResolucionFacturacion.Id_ResolucionFacturacion));
			return ResolucionFacturacionDALC.updateS(TResolucionFacturacion,filtro,conexion,out error);
		}
		
		public static long ActualizarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion, NpgsqlConnection conexion,NpgsqlTransaction transaccion , out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.igual,TResolucionFacturacion.Id_ResolucionFacturacion));
			return ResolucionFacturacionDALC.updateS(TResolucionFacturacion,filtro,conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Deletes by the entity's id. The nested initializer adds that criterion to the criterios
		/// list created by Filtro's constructor.
		/// </summary>
		public static long EliminarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion, NpgsqlConnection conexion , out string error)
		{
			return ResolucionFacturacionDALC.deleteS(new Filtro {criterios = {ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.igual,TResolucionFacturacion.Id_ResolucionFacturacion)}},conexion,out error);
		}
		
		public static long EliminarResolucionFacturacion(ResolucionFacturacion TResolucionFacturacion, NpgsqlConnection conexion ,NpgsqlTransaction transaccion, out string error)
		{
			return ResolucionFacturacionDALC.deleteS(new Filtro {criterios = {ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.igual,TResolucionFacturacion.Id_ResolucionFacturacion)}},conexion,transaccion,out error);
		}
		
		/// <summary>
		/// Bulk delete by the caller's filter, passed through without change.
		/// </summary>
		public static long EliminarTodoResolucionFacturacion(Filtro filtro, NpgsqlConnection conexion , out string error)
		{
			return ResolucionFacturacionDALC.deleteS(filtro,conexion,out error);
		}
		
		public static long EliminarTodoResolucionFacturacion(Filtro filtro, NpgsqlConnection conexion ,NpgsqlTransaction transaccion, out string error)
		{
			return ResolucionFacturacionDALC.deleteS(filtro,conexion,transaccion,out error);
		}

		/// <summary>
		/// When filtro is null a new Filtro is created. Otherwise the Estado = 1 criterion is
		/// appended to the caller's own object, so calling this twice with one Filtro adds the
		/// criterion twice.
		/// </summary>
		public static DataTable ObtenerResolucionFacturacionCombo(Filtro filtro,NpgsqlConnection conexion,out string error)
		{		
			if (filtro == null) 
			{
				filtro = new Filtro();
			}
			
			// adiciona filtro para filtrar estados activos, pero solo para combos 
			filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Estado,Criterio.EOperadorBinario.igual,1));
			DataTable dt = ResolucionFacturacionDALC.getListDS(filtro,0,0,conexion,null,out error);
			// Example: if getCampos contains Orden, rows with Orden 3, 1, 2 come back in the order
			// 1, 2, 3 in a new DataTable built by ToTable; otherwise dt keeps the DALC's order.
			if (new ResolucionFacturacion().getCampos().Contains("Orden")) 
			{
				DataView dv = dt.DefaultView;
				dv.Sort = "Orden";
			    dt = dv.ToTable();
			}
			return dt;
		}
		
		/// <summary>
		/// Report reads hide the DALC error text; callers get only the list or table.
		/// </summary>
		public static List<ResolucionFacturacion> ObtenerResolucionFacturacionReporte(Filtro filtro,NpgsqlConnection conexion)
		{		
			string strerror = string.Empty;
			return ResolucionFacturacionDALC.getListS(filtro,0,0,conexion,null,out strerror);
		}
		
		public static DataTable ObtenerResolucionFacturacionDSReporte(Filtro filtro,NpgsqlConnection conexion)
		{		
			string strerror = string.Empty;
			return ResolucionFacturacionDALC.getListDS(filtro,0,0,conexion,null,out strerror);
		}
				
	}//fin clase ResolucionFacturacionBl
}//fin namespace
