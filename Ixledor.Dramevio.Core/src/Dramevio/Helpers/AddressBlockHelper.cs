/*
 * Splits multi-line address text into lines and rebuilds it either as one comma-separated line or
 * as a newline-joined block. It also picks a single display string for a work location. GetLines
 * is the shared splitter behind the line accessors and the comma join, and address types map to
 * localised labels through LangManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixledor.Common.Lib.Infrastructure;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Helpers
{
	public static class AddressBlockHelper
    {
        public static List<string> GetLines(string addressBlock)
        {
            var newLine = Environment.NewLine;

            // A null block gives an empty list, so AddressLine returns "" and LineCount returns 0.
            if (addressBlock == null)
            {
                return new List<string>();
            }

            // Text with no carriage return is split on "\n" alone; otherwise it is split on
            // Environment.NewLine. Empty entries are dropped, so blank lines are not counted.
            if (!addressBlock.Contains("\r"))
            {
                newLine = "\n";
            }

            return new List<string>(addressBlock.Split(new[] { newLine }, StringSplitOptions.RemoveEmptyEntries));
        }

        public static string AddressLine(string addressBlock, int lineIndex)
        {
            List<string> lines = GetLines(addressBlock);

            // An index past the last line yields "" instead of throwing.
            return lines.Count >= (lineIndex + 1) ? lines[lineIndex] : "";
        }

        public static int LineCount(string addressBlock)
        {
            return GetLines(addressBlock).Count;
        }

        public static string ToCommaSeparatedLine(string addressBlock, string postCode)
        {
            var addressLines = GetLines(addressBlock);

            // The trimmed postcode is added as the last line, so it is joined like any other line.
            if (!string.IsNullOrEmpty(postCode))
            {
                addressLines.Add(postCode.Trim());
            }

            var csv = string.Empty;

            for (var index = 0; index < addressLines.Count; ++index)
            {
                if (!string.IsNullOrEmpty(addressLines[index]))
                {
                    var addressLine = addressLines[index].Trim();
                    // Each line is trimmed of whitespace and then of leading and trailing commas,
                    // so "1 High St," plus "Town" and postcode "AB1 2CD" gives "1 High St, Town,
                    // AB1 2CD".
                    csv += addressLine.Trim(new[] { ',' });
                    
                    // A separator follows every line but the last, so a whitespace-only line still
                    // adds an empty item with its ", ".
                    if (index < addressLines.Count - 1)
                    {
                        csv += ", ";
                    }
                }

            }

            return csv;
            
        }
        public static string ToCommaSeparatedLine(string[] addressLines)
        {
           // Skips null and empty entries and puts ", " only between kept lines, without trimming
           // them.
           return addressLines.Where(line => !string.IsNullOrEmpty(line)).Aggregate("", (current, line) => current + (string.IsNullOrEmpty(current) ? "" : ", ") + line);
           
        }

        public static string BlockFromLines(string[] addressLines, bool removeEmptyLines)
        {
            // Each kept line is followed by a newline. The final Trim removes the trailing newline
            // and any whitespace at both ends of the whole block.
            return addressLines.Where(line => !removeEmptyLines || !string.IsNullOrEmpty(line)).Aggregate("", (current, line) => current + (line + Environment.NewLine)).Trim();
        }

        /// <summary>
        /// The first non-blank source wins, in this order: location, address joined with postcode,
        /// postcode, address name, then the type label. The result is null when all are blank and
        /// no type is given.
        /// </summary>
        public static string PrimaryWorkLocation(string primaryLocation, string primaryAddress, string primaryPostCode, string primaryAddressName, AddressType? addressType)
        {
            if (!string.IsNullOrWhiteSpace(primaryLocation)) return primaryLocation;

            if (!string.IsNullOrWhiteSpace(primaryAddress)) return ToCommaSeparatedLine(primaryAddress, primaryPostCode);

            if (!string.IsNullOrWhiteSpace(primaryPostCode)) return primaryPostCode;

            if (!string.IsNullOrWhiteSpace(primaryAddressName)) return primaryAddressName;

            return addressType == null ? null : AddressTypeToName(addressType.Value);
        }

        public static string AddressTypeToName(AddressType addressType)
        {
            switch (addressType)
            {
                case AddressType.Other:
                    return LangManager.FindLanguage("Language.SingleLine.Other");
                case AddressType.Home:
                    return LangManager.FindLanguage("Language.SingleLine.Home");
                case AddressType.Business:
                    return LangManager.FindLanguage("Language.SingleLine.Business");
                case AddressType.Branch:
                    return LangManager.FindLanguage("Language.SingleLine.Branch");
                case AddressType.HeadOffice:
                    return LangManager.FindLanguage("Language.SingleLine.Head_Office");
                case AddressType.Site:
                    return LangManager.FindLanguage("Language.SingleLine.Site");
                case AddressType.RegisteredAddress:
                    return LangManager.FindLanguage("Language.SingleLine.Registered_Address");
				// Types without a label give null.
				default:
                    return null;
            }
        }
    }
}
