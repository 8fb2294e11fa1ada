/*
 * Orders release versions newest first: x sorts before y when its Version.Build is greater. Both
 * versions are parsed again on every comparison.
 */
using System.Collections.Generic;

namespace Ixledor.Common.Deployment.BusinessObjects
{
    public class ReleaseVersionComparer : IComparer<ReleaseVersion>
    {
        public int Compare(ReleaseVersion x, ReleaseVersion y)
        {
            if(x.ToIxledorVersion().IsGreaterThan(y.ToIxledorVersion()))
                return -1;

            if (y.ToIxledorVersion().IsGreaterThan(x.ToIxledorVersion()))
                return 1;

            return 0;
        }
    }
}
