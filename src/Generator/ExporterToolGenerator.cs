/*
 * Creates objects of the torneTec_EIF_Exporter_Tool type and fills in five properties from a
 * positional argument list. Both constructors assign dataKernel first and then call InitAccessors,
 * which resolves the property accessors and the underlying generator by name. Generate1 checks the
 * arguments against ParameterSets, has the generator build an object, and writes the values only
 * when the check matched. GenerateMultiple1 repeats this n times.
 */
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Helpers.Generator;
using TorneTec.Hbc.Data.Management;
using torneTec.EIF.Tools;
using System;
using System.Collections;
using System.Collections.Generic;

namespace torneTec.EIF.Datamanager.Exporter.Tool.Generator
{
    [Generator("torneTec_EIF_Exporter_Tool")]
    public class ExporterToolGenerator : GeneratorBase<IObjectBase>
    {
        #region Fields
        Access dataKernel;
        IDataAccessor<string> datName;
        IDataAccessor<IList<string>> datProcessors;
        IDataAccessor<bool> datEnabled;
        IDataAccessor<string> datApplicationPath;
        IDataAccessor<string> datApplicationArgs;
        IGenerator<IObjectBase> gen;
        
        IObjectBase follower;
        IObjectBase parent;
        
        /// <summary>
        /// This is the single accepted argument schema. Its type order (name, processors, enabled,
        /// path, args) must match the index casts in Generate1, so changing one requires changing
        /// the other.
        /// </summary>
        static Type[][] ParameterSets =
        {
            new Type[]
            {typeof(string), typeof(IList<string>), typeof(bool), typeof(string), typeof(string)}
        };
        #endregion Fields

        #region Methods

        public ExporterToolGenerator(Access dataKernel, IObjectBase parent, IObjectBase follower)
        {
            this.dataKernel = dataKernel;
            this.follower = follower;
            this.parent = parent;

            InitAccessors();
        }

        #region Constructors

        private void InitAccessors()
        {
            datName = dataKernel.DataAspect.GetDataAccessor<string>("Name");
            datProcessors = dataKernel.DataAspect.GetDataAccessor<IList<string>>("Processors");
            datEnabled = dataKernel.DataAspect.GetDataAccessor<bool>("Enabled");
            datApplicationPath = dataKernel.DataAspect.GetDataAccessor<string>("ApplicationPath");
            datApplicationArgs = dataKernel.DataAspect.GetDataAccessor<string>("ApplicationArgs");

            // The generator is fetched under the same key that this class's Generator attribute
            // declares.
            gen = dataKernel.DataAspect.GetGenerator<IObjectBase>("torneTec_EIF_Exporter_Tool");
        }

        public ExporterToolGenerator(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            InitAccessors();
        }
        #endregion Constructors



        public IObjectBase Generate1(IList args)
        {
            IObjectBase ret = null;
            var argsMatch = false;

            //Set Params
            string name = "";
            IList<string> processors = null;
            Boolean enabled = false;
            string applicationPath = "";
            string applicationArgs = "";

            var result = ArgumentParser.CheckArgumentSchema(args, ParameterSets);
            // Only a result of 0 is treated as a match; any other value keeps the defaults and
            // leaves argsMatch false.
            if (result == 0)
            {
                name = (string)args[0];
                processors = (IList<string>)args[1];
                enabled = (Boolean)args[2];
                applicationPath = (string)args[3];
                applicationArgs = (string)args[4];
                argsMatch = true;
            }

            // The object is generated either way, so mismatched arguments still yield an object
            // whose five properties are left as the generator made them.
            ret = gen.Generate();
            if (argsMatch)
            {
                datName.SetValue(ret, name);
                datProcessors.SetValue(ret, processors);
                datEnabled.SetValue(ret, enabled);
                datApplicationPath.SetValue(ret, applicationPath);
                datApplicationArgs.SetValue(ret, applicationArgs);
            }

            return ret;
        }

        /// <summary>
        /// For n of 0 or less the loop does not run and an empty list is returned. For n = 3 the
        /// same args are checked and applied three times, and the list holds three results of
        /// gen.Generate().
        /// </summary>
        public override IEnumerable<IObjectBase> GenerateMultiple1(int n, IList args)
        {
            var ret = new List<IObjectBase>();
            for(var i = 0; i < n; i++)
              ret.Add(this.Generate1(args));

            return ret;
        }

        public override string ToString()
        {
            return "torneTec_EIF_Exporter_Tool";
        }

        #endregion Methods

    }
}
