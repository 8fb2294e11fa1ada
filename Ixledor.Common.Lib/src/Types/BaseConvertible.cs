/*
 * Provides an abstract base for IConvertible types in which every conversion to a fixed type
 * throws NotSupportedException until a subclass overrides it. A subclass must implement only
 * ToType, and overrides just the typed conversions it can actually answer.
 */
using System;

namespace Ixledor.Common.Lib.Types
{
    public abstract class BaseConvertible : System.IConvertible
    {
        /// <summary>
        /// Returns Object by default, so instances do not claim any of the primitive type codes.
        /// </summary>
        public virtual TypeCode GetTypeCode()
        {
            return TypeCode.Object;
        }

        /// <summary>
        /// The only conversion a subclass is forced to supply; it receives the requested target
        /// type and the caller's format provider.
        /// </summary>
        public abstract object ToType(Type conversionType, IFormatProvider provider);

        // ReSharper disable InconsistentNaming, NotImplementedExceptionsQuickFix

        public virtual Boolean ToBoolean(IFormatProvider provider)
        {
            // Every typed conversion in this class follows this pattern, so a caller asking for
            // one the subclass did not override gets NotSupportedException rather than a default
            // value.
            throw new NotSupportedException();
        }

        public virtual Char ToChar(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual SByte ToSByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual Byte ToByte(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual Int16 ToInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual UInt16 ToUInt16(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual Int32 ToInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual UInt32 ToUInt32(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual Int64 ToInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual UInt64 ToUInt64(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual Single ToSingle(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual Double ToDouble(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual Decimal ToDecimal(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual DateTime ToDateTime(IFormatProvider provider)
        {
            throw new NotSupportedException();
        }

        public virtual String ToString(IFormatProvider provider)
        {
            // This overload is separate from object.ToString(), which stays untouched, so plain
            // ToString calls still work.
            throw new NotSupportedException();
        }

        // ReSharper restore InconsistentNaming, NotImplementedExceptionsQuickFix
    }
}
