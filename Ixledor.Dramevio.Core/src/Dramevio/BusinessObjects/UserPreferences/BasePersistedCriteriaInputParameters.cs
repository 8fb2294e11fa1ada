/*
 * Abstract base for persisted criteria parameters that fixes an identifying Guid at construction.
 * It leaves copying values from another instance of the derived parameter type to
 * AssignFromSource.
 */
using System;
using Ixledor.Dramevio.Interfaces.Settings.UserPreferences;

namespace Ixledor.Dramevio.BusinessObjects.UserPreferences
{
    public abstract class BasePersistedCriteriaInputParameters<TParameters>
        : IBasePersistedCriteriaInputParameters
        where TParameters : class, IBasePersistedCriteriaInputParameters
    {
        /// <summary>
        /// Get-only, so the constructor sets it once and it cannot change afterwards.
        /// </summary>
        public Guid Identifier { get; }

        protected BasePersistedCriteriaInputParameters(Guid identifier)
        {
            Identifier = identifier;
        }

        public abstract void AssignFromSource(TParameters parameters);
    }
}
