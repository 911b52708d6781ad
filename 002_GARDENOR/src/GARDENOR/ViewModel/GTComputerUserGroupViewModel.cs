/*
 * An observable list of computer or user groups read from the GTDataBase singleton. CreateNewGroup
 * creates the group in the database and adds its simple form to the list, and the Fetch methods
 * replace the list contents.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using GARDENOR.Shared.DB;
using GARDENOR.Shared.DB.DTO;
using Shared.DB.DTO;
using Shared.DB.Enums;

namespace GARDENOR.ViewModel {
	public class GTComputerUserGroupViewModel : ObservableCollection<GTSimpleGroupDto> {
		public GTSimpleGroupDto CreateNewGroup(GTGroupType groupType) {
			GTSimpleGroupDto group = null;
			switch (groupType) {
				case GTGroupType.Computer:
					group = GTDataBase.GetInstance().CreateComputerGroup().ToSimpleGroup();
					break;
				case GTGroupType.Ldap:
        // LDAP groups are not created here: the method returns null and the list is unchanged.
        break;
				case GTGroupType.User:
					group = GTDataBase.GetInstance().CreateUserGroup().ToSimpleGroup();
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(groupType), groupType, null);
      }

			if (group != null) Add(group);

			return group;
		}

		public void FetchComputerGroups() {
			FillList(GTDataBase.GetInstance().GetComputerGroupsAsList());
		}

		public void FetchUserGroups() {
			FillList(GTDataBase.GetInstance().GetUserGroupsAsList());
		}

		private void FillList(System.Collections.Generic.IEnumerable<GTSimpleGroupDto> groups) {
			Clear();
			// Clear runs first so the list holds only this load. Where is evaluated lazily, so
			// Contains also sees groups added earlier in this loop, and a repeated group appears
			// once.
			foreach (var g in groups.Where(g => !Contains(g))) {
				Add(g);
			}

		}
	}
}
