/*
 * Builds a DataSet holding one invoice and its child rows, and runs a custom invoice update.
 * ConvertirDataSet opens a connection from a connection string and reads the Factura row through
 * FacturaBl. It then takes Id_Factura from that row to fetch detail, tax and return rows through
 * their own Bl classes, adding each result to the set under a fixed table name. Errors from those
 * reads are collected into one out string, and exceptions inside the try are turned into that
 * string rather than thrown.
 */
namespace WebFront
{
    using System;
    using System.Data;
    
    using Npgsql;
    
    public class FacturaCustomBl{
    
        protected static NpgsqlConnection Conexion = new NpgsqlConnection();
    
        /// <summary>
        /// NumeroFactura is matched against the Id_Factura column, not against Numero. The returned
        /// set contains no tables when no invoice row is found, and otherwise a Factura table
        /// followed by whichever child tables came back non-null.
        /// </summary>
        public static DataSet ConvertirDataSet(long NumeroFactura, long CodigoPedido, string stringConexion, out string strError, bool EsAnulacion)
        {
			// This local variable hides the static Conexion field. The connection used below is
			// always a fresh one built from stringConexion, disposed when the method returns.
			using NpgsqlConnection Conexion = new NpgsqlConnection();
            // On a new connection the state is Closed and ConnectionString is empty, so
            // stringConexion is applied before Open. This runs before the try, so a failure to
            // open reaches the caller as an exception.
            if (Conexion.State != ConnectionState.Open)
            {
                if (string.IsNullOrEmpty(Conexion.ConnectionString))
                {
                    Conexion.ConnectionString = stringConexion;
                }
                Conexion.Open();
            }

            // idfactura stays 0 unless an invoice row is found.
            long idfactura = 0;
            string errorHija;
            DataTable dt;
            DataSet ds = new DataSet("FACTURAS");
            try
            {
                // This call sets strError; the child reads below append to it.
                dt = FacturaBl.ObtenerFacturaDS(new Filtro()
                {
                    criterios = { Factura.nuevoCriterio(Factura.Elemento.Id_Factura,Criterio.EOperadorBinario.igual,NumeroFactura) }
                }, Conexion, out strError);
                // Only the first row is used. If the result is null or has no rows, the set is
                // returned with no tables and strError holds whatever this read reported.
                if (dt != null && dt.Rows.Count > 0)
                {
                    string tipo = dt.Rows[0]["Tipo"].ToString();
                    // Convert.ToInt32 on the text throws for an empty or non-numeric value and
                    // raises OverflowException above Int32.MaxValue. For example, Numero
                    // 3000000000 jumps to the catch before any table is added.
                    int numero = Convert.ToInt32(dt.Rows[0]["Numero"].ToString());
                    // The child queries are keyed by this Id_Factura read from the row, rather
                    // than by the parameter.
                    idfactura = Convert.ToInt64(dt.Rows[0]["Id_Factura"].ToString());
                    long codigoTercero = Convert.ToInt64(dt.Rows[0]["CodigoTercero"].ToString());
                    // dt is reassigned by each child query below, so the set keeps the table
                    // returned by CopiaTabla.
                    DataTable dtFactura = GeneralBl.CopiaTabla(dt, "", "");
                    foreach (DataColumn dcdt in dtFactura.Columns)
                    {
                        // Unspecified makes DataSet XML write dates without a time-zone offset. It
                        // applies only to this Factura table, since child tables keep their
                        // columns' modes.
                        if (dcdt.DataType == typeof(System.DateTime))
                        {
                            dcdt.DateTimeMode = DataSetDateTime.Unspecified;
                        }
                    }
                    dtFactura.TableName = "Factura";
                    ds.Tables.Add(dtFactura);
                    //***Detalle Factura
                    dt = DetalleFacturaBl.ObtenerDetalleFacturaDS(new Filtro()
                    {
                        criterios = { DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_Factura,Criterio.EOperadorBinario.igual,idfactura) }
                    }, Conexion, out errorHija);
                    // Messages are joined with no separator, so "a" followed by "b" becomes "ab".
                    strError += errorHija;
                    
                    // A child table is added whenever the query returns one, even with zero rows.
                    // It is skipped only when the result is null. Each query's error is added to
                    // strError.
                    if (dt != null)
                    {
                        DataTable dtDFactura = GeneralBl.CopiaTabla(dt, "", "");
                        dtDFactura.TableName = "DetalleFactura";
                        ds.Tables.Add(dtDFactura);
                    }                    
                    //************Impuestos
                    dt = FacturaImpuestoBl.ObtenerFacturaImpuestoDS(new Filtro()
                    {
                        criterios = { FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_Factura,Criterio.EOperadorBinario.igual,idfactura) }
                    }, Conexion, out errorHija);
                    strError += errorHija;
                    if (dt != null)
                    {
                        DataTable dtFacturaImpuesto = GeneralBl.CopiaTabla(dt, "", "");
                        dtFacturaImpuesto.TableName = "FacturaImpuesto";
                        ds.Tables.Add(dtFacturaImpuesto);
                    }
                    //*************Devoluciones
                    dt = FacturaDevolucionBl.ObtenerFacturaDevolucionDS(new Filtro()
                    {
                        criterios = { FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_Factura,Criterio.EOperadorBinario.igual,idfactura) }
                    }, Conexion, out errorHija);
                    strError += errorHija;
                    if (dt != null)
                    {
                        DataTable dtFacturaDevolucion = GeneralBl.CopiaTabla(dt, "", "");
                        dtFacturaDevolucion.TableName = "FacturaDevolucion";
                        ds.Tables.Add(dtFacturaDevolucion);
                    }
                }//Fin Factura
            }
            catch (Exception Excep)
            {
                // On an exception its message and stack trace replace strError, and the partly
                // filled set is still returned.
                strError = Excep.Message + "\n" + Excep.StackTrace;
            }
            // This point is reached with whatever tables were added before any exception.
            return ds;
        }
        
        /// <summary>
        /// Uses the same one-criterion Id_Factura filter as FacturaBl.ActualizarFactura but sends
        /// it to FacturaCustomDALC.updateCUFES, and has no transaction overload.
        /// </summary>
        public static long ActualizarFacturaCUFE(Factura TFactura, NpgsqlConnection conexion, out string error){            
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.igual, TFactura.Id_Factura));
            return FacturaCustomDALC.updateCUFES(TFactura, filtro, conexion, out error);
        }
    }
}
