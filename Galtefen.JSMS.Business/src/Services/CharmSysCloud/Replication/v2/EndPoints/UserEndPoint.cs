/*
 * Replicates users: it turns a User into a StoreUserDto carrying its group Gids, and applies an
 * incoming DTO back onto a User. This includes bringing the user's group memberships into line
 * with the DTO's list of Gids.
 */
using System.Linq;
using System;
using DevExpress.Xpo;
using Galtefen.Framework.Business;
using Galtefen.Charm.Objects.DTO.System;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints
{
    
    
    public class UserEndPoint : ReplicationMetadataEndPoint<User, StoreUserDto>
    {
        
        private IAppSession _appSession;
        
        public UserEndPoint(IAppSession appSession, IReplicationService repService) : 
                base(repService, ReplicatedEntityType.User, appSession)
        {
            this._appSession = appSession;
        }
        
        public override StoreUserDto GetDtoFromEntity(User user)
        {
            // The group Gids are deduplicated before being sent. The password is copied as it is
            // stored on the user.
            return new StoreUserDto {
                        Email = user.email,
                        Gid = user.Gid,
                        GroupGids = user.groups.Select(x => x.Gid).Distinct().ToArray(),
                        InActive = user.inActive,
                        Name = user.name,
                        Password = user.password,
                        UserName = user.userName
                    };
        }
        
        public override void MapEntityFromDto(User user, StoreUserDto dto)
        {
            user.email = dto.Email;
            user.name = dto.Name;
            user.password = dto.Password;
            user.inActive = dto.InActive;
            user.userName = dto.UserName;
            
            // Each Gid is looked up in the user's session. A Gid with no matching local Group is
            // skipped, so membership only includes groups that already exist.
            foreach (var g in dto.GroupGids)
            {
                var grp = user.Session.Query<Group>().FirstOrDefault(x=>x.Gid == g);
                if (grp != null)
                    user.groups.Add(grp);
            }
            
            // This loops over an array snapshot, so removing groups does not change the collection
            // being enumerated. Example: the user has groups A and B, the DTO lists B and C, and C
            // exists. A is removed, B stays, and C was added in the step above.
            foreach (var grp in user.groups.ToArray())
            {
                if (!dto.GroupGids.Contains(grp.Gid))
                    user.groups.Remove(grp);
            }
        }
    }
}
