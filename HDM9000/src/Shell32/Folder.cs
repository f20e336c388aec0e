using System.Reflection;
using System.Runtime.InteropServices;

namespace Shell32
{
    [ComImport, TypeIdentifier, DefaultMember("Title"), Guid("BBCBDE60-C3FF-11CE-8350-444553540000")]
    public interface Folder
    {
        [DispId(0)]
        string Title
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020004)]
        FolderItems Items();

        [DispId(0x60020008)]
        void CopyHere([In, MarshalAs(UnmanagedType.Struct)] object vItem, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vOptions);
    }

    [ComImport, TypeIdentifier, Guid("744129E0-CBE5-11CE-8350-444553540000")]
    public interface FolderItems
    {
    }
}
