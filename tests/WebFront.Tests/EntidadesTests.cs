/*
 * Integration tests against the shared PostgreSQL database named by WEBFRONT_CONEXION. The theory
 * reaches each entity's Bl class by reflection, finding methods by name and argument count. It
 * walks two rows through add, read, combo, update and delete. The facts check criteria joined with
 * AND, key-ordered paging with given ids, failures reported as null or -1 with a message, and a
 * rolled-back insert. Each test first empties the table it uses, so the expected ids and counts
 * hold.
 */
using System.Reflection;

namespace WebFront.Tests;

public class EntidadesTests
{
    /// <summary>Calls the Bl method of that name that takes these arguments plus out error.</summary>
    static object Llamar(Type bl, string metodo, params object[] args)
    {
        // Single throws unless exactly one public overload has that name, takes the arguments plus
        // a final out parameter, and has no NpgsqlTransaction parameter, which picks the variant
        // without a transaction.
        MethodInfo m = bl.GetMethods().Single(x => x.Name == metodo && x.GetParameters().Length == args.Length + 1
            && x.GetParameters()[^1].IsOut && !x.GetParameters().Any(p => p.ParameterType == typeof(NpgsqlTransaction)));
        // The extra null fills the out slot. Invoke writes the out value back into this array, and
        // the next lines read the error from it.
        object[] todos = args.Append(null).ToArray();
        object resultado = m.Invoke(null, todos);
        Assert.Equal("", todos[^1]);
        return resultado;
    }

    // Each Bl class with the column that its combo keeps at 1.
    [Theory]
    [InlineData("Empresa", "Estado")]
    [InlineData("EventoRadian", "Estado")]
    [InlineData("Factura", "Estado")]
    [InlineData("FacturaDevolucion", "Estado")]
    [InlineData("FacturaElectronica", "HabilitadoCombo")]
    [InlineData("FacturaEvento", "HabilitadoCombo")]
    [InlineData("FacturaImpuesto", "HabilitadoCombo")]
    [InlineData("Pais", "HabilitadoCombo")]
    [InlineData("Parametro", "Estado")]
    [InlineData("ReclamoRadian", "Estado")]
    [InlineData("ResolucionFacturacion", "Estado")]
    [InlineData("Tercero", "Estado")]
    public void CadaClaseBlAgregaLeeActualizaYElimina(string entidad, string bandera)
    {
        Type tipo = typeof(Entidad).Assembly.GetType("ModeloEntidades." + entidad);
        Type bl = typeof(Entidad).Assembly.GetType("WebFront." + entidad + "Bl");
        PropertyInfo id = tipo.GetProperty("Id_" + entidad), flag = tipo.GetProperty(bandera);
        Enum campoId = (Enum)Enum.Parse(tipo.GetNestedType("Elemento"), "Id_" + entidad);
        using NpgsqlConnection cx = Db.Conexion();
        // Emptying the table first makes MAX 0, so the two adds below get ids 1 and 2.
        Llamar(bl, "EliminarTodo" + entidad, new Filtro(), cx);

        object activo = Activator.CreateInstance(tipo), inactivo = Activator.CreateInstance(tipo);
        // Only activo gets the flag at 1. inactivo keeps the default 0, and the combo call must
        // leave it out.
        flag.SetValue(activo, 1);
        long idActivo = (long)Llamar(bl, "Agregar" + entidad, activo, cx);
        long idInactivo = (long)Llamar(bl, "Agregar" + entidad, inactivo, cx);
        Assert.Equal(1, idActivo);
        Assert.Equal(2, idInactivo);
        Assert.Equal(2L, id.GetValue(inactivo));

        Assert.Equal(2, ((System.Collections.IList)Llamar(bl, "Obtener" + entidad, new Filtro(), cx)).Count);
        // The report method is invoked directly with a null filter and the connection, since it
        // takes no out error.
        Assert.Equal(2, ((System.Collections.IList)bl.GetMethod("Obtener" + entidad + "Reporte").Invoke(null, [null, cx])).Count);
        DataTable dt = (DataTable)Llamar(bl, "Obtener" + entidad + "DS", Db.Por(campoId, 2L), cx);
        Assert.Equal(0, dt.AsEnumerable().Single()[bandera]);
        Assert.Equal(1, flag.GetValue(Llamar(bl, "Obtener" + entidad + "E", Db.Por(campoId, 1L), cx)));
        // With only row 1 flagged, the combo returns the single key 1.
        Assert.Equal(new object[] { 1L }, ((DataTable)Llamar(bl, "Obtener" + entidad + "Combo", null, cx)).AsEnumerable().Select(r => r["Id_" + entidad]));

        flag.SetValue(inactivo, 1);
        Assert.Equal(1L, Llamar(bl, "Actualizar" + entidad, inactivo, cx));
        // After the update sets row 2's flag, both rows qualify for the combo.
        Assert.Equal(2, ((DataTable)Llamar(bl, "Obtener" + entidad + "Combo", new Filtro(), cx)).Rows.Count);

        Assert.Equal(1L, Llamar(bl, "Eliminar" + entidad, activo, cx));
        Assert.Null(Llamar(bl, "Obtener" + entidad + "E", Db.Por(campoId, 1L), cx));
        // Deleting activo left one row, so the final clear-out reports 1 row removed.
        Assert.Equal(1L, Llamar(bl, "EliminarTodo" + entidad, new Filtro(), cx));
    }

