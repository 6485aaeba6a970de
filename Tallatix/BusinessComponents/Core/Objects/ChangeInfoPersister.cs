/*
 * Stamps audit fields on a list of ChangeInfoEntity objects; ShallowSave only sets these fields
 * and writes nothing itself.
 */
using System;
using System.Collections.Generic;

using Valvavel.Core.Persistence.Components;
using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.Core.Objects
{
    public class ChangeInfoPersister : Persister
    {
        private List<ChangeInfoEntity> _changeInfoEntityList;

        public List<ChangeInfoEntity> ChangeInfoEntityList
        {
            // Created lazily, so the getter never returns null.
            get
            {
                if (_changeInfoEntityList == null)
                    _changeInfoEntityList = new List<ChangeInfoEntity>();
                return _changeInfoEntityList;
            }
        }

        public override void ShallowSave()
        {
            foreach (ChangeInfoEntity entity in ChangeInfoEntityList)
            {
                if (entity != null)
                {
                    // When the session has no user, an empty string is recorded.
                    string user = SessionInstance.Instance.User == null ? "" : SessionInstance.Instance.User.Name;
                    // Creation fields are set only while the owning object is new; modified fields
                    // are set on every save.
                    if (this.OwningObject.IsNew)
                    {
                        entity.CreatedBy = user;
                        entity.CreatedOn = DateTime.Now;
                    }
                    entity.ModifiedBy = user;
                    entity.ModifiedOn = DateTime.Now;
                }
            }
        }
    }

}
