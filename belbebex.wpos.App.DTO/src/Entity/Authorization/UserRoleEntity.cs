/*
 * Serializable link between a role, a user and an organisation. It carries an optional UpdateType
 * that tells the receiver how to treat the link. All four members are nullable, so an unset ID
 * stays null rather than zero.
 */
using System;

namespace belbebex.wpos.App.DTO.Entity.Authorization
{
    //用户角色机构关系
    [Serializable]
    public class UserRoleEntity
    {
        /// <summary>
        /// 角色ID -
        /// </summary>
        public int? RoleID
        {
            get;
            set;
        }

        /// <summary>
        /// 用户ID -
        /// </summary>
        public int? UserID
        {
            get;
            set;
        }

        public int? OrganID
        {
            get;
            set;
        }

        public UpdateType? UpdateType
        {
            get;
            set;
        }


        public UserRoleEntity()
        {
        }

        /// <summary>
        /// The arguments come in organisation, user, role order, which differs from the property
        /// order, so callers must pass them in this order.
        /// </summary>
        public UserRoleEntity(int? oID, int? uID, int? rID, UpdateType? updateType)
        {
            RoleID = rID;
            UserID = uID;
            OrganID = oID;

            this.UpdateType = updateType;
        }
    }
}
