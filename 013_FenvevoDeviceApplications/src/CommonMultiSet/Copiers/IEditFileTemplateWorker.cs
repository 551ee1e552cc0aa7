#region Usings


#endregion

namespace Fenvevo.Device.Applications.CommonMultiSet.Copiers
{
    /// <summary>
    /// Для редактирования шаблонов файлов или возможности определить тип шаблона по его файлу.
    /// </summary>
    public interface IEditFileTemplateWorker
    {
        /// <summary>
        /// Определить тип шаблона по имени файла.
        /// </summary>
        IMultiSetCopier GetTemplateType(string fileName);

        /// <summary>
        /// Найти шаблон по его имени.
        /// </summary>
        /// <param name="templateName">Имя шаблона</param>
        /// <returns>Если с таким именем шаблон не существует, возвращается null.</returns>
        IMultiSetCopier GetTemplateTypeByName(string templateName);
    }
}
