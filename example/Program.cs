// The host's part: creates the kernel and the plug-in's classes, and calls them.
// Usage: count name path arguments [processors…]; with fewer values the list doesn't fit.
using System;
using System.Collections;
using System.Collections.Generic;
using TorneTec.Hbc.Data.Management;
using torneTec.EIF.Datamanager.Exporter.Tool.Entities;
using torneTec.EIF.Datamanager.Exporter.Tool.Generator;

var kernel = new Access();
var info = new InitializationInfo(kernel, kernel);
var generator = new ExporterToolGenerator(info);
var tool = new ExporterTool(info);
// Reorders the command line into the list the generator takes: name, processors, enabled flag,
// path, arguments. For "2 Zip /usr/bin/zip -r csv xml" this gives {"Zip", ["csv","xml"], true,
// "/usr/bin/zip", "-r"}. With fewer than four values, the strings after the count are passed on
// unchanged.
IList list = args.Length < 4 ? args[1..] : new ArrayList { args[1], args[4..], true, args[2], args[3] };

// Raw kernel accessors that read each object's stored values straight by name.
var name = kernel.DataAspect.GetDataAccessor<string>("Name");
var processors = kernel.DataAspect.GetDataAccessor<IList<string>>("Processors");
var enabled = kernel.DataAspect.GetDataAccessor<bool>("Enabled");
var path = tool.ApplicationPath(null);
var arguments = tool.ApplicationArgs(null);

foreach (var obj in generator.GenerateMultiple1(int.Parse(args[0]), list))
{
    // This is null when the list did not fit and nothing was stored, hence the check below.
    var stored = processors.GetValue(obj);
    Console.WriteLine($"Name: {name.GetValue(obj)}; Processors: {(stored == null ? "" : string.Join(",", stored))}; " +
        $"Enabled: {enabled.GetValue(obj)}; ApplicationPath: {path.GetValue(obj)}; ApplicationArgs: {arguments.GetValue(obj)}");
    try
    {
        path.SetValue(obj, "changed");
    }
    catch (InvalidOperationException e)
    {
        Console.WriteLine($"Setting ApplicationPath refused: {e.Message}");
    }
}
