using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.UserController.ValueObjects
{
	/// <summary>A list of device users, looked up by login.</summary>
	public class UserListValue
	{
		private List<UserValue> users = new List<UserValue>();

		public List<UserValue> Users
		{
			get { return users; }
			set { users = value; }
		}

		public void AddUser(UserValue user)
		{
			users.Add(user);
		}

		public void RemoveUser(UserValue user)
		{
			users.Remove(user);
		}

		public UserValue GetUser(int index)
		{
			return users[index];
		}

		/// <summary>-1 when no user has the login.</summary>
		public int GetUserIndex(string login)
		{
			return users.FindIndex(delegate(UserValue u) { return u.UserLogin == login; });
		}

		public bool IsUserExists(string login)
		{
			return GetUserIndex(login) != -1;
		}
	}
}