    [Fact]
    public void DosCriteriosDeUnFiltroSeUnenConAnd()
    {
        using NpgsqlConnection cx = Db.Conexion();
        ParametroBl.EliminarTodoParametro(new Filtro(), cx, out _);
        foreach (var (codigo, empresa) in new[] { ("O'A", "1"), ("O'A", "2"), ("B", "1") })
            ParametroBl.AgregarParametro(new Parametro { CodigoParametro = codigo, CodigoEmpresa = empresa, Valor = codigo + empresa }, cx, out _);
        Filtro filtro = Db.Por(Parametro.Elemento.CodigoParametro, "O'A");
        filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.CodigoEmpresa, Criterio.EOperadorBinario.igual, "2"));
        // Only the row with both CodigoParametro O'A and CodigoEmpresa 2 matches, so Single finds
        // Valor O'A2.
        Assert.Equal("O'A2", ParametroBl.ObtenerParametro(filtro, cx, out string error).Single().Valor);
        Assert.Equal("", error);
    }

    [Fact]
    public void UnaPaginaTraeLasFilasEnOrdenDeLlaveYUnIdDadoSeConserva()
    {
        using NpgsqlConnection cx = Db.Conexion();
        TerceroBl.EliminarTodoTercero(null, cx, out _);
        foreach (long id in new long[] { 9, 5, 7 })
            Assert.Equal(id, TerceroBl.AgregarTercero(new Tercero { Id_Tercero = id }, cx, out _));
        // Page 2 of size 1, in key order 5, 7, 9, is 7.
        Assert.Equal(7, TerceroDALC.getListS(null, 2, 1, cx, null, out _).Single().Id_Tercero);
        Assert.Equal(5, TerceroBl.ObtenerTerceroE(null, cx, out _).Id_Tercero);
        // With no id given, the next key is the largest, 9, plus 1.
        Assert.Equal(10, TerceroBl.AgregarTercero(new Tercero(), cx, out _));
    }

    [Fact]
    public void UnaLlamadaFallidaDaNuloOMenosUnoYElMensaje()
    {
        using NpgsqlConnection cerrado = new NpgsqlConnection("Host=localhost;Port=1;Username=postgres;Timeout=2");
        Assert.Null(EmpresaBl.ObtenerEmpresa(null, cerrado, out string error));
        Assert.NotEqual("", error);
        Assert.Equal(-1, EmpresaBl.AgregarEmpresa(new Empresa(), cerrado, out error));
        Assert.NotEqual("", error);
        Assert.Equal(-1, EmpresaBl.EliminarTodoEmpresa(null, cerrado, out error));
        Assert.Null(EmpresaBl.ObtenerEmpresaE(null, cerrado, out error));
        Assert.NotEqual("", error);

        using NpgsqlConnection cx = Db.Conexion();
        EmpresaBl.EliminarTodoEmpresa(null, cx, out _);
        Assert.Equal(1, EmpresaBl.AgregarEmpresa(new Empresa { Id_Empresa = 1 }, cx, out error));
        Assert.Equal(-1, EmpresaBl.AgregarEmpresa(new Empresa { Id_Empresa = 1 }, cx, out error));
        // Inserting the same key twice breaks the table's key. The PostgreSQL message starts with
        // its SQLSTATE, 23505 for a unique violation.
        Assert.StartsWith("23505", error);
    }

    [Fact]
    public void UnAgregadoEnUnaTransaccionDeshechaNoDejaFila()
    {
        using NpgsqlConnection cx = Db.Conexion();
        // BeginTransaction needs an open connection. Consulta.Comando leaves an already open
        // connection as it is, so the Bl calls share this one.
        cx.Open();
        PaisBl.EliminarTodoPais(null, cx, out _);
        using (NpgsqlTransaction tx = cx.BeginTransaction())
        {
            long id = PaisBl.AgregarPais(new Pais { HabilitadoCombo = 1 }, cx, tx, out string error);
            Assert.Equal("", error);
            Assert.NotNull(PaisBl.ObtenerPaisE(Db.Por(Pais.Elemento.Id_Pais, id), cx, tx, out _));
            tx.Rollback();
        }
        // The rollback removed the row inserted inside the transaction, so the table is empty
        // again.
        Assert.Empty(PaisBl.ObtenerPais(null, cx, out string errorFinal));
        Assert.Equal("", errorFinal);
    }
}
