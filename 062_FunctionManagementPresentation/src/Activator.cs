using System;
using System.Collections.Generic;
using System.Resources;
using FunctionManagement.Presentation.Resources.Strings;
using Fenvevo.Core.Extension;
using ICSharpCode.Core;

namespace FunctionManagement.Presentation
{
    /// <summary>
    /// Активатор модуля: при инициализации регистрирует строковые ресурсы модуля.
    /// </summary>
    public sealed class Activator : IActivator
    {
        /// <summary>
        /// событие при установки владельца
        /// </summary>
        public event EventHandler OwnerChanged;

        /// <summary>
        /// Владелец.
        /// </summary>
        public object Owner { get; set; }

        /// <summary>
        /// конструктор
        /// </summary>
        public Activator()
        {
        }

        /// <summary>
        /// конструктор с указанием владельца
        /// </summary>
        /// <param name="owner">владелец</param>
        public Activator(object owner)
        {
            // Assigning Owner here does not raise OwnerChanged; nothing in this class raises it.
            Owner = owner;
        }

        /// <summary>
        /// Задает аргументы активатору, необходимые для его инициализации.
        /// </summary>
        /// <param name="args">Аргументы активатора.</param>
        public void Initialize(Dictionary<string, string[]> args)
        {
            // The manager reads the resources of the StringResource type, so the localized texts
            // used by the checker, such as the format message, come from there.
            var resourceManager = new ResourceManager(typeof(StringResource));
            // Registered as neutral strings on every Initialize; this must run before
            // LocalizeManager looks up the module's keys or they will not resolve.
            ResourceService.RegisterNeutralStrings(resourceManager);
        }

        /// <summary>
        /// останавливает активатор
        /// </summary>
        /// <param name="args">параметры модуля</param>
        public void Stop(Dictionary<string, string[]> args)
        {
        }

        /// <summary>
        /// стартует активатор
        /// </summary>
        /// <param name="args">параметры модуля</param>
        public void Start(Dictionary<string, string[]> args)
        {
        }
    }
}
