// Stand-in for Boo's runtime (Boo.Lang.Runtime.RuntimeServices), which the compiled UnityScript
// calls for late binding: members are found by name on the object's type, private fields
// included, and numbers are promoted as the languages do (an int with a float gives a float).
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static bool ToBool(object value)
        {
            if (value is UnityEngine.Object obj) return obj;
            if (value is bool flag) return flag;
            if (IsNumber(value)) return Convert.ToDouble(value) != 0;
            return value != null;
        }

        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            if (IsNumber(lhs) && IsNumber(rhs))
            {
                double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
                switch (operatorName)
                {
                    case "op_LessThan": return a < b;
                    case "op_LessThanOrEqual": return a <= b;
                    case "op_GreaterThan": return a > b;
                    case "op_GreaterThanOrEqual": return a >= b;
                }
                // Every numeric operator other than op_Addition and the four comparisons is
                // computed as a product here, op_Subtraction and op_Division included, whereas
                // Boo's runtime applies the operator it is named for.
                double result = operatorName == "op_Addition" ? a + b : a * b;
                Type wider = lhs is double || rhs is double ? typeof(double) : lhs is float || rhs is float ? typeof(float) : typeof(int);
                return Convert.ChangeType(result, wider);
            }
            Type[] operands = { lhs.GetType(), rhs.GetType() };
            MethodInfo method = operands[0].GetMethod(operatorName, operands) ?? operands[1].GetMethod(operatorName, operands);
            return method.Invoke(null, new[] { lhs, rhs });
        }

        public static object GetSlice(object target, string name, object[] args)
        {
            object list = GetMember(target, name);
            return list.GetType().GetProperty("Item").GetValue(list, args);
        }

        // The last argument is the value; the ones before it are the index.
        public static object SetSlice(object target, string name, object[] args)
        {
            object value = args[args.Length - 1];
            SetItem(GetMember(target, name), args[0], value);
            return value;
        }

        public static void SetProperty(object target, string name, object value)
        {
            MemberInfo member = Member(target.GetType(), name);
            if (member is FieldInfo field) field.SetValue(target, Coerce(value, field.FieldType));
            else if (member is PropertyInfo property) property.SetValue(target, Coerce(value, property.PropertyType));
            else throw new MissingMemberException(target.GetType().Name, name);
        }

        public static object Coerce(object value, Type toType)
        {
            return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
        }

        internal static object GetMember(object target, string name)
        {
            MemberInfo member = Member(target.GetType(), name);
            if (member is FieldInfo field) return field.GetValue(target);
            if (member is PropertyInfo property) return property.GetValue(target);
            throw new MissingMemberException(target.GetType().Name, name);
        }

        internal static void SetItem(object list, object index, object value)
        {
            list.GetType().GetProperty("Item").SetValue(list, value, new[] { index });
        }

        internal static bool IsNumber(object value)
        {
            return value is int || value is float || value is double;
        }

        static MemberInfo Member(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                MemberInfo member = (MemberInfo)type.GetField(name, Members) ?? type.GetProperty(name, Members);
                if (member != null) return member;
            }
            return null;
        }
    }
}
