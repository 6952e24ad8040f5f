// Stand-in binding for the capture engine's COM objects (not the engine itself).
// ModelProxy hands out any FCEngine interface over a plain C# model object of the stand-in
// (namespace FCEngine.StandIn): a call reaches the model's member of the same name, get_X/set_X
// its property X, the indexers Element/Item/Field the model's indexer, add_X/remove_X its event X.
// Model objects that come back are handed out again the same way; GetEnumerator answers with the
// interop's IEnumerator. A member the model lacks throws NotImplementedException naming it.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace FCEngine
{
    public class ModelProxy : RealProxy, IRemotingTypeInfo
    {
        readonly object model;
        readonly Type type;

        ModelProxy(object model, Type type) : base(typeof(MarshalByRefObject))
        {
            this.model = model;
            this.type = type;
        }

        public static T Wrap<T>(object model)
        {
            return (T)Wrap(model, typeof(T));
        }

        /// <summary>A model object of the stand-in as the given interface; anything else as it is.</summary>
        public static object Wrap(object value, Type type)
        {
            if (value == null || !IsModel(value))
            {
                return value;
            }
            if (type == typeof(IEnumerator) || type == typeof(System.Collections.IEnumerator))
            {
                value = new StandIn.Enumerator((System.Collections.IEnumerator)value);
            }
            return new ModelProxy(value, type.IsInterface ? type : typeof(object)).GetTransparentProxy();
        }

        /// <summary>The model object behind a handed-out interface; anything else as it is.</summary>
        public static object Unwrap(object value)
        {
            return value != null && RemotingServices.IsTransparentProxy(value)
                && RemotingServices.GetRealProxy(value) is ModelProxy proxy ? proxy.model : value;
        }

        static bool IsModel(object value)
        {
            return value.GetType().Namespace == typeof(StandIn.Enumerator).Namespace || value is System.Collections.IEnumerator;
        }

        public string TypeName { get { return type.FullName; } set { } }

        public bool CanCastTo(Type fromType, object o)
        {
            return fromType.IsInterface && fromType.Namespace == typeof(ModelProxy).Namespace || fromType.IsInstanceOfType(model);
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var method = (MethodInfo)call.MethodBase;
            object[] args = call.Args.Select(Unwrap).ToArray();
            try
            {
                object result = method.DeclaringType == typeof(object)
                    ? method.Invoke(model, args)
                    : Call(method, args);
                ParameterInfo[] parameters = method.GetParameters();
                for (int i = 0; i < args.Length; i++)
                {
                    args[i] = Wrap(args[i], parameters[i].ParameterType.GetElementType() ?? typeof(object));
                }
                return new ReturnMessage(Wrap(result, method.ReturnType), args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }

        object Call(MethodInfo method, object[] args)
        {
            string name = method.Name;
            Type modelType = model.GetType();
            if (name == "GetEnumerator")
            {
                return ((System.Collections.IEnumerable)model).GetEnumerator();
            }
            int underscore = name.IndexOf('_');
            string prefix = underscore > 0 ? name.Substring(0, underscore) : "";
            string member = underscore > 0 ? name.Substring(underscore + 1) : name;
            if (method.IsSpecialName && (prefix == "add" || prefix == "remove"))
            {
                EventInfo e = modelType.GetEvent(member) ?? throw Missing(method, member);
                if (prefix == "add")
                {
                    e.AddEventHandler(model, (Delegate)args[0]);
                }
                else
                {
                    e.RemoveEventHandler(model, (Delegate)args[0]);
                }
                return null;
            }
            if (method.IsSpecialName && (prefix == "get" || prefix == "set"))
            {
                bool isIndexer = method.GetParameters().Length > (prefix == "set" ? 1 : 0);
                PropertyInfo property = isIndexer
                    ? modelType.GetProperties().OrderBy(p => p.DeclaringType == modelType ? 0 : 1).FirstOrDefault(p => p.GetIndexParameters().Length > 0
                        && p.GetIndexParameters()[0].ParameterType == method.GetParameters()[0].ParameterType)
                    : modelType.GetProperty(member);
                if (property == null)
                {
                    throw Missing(method, member);
                }
                if (prefix == "get")
                {
                    return property.GetValue(model, args);
                }
                property.SetValue(model, args[args.Length - 1], args.Take(args.Length - 1).ToArray());
                return null;
            }
            MethodInfo target = modelType.GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            return (target ?? throw Missing(method, name)).Invoke(model, args);
        }

        NotImplementedException Missing(MethodInfo method, string member)
        {
            return new NotImplementedException("The engine stand-in lacks " + method.DeclaringType.Name + "." + member
                + " (" + model.GetType().Name + ").");
        }
    }
}
