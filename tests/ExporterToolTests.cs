/*
 * Tests the generator and the tool against one kernel passed as both accesses. Values the
 * generator writes can then be read back by name through Stored and through the tool's accessors.
 * The facts cover a fitting list, a wrong count or type, batch sizes including zero, and a refused
 * write. xUnit builds a new instance for each fact, so each one gets a fresh kernel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Management;
using torneTec.EIF.Datamanager.Exporter.Tool.Entities;
using torneTec.EIF.Datamanager.Exporter.Tool.Generator;
using Xunit;

public class ExporterToolTests
{
    readonly Access kernel = new Access();
    readonly ExporterToolGenerator generator;
    readonly ExporterTool tool;
    readonly IList<string> processors = new List<string> { "csv", "xml" };

    public ExporterToolTests()
    {
        var info = new InitializationInfo(kernel, kernel);
        generator = new ExporterToolGenerator(info);
        tool = new ExporterTool(info);
    }

    /// <summary>
    /// Five values in the order the generator reads them. The processors entry is the field's own
    /// list, so its identity can be checked.
    /// </summary>
    IList Args() => new ArrayList { "Zip", processors, true, "/usr/bin/zip", "-r out.zip" };

    T Stored<T>(IObjectBase obj, string name) => kernel.DataAspect.GetDataAccessor<T>(name).GetValue(obj);

    [Fact]
    public void Generate1SetsAllValuesWhenTheListFits()
    {
        var obj = generator.Generate1(Args());

        Assert.Equal("Zip", Stored<string>(obj, "Name"));
        // Checks identity, so storing a copy of the list would fail.
        Assert.Same(processors, Stored<IList<string>>(obj, "Processors"));
        Assert.True(Stored<bool>(obj, "Enabled"));
        Assert.Equal("/usr/bin/zip", Stored<string>(obj, "ApplicationPath"));
        Assert.Equal("-r out.zip", Stored<string>(obj, "ApplicationArgs"));
    }

    [Fact]
    public void Generate1GivesABareObjectWhenTheListDoesNotFit()
    {
        var shortList = new ArrayList { "Zip", processors, true, "/usr/bin/zip" };
        // Each list misfits in one way: four values instead of five, and "true" as a string where
        // a bool is expected.
        var wrongType = new ArrayList { "Zip", processors, "true", "/usr/bin/zip", "-r out.zip" };

        foreach (var args in new[] { shortList, wrongType })
        {
            var obj = generator.Generate1(args);
            Assert.NotNull(obj);
            // Empty values mean the generator wrote nothing on a mismatch.
            Assert.Empty(obj.Values);
        }
    }

    [Fact]
    public void GenerateMultiple1MakesNObjectsAndNoneForZero()
    {
        var objs = generator.GenerateMultiple1(3, Args()).ToList();

        // ObjectBase keeps reference equality, so three distinct items mean three separate
        // objects.
        Assert.Equal(3, objs.Distinct().Count());
        Assert.All(objs, o => Assert.Equal("Zip", Stored<string>(o, "Name")));
        Assert.Empty(generator.GenerateMultiple1(0, Args()));
    }

    [Fact]
    public void PropertySetReadsBothValuesAndRefusesASet()
    {
        var obj = generator.Generate1(Args());

        Assert.Equal("/usr/bin/zip", tool.ApplicationPath(null).GetValue(obj));
        Assert.Equal("-r out.zip", tool.ApplicationArgs(null).GetValue(obj));
        Assert.Throws<InvalidOperationException>(() => tool.ApplicationPath(null).SetValue(obj, "/bin/tar"));
        // The refused set leaves the stored path unchanged.
        Assert.Equal("/usr/bin/zip", tool.ApplicationPath(null).GetValue(obj));
    }
}
