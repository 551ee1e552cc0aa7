using System.Collections.Generic;
using Fenvevo.Device.Controllers.UserController.ValueObjects;

namespace Fenvevo.Device.Controllers.UserController.Operators
{
    /// <summary>
    /// Имплементация Operator'а для работы с счетчиками аппарата.
    /// </summary>
    internal class UserAccountCodesOp : UserOperator
    {
        #region Constructors

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="mibDictionary">Ссылка на кэширующуй словарь.</param>
        public UserAccountCodesOp(Dictionary<string, string> mibDictionary) : base(mibDictionary)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Получить экземпляры AccountValue c информацией о счетчиках аппарата.
        /// </summary>
        /// <returns>Список объектов класса AccountValue, представляющих счетчики.</returns>
        public List<AccountValue> GetAccountCodes()
        {
            var resultList = new List<AccountValue>();
            // Counters are numbered from 1 to the reported count inclusive; a count of zero or
            // less reads nothing from the device.
            var accCount = GetAccountCount();
            for (var i = 1; i <= accCount; i++)
            {
                var accName = GetAccountName(i);
                // Entries with a null or empty name or code are skipped, so positions in the
                // result do not match device indices. The code is only requested when the name is
                // present.
                if (accName != null && !string.Empty.Equals(accName))
                {
                    var accCode = GetAccountCode(i);
                    if (accCode != null && !accCode.Equals(string.Empty))
                    {
                        resultList.Add(new AccountValue(accCode, accName));
                    }
                }
            }

            // A fixed "Other" entry is always appended last, so the list is never empty, even when
            // the device has no counters.
            resultList.Add(new AccountValue("Other", "Other"));

            return resultList;
        }

        /// <summary>
        /// Получить кол-во счетчиков.
        /// </summary>
        /// <returns>Кол-во счетчиков.</returns>
        private int GetAccountCount()
        {
            return SendGetIntMessage(KEY_ACNT_NUMBER);
        }

        /// <summary>
        /// Получить код счетчика по его номеру.
        /// </summary>
        /// <param name="index">Номер счетчика.</param>
        /// <returns>Код счетчика.</returns>
        private string GetAccountCode(int index)
        {
            return SendGetMessage(KEY_ACNT_CODE, index);
        }

        /// <summary>
        /// Получить имя счетчика по его номеру.
        /// </summary>
        /// <param name="index">Номер счетчика.</param>
        /// <returns>Имя счетчика.</returns>
        private string GetAccountName(int index)
        {
            return SendGetMessage(KEY_ACNT_NAME, index);
        }

        #endregion
    }
}
