/*
 * Represents a four-part version number (major, minor, fix, build) made of non-negative integers.
 * It can be built from numbers or parsed from dotted text, then compared, tested for equality and
 * printed back as dotted text. Parse splits the text on dots, turns each part into an int and
 * passes them to the validating constructor, so text and numbers go through the same checks.
 * Ordering runs from CompareTo into the private part-by-part Compare, and the IsGreaterThan-style
 * helpers wrap CompareTo. Instances cannot change after construction.
 */
using System;
using System.Linq;
using System.Text;
using Ixledor.Common.Lib.Extensions;
using Ixledor.Common.Lib.Helpers;


namespace Ixledor.Common.Lib.Infrastructure.Assembly
{
		
	public class IxledorVersion :
		IComparable, IComparable<IxledorVersion>, IEquatable<IxledorVersion>
	{

		protected IxledorVersion()
		{
			_major = 0;
			_minor = 0;
			_fix = 0;
			_build = 0;
		}

		/// <summary>
		/// Holds the single '.' separator that Parse hands to Split.
		/// </summary>
		protected readonly static char[] SeparatorsArray = "." . ToArray();

		/// <summary>
		/// Each part is checked before any field is set, so a negative value never reaches an
		/// instance.
		/// </summary>
		public IxledorVersion(int major, int minor, int fix, int build)
		{
			Check.Argument.IsNotNegative(major, $"{nameof(IxledorVersion)}: major");
			Check.Argument.IsNotNegative(minor, $"{nameof(IxledorVersion)}: minor");
			Check.Argument.IsNotNegative(fix, $"{nameof(IxledorVersion)}: fix");
			Check.Argument.IsNotNegative(build, $"{nameof(IxledorVersion)}: build");

			_major = major;
			_minor = minor;
			_fix = fix;
			_build = build;
		}

		/// <summary>
		/// Passes false to Parse, so this constructor needs all four parts, and copies the parts
		/// out of the parsed temporary.
		/// </summary>
		public IxledorVersion(string version)
		{
			var _version = Parse(version, false);

			_major = _version.Major;
			_minor = _version.Minor;
			_fix = _version.Fix;
			_build = _version.Build;
		}

		public int Major
		{
			get { return _major; }
		}

		public int Minor
		{
			get { return _minor; }
		}

		public int Fix
		{
			get { return _fix; }
		}

		public int Build
		{
			get { return _build; }
		}
		
		public static IxledorVersion Parse(string input, bool allowMissingBuildNumber = false)
		{
			Check.Argument.IsNotNull(input, nameof(input));

			var components = input.Split(SeparatorsArray);

			// Four dot-separated parts are required (three are enough when allowMissingBuildNumber is set), so
			// "1.2.3.4.5" always fails here, before any number is parsed.
			Check.Argument.IsNotOutOfRange(components.Length, allowMissingBuildNumber ? 3 : 4, 4, nameof(input));
			
			int major;
			IxledorVersion.TryParseComponent(components[0], "major", out major);
			int minor;
			IxledorVersion.TryParseComponent(components[1], "minor", out minor);
			int fix;
			IxledorVersion.TryParseComponent(components[2], "fix", out fix);

			// With three parts, build stays 0, so "1.2.3" parsed with allowMissingBuildNumber set
			// becomes 1.2.3.0.
			int build = 0;
			if (components.Length > 3)
				IxledorVersion.TryParseComponent(components[3], "build", out build);
			
			// When allowMissingBuildNumber is set, a negative build such as in "1.2.3.-1" becomes
			// 0 here. Otherwise the constructor rejects it.
			return
				new IxledorVersion(major, minor, fix, allowMissingBuildNumber ? (build > 0 ? build : 0) : build);
		}
    
    /// <summary>
    /// CompareTo returns 1 for null, so this and IsGreaterThan return true for a null argument.
    /// </summary>
    public bool IsGreaterThanOrEqualTo(IxledorVersion version)
    {
      return CompareTo(version) >= 0;
    }

    public bool IsGreaterThan(IxledorVersion version)
    {
      return CompareTo(version) > 0;
    }

    public bool IsLessThan(IxledorVersion version)
    {
      return CompareTo(version) < 0;
    }

		public int CompareTo(object version)
		{
			// A null argument sorts before any version, as IComparable expects.
			if (version == null) return 1;

			var ixledorVersion = version as IxledorVersion;

			// Any non-null object that is not an IxledorVersion is refused rather than ordered.
			if (ixledorVersion == null)
				throw new ArgumentException("must be a ixledor version");

			return Compare(ixledorVersion);
		}

		public int CompareTo(IxledorVersion value)
		{
			return value == null ? 1 : Compare(value);
		}

		public bool Equals(IxledorVersion obj)
		{
			// A null obj yields false, because _major == null is false and short-circuits the
			// remaining checks.
			return
				_major == obj?._major &&
				_minor == obj._minor &&
				_fix == obj._fix &&
				_build == obj._build;
		}

		public override int GetHashCode()
		{
			return
				0 |
				((_major & 15) << 28) |
				((_minor & 255) << 20) |
				((_fix & 255) << 12) |
				((_build & 4095) << 0);
		}

		public override string ToString()
		{
			var builder = new StringBuilder(
				3 + 
				_major
					.Length() +
				_minor
					.Length() +
				_fix
					.Length() +
				_build
					.Length());

			builder.Append(_major);
			builder.Append('.');
			builder.Append(_minor);
			builder.Append('.');
			builder.Append(_fix);
			builder.Append('.');
			builder.Append(_build);

			return builder.ToString();
		}
		
		private static void TryParseComponent(string component, string componentName, out int result)
		{
			// int.TryParse accepts a sign and surrounding whitespace. A negative part passes here
			// but is then rejected by the constructor's non-negative checks.
			if (!int.TryParse(component, out result))
				throw new FormatException(componentName);
		}

		/// <summary>
		/// Parts are compared from major down to build, and the first difference decides. The
		/// result is always -1, 0 or 1, never the size of the gap.
		/// </summary>
		private int Compare(IxledorVersion version)
		{
			if (IxledorVersion.CompareComponent(_major, version._major))
				return IxledorVersion.GetCompareValue(_major, version._major);
			if (IxledorVersion.CompareComponent(_minor, version._minor))
				return IxledorVersion.GetCompareValue(_minor, version._minor);
			if (IxledorVersion.CompareComponent(_fix, version._fix))
				return IxledorVersion.GetCompareValue(_fix, version._fix);
			if (IxledorVersion.CompareComponent(_build, version._build))
				return IxledorVersion.GetCompareValue(_build, version._build);

			return 0;
		}

		private static bool CompareComponent(int source, int target)
		{
			return source != target;
		}

		/// <summary>
		/// This is only reached after CompareComponent found the parts different, so it never needs
		/// to return 0.
		/// </summary>
		private static int GetCompareValue(int source, int target)
		{
			return source > target ? 1 : -1;
		}

		private readonly int _major;
		private readonly int _minor;
		private readonly int _fix;
		private readonly int _build;
	}
}
