/*
 * Keeps one process-wide table of global hotkeys, keyed by each hotkey's ID, and routes key
 * presses to every open main form. The first form handed to RegisterNewForm becomes the primary
 * form: hotkeys from the saved settings, and any added later, are registered against its handle
 * only. When the primary form is deregistered while others remain, the settings are loaded again
 * for the next form in the list. All state is static, so every caller shares the same form list,
 * primary handle and table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DorvoLor.Lib {
    public sealed class GlobalHotkeyRegister {

        #region lib fields

        private static readonly SimpleLogger _logger = new SimpleLogger();
        /// <summary>
        /// Single shared instance; the constructor is private by default, so callers reach it only
        /// through Instance.
        /// </summary>
        private static readonly GlobalHotkeyRegister _instance = new GlobalHotkeyRegister();
        static GlobalHotkeyRegister() {}
        public static GlobalHotkeyRegister Instance { get { return _instance; } }
        #endregion

        #region hotkey Fields
        /// <summary>
        /// Every open form in the order it was registered; index 0 becomes the new primary form
        /// when the current one leaves.
        /// </summary>
        private static List<IntPtr> _formHandles = new List<IntPtr>();
        private static IntPtr primaryForm = default(IntPtr);
        /// <summary>
        /// The key is GlobalHotkey.ID, which is modifier ^ key ^ window handle, so the same keys
        /// registered on two forms get different entries.
        /// </summary>
        private static Dictionary<int , GlobalHotkey> hotkeyList = new Dictionary<int , GlobalHotkey>();
        #endregion

                    #region hotkeymethods
            private void PopulateHotkeys(IntPtr handle) {
                try {
                    // The handle is stored before anything is registered, so RegisterNewHotkey
                    // targets this form even if loading the settings fails.
                    primaryForm = handle;
                    var globalSettings = SettingsHandler.OpenSettingsFromXml();

                    foreach (var hk in globalSettings.GlobalHotkeys) {                                                      // Loop through all the hotkeys found in settings
                        GlobalHotkey newhk = new GlobalHotkey( hk.Sequence , handle , hk.Name );                            // Create GlobalHotkey from settings
                        if (newhk.Register()) {
                            _logger.AddLog( LogEntryType.Debug, string.Format( "Sucessfully Registered '{0}' for {1}", hk.Sequence, handle ) );
                            // Add throws on a repeated ID, and the catch below then ends the loop,
                            // so entries after it in the settings are not registered.
                            hotkeyList.Add( newhk.ID , newhk );                                                             // Add to Dictionary
                        }
                    }
                } catch (Exception ex) {
                    _logger.AddLog( LogEntryType.Error , System.Reflection.MethodBase.GetCurrentMethod() , ex );
                }
            }
        #endregion

        #region Public Methods
        public void RegisterNewForm(IntPtr formHandle) {
            try {
                _formHandles.Add( formHandle );
                // Only the first form loads hotkeys; later forms are just added to the list and
                // still receive presses through GlobalHotkeyPressed.
                if (_formHandles.Count == 1) {
                    PopulateHotkeys( formHandle );
                }
            } catch (Exception ex) {
                _logger.AddLog( LogEntryType.Error , System.Reflection.MethodBase.GetCurrentMethod() , ex );
            }
        }
        public void DeregisterForm(IntPtr formHandle) {
            try {
                _formHandles.Remove( formHandle );
                UnregisterGivenForm( formHandle );

                // Example: forms A, B and C are open and A is primary. Removing A unregisters A's
                // hotkeys, then registers the settings on B.
                if (formHandle == primaryForm & _formHandles.Count > 0) {
                    PopulateHotkeys( _formHandles[0] );
                }
            } catch (Exception ex) {
                _logger.AddLog( LogEntryType.Error , System.Reflection.MethodBase.GetCurrentMethod() , ex );
            }
        }
        public bool Lookup(string hotkey , out string sequence) {
            sequence = string.Empty;
            try {
                // The first hotkey with this name wins; GetKeySequence rebuilds text such as
                // "Control+Alt+M" from the stored modifier bits and key.
                var hk = hotkeyList.Values.FirstOrDefault( item => item.Name.Equals( hotkey ) );
                if (hk != null) {
                    sequence = hk.GetKeySequence();
                    return true;
                }
            } catch (Exception ex) {
                _logger.AddLog( LogEntryType.Error , System.Reflection.MethodBase.GetCurrentMethod() , ex );
            }
            return false;
        }
        public bool RegisterNewHotkey(string sequence , string name) {
            
            try {
                // primaryForm is default(IntPtr) until a form has been registered, and that handle
                // is then passed to RegisterHotKey.
                GlobalHotkey newhk = new GlobalHotkey( sequence , primaryForm , name );
                if (newhk.Register()) {
                    hotkeyList.Add( newhk.ID , newhk );
                    _logger.AddLog( LogEntryType.Debug , string.Format( "New hotkey {0} registered for {1}" , sequence , primaryForm ) );
                    // Removes older bindings with the same name so that the new sequence replaces
                    // them. ToList takes a copy first because UnregisterGivenHotkey removes
                    // entries from hotkeyList during the loop.
                    foreach (var item in hotkeyList.Values.Where( a => a.Name == name ).Where( a => a.ID != newhk.ID ).Select( a => a ).ToList()) {
                        UnregisterGivenHotkey( item );
                    }
                    return true;
                } else _logger.AddLog( LogEntryType.Error , string.Format( "Hotkey {0} registration failed for {1}." , sequence , primaryForm ) );
            } catch (Exception ex) {
                _logger.AddLog( LogEntryType.Error , System.Reflection.MethodBase.GetCurrentMethod() , ex );
            }
            return false;
        }

        public bool UnregisterHotkey(string sequence , string name) {
            GlobalHotkey hk;
            try {
                // linq query to find matching hotkey in collection
                var queryResults = from item in hotkeyList where ( item.Value.GetKeySequence().Equals( sequence ) && item.Value.Name.Equals( name ) ) select item;
                hk = queryResults.Select( o => o.Value ).FirstOrDefault();
                if (hk != null) {
                    return UnregisterGivenHotkey( hk );
                }
            } catch (Exception ex) {
                _logger.AddLog( LogEntryType.Error , System.Reflection.MethodBase.GetCurrentMethod() , ex );
            }
            return false;
        }
        private bool UnregisterGivenHotkey(GlobalHotkey hk) {
            try {
                // attempt to unregister hotkey
                if (hk.Unregister()) {
                    // The entry is dropped only after Unregister succeeds; where user32 is
                    // missing, Unregister returns true and the entry is removed as well.
                    hotkeyList.Remove( hk.ID );
                    _logger.AddLog( LogEntryType.Debug , string.Format( "Hotkey {0} unregistered from {1}" , hk.GetKeySequence() , hk.GetForm() ) );
                    return true;
                } else _logger.AddLog( LogEntryType.Error , string.Format( "Failed to unregister hotkey {0} from {1}" , hk.GetKeySequence() , hk.GetForm() ) );

            } catch (Exception ex) {
                _logger.AddLog( LogEntryType.Error , System.Reflection.MethodBase.GetCurrentMethod() , ex );
            }
            return false;
        }

        public void GlobalHotkeyPressed(int hotkeyID) {
            IntPtr formptr;
            GlobalHotkey GHK;
            // If the ID is unknown, GHK stays null and the press is ignored.
            hotkeyList.TryGetValue( hotkeyID , out GHK );
            if (GHK != null) {
                _logger.AddLog(LogEntryType.Debug, string.Format("HotKey {0} pressed...", GHK.Name));
                foreach (var handle in _formHandles) {                                       // loop through all forms on same instance
                    // Assumes that every registered handle belongs to a MainForm.
                    MainForm form = (MainForm)System.Windows.Forms.Control.FromHandle(formptr = handle);
                    switch (GHK.Name) {
                        case "CenterButton":
                            // BeginInvoke queues the action on the form's own UI thread and
                            // returns at once, so one press runs the action once in each open
                            // form.
                            form.BeginInvoke(new MethodInvoker(form.CenterButtonClick));
                            break;
                        case "GlobalMute":
                            form.BeginInvoke(new MethodInvoker(form.GlobalMute));
                            break;
                        case "AcknowledgeAlerts":
                            form.BeginInvoke(new MethodInvoker(form.AcknowledgeAlerts));
                            break;
                        case "ResetVP":
                            form.BeginInvoke(new MethodInvoker(form.ResetVP));
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Removes only the first hotkey found with this name, on whichever form it was registered.
        /// </summary>
        public bool UnregisterHotkey(string name) {
            GlobalHotkey hk;
            try {
                // linq query to find matching hotkey in collection
                var queryResults = from item in hotkeyList where ( item.Value.Name.Equals( name ) ) select item;
                hk = queryResults.Select( o => o.Value ).FirstOrDefault();
                if (hk != null) {
                    return UnregisterGivenHotkey( hk );
                }
            } catch (Exception ex) {
                _logger.AddLog( LogEntryType.Error , System.Reflection.MethodBase.GetCurrentMethod() , ex );
            }
            return false;
        }
        #endregion
        #region other methods
        /// <summary>
        /// Two hotkeys count as equal when they share a name, modifier and key; the window handle
        /// and ID are ignored, so the same binding on different forms compares equal.
        /// </summary>
        public class GHKNameSequenceComparer: IEqualityComparer<GlobalHotkey> {
            public bool Equals(GlobalHotkey x, GlobalHotkey y) {
                if (x.Name == y.Name & x.Modifier == y.Modifier & x.Key == y.Key)
                    return true;
                return false;
            }
            public int GetHashCode(GlobalHotkey obj) {
                // Combines the same three fields that Equals compares, so hotkeys that are equal
                // also get equal hashes.
                return obj.Modifier ^ obj.Key ^ obj.Name.GetHashCode();
            }
        }
        #endregion
        #region cleanup
        private void UnregisterGivenForm(IntPtr formHandle) {
            try {
                // Copies the matches first because unregistering removes them from hotkeyList,
                // which cannot be changed while it is being enumerated.
                var hks = hotkeyList.Values.Where( a => a.GetForm() == formHandle ).Select( a => a ).ToList();
                foreach (var hk in hks) {
                    UnregisterGivenHotkey( hk );
                }
            } catch (Exception ex) {
                _logger.AddLog( LogEntryType.Error , System.Reflection.MethodBase.GetCurrentMethod() , ex );
            }
        }
        #endregion
    }
}
