/*
 * Exercises ListaBl's generic queries on the Parametro table: filtering, column selection, paging,
 * per-company and combo lists, caller-supplied SQL, maximum and minimum, literal casting and
 * column quoting. Each test reseeds through Sembrar, so ids follow insertion order, and the Ids
 * helper turns each result into an array to compare.
 */
namespace WebFront.Tests;

public class ListaTests
{
    readonly NpgsqlConnection cx = Db.Conexion();
    string error;

    /// <summary>Empties Parametro and stores one row per (CodigoEmpresa, CodigoParametro, Estado), ids 1, 2, …</summary>
    void Sembrar(params (string empresa, string codigo, int estado)[] filas)
    {
        ParametroBl.EliminarTodoParametro(null, cx, out _);
        foreach (var f in filas)
            ParametroBl.AgregarParametro(new Parametro { CodigoEmpresa = f.empresa, CodigoParametro = f.codigo, Valor = f.codigo, Estado = f.estado }, cx, out _);
    }

    /// <summary>
    /// The cast needs Id_Parametro to come back as a 64-bit value; an int column would throw
    /// InvalidCastException.
    /// </summary>
    static long[] Ids(DataTable dt) => dt.AsEnumerable().Select(r => (long)r["Id_Parametro"]).ToArray();

    [Fact]
    public void ListasFiltradasConColumnasYPaginadas()
    {
        // Ids 1 to 5 hold A, B, A, B, A, so the A filter gives 1, 3 and 5, and id 4 is the only
        // row with Estado 0.
        Sembrar(("1", "A", 1), ("1", "B", 1), ("2", "A", 1), ("2", "B", 0), ("3", "A", 1));
        Filtro a = Db.Por(Parametro.Elemento.CodigoParametro, "A");
        Assert.Equal(new long[] { 1, 3, 5 }, Ids(ListaBl.ObtenerLista("Parametro", a, cx, out error)));
        Assert.Equal(new long[] { 1, 3, 5 }, Ids(ListaBl.ObtenerLista("Parametro", true, a, cx, out error)));
        // The unfiltered full list includes id 4 despite its Estado 0.
        Assert.Equal(5, ListaBl.ObtenerListaCompleta("Parametro", null, cx, out error).Rows.Count);

        // Columns are passed as a quoted SQL identifier list.
        DataTable campos = ListaBl.ObtenerLista("Parametro", "\"CodigoParametro\",\"Valor\"", a, cx, out error);
        Assert.Equal(new[] { "CodigoParametro", "Valor" }, campos.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        Assert.Equal(3, campos.Rows.Count);

        Assert.Equal(new long[] { 3, 4 }, Ids(ListaBl.ObtenerListaPagina("Parametro", null, cx, out error, 2, 2)));
        // Filtered to 1, 3 and 5, the second page of two holds only 5.
        Assert.Equal(new long[] { 5 }, Ids(ListaBl.ObtenerListaCompleta("Parametro", a, 2, 2, cx, out error)));
        // With arguments 2, 1 this returns id 2 ("B"), so the first number is the page and the
        // second the page size.
        Assert.Equal(new[] { "B" }, ListaBl.ObtenerListaPagina("Parametro", "\"CodigoParametro\"", null, cx, out error, 2, 1)
            .AsEnumerable().Select(r => r[0]));
        // Only the last call's error is checked here.
        Assert.Equal("", error);
    }

    [Fact]
    public void ListaDeUnaEmpresa()
    {
        Sembrar(("1", "A", 1), ("2", "A", 1), ("1", "B", 1));
        Assert.Equal(new long[] { 1, 3 }, Ids(ListaBl.ObtenerListaEmpresa("Parametro", "1", null, cx, out error)));
        // The column list keeps just Id_Parametro, and the B filter narrows company 1 to id 3.
        DataTable dt = ListaBl.ObtenerListaEmpresa("Parametro", "1", "\"Id_Parametro\"", Db.Por(Parametro.Elemento.CodigoParametro, "B"), cx, out error);
        Assert.Equal(new long[] { 3 }, Ids(dt));
        Assert.Single(dt.Columns);
    }

    [Fact]
    public void ListasDeComboDejanFueraElEstadoCero()
    {
        Sembrar(("1", "A", 1), ("1", "B", 0), ("2", "C", 1));
        // Id 2 has Estado 0 and is left out.
        Assert.Equal(new long[] { 1, 3 }, Ids(ListaBl.ObtenerListaC("Parametro", null, cx, out error)));
        Assert.Equal(new long[] { 1 }, Ids(ListaBl.ObtenerListaCEmpresa("Parametro", "1", null, cx, out error)));
        Assert.Equal("", error);
    }

    [Fact]
    public void ConsultasConElSqlDelLlamador()
    {
        Sembrar(("1", "A", 1), ("2", "B", 1), ("3", "C", 0));
        // The criterion is raw SQL compared as text, so '2' and '3' pass, and id 3 is kept despite
        // its Estado 0.
        Assert.Equal(new long[] { 2, 3 }, Ids(ListaBl.ObtenerListaCriterio("Parametro", null, cx, "\"CodigoEmpresa\" > '1'", out error)));
        DataTable dt = ListaBl.ObtenerListaCustom("SELECT \"Estado\", count(*) AS n FROM \"Parametro\" GROUP BY \"Estado\" ORDER BY 1", cx, out error);
        Assert.Equal(new object[] { 0, 1 }, dt.AsEnumerable().Select(r => r["Estado"]));
        // PostgreSQL's count(*) is bigint, hence 2L.
        Assert.Equal(2L, dt.Rows[1]["n"]);
        Assert.Null(ListaBl.ObtenerListaCustom("SELECT * FROM \"NoExiste\"", cx, out error));
        // 42P01 is PostgreSQL's undefined-table SQLSTATE, and the result is null rather than
        // empty.
        Assert.StartsWith("42P01", error);
    }

    [Fact]
    public void MaximoYMinimoDeUnaColumna()
    {
        Sembrar(("1", "A", 1), ("9", "B", 1), ("10", "C", 0));
        Assert.Equal(3, ListaBl.MaxCampo("Parametro", "Id_Parametro", cx, out error));
        // CodigoEmpresa is compared as text, so "9" beats "10".
        Assert.Equal("9", ListaBl.MaxCampoString("Parametro", "CodigoEmpresa", null, cx, out error));
        // The Estado 1 filter drops C, leaving B as the maximum.
        Assert.Equal("B", ListaBl.MaxCampoString("Parametro", "CodigoParametro", Db.Por(Parametro.Elemento.Estado, 1), cx, out error));
        Assert.Equal(2, ListaBl.MinCampo("Parametro", "Id_Parametro", Db.Por(Parametro.Elemento.CodigoParametro, "B"), cx, out error));
        ParametroBl.EliminarTodoParametro(null, cx, out _);
        // An empty table gives 0 rather than an error.
        Assert.Equal(0, ListaBl.MaxCampo("Parametro", "Id_Parametro", cx, out error));
        Assert.Equal("", error);
    }

    [Fact]
    public void CasteoSqlDevuelveUnLiteralDelTipo()
    {
        // The embedded quote is doubled inside the literal.
        Assert.Equal("'O''Neil'::text", ListaBl.CasteoSQL("O'Neil", "text", cx, out error));
        // The server cast normalizes "012" to 12.
        Assert.Equal("'12'::integer", ListaBl.CasteoSQL("012", "integer", cx, out error));
        Assert.Equal("", error);
        Assert.Equal("", ListaBl.CasteoSQL("abc", "integer", cx, out error));
        // 22P02 is PostgreSQL's invalid-text-representation SQLSTATE; the result is "".
        Assert.StartsWith("22P02", error);
    }

    [Fact]
    public void PalabraReservadaFormatoDeUnaColumna()
    {
        Assert.Equal("\"CodigoParametro\"", ListaBl.PalabraReservadaFormato("Parametro", "CodigoParametro", null, cx, out error));
        Assert.Equal("", error);
        // For "Orden" the result is empty and an error message is set.
        Assert.Equal("", ListaBl.PalabraReservadaFormato("Parametro", "Orden", null, cx, out error));
        Assert.NotEqual("", error);
    }
}
