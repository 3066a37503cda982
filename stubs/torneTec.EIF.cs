// Stand-in for the maker's helper library (torneTec.EIF…), which can't be had here:
// only the members the plug-in calls.
using System;
using System.Collections;
using TorneTec.Hbc.Data;

namespace torneTec.EIF.Tools
{
    public static class ArgumentParser
    {
        /// <summary>The index of the first parameter set that args fit in count and types, else -1.</summary>
        public static int CheckArgumentSchema(IList args, Type[][] sets)
        {
            for (var s = 0; s < sets.Length; s++)
            {
                var fits = args.Count == sets[s].Length;
                for (var i = 0; fits && i < args.Count; i++)
                    fits = sets[s][i].IsInstanceOfType(args[i]) || args[i] == null && !sets[s][i].IsValueType;
                if (fits)
                    return s;
            }
            return -1;
        }
    }
}

namespace torneTec.EIF.Helpers.Function
{
    public static class SettableFunctions
    {
        public static readonly Func<IObjectBase, bool> ReadOnly = obj => false;
    }
}

namespace torneTec.EIF.Helpers.DataAccessor
{
    public class SimpleDecoratorDataAccessor<T>(IDataAccessor<T> inner) : IDataAccessor<T>
    {
        public Func<IObjectBase, bool> SettableFunction { get; set; } = obj => true;

        public T GetValue(IObjectBase obj) => inner.GetValue(obj);

        public void SetValue(IObjectBase obj, T value)
        {
            if (!SettableFunction(obj))
                throw new InvalidOperationException("The value is read-only through this accessor.");
            inner.SetValue(obj, value);
        }
    }
}
