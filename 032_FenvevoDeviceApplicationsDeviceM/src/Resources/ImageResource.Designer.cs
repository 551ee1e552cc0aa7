#pragma warning disable 1591

namespace Fenvevo.Device.Applications.DeviceMap.Resources {
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class ImageResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImageResource() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Device.Applications.DeviceMap.Resources.ImageResource", typeof(ImageResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap add_dyn_view {
            get {
                object obj = ResourceManager.GetObject("add_dyn_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap add_man_view_using_sel {
            get {
                object obj = ResourceManager.GetObject("add_man_view_using_sel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap clear_map_image {
            get {
                object obj = ResourceManager.GetObject("clear_map_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap clear_quick_search {
            get {
                object obj = ResourceManager.GetObject("clear_quick_search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap device {
            get {
                object obj = ResourceManager.GetObject("device", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap device_homepage {
            get {
                object obj = ResourceManager.GetObject("device_homepage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap dynamic_device {
            get {
                object obj = ResourceManager.GetObject("dynamic_device", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject("edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_mfp_for_map_busy {
            get {
                object obj = ResourceManager.GetObject("gen_mfp_for_map_busy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_mfp_for_map_critical {
            get {
                object obj = ResourceManager.GetObject("gen_mfp_for_map_critical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_mfp_for_map_notconn {
            get {
                object obj = ResourceManager.GetObject("gen_mfp_for_map_notconn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_mfp_for_map_ready {
            get {
                object obj = ResourceManager.GetObject("gen_mfp_for_map_ready", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_mfp_for_map_warning {
            get {
                object obj = ResourceManager.GetObject("gen_mfp_for_map_warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_nk_printer_for_map_busy {
            get {
                object obj = ResourceManager.GetObject("gen_nk_printer_for_map_busy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_nk_printer_for_map_critical {
            get {
                object obj = ResourceManager.GetObject("gen_nk_printer_for_map_critical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_nk_printer_for_map_notconn {
            get {
                object obj = ResourceManager.GetObject("gen_nk_printer_for_map_notconn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_nk_printer_for_map_ready {
            get {
                object obj = ResourceManager.GetObject("gen_nk_printer_for_map_ready", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_nk_printer_for_map_warning {
            get {
                object obj = ResourceManager.GetObject("gen_nk_printer_for_map_warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_printer_for_map_busy {
            get {
                object obj = ResourceManager.GetObject("gen_printer_for_map_busy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Растровое изображение).
        /// </summary>
        internal static System.Drawing.Bitmap gen_printer_for_map_critical {
            get {
                object obj = ResourceManager.GetObject("gen_printer_for_map_critical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_printer_for_map_notconn {
            get {
                object obj = ResourceManager.GetObject("gen_printer_for_map_notconn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_printer_for_map_ready {
            get {
                object obj = ResourceManager.GetObject("gen_printer_for_map_ready", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap gen_printer_for_map_warning {
            get {
                object obj = ResourceManager.GetObject("gen_printer_for_map_warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap help {
            get {
                object obj = ResourceManager.GetObject("help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap imp_map_image {
            get {
                object obj = ResourceManager.GetObject("imp_map_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap remove_dev {
            get {
                object obj = ResourceManager.GetObject("remove_dev", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap start_quick_search {
            get {
                object obj = ResourceManager.GetObject("start_quick_search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap update_view {
            get {
                object obj = ResourceManager.GetObject("update_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap zoom_in {
            get {
                object obj = ResourceManager.GetObject("zoom_in", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap zoom_out {
            get {
                object obj = ResourceManager.GetObject("zoom_out", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Поиск изображения, аналогичного (Значок).
        /// </summary>
        internal static System.Drawing.Bitmap zoom_to_fit {
            get {
                object obj = ResourceManager.GetObject("zoom_to_fit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}


#pragma warning restore 1591
