/*
 * Checks invoice dataset assembly, CUFE updates, next-id lookup, rounding, table copying, check
 * digits and parameter lookup against PostgreSQL, all through the one connection held in cx. Tests
 * that touch invoices start from NuevaFactura or an EliminarTodo call, so the ids and row counts
 * they assert begin from a known state. Several tests pass a connection string instead of cx to
 * reach the overloads that open their own connection.
 */
namespace WebFront.Tests;

public class FacturaGeneralParametroTests
{
    readonly NpgsqlConnection cx = Db.Conexion();
    /// <summary>
    /// Receives the message from each call's out parameter and is overwritten every time, so an
    /// assertion on it checks only the most recent call.
    /// </summary>
    string error;

    /// <summary>Empties the invoice tables and stores one invoice.</summary>
    long NuevaFactura(long id)
    {
        // All four invoice-related tables are cleared, so child rows left by earlier tests cannot
        // change the counts asserted afterwards.
        FacturaBl.EliminarTodoFactura(null, cx, out _);
        DetalleFacturaDALC.deleteS(null, cx, out _);
        FacturaImpuestoBl.EliminarTodoFacturaImpuesto(null, cx, out _);
        FacturaDevolucionBl.EliminarTodoFacturaDevolucion(null, cx, out _);
        // Callers use the returned id rather than their argument; SiguienteIdTablaEsElMaximoMasUno
        // relies on id 41 being stored as given, with Numero 7.
        return FacturaBl.AgregarFactura(new Factura { Id_Factura = id, Tipo = "FV", Numero = 7, CodigoTercero = 900, Estado = 1 }, cx, out _);
    }

    /// <summary>
    /// The second id is above int.MaxValue (2147483647), so ids must travel as 64-bit values
    /// through storage and lookup.
    /// </summary>
    [Theory]
    [InlineData(0L)]
    [InlineData(3000000000L)]
    public void ConvertirDataSetArmaLaFacturaConSusHijas(long id)
    {
        id = NuevaFactura(id);
        DetalleFacturaDALC.createS(new DetalleFactura { Id_Factura = id }, cx, out _);
        DetalleFacturaDALC.createS(new DetalleFactura { Id_Factura = id }, cx, out _);
        // This detail belongs to another invoice and must not be counted, which is why
        // DetalleFactura expects two rows and not three.
        DetalleFacturaDALC.createS(new DetalleFactura { Id_Factura = id + 1 }, cx, out _);
        FacturaImpuestoBl.AgregarFacturaImpuesto(new FacturaImpuesto { Id_Factura = id }, cx, out _);

        DataSet ds = FacturaCustomBl.ConvertirDataSet(id, 0, Db.Cadena, out error, false);
        Assert.Equal("", error);
        Assert.Equal(new[] { "Factura", "DetalleFactura", "FacturaImpuesto", "FacturaDevolucion" }, ds.Tables.Cast<DataTable>().Select(t => t.TableName));
        // The tables come back in a fixed order, with an empty FacturaDevolucion table present
        // rather than omitted.
        Assert.Equal(new[] { 1, 2, 1, 0 }, ds.Tables.Cast<DataTable>().Select(t => t.Rows.Count));
        Assert.Equal("FV", ds.Tables["Factura"].Rows[0]["Tipo"]);
        Assert.Equal(900L, ds.Tables["Factura"].Rows[0]["CodigoTercero"]);

        // An id with no invoice yields a dataset with no tables at all, not four empty ones.
        Assert.Empty(FacturaCustomBl.ConvertirDataSet(id + 5, 0, Db.Cadena, out error, false).Tables);

        // Each call gives its connection back: with a pool of one, a leaked one fails the next call.
        string poolDeUna = Db.Cadena + ";Maximum Pool Size=1;Timeout=2";
        // The result is discarded, and Timeout=2 makes the next call fail within two seconds
        // instead of waiting if this connection is not released.
        FacturaCustomBl.ConvertirDataSet(id, 0, poolDeUna, out error, false);
        Assert.Single(FacturaCustomBl.ConvertirDataSet(id, 0, poolDeUna, out error, false).Tables["Factura"].Rows);
    }

    [Fact]
    public void ActualizarFacturaCUFEEscribeSoloElCUFE()
    {
        long id = NuevaFactura(0);
        Factura factura = new Factura { Id_Factura = id, Tipo = "NC", Numero = 1, CUFE = "cufe-1" };
        // One affected row is expected for the matching Id_Factura.
        Assert.Equal(1, FacturaCustomBl.ActualizarFacturaCUFE(factura, cx, out error));
        Factura leida = FacturaBl.ObtenerFacturaE(Db.Por(Factura.Elemento.Id_Factura, id), cx, out error);
        // Tipo "NC" and Numero 1 from the passed object do not reach the row, which keeps FV, 7
        // and Estado 1.
        Assert.Equal(("cufe-1", "FV", 7, 1), (leida.CUFE, leida.Tipo, leida.Numero, leida.Estado));
    }

