// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll), written from the callers in
// HDM9000 and HDM9000Downloader: late binding by reflection on public members, names in any case.
// Targets met there: Json.NET tokens (SelectToken, Count, ToString, Value, indexers) and controls
// (Name, Checked, Refresh).
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Microsoft.VisualBasic.CompilerServices
{
    public sealed class NewLateBinding
    {
        private NewLateBinding() { }

        public static object LateGet(object Instance, Type Type, string MemberName, object[] Arguments,
            string[] ArgumentNames, Type[] TypeArguments, bool[] CopyBack)
        {
            return CallMember(Instance, Type, MemberName, Arguments, ArgumentNames, TypeArguments, CopyBack);
        }

        public static object LateCall(object Instance, Type Type, string MemberName, object[] Arguments,
            string[] ArgumentNames, Type[] TypeArguments, bool[] CopyBack, bool IgnoreReturn)
        {
            object result = CallMember(Instance, Type, MemberName, Arguments, ArgumentNames, TypeArguments, CopyBack);
            return IgnoreReturn ? null : result;
        }

        // Instance(Arguments): an array element, or the default member (the indexer).
        public static object LateIndexGet(object Instance, object[] Arguments, string[] ArgumentNames)
        {
            if (Instance == null) throw new NullReferenceException("Object variable or With block variable not set.");
            Arguments = Arguments ?? new object[0];
            Array array = Instance as Array;
            if (array != null) return array.GetValue(Indices(Arguments, Arguments.Length));
            return CallMember(Instance, null, DefaultMemberName(Instance.GetType()), Arguments, ArgumentNames, null, null);
        }

        // Instance(index...) = value, the value being the last argument. OptimisticSet: a target
        // that cannot be set is left as it is (VB's copy-back of a ByRef argument).
        public static void LateIndexSetComplex(object Instance, object[] Arguments, string[] ArgumentNames,
            bool OptimisticSet, bool RValueBase)
        {
            if (Instance == null) throw new NullReferenceException("Object variable or With block variable not set.");
            CheckNoNames(ArgumentNames, null);
            object value = Arguments[Arguments.Length - 1];
            Array array = Instance as Array;
            if (array != null)
            {
                array.SetValue(Conversions.ChangeType(value, array.GetType().GetElementType()), Indices(Arguments, Arguments.Length - 1));
                return;
            }
            string name = DefaultMemberName(Instance.GetType());
            var setters = Instance.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase) && p.GetSetMethod() != null)
                .Select(p => (MethodBase)p.GetSetMethod()).ToList();
            MethodBase setter = Pick(setters, Arguments);
            if (setter == null)
            {
                if (OptimisticSet) return;
                throw new MissingMemberException("Public member '" + name + "' on type '" + Instance.GetType().Name + "' cannot be set.");
            }
            Invoke(setter, Instance, Arguments, null);
        }

        private static object CallMember(object instance, Type type, string name, object[] args,
            string[] argumentNames, Type[] typeArguments, bool[] copyBack)
        {
            if (instance == null && type == null) throw new NullReferenceException("Object variable or With block variable not set.");
            CheckNoNames(argumentNames, typeArguments);
            type = type ?? instance.GetType();
            args = args ?? new object[0];
            BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy |
                (instance != null ? BindingFlags.Instance : 0);
            MemberInfo[] members = type.GetMembers(flags)
                .Where(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)).ToArray();

            if (members.Length == 0)
            {
                // A JObject is dynamic in VB: a name that is no member of it reads its JSON property.
                PropertyInfo byName = instance is IDynamicMetaObjectProvider ? StringIndexer(type) : null;
                if (byName == null)
                    throw new MissingMemberException("Public member '" + name + "' on type '" + type.Name + "' not found.");
                object property = Invoke(byName.GetGetMethod(), instance, new object[] { name }, null);
                return args.Length == 0 ? property : LateIndexGet(property, args, null);
            }

            FieldInfo field = members.OfType<FieldInfo>().FirstOrDefault();
            if (field != null)
            {
                object value = field.GetValue(instance);
                return args.Length == 0 ? value : LateIndexGet(value, args, null);
            }

            var candidates = members.OfType<MethodInfo>().Where(m => !m.ContainsGenericParameters).Cast<MethodBase>()
                .Concat(members.OfType<PropertyInfo>().Where(p => p.GetGetMethod() != null).Select(p => (MethodBase)p.GetGetMethod()))
                .ToList();
            MethodBase method = Pick(candidates, args);
            if (method != null) return Invoke(method, instance, args, copyBack);

            // A member without parameters given arguments: the arguments index its result.
            MethodBase plain = candidates.FirstOrDefault(m => m.GetParameters().Length == 0);
            if (plain != null && args.Length > 0)
            {
                if (copyBack != null) for (int i = 0; i < copyBack.Length; i++) copyBack[i] = false;
                return LateIndexGet(Invoke(plain, instance, new object[0], null), args, null);
            }
            throw new MissingMemberException("Overload resolution failed because no accessible '" + name + "' accepts this number or these types of arguments.");
        }

        // The candidate whose parameters take the arguments best: same type over a base type
        // (or interface) over Object over a conversion; then fewer parameters; then the most derived.
        private static MethodBase Pick(List<MethodBase> candidates, object[] args)
        {
            MethodBase best = null;
            int bestScore = -1, bestCount = 0, bestDepth = 0;
            foreach (MethodBase m in candidates)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (args.Length > ps.Length || ps.Skip(args.Length).Any(p => !p.IsOptional)) continue;
                int score = 0;
                for (int i = 0; i < args.Length && score >= 0; i++)
                {
                    int s = Score(args[i], ps[i].ParameterType);
                    score = s < 0 ? -1 : score + s;
                }
                if (score < 0) continue;
                int depth = Depth(m.DeclaringType);
                if (best == null || score > bestScore ||
                    (score == bestScore && (ps.Length < bestCount || (ps.Length == bestCount && depth > bestDepth))))
                {
                    best = m; bestScore = score; bestCount = ps.Length; bestDepth = depth;
                }
            }
            return best;
        }

        private static int Score(object arg, Type parameterType)
        {
            Type type = parameterType.IsByRef ? parameterType.GetElementType() : parameterType;
            if (arg == null) return type.IsValueType ? 1 : 2;
            if (arg.GetType() == type) return 4;
            if (type == typeof(object)) return 2;
            if (type.IsInstanceOfType(arg)) return 3;
            if (arg is IConvertible && (type.IsPrimitive || type.IsEnum || type == typeof(string) ||
                type == typeof(decimal) || type == typeof(DateTime))) return 1;
            return -1;
        }

        private static object Invoke(MethodBase method, object instance, object[] args, bool[] copyBack)
        {
            ParameterInfo[] ps = method.GetParameters();
            object[] values = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                Type type = ps[i].ParameterType.IsByRef ? ps[i].ParameterType.GetElementType() : ps[i].ParameterType;
                values[i] = i < args.Length ? Conversions.ChangeType(args[i], type)
                    : (ps[i].HasDefaultValue ? ps[i].DefaultValue : null);
            }
            object result;
            try
            {
                result = method.Invoke(method.IsStatic ? null : instance, values);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            if (copyBack != null)
            {
                for (int i = 0; i < copyBack.Length && i < args.Length; i++)
                {
                    if (!copyBack[i]) continue;
                    if (i < ps.Length && ps[i].ParameterType.IsByRef) args[i] = values[i];
                    else copyBack[i] = false;
                }
            }
            return result;
        }

        private static string DefaultMemberName(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                var attribute = (DefaultMemberAttribute)Attribute.GetCustomAttribute(t, typeof(DefaultMemberAttribute), false);
                if (attribute != null) return attribute.MemberName;
            }
            throw new MissingMemberException("No default member found for type '" + type.Name + "'.");
        }

        private static PropertyInfo StringIndexer(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => p.GetGetMethod() != null && p.GetIndexParameters().Length == 1 &&
                                     p.GetIndexParameters()[0].ParameterType == typeof(string));
        }

        private static int[] Indices(object[] args, int count)
        {
            int[] indices = new int[count];
            for (int i = 0; i < count; i++) indices[i] = Conversions.ToInteger(args[i]);
            return indices;
        }

        private static int Depth(Type type)
        {
            int depth = 0;
            for (Type t = type; t != null; t = t.BaseType) depth++;
            return depth;
        }

        private static void CheckNoNames(string[] argumentNames, Type[] typeArguments)
        {
            if ((argumentNames != null && argumentNames.Length > 0) || (typeArguments != null && typeArguments.Length > 0))
                throw new NotSupportedException("Named arguments and type arguments are not supported by this stand-in.");
        }
    }
}
