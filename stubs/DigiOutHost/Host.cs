// Stands in for the native host program and its digital output device: it keeps the saved
// configurations and the device's 8 outputs, hands the forms its table of callbacks, and writes
// a line to standard output for each call that changes something or asks something of the host.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DigiOut;

namespace DigiOutHost
{
    public class Configuration
    {
        public string mTitle;
        public int mBits;
        public bool mOnToolbar;

        public Configuration(string title, int bits, bool onToolbar)
        {
            this.mTitle = title;
            this.mBits = bits;
            this.mOnToolbar = onToolbar;
        }
    }

    public unsafe class Host
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Query();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int IndexQuery(int index);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr NameQuery(int index);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void Command();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void IntCommand(int value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void AddCommand(IntPtr name, int bits, int onToolbar);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void BoundsCommand(int context, int left, int top, int width, int height);

        public List<Configuration> mConfigurations = new List<Configuration>();
        public int mOutputs;
        public ConfigurationCallback* mCallbacks;
        // The callbacks' delegates live as long as the host, and so does the title last handed out.
        private List<Delegate> mDelegates = new List<Delegate>();
        private IntPtr mName = IntPtr.Zero;

        public Host()
        {
            this.mCallbacks = (ConfigurationCallback*)Marshal.AllocHGlobal(sizeof(ConfigurationCallback));
            this.mCallbacks->mGetOutputs = this.Pointer(new Query(() => this.mOutputs));
            this.mCallbacks->mSetOutputs = this.Pointer(new IntCommand(this.SetOutputs));
            this.mCallbacks->mConfigCount = this.Pointer(new Query(() => this.mConfigurations.Count));
            this.mCallbacks->mConfigName = this.Pointer(new NameQuery(this.ConfigName));
            this.mCallbacks->mConfigBits = this.Pointer(new IndexQuery(index => this.mConfigurations[index].mBits));
            this.mCallbacks->mClearConfigs = this.Pointer(new Command(() => this.mConfigurations.Clear()));
            this.mCallbacks->mAddConfig = this.Pointer(new AddCommand(this.AddConfig));
            this.mCallbacks->mShowHelp = this.Pointer(new Command(() => Console.WriteLine("help")));
            this.mCallbacks->mSelectBoundsChanged = this.Pointer(new BoundsCommand((context, left, top, width, height) =>
                Console.WriteLine("select {0} bounds {1} {2} {3} {4}", context, left, top, width, height)));
            this.mCallbacks->mSelectClosed = this.Pointer(new IntCommand(context => Console.WriteLine("select {0} closed", context)));
        }

        /// <summary>
        /// Bits as the device shows them, bit 7 first.
        /// </summary>
        public static string Binary(int bits)
        {
            return Convert.ToString(bits, 2).PadLeft(8, '0');
        }

        private IntPtr Pointer(Delegate callback)
        {
            this.mDelegates.Add(callback);
            return Marshal.GetFunctionPointerForDelegate(callback);
        }

        private void SetOutputs(int bits)
        {
            this.mOutputs = bits;
            Console.WriteLine("outputs " + Binary(bits));
        }

        private IntPtr ConfigName(int index)
        {
            Marshal.FreeHGlobal(this.mName);
            this.mName = Marshal.StringToHGlobalUni(this.mConfigurations[index].mTitle);
            return this.mName;
        }

        private void AddConfig(IntPtr name, int bits, int onToolbar)
        {
            Configuration configuration = new Configuration(Marshal.PtrToStringUni(name), bits, onToolbar != 0);

            this.mConfigurations.Add(configuration);
            Console.WriteLine("saved {0}, {1}, {2}", configuration.mTitle, Binary(bits), configuration.mOnToolbar);
        }
    }
}
