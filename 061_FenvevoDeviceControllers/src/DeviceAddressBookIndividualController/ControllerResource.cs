namespace Fenvevo.Device.Controllers.DeviceAddressBookIndividualController {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ControllerResource {
        
        /// <summary>
        /// Created lazily on first use and then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means lookups use the thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ControllerResource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // There is no locking; two threads arriving at once may each build a manager. The
                // result is equivalent either way, and the last assignment wins.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded .resources name, namespace plus class.
                    // Renaming the class or namespace without the resource makes every lookup
                    // fail.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Device.Controllers.DeviceAddressBookIndividualController.ControllerResource" +
                            "", typeof(ControllerResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Affects every later lookup through this class in the process, not just the
                // calling thread.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Authentication failed.
        /// </summary>
        internal static string ab_auth_fail {
            get {
                // Returns null if the key is absent from the resource file. Each property below
                // reads its key the same way, so the property name and key text must stay
                // identical.
                return ResourceManager.GetString("ab_auth_fail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Address book error\r\nCantAddGroup.
        /// </summary>
        internal static string ab_cannot_add_group {
            get {
                return ResourceManager.GetString("ab_cannot_add_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Unexpected error CantAddGroup.
        /// </summary>
        internal static string ab_cannot_add_group_unexpected {
            get {
                return ResourceManager.GetString("ab_cannot_add_group_unexpected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cannot add personal info.
        /// </summary>
        internal static string ab_cannot_add_person {
            get {
                return ResourceManager.GetString("ab_cannot_add_person", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Unable to proceed, reason: Address book error than CantAddPersonal.
        /// </summary>
        internal static string ab_cannot_add_person_unexpected {
            get {
                return ResourceManager.GetString("ab_cannot_add_person_unexpected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cannot add person - returned unknown error. Please check incoming parameters.
        /// </summary>
        internal static string ab_cannot_add_person_unknown_error {
            get {
                return ResourceManager.GetString("ab_cannot_add_person_unknown_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Address book error CantEditGroup.
        /// </summary>
        internal static string ab_cannot_edit_group {
            get {
                return ResourceManager.GetString("ab_cannot_edit_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Address book error CantEditPersonal.
        /// </summary>
        internal static string ab_cannot_edit_person {
            get {
                return ResourceManager.GetString("ab_cannot_edit_person", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cannot get model: Address book error: EntryNotFound.
        /// </summary>
        internal static string ab_cannot_get_model {
            get {
                return ResourceManager.GetString("ab_cannot_get_model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cannot read contact.
        /// </summary>
        internal static string ab_cannot_read_contact {
            get {
                return ResourceManager.GetString("ab_cannot_read_contact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Address book error CantReadGroup.
        /// </summary>
        internal static string ab_cannot_read_group {
            get {
                return ResourceManager.GetString("ab_cannot_read_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Address book error CantRemoveGroup.
        /// </summary>
        internal static string ab_cannot_remove_group {
            get {
                return ResourceManager.GetString("ab_cannot_remove_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Address book error CantRemovePersonal.
        /// </summary>
        internal static string ab_cannot_remove_person {
            get {
                return ResourceManager.GetString("ab_cannot_remove_person", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Address book handler not inited correctly.
        /// </summary>
        internal static string ab_handler_not_inited {
            get {
                return ResourceManager.GetString("ab_handler_not_inited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Illegal arguments.
        /// </summary>
        internal static string ab_illegal_credentials {
            get {
                return ResourceManager.GetString("ab_illegal_credentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Address book error AddrBooklocked.
        /// </summary>
        internal static string ab_locked_by_other {
            get {
                return ResourceManager.GetString("ab_locked_by_other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на No Models File Found.
        /// </summary>
        internal static string ab_models_file_not_found {
            get {
                return ResourceManager.GetString("ab_models_file_not_found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Address book error NotFoundGroup.
        /// </summary>
        internal static string ab_not_found_group {
            get {
                return ResourceManager.GetString("ab_not_found_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Address book error NotFoundPersonal.
        /// </summary>
        internal static string ab_not_found_person {
            get {
                return ResourceManager.GetString("ab_not_found_person", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Operation timeout, check net connection.
        /// </summary>
        internal static string ab_timeout {
            get {
                return ResourceManager.GetString("ab_timeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Device not supported by AddressBookController.
        /// </summary>
        internal static string ab_unsupported_device {
            get {
                return ResourceManager.GetString("ab_unsupported_device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cannot modify Address book for devices with individual address book type.
        /// </summary>
        internal static string iab_cannot_add_iab {
            // The key prefix follows the subject: ab for the shared address book, iab for the
            // individual address book, otk for one-touch keys.
            get {
                return ResourceManager.GetString("iab_cannot_add_iab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Cannot add OneTouchKey for devices with individual address book type.
        /// </summary>
        internal static string otk_cannot_add_otk {
            get {
                return ResourceManager.GetString("otk_cannot_add_otk", resourceCulture);
            }
        }
    }
}
