/*
 * Exposes bitmaps embedded in the assembly as typed static properties over one shared
 * ResourceManager. Each image property reads the lazily built ResourceManager, asks it for an
 * object by a fixed resource name and the optional Culture override, and casts the result to
 * Bitmap. Culture and the manager live in static fields shared by every caller, so setting Culture
 * changes the lookup for all later reads. All members are static, so no instance is needed.
 */
namespace Talnovio.WC.CashDoc.Properties {
    /// Класс ресурсов со строгой типизацией для поиска локализованных строк и прочего.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Cached manager, null until ResourceManager is first read; after that every property
        /// lookup reuses this one instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture override passed to each GetObject call; it stays null unless Culture is set, and
        /// a null culture makes ResourceManager fall back to the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Creates the manager on first access only; no lock is taken around this check and
                // the assignment below.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resources' full name, namespace plus
                    // Resources, and the lookup searches this class's own assembly; renaming the
                    // namespace or resource file without updating this string makes lookups fail.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talnovio.WC.CashDoc.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// Переопределяет свойство CurrentUICulture для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The field is static, so this affects every later property read; setting it back to
            // null restores the CurrentUICulture fallback.
            set {
                resourceCulture = value;
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap add_list {
            get {
                // Looks up by the exact resource name, which can differ from the property name; a
                // name that is not in the resources yields null, and the cast below then returns
                // null rather than throwing.
                object obj = ResourceManager.GetObject("add_list", resourceCulture);
                // A direct cast, not as: a resource of another type under this name throws
                // InvalidCastException here.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap BT_database_export_32 {
            get {
                // The stored name uses a hyphen, BT_database_export-32, which is not legal in an
                // identifier, so the property swaps it for an underscore; keep both in sync when
                // renaming.
                object obj = ResourceManager.GetObject("BT_database_export-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap cancel_delete_remove_stop_32 {
            get {
                object obj = ResourceManager.GetObject("cancel_delete_remove_stop-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap cancel_delete_remove_stop_321 {
            get {
                // The name ends in -321, distinct from cancel_delete_remove_stop-32 above; the two
                // are separate resources with separate property names.
                object obj = ResourceManager.GetObject("cancel_delete_remove_stop-321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap dbf {
            get {
                object obj = ResourceManager.GetObject("dbf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap dbf1 {
            // dbf, dbf1, dbf2 and dbf3 are four separate entries, each property reading only its
            // own name.
            get {
                object obj = ResourceManager.GetObject("dbf1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap dbf2 {
            get {
                object obj = ResourceManager.GetObject("dbf2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap dbf3 {
            get {
                object obj = ResourceManager.GetObject("dbf3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap icon_calculate {
            get {
                object obj = ResourceManager.GetObject("icon_calculate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap icon_cancel {
            get {
                object obj = ResourceManager.GetObject("icon_cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap icon_cancel_rotate {
            get {
                object obj = ResourceManager.GetObject("icon_cancel_rotate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap icon_ok {
            get {
                object obj = ResourceManager.GetObject("icon_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap icon_print {
            get {
                object obj = ResourceManager.GetObject("icon_print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap Next_32 {
            get {
                // Resource name Next-32 maps to property Next_32 by the same hyphen-to-underscore
                // rule.
                object obj = ResourceManager.GetObject("Next-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap Next_Arrow_Direction_Forward_Continue_Move_32 {
            get {
                object obj = ResourceManager.GetObject("Next_Arrow_Direction_Forward_Continue_Move-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap ok_check_yes_tick_accept_success_32 {
            get {
                object obj = ResourceManager.GetObject("ok_check_yes_tick_accept_success-32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap ok_check_yes_tick_accept_success_321 {
            get {
                object obj = ResourceManager.GetObject("ok_check_yes_tick_accept_success-321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// Ищет локализованный ресурс типа System.Drawing.Bitmap.
        internal static System.Drawing.Bitmap xls_48 {
            get {
                // The stored name xls-48 becomes xls_48; adding an image means adding a property
                // of this same shape with its exact resource name.
                object obj = ResourceManager.GetObject("xls-48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
