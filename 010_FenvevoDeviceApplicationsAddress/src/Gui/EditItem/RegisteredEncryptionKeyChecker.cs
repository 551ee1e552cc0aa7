/*
 * Validates a text box value as a registered encryption key number. The first three characters are
 * parsed as an integer, and the value passes only if that number is in the list given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.AddressBook.Gui.EditItem
{
    /// <summary>
    /// 登録済み暗号化キーチェック
    /// </summary>
    public class RegisteredEncryptionKeyChecker : TextBoxValueChecker
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="availableEncryptionKeys">登録済みの暗号化キー番号</param>
        public RegisteredEncryptionKeyChecker(List<int> availableEncryptionKeys)
        {
            this.availableEncryptionKeys = availableEncryptionKeys;
        }

        public override string ValueDescription
        {
            get
            {
                return LocalizeManager.GetLocalized("message_UnregisteredEncryptionKey");
            }
        }

        /// <summary>
        /// 値の正しさをチェックする
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public override bool CheckValue(string s)
        {
            try
            {
                // An empty value or a missing key list is accepted.
                if (String.IsNullOrEmpty(s))
                    return true;
                if (availableEncryptionKeys == null)
                    return true;
                // Padding keeps Substring(0, 3) from throwing on short input; "7" becomes "7   ",
                // and int.TryParse accepts "7  " as 7. With "12345", only "123" is checked. Text
                // that does not parse, such as "ab", is accepted by the final return.
                s += "   ";
                int value = 0;
                if (int.TryParse(s.Substring(0, 3), out value))
                    return availableEncryptionKeys.Contains(value);
            }
            catch (Exception ex)
            {
                // Any exception is logged and the value is treated as valid.
                AddressBookForm.log.Debug("RegisteredEncryptionKeyChecker->CheckValue (s = " + s + ") exception catch:", ex);
            }
            return true;
        }

        private List<int> availableEncryptionKeys = null;
    }
}
