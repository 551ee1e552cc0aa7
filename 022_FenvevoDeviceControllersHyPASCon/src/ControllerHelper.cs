/*
 * Holds the string result codes the HyPAS controller code uses to report outcomes, grouped as
 * general failures, the per-device user limit, adding users, table locks and concurrent edits,
 * removing protected users, and login clashes on edit.
 */
namespace Fenvevo.Device.Controllers.HyPASController
{
    internal static class ControllerHelper
    {
        internal const string RESULT_UNEXPECTED = "exc_unexpected";
        /// <summary>
        /// Install, Activate and Uninstall in HyPASController recognise a timeout by comparing the
        /// exception message with this same text.
        /// </summary>
        internal const string RESULT_TIMEOUT = "exc_timeout";

        internal const string RESULT_MAX_USERS_ON_DEVICE = "users_max_users_on_device";

        internal const string RESULT_USER_NOT_FOUND = "exc_ctrl_edit_fail_user_not_found";
        //Add
        internal const string RESULT_USER_EXISTS = "exc_ctrl_user_exists";

        internal const string RESULT_AUTH_FAILED = "auth_fail";
        internal const string RESULT_LOCKED = "exc_ctrl_table_locked";
        internal const string RESULT_MODIFIED_BY_OTHER = "exc_ctrl_modified_by_other";

        //Remove
        internal const string RESULT_CANNOT_REMOVE_DEFAULT_USER = "exc_cannot_remove_default_user";
        internal const string RESULT_CANNOT_REMOVE_CURRENT_LOGIN_USER = "exc_cannot_remove_current_login_user";

        //Edit
        internal const string RESULT_USER_WITH_LOGIN_EXISTS = "exc_ctrl_edit_fail_new_login_already_exists";
    }
}
