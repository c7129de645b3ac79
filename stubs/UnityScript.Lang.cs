// Stand-in for UnityScript's runtime (UnityScript.Lang): its growable Array, and the late-bound
// property reads, method calls and write-backs of changed value types that compiled UnityScript
// makes through UnityRuntimeServices.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items;

        public Array(params object[] items)
        {
            this.items = new List<object>(items);
        }

        // Setting past the end grows the array.
        public object this[int index]
        {
            get { return items[index]; }
            set
            {
                while (items.Count <= index) items.Add(null);
                items[index] = value;
            }
        }
    }

    public static class UnityRuntimeServices
    {
        public static object GetProperty(object target, string name)
        {
            return RuntimeServices.GetMember(target, name);
        }

        // Calls the overload whose parameters the arguments convert to (numbers to any number type).
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            foreach (MethodInfo method in target.GetType().GetMethods().Where(m => m.Name == name))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length == args.Length && parameters.Zip(args, Converts).All(fits => fits))
                    return method.Invoke(target, parameters.Select((p, i) => RuntimeServices.Coerce(args[i], p.ParameterType)).ToArray());
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        static bool Converts(ParameterInfo parameter, object arg)
        {
            return parameter.ParameterType.IsInstanceOfType(arg) || (parameter.ParameterType.IsPrimitive && RuntimeServices.IsNumber(arg));
        }

        // Writes each changed value back to its owner, for as long as the value is a value type.
        public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
        {
            foreach (ValueTypeChange change in changes)
            {
                if (!(change.value is ValueType)) break;
                change.Propagate();
            }
        }

        public abstract class ValueTypeChange
        {
            internal readonly object target;
            internal readonly object value;

            protected ValueTypeChange(object target, object value)
            {
                this.target = target;
                this.value = value;
            }

            internal abstract void Propagate();
        }

        public class MemberValueTypeChange : ValueTypeChange
        {
            readonly string member;

            public MemberValueTypeChange(object target, string member, object value) : base(target, value)
            {
                this.member = member;
            }

            internal override void Propagate()
            {
                RuntimeServices.SetProperty(target, member, value);
            }
        }

        public class SliceValueTypeChange : ValueTypeChange
        {
            readonly int index;

            public SliceValueTypeChange(object target, int index, object value) : base(target, value)
            {
                this.index = index;
            }

            internal override void Propagate()
            {
                RuntimeServices.SetItem(target, index, value);
            }
        }
    }
}
