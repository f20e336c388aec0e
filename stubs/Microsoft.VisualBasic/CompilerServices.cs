// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll), written from the callers in
// HDM9000 and HDM9000Downloader: only the members they reference, doing what VB does for the
// values they pass. Conversions and comparisons go through IConvertible (Json.NET's JValue is one).
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
    public sealed class Conversions
    {
        private Conversions() { }

        public static string ToString(bool Value)
        {
            return Value ? "True" : "False";
        }

        public static string ToString(int Value)
        {
            return Value.ToString(null, null);
        }

        // VB shows a date alone when the time is midnight, a time alone when there is no date.
        public static string ToString(DateTime Value)
        {
            long timeTicks = Value.TimeOfDay.Ticks;
            if (timeTicks == Value.Ticks) return Value.ToString("T", null);
            if (timeTicks == 0) return Value.ToString("d", null);
            return Value.ToString("G", null);
        }

        public static string ToString(object Value)
        {
            if (Value == null) return null;
            if (Value is string s) return s;
            if (Value is IConvertible c)
            {
                switch (c.GetTypeCode())
                {
                    case TypeCode.Empty: return null;
                    case TypeCode.Boolean: return ToString(c.ToBoolean(null));
                    case TypeCode.DateTime: return ToString(c.ToDateTime(null));
                    case TypeCode.DBNull:
                    case TypeCode.Object: break;
                    default: return c.ToString(null);
                }
            }
            if (Value is char[] chars) return new string(chars);
            throw CastError(Value, "String");
        }

        public static bool ToBoolean(string Value)
        {
            return Value != null && StringToBoolean(Value);
        }

        public static bool ToBoolean(object Value)
        {
            if (Value == null) return false;
            if (Value is IConvertible c)
            {
                switch (c.GetTypeCode())
                {
                    case TypeCode.Empty: return false;
                    case TypeCode.Boolean: return c.ToBoolean(null);
                    case TypeCode.String: return StringToBoolean(c.ToString(null));
                    default:
                        if (IsNumber(c.GetTypeCode())) return c.ToDouble(null) != 0;
                        break;
                }
            }
            throw CastError(Value, "Boolean");
        }

        public static int ToInteger(string Value)
        {
            if (Value == null) return 0;
            double number;
            if (!TryParseNumber(Value, out number))
                throw new InvalidCastException("Conversion from string \"" + Value + "\" to type 'Integer' is not valid.");
            return checked((int)Math.Round(number, MidpointRounding.ToEven));
        }

        public static int ToInteger(object Value)
        {
            if (Value == null) return 0;
            if (Value is IConvertible c)
            {
                TypeCode code = c.GetTypeCode();
                if (code == TypeCode.Empty) return 0;
                if (code == TypeCode.Boolean) return c.ToBoolean(null) ? -1 : 0;
                if (code == TypeCode.String) return ToInteger(c.ToString(null));
                // Convert rounds Single, Double and Decimal half to even, as VB does.
                if (IsNumber(code)) return c.ToInt32(null);
            }
            throw CastError(Value, "Integer");
        }

        public static DateTime ToDate(object Value)
        {
            if (Value == null) return default(DateTime);
            if (Value is IConvertible c)
            {
                switch (c.GetTypeCode())
                {
                    case TypeCode.Empty: return default(DateTime);
                    case TypeCode.DateTime: return c.ToDateTime(null);
                    case TypeCode.String:
                        string text = c.ToString(null);
                        DateTime result;
                        if (DateTime.TryParse(text, CultureInfo.CurrentCulture,
                                DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out result))
                            return result;
                        throw new InvalidCastException("Conversion from string \"" + text + "\" to type 'Date' is not valid.");
                }
            }
            throw CastError(Value, "Date");
        }

        public static object ChangeType(object Expression, Type TargetType)
        {
            if (TargetType == null) throw new ArgumentNullException("TargetType");
            if (Expression == null) return TargetType.IsValueType ? Activator.CreateInstance(TargetType) : null;
            if (TargetType.IsInstanceOfType(Expression)) return Expression;
            if (TargetType == typeof(string)) return ToString(Expression);
            if (TargetType == typeof(int)) return ToInteger(Expression);
            if (TargetType == typeof(bool)) return ToBoolean(Expression);
            if (TargetType == typeof(DateTime)) return ToDate(Expression);
            if (TargetType.IsEnum) return Enum.ToObject(TargetType, ChangeType(Expression, Enum.GetUnderlyingType(TargetType)));
            if (Expression is IConvertible c && (TargetType.IsPrimitive || TargetType == typeof(decimal)))
            {
                if (c.GetTypeCode() == TypeCode.String)
                {
                    double number;
                    if (!TryParseNumber(c.ToString(null), out number)) throw CastError(Expression, TargetType.Name);
                    return Convert.ChangeType(number, TargetType, CultureInfo.CurrentCulture);
                }
                return c.ToType(TargetType, CultureInfo.CurrentCulture);
            }
            throw CastError(Expression, TargetType.Name);
        }

        // "True"/"False" in any case, or a number (not zero is True).
        internal static bool StringToBoolean(string text)
        {
            bool flag;
            if (bool.TryParse(text.Trim(), out flag)) return flag;
            double number;
            if (TryParseNumber(text, out number)) return number != 0;
            throw new InvalidCastException("Conversion from string \"" + text + "\" to type 'Boolean' is not valid.");
        }

        // A number as VB reads a string: &H hexadecimal, &O octal, or a decimal number in the current culture.
        internal static bool TryParseNumber(string text, out double number)
        {
            number = 0;
            if (text == null) return false;
            string s = text.Trim();
            if (s.Length > 2 && s[0] == '&' && (s[1] == 'H' || s[1] == 'h' || s[1] == 'O' || s[1] == 'o'))
            {
                try
                {
                    number = Convert.ToInt64(s.Substring(2), (s[1] == 'H' || s[1] == 'h') ? 16 : 8);
                    return true;
                }
                catch (FormatException) { return false; }
                catch (OverflowException) { return false; }
            }
            return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number);
        }

        internal static bool IsNumber(TypeCode code)
        {
            return code >= TypeCode.SByte && code <= TypeCode.Decimal;
        }

        internal static InvalidCastException CastError(object value, string target)
        {
            return new InvalidCastException("Conversion from type '" + value.GetType().Name + "' to type '" + target + "' is not valid.");
        }
    }

    public sealed class Operators
    {
        private Operators() { }

        // Nothing is "", Binary compares by character code, Text ignores case, kana type and width.
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            Left = Left ?? "";
            Right = Right ?? "";
            int result = TextCompare
                ? CultureInfo.CurrentCulture.CompareInfo.Compare(Left, Right,
                    CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)
                : string.CompareOrdinal(Left, Right);
            return Math.Sign(result);
        }

        public static object CompareObjectEqual(object Left, object Right, bool TextCompare)
        {
            return CompareObject(Left, Right, TextCompare, "=") == 0;
        }

        public static bool ConditionalCompareObjectEqual(object Left, object Right, bool TextCompare)
        {
            return CompareObject(Left, Right, TextCompare, "=") == 0;
        }

        public static object CompareObjectNotEqual(object Left, object Right, bool TextCompare)
        {
            return CompareObject(Left, Right, TextCompare, "<>") != 0;
        }

        // The & operator: Nothing and DBNull are "".
        public static object ConcatenateObject(object Left, object Right)
        {
            if (Left is DBNull && Right is DBNull) return DBNull.Value;
            string left = Left is DBNull ? "" : Conversions.ToString(Left);
            string right = Right is DBNull ? "" : Conversions.ToString(Right);
            return left + right;
        }

        // Integers give an Integer (a Long when it does not fit), Decimal a Decimal, anything
        // with a Single, Double or String a Double. Nothing is 0.
        public static object SubtractObject(object Left, object Right)
        {
            object a = Value(Left, "-", Left, Right), b = Value(Right, "-", Left, Right);
            if (a is DateTime || b is DateTime) throw OperatorError("-", Left, Right);
            if (a is string || b is string || a is double || b is double)
                return ToDouble(a) - ToDouble(b);
            if (IsDecimalOperand(Left) || IsDecimalOperand(Right))
                return ToDecimal(a) - ToDecimal(b);
            long result = checked((long)ToDecimal(a) - (long)ToDecimal(b));
            if (FitsInteger(Left) && FitsInteger(Right) && result >= int.MinValue && result <= int.MaxValue)
                return (int)result;
            return result;
        }

        // Both sides are brought to one kind: strings compare as strings, a string with a number
        // as numbers, with a Boolean as Booleans, with a Date as dates; Nothing is the other side's
        // default value; True is -1 when compared with a number.
        private static int CompareObject(object Left, object Right, bool TextCompare, string op)
        {
            object a = Value(Left, op, Left, Right), b = Value(Right, op, Left, Right);
            if (a == null && b == null) return 0;
            if (a == null) a = DefaultLike(b);
            if (b == null) b = DefaultLike(a);
            if (a is string && b is string) return CompareString((string)a, (string)b, TextCompare);
            if (a is DateTime || b is DateTime)
            {
                if (!(a is DateTime || a is string) || !(b is DateTime || b is string)) throw OperatorError(op, Left, Right);
                return DateTime.Compare(Conversions.ToDate(a), Conversions.ToDate(b));
            }
            if (a is bool && b is bool) return ((bool)a == (bool)b) ? 0 : ((bool)a ? -1 : 1);
            if (a is bool && b is string) return CompareObject(a, Conversions.StringToBoolean((string)b), TextCompare, op);
            if (a is string && b is bool) return CompareObject(Conversions.StringToBoolean((string)a), b, TextCompare, op);
            if (a is double || b is double || a is string || b is string) return ToDouble(a).CompareTo(ToDouble(b));
            return ToDecimal(a).CompareTo(ToDecimal(b));
        }

        // The operand as string, bool, DateTime, double (Single, Double) or decimal (integers,
        // Decimal); null for Nothing.
        private static object Value(object o, string op, object left, object right)
        {
            if (o == null) return null;
            IConvertible c = o as IConvertible;
            if (c == null) throw OperatorError(op, left, right);
            switch (c.GetTypeCode())
            {
                case TypeCode.Empty: return null;
                case TypeCode.String:
                case TypeCode.Char: return c.ToString(null);
                case TypeCode.Boolean: return c.ToBoolean(null);
                case TypeCode.DateTime: return c.ToDateTime(null);
                case TypeCode.Single:
                case TypeCode.Double: return c.ToDouble(null);
                case TypeCode.DBNull:
                case TypeCode.Object: throw OperatorError(op, left, right);
                default: return c.ToDecimal(null);
            }
        }

        private static object DefaultLike(object other)
        {
            if (other is string) return "";
            if (other is bool) return false;
            if (other is DateTime) return default(DateTime);
            if (other is double) return 0.0;
            return 0m;
        }

        private static double ToDouble(object v)
        {
            if (v == null) return 0;
            if (v is bool) return (bool)v ? -1 : 0;
            if (v is string)
            {
                double number;
                if (!Conversions.TryParseNumber((string)v, out number))
                    throw new InvalidCastException("Conversion from string \"" + v + "\" to type 'Double' is not valid.");
                return number;
            }
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        private static decimal ToDecimal(object v)
        {
            if (v == null) return 0;
            if (v is bool) return (bool)v ? -1 : 0;
            return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
        }

        private static bool IsDecimalOperand(object o)
        {
            return o is IConvertible && ((IConvertible)o).GetTypeCode() == TypeCode.Decimal;
        }

        private static bool FitsInteger(object o)
        {
            if (o == null) return true;
            TypeCode code = ((IConvertible)o).GetTypeCode();
            return code == TypeCode.Empty || (code >= TypeCode.Boolean && code <= TypeCode.Int32 && code != TypeCode.Char);
        }

        private static InvalidCastException OperatorError(string op, object left, object right)
        {
            return new InvalidCastException("Operator '" + op + "' is not defined for type '" +
                (left == null ? "Nothing" : left.GetType().Name) + "' and type '" +
                (right == null ? "Nothing" : right.GetType().Name) + "'.");
        }
    }

    public sealed class ProjectData
    {
        [ThreadStatic] private static Exception projectError;

        private ProjectData() { }

        // VB's Err object would hold the exception; no code here reads it.
        public static void SetProjectError(Exception ex)
        {
            projectError = ex;
        }

        public static void ClearProjectError()
        {
            projectError = null;
        }

        // The End statement: the process ends at once (no form's Closing runs).
        public static void EndApp()
        {
            Environment.Exit(0);
        }
    }

    public sealed class ObjectFlowControl
    {
        private ObjectFlowControl() { }

        public static void CheckForSyncLockOnValueType(object Expression)
        {
            if (Expression != null && Expression.GetType().IsValueType)
                throw new ArgumentException("'SyncLock' operand cannot be of type '" + Expression.GetType().Name + "' because it is not a reference type.");
        }
    }

    public sealed class Utils
    {
        private Utils() { }

        // The two messages the My.Forms code asks for.
        public static string GetResourceString(string ResourceKey, params string[] Args)
        {
            string text;
            switch (ResourceKey)
            {
                case "WinForms_RecursiveFormCreate":
                    text = "Form referred to itself during construction from a default instance, which led to infinite recursion.";
                    break;
                case "WinForms_SeeInnerException":
                    text = "An error occurred creating the form. See Exception.InnerException for details.  The error is: {0}";
                    break;
                default:
                    text = ResourceKey;
                    break;
            }
            return Args != null && Args.Length > 0 ? string.Format(text, Args) : text;
        }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class StandardModuleAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }
}
