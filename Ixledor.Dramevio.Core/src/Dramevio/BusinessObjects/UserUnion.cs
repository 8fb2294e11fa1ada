/*
 * Value type that holds either a user or a user group in one object field and exposes it through
 * typed accessors. The getters use as-casts, so the accessor for the kind not held returns null.
 * Setting either accessor replaces whatever was held.
 */
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public struct UserUnion : IUserUnion
    {
        private object _content;

        public UserUnion(Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IUser content)
        {
            _content = content;
        }
        public UserUnion(Ixledor.Dramevio.Interfaces.Common.BusinessObjects.IUserGroup content)
        {
            _content = content;
        }

        public object Content
        {
            get { return _content; }
        }

        public IUser User
        {
            get { return _content as IUser; }
            set { _content = value; }
        }

        public IUserGroup UserGroup
        {
            get { return _content as IUserGroup; }
            set { _content = value; }
        }

        /// <summary>
        /// Anything that is not an IUser is treated as a group, so content must be set. A group's
        /// label comes from UserGroupRecordTypeDictionaries, keyed by its RecordType.
        /// </summary>
        public string TypeName
        {
            get
            {
                return (_content is IUser)
                           ? "User"
                           : UserGroupRecordTypeDictionaries.Names[this.UserGroup.RecordType];
            }
        }

        public override string ToString()
        {
            // Shows a user's full name or a group's name, and likewise relies on content being
            // set.
            return _content is IUser ? User.FullName : UserGroup.Name;            
        }
    }
}
