/*
 * Exposes two string properties, ApplicationPath and ApplicationArgs, for objects of the
 * torneTec_EIF_Exporter_Tool property set. The constructor stores both accesses from the
 * initialization info and resolves the underlying accessors by name. Each provider method then
 * wraps its accessor in a decorator marked read-only, so values can be read through the provider
 * but not set through it.
 */
using TorneTec.Hbc.Data;
using TorneTec.Hbc.Data.Management;
using System.Collections;
using System.ComponentModel;
namespace torneTec.EIF.Datamanager.Exporter.Tool.Entities
{
    [PropertySet("torneTec_EIF_Exporter_Tool")]
    public class ExporterTool
    {
        #region Fields

        Access dataKernel;
        Access dataManagement;
        IDataAccessor<string> datApplicationPath;
        IDataAccessor<string> datApplicationArgs;

        #endregion Fields

        #region Methods

        #region Constructor

        private void InitAccessors()
        {
            datApplicationPath = dataKernel.DataAspect.GetDataAccessor<string>("ApplicationPath");
            datApplicationArgs = dataKernel.DataAspect.GetDataAccessor<string>("ApplicationArgs");
        }

        public ExporterTool(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;

            // InitAccessors must run after dataKernel is assigned, because both lookups go through
            // its DataAspect.
            InitAccessors();
        }

        #endregion Constructor

        #region DataAccessors

        [DataAccessorProvider("ApplicationPath")]
        public IDataAccessor<string> ApplicationPath(IList args)
        {
            // A new decorator is built on every call, and the args list is not read.
            var res = new Helpers.DataAccessor.SimpleDecoratorDataAccessor<string>(datApplicationPath);
            res.SettableFunction = Helpers.Function.SettableFunctions.ReadOnly;
            return res;
        }

        [DataAccessorProvider("ApplicationArgs")]
        public IDataAccessor<string> ApplicationArgs(IList args)
        {
            var res = new Helpers.DataAccessor.SimpleDecoratorDataAccessor<string>(datApplicationArgs);
            res.SettableFunction = Helpers.Function.SettableFunctions.ReadOnly;
            return res;
        }

        #endregion DataAccessors
        #endregion Methods
    }
}
