/*
 * Pairs a role name with a numeric level; ToString returns the name for display.
 */
using Net2MgrBase.Resources;

namespace Dialogs
{
	public class RoleItem
	{
		public string RoleName;

		public int RoleLevel;

		public override string ToString()
		{
			return RoleName;
		}
	}
}
