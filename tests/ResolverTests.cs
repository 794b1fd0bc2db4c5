/*
 * Tests a static assembly resolver: one test sets its folder to a stub build, hooks it into
 * AppDomain resolution and checks where the assembly loaded from. The other calls it directly and
 * expects null for unrelated or empty names.
 */
using System;
using System.Reflection;
using c;
using Xunit;

public class ResolverTests
{
    /// <summary>
    /// GetFullPath collapses the "../" segments so the path can equal GetDirectoryName of the
    /// loaded assembly's location.
    /// </summary>
    static readonly string Stub = System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../../../stubs/NationalInstruments.LabVIEW90/bin/Debug/net48");

    [Fact]
    public void LoadsLabVIEWFromPath()
    {
        // Path is static, so each test sets it before use.
        CInterfaceAssemblyResolver.Path = Stub;
        AppDomain.CurrentDomain.AssemblyResolve += CInterfaceAssemblyResolver.Resolver;
        var a = Assembly.Load("NationalInstruments.LabVIEW90, Version=9.0.0.0, Culture=neutral, PublicKeyToken=0123456789abcdef");
        Assert.Equal(Stub, System.IO.Path.GetDirectoryName(a.Location));
    }

    [Fact]
    public void AnswersNullOtherwise()
    {
        CInterfaceAssemblyResolver.Path = Stub;
        Assert.Null(CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs("Other.Library")));
        Assert.Null(CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs("")));
        // The test output folder is expected not to hold this library, so resolution yields null.
        CInterfaceAssemblyResolver.Path = AppDomain.CurrentDomain.BaseDirectory;
        Assert.Null(CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs("NationalInstruments.LabVIEW90")));
    }
}
