// Stand-in for the data kernel that loads plug-ins (TorneTec.Hbc.Data…), which can't be had here:
// only the members the plug-in calls, with values kept on each object under the accessor's name.
using System;
using System.Collections;
using System.Collections.Generic;

namespace TorneTec.Hbc.Data
{
    public interface IObjectBase
    {
        IDictionary<string, object> Values { get; }
    }

    public class ObjectBase : IObjectBase
    {
        public IDictionary<string, object> Values { get; } = new Dictionary<string, object>();
    }

    public interface IDataAccessor<T>
    {
        T GetValue(IObjectBase obj);
        void SetValue(IObjectBase obj, T value);
    }

    public interface IGenerator<T>
    {
        T Generate();
    }

    public class PropertySetAttribute(string name) : Attribute
    {
        public string Name => name;
    }

    public class DataAccessorProviderAttribute(string name) : Attribute
    {
        public string Name => name;
    }
}

namespace TorneTec.Hbc.Data.Management
{
    public class Access
    {
        public DataAspect DataAspect { get; } = new DataAspect();
    }

    public class DataAspect
    {
        public IDataAccessor<T> GetDataAccessor<T>(string name) => new NamedDataAccessor<T>(name);

        public IGenerator<T> GetGenerator<T>(string name) where T : IObjectBase => new BareGenerator<T>();

        class NamedDataAccessor<T>(string name) : IDataAccessor<T>
        {
            public T GetValue(IObjectBase obj) => obj.Values.TryGetValue(name, out var v) ? (T)v : default;
            public void SetValue(IObjectBase obj, T value) => obj.Values[name] = value;
        }

        class BareGenerator<T> : IGenerator<T> where T : IObjectBase
        {
            public T Generate() => (T)(IObjectBase)new ObjectBase();
        }
    }

    public interface IInitializationInfo
    {
        Access BaseAccess { get; }
        Access Access { get; }
    }

    public record InitializationInfo(Access BaseAccess, Access Access) : IInitializationInfo;
}

namespace TorneTec.Hbc.Data.Helpers.Generator
{
    public class GeneratorAttribute(string name) : Attribute
    {
        public string Name => name;
    }

    public abstract class GeneratorBase<T>
    {
        public abstract IEnumerable<T> GenerateMultiple1(int n, IList args);
    }
}
