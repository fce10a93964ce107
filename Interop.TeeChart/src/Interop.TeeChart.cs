#pragma warning disable 1591

namespace TeeChart
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("D436CC3D-299F-45B9-99FA-094D55052DBA")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    public class TeePreviewerClass : ITeePreviewer, TeePreviewer
    {
        
        /// <summary>
        /// DispId -552 is the standard ActiveX About-box dispatch ID.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowPreview();
    }

    [ComImport()]
    [Guid("A8A3F5B3-1C5E-4B8E-9D5B-6F3E2B1C4D70")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ITeePreviewer
    {
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AboutBox();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPreview();
    }

    /// <summary>
    /// Shares ITeePreviewer's GUID, so either interface type reaches the same COM interface.
    /// </summary>
    [ComImport()]
    [Guid("A8A3F5B3-1C5E-4B8E-9D5B-6F3E2B1C4D70")]
    [CoClass(typeof(TeePreviewerClass))]
    public interface TeePreviewer : ITeePreviewer
    {
    }

    /// <summary>
    /// Sequential layout keeps Left, Top, Right, Bottom in this order, with 4-byte packing, for
    /// marshaling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("EA5FC5D4-A80D-4758-85D4-BF8B6D9DAFFC")]
    public struct TeeRect
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}

#pragma warning restore 1591
