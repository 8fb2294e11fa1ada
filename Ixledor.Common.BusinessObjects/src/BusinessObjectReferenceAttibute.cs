/*
 * Marks a property as referring to another business object type and rejects any type that does not
 * implement ICommonBusinessObject.
 */
namespace Ixledor.Common.BusinessObjects
{
    using System;
    using System.Linq;

    using Ixledor.Common.Interfaces.BusinessObjects;

    [AttributeUsage(AttributeTargets.Property)]
    public class BusinessObjectReferenceAttibute : Attribute
        {
            private Type _referenced;
            public BusinessObjectReferenceAttibute(Type referenced)
            {
                // Assigning through the setter means an invalid type throws as soon as the
                // attribute instance is constructed by reflection.
                Referenced = referenced;
            }

            public Type Referenced
            {
                get
                {
                    return _referenced;
                }
                set
                {
                    // GetInterfaces accepts classes that implement the interface directly or
                    // through a base class, but rejects the interface type itself. A null type
                    // throws NullReferenceException here, not NotSupportedException.
                    if (value.GetInterfaces().Contains(typeof(ICommonBusinessObject)))
                    {
                        _referenced = value;
                    }
                    else
                    {
                        throw new NotSupportedException("ReferenceAttibute needs a referenced tha implements ICommonBusinessObject");
                    }
                }
            }
        }
    }
