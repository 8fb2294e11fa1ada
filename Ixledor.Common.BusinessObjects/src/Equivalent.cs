using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Interfaces.BusinessObjects;


namespace Ixledor.Common.BusinessObjects
{
    /// <summary>
    /// Matches by reference or Id, narrowed by Predicate and, for new objects or ForAllProperties,
    /// by property values.
    /// </summary>
    public class Equivalent<TInterface> : IEqualityComparer<TInterface> where TInterface : class, ICommonBusinessObject
    {
        public Func<TInterface, TInterface, bool> Predicate { get; set; }

        // By default we will do a straight equals.
        // If you set this to true then we will do a property comparison if -both- objects are IsNew
        public bool ForAllProperties { get; set; } = false;

        /// <summary>
        /// This will return true if all public properties declared on the object's type are equal.
        /// This is used primarily for New Objects rather than ones with Id's.
        /// </summary>
        /// <param name="x">TInterface</param>
        /// <param name="y">TInterface</param>
        /// <returns>whether they are equal</returns>
        private bool EqualProperties(TInterface x, TInterface y)
        {
            // Uses y's runtime type, so only properties declared on that exact type are compared
            // and inherited ones are skipped.
            var type = y.GetType();

            // Evaluate all properties in this class where the property is not defined in the base classes.
            return type.GetProperties()
                .Where(propertyInfo => propertyInfo.DeclaringType == type)
                .All(propertyInfo =>
                    Equals(propertyInfo.GetValue(x), propertyInfo.GetValue(y)));
        }

        public virtual bool Equals(TInterface x, TInterface y)
        {
            // Either argument being null throws here; null inputs are not handled.
            bool isEqual = x.Equals(y) || x.Id.Equals(y.Id);

            if (Predicate != null)
                isEqual = isEqual && Predicate(x, y);

            // New objects share a placeholder Id, so property values must also match.
            if (x.IsNew && y.IsNew)
                isEqual = isEqual && this.EqualProperties(x, y);
            else if(ForAllProperties)
                isEqual = isEqual && this.EqualProperties(x, y);

            return isEqual;
        }

        public virtual int GetHashCode(TInterface obj)
        {
            // Hash on Id only, consistent with Equals because equal items either share an Id or
            // are the same reference.
            return obj.Id.GetHashCode();
        }
    }
}
