using System;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// The logged-on user of a session. A product's user component (registered in the kernel under
    /// "Context.Tallatix.BusinessComponents.Core.Objects.UserBase") derives from it and reads the user and rights.
    /// </summary>
    public abstract class UserBase : IUser
    {
        private ISessionInstance _instance;
        private int _id = -1;
        private string _name;

        protected UserBase()
        {
        }

        public ISessionInstance Instance
        {
            get { return _instance; }
            internal set { _instance = value; }
        }

        public int Id
        {
            get { return _id; }
            protected set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            protected set { _name = value; }
        }

        /// <summary>Reads the user with the given id after a logon.</summary>
        public virtual void Init(int userId)
        {
            _id = userId;
        }

        /// <summary>Reads the rights of the user in the given company.</summary>
        public virtual void ReadRights(int companyId)
        {
        }

        public virtual void FastSwitch(int id, string name)
        {
            _id = id;
            _name = name;
        }

        public virtual bool IsAllowed(int rightId)
        {
            throw new NotImplementedException();
        }

        public virtual bool IsSupervisor()
        {
            throw new NotImplementedException();
        }
    }
}
