/*
 * Builds display names from separate parts and also takes a single name string apart. The FullName
 * overloads and InitialLastName pass each part through AppendNamePart, which skips null or empty
 * parts, trims the rest and puts one space between them. SplitName uses IsTitle to remove an
 * optional leading title from the space-separated words, then assigns the first, middle and last
 * names. ToTitleCase re-cases a whole name by running it through SplitName, then the string
 * extension ToTitleCase, then GetFullName.
 */
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.Lib.Helpers
{
    using System;
    using System.Collections.Generic;

    public static class PersonNameHelper
    {
        /// <summary>
        /// Compares using the current culture and ignoring case, so "dr" matches "Dr". A null or
        /// empty title list gives false, and the scan stops at the first match.
        /// </summary>
        public static bool IsTitle(string str, IEnumerable<string> titlesToCompare)
        {
            if (titlesToCompare == null)
            {
                return false;
            }

            foreach (string title in titlesToCompare)
            {
                if (string.Equals(title, str, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        public static string FullName(string firstName, string lastName)
        {
            // Stays null until a part is appended, so if every part is null or empty the result is
            // null rather than an empty string. For example, FullName(" Ann ", "Lee") gives "Ann
            // Lee".
            string fullName = null;

            AppendNamePart(ref fullName, firstName);
            AppendNamePart(ref fullName, lastName);

            return fullName;
        }

        public static string FullName(string title, string firstName, string lastName)
        {
            string fullName = null;

            AppendNamePart(ref fullName, title);
            AppendNamePart(ref fullName, firstName);
            AppendNamePart(ref fullName, lastName);

            return fullName;
        }

        public static string FullName(string title, string firstName, string middleName, string lastName)
        {
            string fullName = null;

            AppendNamePart(ref fullName, title);
            AppendNamePart(ref fullName, firstName);
            AppendNamePart(ref fullName, middleName);
            AppendNamePart(ref fullName, lastName);

            return fullName;
        }

        /// <summary>
        /// With titles {"Dr"}, "Dr John Paul Smith" gives Title "Dr", FirstName "John", MiddleName
        /// "Paul" and LastName "Smith". A null or empty name returns a new PersonName that this
        /// method leaves untouched.
        /// </summary>
        public static PersonName SplitName(string name, IEnumerable<string> titles)
        {
            PersonName personName = new PersonName();

            if (string.IsNullOrEmpty(name))
            {
                return personName;
            }

            // Only the space character separates words, and empty entries are dropped. Runs of
            // spaces therefore count as one gap, while tabs stay inside a word.
            string[] parts = name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // Title
            if (parts.Length > 0 && IsTitle(parts[0].Trim(), titles))
            {
                personName.Title = parts[0];
                string[] restOfParts = new string[parts.Length - 1];
                for (int i = 1; i < parts.Length; i++)
                {
                    restOfParts[i - 1] = parts[i];
                }

                parts = restOfParts;
            }

            // First Name
            if (parts.Length > 0)
            {
                personName.FirstName = parts[0];
            }

            // Last Name
            if (parts.Length > 1)
            {
                if (parts.Length == 2)
                {
                    personName.LastName = parts[1];
                }
                else
                {
                    // Joins the words between the first and last with single spaces. For "Ann
                    // Marie Rose Lee Smith" the loop covers i = 1 to 3 and adds a space only after
                    // 1 and 2, so MiddleName is "Marie Rose Lee".
                    personName.MiddleName = string.Empty;
                    for (int i = 1; i < parts.Length - 1; i++)
                    {
                        personName.MiddleName += parts[i];
                        if (i < parts.Length - 2)
                        {
                            personName.MiddleName += " ";
                        }
                    }

                    personName.LastName = parts[parts.Length - 1];
                }
            }
            else
            {
                // A single word after a title is taken as the surname: "Mr Smith" gives LastName
                // "Smith" and FirstName null. A single word with no title stays in FirstName.
                if (personName.Title != null)
                {
                    personName.LastName = personName.FirstName;
                    personName.FirstName = null;
                }
            }

            return personName;
        }

        /// <summary>
        /// Takes the first character of each non-empty part and upper-cases the result using the
        /// current culture. ("ann", "lee") gives "AL", and two empty parts give an empty string.
        /// </summary>
        public static string Initials(string firstName, string lastName)
        {
            string initials = string.Empty;
            if (!string.IsNullOrEmpty(firstName) && firstName.Length >= 1)
            {
                initials += firstName[0].ToString();
            }

            if (!string.IsNullOrEmpty(lastName) && lastName.Length >= 1)
            {
                initials += lastName[0].ToString();
            }

            return initials.ToUpper();
        }

        /// <summary>
        /// The first-name letter keeps its case and the last name is trimmed, so ("ann", " Lee")
        /// gives "a Lee". With no first name only the trimmed last name is returned.
        /// </summary>
        public static string InitialLastName(string firstName, string lastName)
        {
            string name = string.Empty;
            if (!string.IsNullOrEmpty(firstName) && firstName.Length >= 1)
            {
                name += firstName[0].ToString();
            }

            AppendNamePart(ref name, lastName);

            return name;
        }

        private static void AppendNamePart(ref string name, string namePart)
        {
            if (string.IsNullOrEmpty(namePart))
            {
                return;
            }

            if (string.IsNullOrEmpty(name))
            {
                name = namePart.Trim();
                return;
            }

            name = name + " " + namePart.Trim();
        }

        /// <summary>
        /// Unlike FullName, this does not trim parts and starts from the title itself. If the other
        /// three parts are all null or empty, the title comes back unchanged, including null.
        /// </summary>
        public static string GetFullName(string title, string firstName, string middleName, string lastName)
        {
            string fullName = title;

            if (!string.IsNullOrEmpty(firstName))
            {
                fullName = fullName + (string.IsNullOrEmpty(fullName) ? "" : " ") + firstName;
            }

            if (!string.IsNullOrEmpty(middleName))
            {
                fullName = fullName + (string.IsNullOrEmpty(fullName) ? "" : " ") + middleName;
            }

            if (!string.IsNullOrEmpty(lastName))
            {
                fullName = fullName + (string.IsNullOrEmpty(fullName) ? "" : " ") + lastName;
            }

            return fullName;
        }

        /// <summary>
        /// Because the name is split and rebuilt, repeated spaces collapse. A null or empty name is
        /// returned as given.
        /// </summary>
        public static string ToTitleCase(string name, IEnumerable<string> titles)
        {
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            PersonName personName = SplitName(name, titles);
            return GetFullName(
                personName.Title.ToTitleCase(" ", true), 
                personName.FirstName.ToTitleCase(" ", true),
                personName.MiddleName.ToTitleCase(" ", true), 
                personName.LastName.ToTitleCase(" ", true));
        }
    }
}
