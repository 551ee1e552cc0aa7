namespace Fenvevo.Device.Controllers.UserController
{
    /// <summary>
    ///   Класс ресурсов со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ControllerResource
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ControllerResource()
        {
        }

        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvevo.Device.Controllers.UserController.ControllerResource", typeof(ControllerResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Переопределяет свойство CurrentCulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурсов со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Объект первой опции аутентификации &quot;{0}&quot; для пользователя &quot;{1}&quot; не найден..
        /// </summary>
        internal static string auth_fail
        {
            get
            {
                return ResourceManager.GetString("auth_fail", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось добавить пользователя &quot;{0}&quot; на аппарат &quot;{1}&quot;: не задан логин пользователя..
        /// </summary>
        internal static string exc_add_fail_cannot_set_login
        {
            get
            {
                return ResourceManager.GetString("exc_add_fail_cannot_set_login", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось добавить пользователя &quot;{0}&quot; на аппарат &quot;{1}&quot;: пользователь уже существует..
        /// </summary>
        internal static string exc_add_fail_user_exists
        {
            get
            {
                return ResourceManager.GetString("exc_add_fail_user_exists", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось добавить пользователя {0} в список..
        /// </summary>
        internal static string exc_add_to_list
        {
            get
            {
                return ResourceManager.GetString("exc_add_to_list", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить параметры способа аутентификации..
        /// </summary>
        internal static string exc_cannot_get_auth_parms
        {
            get
            {
                return ResourceManager.GetString("exc_cannot_get_auth_parms", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить параметр контроля заданий печати..
        /// </summary>
        internal static string exc_cannot_get_permit_job
        {
            get
            {
                return ResourceManager.GetString("exc_cannot_get_permit_job", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Невозможно удалить пользователя по умолчанию.
        /// </summary>
        internal static string exc_cannot_remove_default_user
        {
            get
            {
                return ResourceManager.GetString("exc_cannot_remove_default_user", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось задать параметры способа аутентификации..
        /// </summary>
        internal static string exc_cannot_set_auth_parms
        {
            get
            {
                return ResourceManager.GetString("exc_cannot_set_auth_parms", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось задать параметры домена..
        /// </summary>
        internal static string exc_cannot_set_domain
        {
            get
            {
                return ResourceManager.GetString("exc_cannot_set_domain", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось задать параметры хоста..
        /// </summary>
        internal static string exc_cannot_set_host
        {
            get
            {
                return ResourceManager.GetString("exc_cannot_set_host", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось задать параметр контроля заданий печати..
        /// </summary>
        internal static string exc_cannot_set_permit_job
        {
            get
            {
                return ResourceManager.GetString("exc_cannot_set_permit_job", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на при добавлении пользователя &quot;{0}&quot; на аппарат &quot;{1}&quot; произошла неизвестная ошибка: &quot;{2}&quot;.
        /// </summary>
        internal static string exc_ctrl_add_fail_unexpected
        {
            get
            {
                return ResourceManager.GetString("exc_ctrl_add_fail_unexpected", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Информация о добавленном пользователе не актуальна или его там нет..
        /// </summary>
        internal static string exc_ctrl_cannot_find_added_user
        {
            get
            {
                return ResourceManager.GetString("exc_ctrl_cannot_find_added_user", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на при редактировании пользователя на аппарате &quot;{0}&quot; пользователь с новым логином &quot;{1}&quot; уже существует (либо данные по нему не актуальны)..
        /// </summary>
        internal static string exc_ctrl_edit_fail_new_login_already_exists
        {
            get
            {
                return ResourceManager.GetString("exc_ctrl_edit_fail_new_login_already_exists", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на ошибка редактирования аккаунта на аппарате &quot;{1}&quot; пользователя &quot;{0}&quot;: пользователь отсутствует на аппарате. Причина отказа редактирования: &quot;{2}&quot;.
        /// </summary>
        internal static string exc_ctrl_edit_fail_not_found
        {
            get
            {
                return ResourceManager.GetString("exc_ctrl_edit_fail_not_found", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на при редактировании пользователя на аппарате &quot;{0}&quot; не найден пользователь &quot;{1}&quot;..
        /// </summary>
        internal static string exc_ctrl_edit_fail_user_not_found
        {
            get
            {
                return ResourceManager.GetString("exc_ctrl_edit_fail_user_not_found", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на ошибка редактирования аккаунта на аппарате &quot;{1}&quot; пользователя &quot;{0}&quot;. Причина отказа редактирования: &quot;{2}&quot;..
        /// </summary>
        internal static string exc_ctrl_edt_fail_unexpected
        {
            get
            {
                return ResourceManager.GetString("exc_ctrl_edt_fail_unexpected", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на При работе с аппаратом свойства аккаунта были изменены другим администратором. Временно запрещены любые изменения аккаунта. Закройте эту страницу и зайдите на эту страницу заново для восстановления доступа к задачам Администратора системы..
        /// </summary>
        internal static string exc_ctrl_modified_by_other
        {
            get
            {
                return ResourceManager.GetString("exc_ctrl_modified_by_other", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка при удалении пользователя &quot;{0}&quot; на аппарате &quot;{1}&quot;. Причина отказа удаления: &quot;{2}&quot;..
        /// </summary>
        internal static string exc_ctrl_remove_fail_user_not_found
        {
            get
            {
                return ResourceManager.GetString("exc_ctrl_remove_fail_user_not_found", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на При работе с аппаратом ресурс &quot;таблица аккаунтов&quot; был уже занят другим администратором. Списки устарели. Необходимо перезапустить Администратора системы..
        /// </summary>
        internal static string exc_ctrl_table_locked
        {
            get
            {
                return ResourceManager.GetString("exc_ctrl_table_locked", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на при добавлении пользователя &quot;{0} на аппарат &quot;{1}&quot; пользователь уже существует (либо данные по нему не актуальны)..
        /// </summary>
        internal static string exc_ctrl_user_exists
        {
            get
            {
                return ResourceManager.GetString("exc_ctrl_user_exists", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось установить права доступа пользователя {0} аппарата {1}. Причина отказа установки: &quot;{2}&quot;..
        /// </summary>
        internal static string exc_edit_fail_authority
        {
            get
            {
                return ResourceManager.GetString("exc_edit_fail_authority", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось найти пользователя &quot;{0}&quot; в списке на аппарат &quot;{1}&quot;..
        /// </summary>
        internal static string exc_edit_fail_cannot_find
        {
            get
            {
                return ResourceManager.GetString("exc_edit_fail_cannot_find", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось установить e-mail пользователя {0} на аппарате {1}. Причина отказа установки: &quot;{2}&quot;..
        /// </summary>
        internal static string exc_edit_fail_email
        {
            get
            {
                return ResourceManager.GetString("exc_edit_fail_email", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось установить имя каной пользователя {0} на аппарате {1}. Причина отказа установки: &quot;{2}&quot;..
        /// </summary>
        internal static string exc_edit_fail_kana
        {
            get
            {
                return ResourceManager.GetString("exc_edit_fail_kana", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось установить логин пользователя {0} на аппарате {1}. Причина отказа установки: &quot;{2}&quot;..
        /// </summary>
        internal static string exc_edit_fail_login
        {
            get
            {
                return ResourceManager.GetString("exc_edit_fail_login", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось установить пароль пользователя {0} на аппарате {1}. Причина отказа установки: &quot;{2}&quot;..
        /// </summary>
        internal static string exc_edit_fail_pass
        {
            get
            {
                return ResourceManager.GetString("exc_edit_fail_pass", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось выбрать режимы лимитирования пользователя {0} на аппарате {1}. Причина отказа установки: &quot;{2}&quot;..
        /// </summary>
        internal static string exc_edit_fail_set_acc_code
        {
            get
            {
                return ResourceManager.GetString("exc_edit_fail_set_acc_code", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось установить имя пользователя {0} на аппарате {1}. Причина отказа установки: &quot;{2}&quot;..
        /// </summary>
        internal static string exc_edit_fail_user_name
        {
            get
            {
                return ResourceManager.GetString("exc_edit_fail_user_name", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось определить способ аутентификации..
        /// </summary>
        internal static string exc_incorrect_auth_type
        {
            get
            {
                return ResourceManager.GetString("exc_incorrect_auth_type", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на ошибка при обращении к задачам Администратора системы на аппарате &quot;{0}&quot; : достигнут лимит списка пользователей (&quot;{1}&quot;).
        /// </summary>
        internal static string exc_max_users
        {
            get
            {
                return ResourceManager.GetString("exc_max_users", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось получить параметры модели аппарата..
        /// </summary>
        internal static string exc_model_cannot_get
        {
            get
            {
                return ResourceManager.GetString("exc_model_cannot_get", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Контроллер пользователей не был инициализирован..
        /// </summary>
        internal static string exc_not_inited
        {
            get
            {
                return ResourceManager.GetString("exc_not_inited", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не удалось найти пользователя &quot;{0}&quot;  на аппарате &quot;{1}&quot; для удаления..
        /// </summary>
        internal static string exc_remove_cannot_find
        {
            get
            {
                return ResourceManager.GetString("exc_remove_cannot_find", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на при удалении пользователя &quot;{0}&quot; на аппарате &quot;{1}&quot; произошла неизвестная ошибка: &quot;{2}&quot;.
        /// </summary>
        internal static string exc_remove_unexpected
        {
            get
            {
                return ResourceManager.GetString("exc_remove_unexpected", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Время ожидания ответа превышено, аппарат &quot;{0}&quot; недоступен..
        /// </summary>
        internal static string exc_timeout
        {
            get
            {
                return ResourceManager.GetString("exc_timeout", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Модель &quot;{0}&quot; не поддерживается Администратором системы..
        /// </summary>
        internal static string exc_unsupported_model
        {
            get
            {
                return ResourceManager.GetString("exc_unsupported_model", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на При получении информации о пользователе на аппарате &quot;{0}&quot; произошла непредвиденная ошибка: &quot;{1}&quot;.
        /// </summary>
        internal static string exc_user_file_not_found
        {
            get
            {
                return ResourceManager.GetString("exc_user_file_not_found", resourceCulture);
            }
        }
    }
}
