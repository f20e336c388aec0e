// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll), written from the callers in
// HDM9000 and HDM9000Downloader: only the members they reference, doing what VB does for the
// values they pass.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
    [Flags]
    public enum MsgBoxStyle
    {
        OkOnly = 0,
        OkCancel = 1,
        YesNo = 4,
        Critical = 16,
        Question = 32,
        Exclamation = 48,
    }

    public enum MsgBoxResult
    {
        Ok = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7,
    }

    [Flags]
    public enum FileAttribute
    {
        Normal = 0,
        Hidden = 2,
        System = 4,
        Directory = 16,
    }

    public enum CompareMethod
    {
        Binary = 0,
        Text = 1,
    }

    public sealed class Interaction
    {
        private Interaction() { }

        // MessageBox with VB's numbers: buttons in the low 4 bits, icon in the next 3,
        // default button in bits 8-9; DialogResult and MsgBoxResult share their numbers.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
        {
            Assembly caller = Assembly.GetCallingAssembly();
            int style = (int)Buttons;
            MessageBoxIcon icon;
            switch (style & 0x70)
            {
                case 0x10: icon = MessageBoxIcon.Hand; break;
                case 0x20: icon = MessageBoxIcon.Question; break;
                case 0x30: icon = MessageBoxIcon.Exclamation; break;
                case 0x40: icon = MessageBoxIcon.Asterisk; break;
                default: icon = MessageBoxIcon.None; break;
            }
            MessageBoxDefaultButton defaultButton = (style & 0x300) == 0x100 ? MessageBoxDefaultButton.Button2
                : (style & 0x300) == 0x200 ? MessageBoxDefaultButton.Button3 : MessageBoxDefaultButton.Button1;
            string title = Title == null ? ApplicationTitle(caller) : Conversions.ToString(Title);
            DialogResult result = MessageBox.Show(Conversions.ToString(Prompt) ?? "", title,
                (MessageBoxButtons)(style & 0xF), icon, defaultButton);
            return (MsgBoxResult)(int)result;
        }

        // VB titles a message box with the calling application's title, else its assembly name.
        private static string ApplicationTitle(Assembly caller)
        {
            var title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(caller, typeof(AssemblyTitleAttribute));
            return title != null && title.Title.Length > 0 ? title.Title : caller.GetName().Name;
        }
    }

    public sealed class Information
    {
        private Information() { }

        public static bool IsDBNull(object Expression)
        {
            return Expression is DBNull;
        }

        public static bool IsNothing(object Expression)
        {
            return Expression == null;
        }
    }

    public sealed class Strings
    {
        private Strings() { }

        public static char ChrW(int CharCode)
        {
            if (CharCode < -32768 || CharCode > 65535)
                throw new ArgumentException("Argument 'CharCode' must be within the range of -32768 to 65535.");
            return (char)(CharCode & 0xFFFF);
        }

        public static string UCase(string Value)
        {
            return Value == null ? "" : Value.ToUpper(CultureInfo.CurrentCulture);
        }

        // A .NET format string applied to a formattable value (the callers pass a date and "yyyy-MM-dd HH:mm:ss").
        public static string Format(object Expression, string Style = "")
        {
            if (Expression == null) return "";
            if (string.IsNullOrEmpty(Style)) return Conversions.ToString(Expression);
            IFormattable formattable = Expression as IFormattable;
            return formattable != null ? formattable.ToString(Style, null) : Conversions.ToString(Expression);
        }

        // At most Limit parts (-1: no limit), the last holding the rest; "" gives { "" }.
        public static string[] Split(string Expression, string Delimiter = " ", int Limit = -1, CompareMethod Compare = CompareMethod.Binary)
        {
            if (string.IsNullOrEmpty(Expression)) return new[] { "" };
            if (string.IsNullOrEmpty(Delimiter) || Limit == 1) return new[] { Expression };
            StringComparison comparison = Compare == CompareMethod.Text ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal;
            var parts = new System.Collections.Generic.List<string>();
            int start = 0;
            while (Limit < 0 || parts.Count < Limit - 1)
            {
                int at = Expression.IndexOf(Delimiter, start, comparison);
                if (at < 0) break;
                parts.Add(Expression.Substring(start, at - start));
                start = at + Delimiter.Length;
            }
            parts.Add(Expression.Substring(start));
            return parts.ToArray();
        }
    }

    public sealed class DateAndTime
    {
        private DateAndTime() { }

        public static DateTime Now
        {
            get { return DateTime.Now; }
        }
    }

    public sealed class FileSystem
    {
        private static string[] dirNames;
        private static int dirNext;

        private FileSystem() { }

        // The first entry matching PathName (a pattern, relative to the current directory or not):
        // files without the Hidden or System attribute, plus directories, hidden or system entries
        // when Attributes asks for them; "" when there is none. Dir() gives the next ones.
        public static string Dir(string PathName, FileAttribute Attributes = FileAttribute.Normal)
        {
            string folder = Path.GetDirectoryName(PathName);
            string pattern = Path.GetFileName(PathName);
            if (string.IsNullOrEmpty(folder)) folder = ".";
            if (pattern.Length == 0 || pattern == "*.*") pattern = "*";
            var directory = new DirectoryInfo(folder);
            dirNames = !directory.Exists ? new string[0] : directory.GetFileSystemInfos(pattern)
                .Where(e => Wanted(e.Attributes, Attributes))
                .Select(e => e.Name)
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase)
                .ToArray();
            dirNext = 0;
            return Dir();
        }

        public static string Dir()
        {
            if (dirNames == null) throw new ArgumentException("'Dir' function must first be called with a 'PathName' argument.");
            return dirNext < dirNames.Length ? dirNames[dirNext++] : "";
        }

        private static bool Wanted(FileAttributes entry, FileAttribute asked)
        {
            if ((entry & FileAttributes.Directory) != 0 && (asked & FileAttribute.Directory) == 0) return false;
            if ((entry & FileAttributes.Hidden) != 0 && (asked & FileAttribute.Hidden) == 0) return false;
            if ((entry & FileAttributes.System) != 0 && (asked & FileAttribute.System) == 0) return false;
            return true;
        }
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public sealed class VBFixedArrayAttribute : Attribute
    {
        // VB's FileGet/FilePut read the bound; no code here does.
        public VBFixedArrayAttribute(int UpperBound1)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class HideModuleNameAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class MyGroupCollectionAttribute : Attribute
    {
        public MyGroupCollectionAttribute(string typeToCollect, string createInstanceMethodName,
            string disposeInstanceMethodName, string defaultInstanceAlias)
        {
        }
    }
}
