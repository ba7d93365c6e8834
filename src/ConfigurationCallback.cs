using System;
using System.Runtime.InteropServices;

namespace DigiOut
{
    /// <summary>
    /// The table of callbacks that the host hands to every form. The host fills each field with a
    /// cdecl function pointer; each method calls through its field. The fields stay IntPtr: a field
    /// of a function pointer type crashes Mono.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ConfigurationCallback
    {
        public IntPtr mGetOutputs;
        public IntPtr mSetOutputs;
        public IntPtr mConfigCount;
        public IntPtr mConfigName;
        public IntPtr mConfigBits;
        public IntPtr mClearConfigs;
        public IntPtr mAddConfig;
        public IntPtr mShowHelp;
        public IntPtr mSelectBoundsChanged;
        public IntPtr mSelectClosed;

        /// <summary>
        /// The 8 output bits now set.
        /// </summary>
        public int GetOutputs()
        {
            return ((delegate* unmanaged[Cdecl]<int>)this.mGetOutputs)();

        }//End GetOutputs()

        public void SetOutputs(int bits)
        {
            ((delegate* unmanaged[Cdecl]<int, void>)this.mSetOutputs)(bits);

        }//End SetOutputs(int)

        public int ConfigCount()
        {
            return ((delegate* unmanaged[Cdecl]<int>)this.mConfigCount)();

        }//End ConfigCount()

        /// <summary>
        /// The host keeps the UTF-16 title that it returns; it is copied here.
        /// </summary>
        public string ConfigName(int index)
        {
            return new string(((delegate* unmanaged[Cdecl]<int, char*>)this.mConfigName)(index));

        }//End ConfigName(int)

        public int ConfigBits(int index)
        {
            return ((delegate* unmanaged[Cdecl]<int, int>)this.mConfigBits)(index);

        }//End ConfigBits(int)

        public void ClearConfigs()
        {
            ((delegate* unmanaged[Cdecl]<void>)this.mClearConfigs)();

        }//End ClearConfigs()

        /// <summary>
        /// The title crosses as a UTF-16 string that lives for the call; the flag as 0 or 1.
        /// </summary>
        public void AddConfig(string name, int bits, bool onToolbar)
        {
            fixed (char* title = name)
            {
                ((delegate* unmanaged[Cdecl]<char*, int, int, void>)this.mAddConfig)(title, bits, onToolbar ? 1 : 0);
            }

        }//End AddConfig(string,int,bool)

        public void ShowHelp()
        {
            ((delegate* unmanaged[Cdecl]<void>)this.mShowHelp)();

        }//End ShowHelp()

        public void SelectBoundsChanged(int context, int left, int top, int width, int height)
        {
            ((delegate* unmanaged[Cdecl]<int, int, int, int, int, void>)this.mSelectBoundsChanged)(context, left, top, width, height);

        }//End SelectBoundsChanged(int,int,int,int,int)

        public void SelectClosed(int context)
        {
            ((delegate* unmanaged[Cdecl]<int, void>)this.mSelectClosed)(context);

        }//End SelectClosed(int)
    }//End struct ConfigurationCallback

}//End namespace
