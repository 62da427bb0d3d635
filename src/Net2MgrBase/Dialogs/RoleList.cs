/*
 * Fills itself on construction with seven roles whose names are read from the Generic_lang
 * resources at that moment, each paired with a fixed level.
 */
using System.Collections.Generic;
using Net2MgrBase.Resources;

namespace Dialogs
{
	public class RoleList : List<RoleItem>
	{
		public RoleList()
		{
			// Entries are added in ascending RoleLevel order, so list index order matches level
			// order.
			Add(new RoleItem
			{
				RoleName = Generic_lang.roleSystemEngineer,
				RoleLevel = 0
			});
			Add(new RoleItem
			{
				RoleName = Generic_lang.roleSupervisor,
				RoleLevel = 10
			});
			Add(new RoleItem
			{
				RoleName = Generic_lang.roleTimesheetAdministrator,
				RoleLevel = 20
			});
			Add(new RoleItem
			{
				RoleName = Generic_lang.roleTokenAdministrator,
				RoleLevel = 30
			});
			Add(new RoleItem
			{
				RoleName = Generic_lang.roleStandard,
				RoleLevel = 40
			});
			Add(new RoleItem
			{
				RoleName = Generic_lang.roleEventsOnly,
				RoleLevel = 45
			});
			Add(new RoleItem
			{
				RoleName = Generic_lang.roleTimesheetOnly,
				RoleLevel = 47
			});
		}
	}
}
