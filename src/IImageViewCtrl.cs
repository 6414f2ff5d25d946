/*
 * Declares the COM contracts for an image-view control. One dispatch interface exposes a version
 * query, image file setup and run options. A second dispatch interface carries a single load
 * event. The standard IObjectSafety interface is imported with its well-known GUID. COM clients
 * bind to the fixed Guid and DispId values, so changing them breaks existing callers.
 */
namespace DORLERIO.eForm.ImageView {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>IImageViewCtrl のインターフェイスです。</summary>
    [ComVisible(true)]
    [Guid("D996FB2D-E318-426A-A2E8-0B7E927F6B65")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImageViewCtrl {
        
        /// <summary>GetVersion です。</summary>
        /// <returns>戻り値です。</returns>
        [DispId(1)]
        System.String GetVersion();
        
        /// <summary>SetImageFiles です。</summary>
        [DispId(2)]
        void SetImageFiles(System.String imageType, System.String imagePath, System.String imageFiles);
        
        /// <summary>SetRunOption です。</summary>
        [DispId(3)]
        void SetRunOption(System.String option, System.String value);
    }
    
    /// <summary>IImageViewCtrlEvent のインターフェイスです。</summary>
    [Guid("C5E4A0E0-07B6-462F-A58E-71A574465356")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IImageViewCtrlEvent {
        
        /// <summary>OnLoad イベントを処理します。</summary>
        [DispId(1)]
        void OnLoad();
    }
    
    /// <summary>IObjectSafety のインターフェイスです。</summary>
    [ComImport]
    [Guid("CB5BDC81-93C1-11CF-8F20-00805F2CD064")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectSafety {
        
        /// <summary>
        /// PreserveSig keeps the HRESULT as the int return value instead of turning a failure code
        /// into an exception, so callers must check the returned code themselves.
        /// </summary>
        [PreserveSig]
        int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions);
        
        /// <summary>
        /// The mask selects which safety option bits this call changes, and dwEnabledOptions gives
        /// their new values; the result is an HRESULT, as above.
        /// </summary>
        [PreserveSig]
        int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions);
    }
}