    [Fact]
    public void SiguienteIdTablaEsElMaximoMasUno()
    {
        FacturaBl.EliminarTodoFactura(null, cx, out _);
        // An empty table gives 1, not 0.
        Assert.Equal(1, GeneralBl.SiguienteIdTabla("Factura", cx));
        NuevaFactura(41);
        Assert.Equal(42, GeneralBl.SiguienteIdTabla("Factura", cx));
        // The column overload reads Numero, so 7 becomes 8.
        Assert.Equal(8, GeneralBl.SiguienteIdTabla("Factura", "Numero", cx));

        using (NpgsqlTransaction tx = cx.BeginTransaction())
        {
            FacturaBl.AgregarFactura(new Factura { Numero = 20 }, cx, tx, out error);
            // Passing tx makes the uncommitted insert visible, giving 43 and Numero 20 + 1 = 21.
            Assert.Equal(43, GeneralBl.SiguienteIdTabla("Factura", cx, tx));
            Assert.Equal(21, GeneralBl.SiguienteIdTabla("Factura", "Numero", cx, tx));
            tx.Rollback();
        }
        // After the rollback the inserted row is gone and the result is back to 42.
        Assert.Equal(42, GeneralBl.SiguienteIdTabla("Factura", cx));
    }

    [Fact]
    public void RedondearADecimalesOAPotenciasDeDiez()
    {
        Assert.Equal(1234.57m, GeneralBl.Redondear(1234.567m, 2));
        // Negative digits round to tens or hundreds, so 1234 becomes 1200.
        Assert.Equal(1200m, GeneralBl.Redondear(1234m, -2));
        // The midpoint 1250 goes down to 1200, the even hundred, not away from zero.
        Assert.Equal(1200m, GeneralBl.Redondear(1250m, -2));
    }

    [Fact]
    public void CopiaTablaDejaLasColumnasAplicaLaCondicionYQuitaDuplicados()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("A", typeof(int));
        dt.Columns.Add("B", typeof(string));
        dt.Columns.Add("C", typeof(int));
        foreach (var (a, b, c) in new[] { (1, "x", 1), (1, "x", 2), (2, "y", 3), (3, "z", 4) })
            dt.Rows.Add(a, b, c);
        // Filtering A < 3 leaves (1,x), (1,x) and (2,y) on A,B; the duplicate pair merges, leaving
        // A values 1 and 2.
        DataTable copia = GeneralBl.CopiaTabla(dt, "A,B", "A < 3");
        Assert.Equal(new[] { "A", "B" }, copia.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(new object[] { 1, 2 }, copia.AsEnumerable().Select(r => r["A"]));
        // An empty column list and condition keep every column, and all four rows survive because
        // they differ in C.
        Assert.Equal(4, GeneralBl.CopiaTabla(dt, "", "").Rows.Count);
    }

    [Fact]
    public void CalcularDVDelNit()
    {
        Assert.Equal(4, GeneralBl.CalcularDV(800197268));
        // The ten-digit value is the nine-digit one followed by its check digit 4, and it yields
        // the same result.
        Assert.Equal(GeneralBl.CalcularDV(800197268), GeneralBl.CalcularDV(8001972684));
        Assert.Equal(8, GeneralBl.CalcularDV(12345));
        // An eleven-digit input returns -1 instead of a digit.
        Assert.Equal(-1, GeneralBl.CalcularDV(12345678901));
    }

    [Fact]
    public void ValorParametroLeeOInsertaElValorPorDefecto()
    {
        ParametroBl.EliminarTodoParametro(null, cx, out _);
        // A missing parameter with no default gives "" and no error.
        Assert.Equal("", ParametroBl.ValorParametro("IVA", "1", null, cx, out error));
        Assert.Equal("", error);

        // This overload takes a default and stores it, so the later calls with "GENERAL" and "16"
        // still read back "19".
        Assert.Equal("19", ParametroBl.ValorParametro("IVA", "1", "", "19", cx, out error));
        Assert.Equal("19", ParametroBl.ValorParametro("IVA", "1", "GENERAL", "16", cx, out error));
        Assert.Equal("19", ParametroBl.ValorParametro("IVA", "1", null, cx, out error));
        // The calls above stored only one row.
        Assert.Single(ParametroBl.ObtenerParametro(null, cx, out error));

        ParametroBl.AgregarParametro(new Parametro { Aplicacion = "GENERAL", CodigoEmpresa = "1", CodigoParametro = "VACIO", Valor = "" }, cx, out error);
        // A stored empty value is returned as it is, not replaced by the default.
        Assert.Equal("", ParametroBl.ValorParametro("VACIO", "1", null, "x", cx, out error));

        Assert.Equal("5", ParametroBl.ValorParametro("DIAS", "2", "APP", "5", Db.Cadena, out error));
        // The row stored by the first call wins over the new default 9.
        Assert.Equal("5", ParametroBl.ValorParametro("DIAS", "2", "APP", "9", Db.Cadena, out error));
        Assert.Equal("", error);
        // The three rows are IVA, VACIO and DIAS.
        Assert.Equal(3, ParametroBl.ObtenerParametro(null, cx, out error).Count);
    }
}
