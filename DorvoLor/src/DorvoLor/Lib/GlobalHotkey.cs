using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DorvoLor.Lib {
    /// <summary>
    /// Wraps one system-wide hotkey bound to a window handle; Register and Unregister must use the
    /// same handle and ID.
    /// </summary>
    public class GlobalHotkey {

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr HWnd , int ID , int modifier , int Key);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr HWnd , int ID);

        private int _modifier;
        private int _key;
        private IntPtr _hWnd;
        private int _id;
        private string _name;

        public GlobalHotkey(Int32 modifier , Keys key , Form form , string hkname) {
            _modifier = modifier;
            _key = (int)key;
            _hWnd = form.Handle;
            // The ID is derived from modifier, key and handle, so the same combination on the same
            // window always gets the same ID.
            ID = this.GetHashCode(); // Generate an ID
            Name = hkname; // Assign hotkey name
        }
        public GlobalHotkey(string sequence , IntPtr frmHandle , string hkname) {
            Getkeys(sequence , out this._modifier , out this._key);
            this._hWnd = frmHandle;
            ID = this.GetHashCode(); // Generate an ID
            Name = hkname; // Assign hotkey name
        }
        /// <summary>
        /// The frmHandle argument is not used; the copy keeps the source hotkey's window handle, so
        /// it gets the same ID as the source.
        /// </summary>
        public GlobalHotkey(GlobalHotkey ghk , IntPtr frmHandle) {
            _modifier = ghk._modifier;
            _key = ghk._key;
            _hWnd = ghk._hWnd;
            Name = ghk.Name;
            ID = this.GetHashCode(); // Generate an ID
        }

        public int ID {
            get { return _id; }
            set { _id = value; }
        }
        public string Name {
            get { return _name; }
            set { _name = value; }
        }
        public int Modifier {
            get { return _modifier; }
            set { _modifier = value; }
        }
        public int Key {
            get { return _key; }
            set { _key = value; }
        }

        // Get a hotkey sequence and convert it into a modifier + key to use with structure
        public void Getkeys(string sequence , out int modifiers , out int hotkey) {
            modifiers = 0;
            hotkey = 0;
            string[] keys = sequence.Split( '+' );
            foreach (string hkey in keys) {
                if (hkey.Equals( "Control" ))
                    modifiers += 0x0002;
                else if (hkey.Equals( "Shift" ))
                    modifiers += 0x0004;
                else if (hkey.Equals( "Alt" ))
                    modifiers += 0x0001;
                else {
                    hotkey = (int)Enum.Parse( typeof(Keys) , hkey );
                }
            }
        }

        public System.IntPtr GetForm() {
            return _hWnd;
        }
        // Override the GetHashCode method to create you own ID
        public override int GetHashCode() {
            // For example, modifier 0x0002 XOR key 0x74 XOR handle gives the ID. Different
            // combinations can produce the same value.
            return this._modifier ^ this._key ^ (int)this._hWnd;
        }
        /// <summary>
        /// Where user32 is missing (Mono), no key can be registered with the system: the hotkey
        /// is still kept as its action's binding and only its global key press is lost.
        /// </summary>
        public bool Register() {
            try {
                return RegisterHotKey( _hWnd , ID , _modifier , _key );
            } catch (TypeLoadException) {
                // EntryPointNotFoundException or DllNotFoundException: user32 is missing.
                return true;
            }
        }
        public bool Unregister() {
            try {
                return UnregisterHotKey( _hWnd , ID );
            } catch (TypeLoadException) {
                // EntryPointNotFoundException or DllNotFoundException: user32 is missing.
                return true;
            }
        }

        /// <summary>
        /// Modifiers are always written in the order Control, Alt, Shift, whatever order was
        /// parsed, so comparisons against a sequence string need this exact ordering.
        /// </summary>
        public string GetKeySequence() {
            string returnSequence = string.Empty;

            if (( _modifier & 0x0002 ) == 0x0002)
                returnSequence += "Control+";

            if (( _modifier & 0x0001 ) == 0x0001)
                returnSequence += "Alt+";

            if (( _modifier & 0x0004 ) == 0x0004)
                returnSequence += "Shift+";
            returnSequence += (Keys)Enum.Parse(typeof(Keys), ((Keys)_key).ToString());
            return returnSequence;
        }
    }
}
