// Part of the broker admin service stand-in. SoapCore makes a value for each out parameter with the
// type's parameterless constructor before the call, which the SDK data contracts (Tag, Machine...)
// lack. The contract is therefore served in a copy whose out parameters of such types are declared
// as object: the same operations, names and messages, each such value sent with its type named.
using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.ServiceModel;
using Obrotro.Broker.Admin.SDK;

namespace Obrotro.Broker.Admin.Stub
{
    public static class ServedContract
    {
        public static Type Build()
        {
            var contract = typeof(IBrokerAdminService);
            var module = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("BrokerAdminServiceContract"), AssemblyBuilderAccess.Run).DefineDynamicModule("Contract");
            var type = module.DefineType(contract.FullName, TypeAttributes.Public | TypeAttributes.Interface | TypeAttributes.Abstract);
            foreach (var attribute in contract.GetCustomAttributesData())
            {
                type.SetCustomAttribute(Copy(attribute));
            }

            foreach (var method in contract.GetMethods())
            {
                var parameters = method.GetParameters();
                var types = parameters.Select(p => NeedsObject(p) ? typeof(object).MakeByRefType() : p.ParameterType).ToArray();
                var copy = type.DefineMethod(method.Name, MethodAttributes.Public | MethodAttributes.Abstract | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot, method.ReturnType, types);
                for (int i = 0; i < parameters.Length; i++)
                {
                    copy.DefineParameter(i + 1, parameters[i].Attributes, parameters[i].Name);
                }

                foreach (var attribute in method.GetCustomAttributesData())
                {
                    copy.SetCustomAttribute(Copy(attribute));
                }
            }

            return type.CreateType();
        }

        private static bool NeedsObject(ParameterInfo parameter)
        {
            var type = parameter.ParameterType.GetElementType();
            return parameter.IsOut && type != null && type.IsClass && !type.IsArray && type.GetConstructor(Type.EmptyTypes) == null;
        }

        private static CustomAttributeBuilder Copy(CustomAttributeData data)
        {
            var named = data.NamedArguments ?? Enumerable.Empty<CustomAttributeNamedArgument>().ToList();
            return new CustomAttributeBuilder(
                data.Constructor,
                data.ConstructorArguments.Select(a => a.Value).ToArray(),
                named.Where(a => !a.IsField).Select(a => (PropertyInfo)a.MemberInfo).ToArray(),
                named.Where(a => !a.IsField).Select(a => a.TypedValue.Value).ToArray(),
                named.Where(a => a.IsField).Select(a => (FieldInfo)a.MemberInfo).ToArray(),
                named.Where(a => a.IsField).Select(a => a.TypedValue.Value).ToArray());
        }
    }
}
