/*
 * Packs six permissions into one string of '0' and '1' characters, with the index constants fixing
 * one position per permission. Each property reads its character and, on a real change, rewrites
 * the string and raises OnChanged. Positions past the end, or holding any character other than
 * '1', read as false.
 */
using System.Xml.Serialization;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
    [System.Serializable]
    public class CommonAccessSetting : BasePropertyChangedObject
    {
        private const int UseIndex = 0;
        private const int AddIndex = 1;
        private const int ModifyIndex = 2;
        private const int DeleteIndex = 3;
        private const int AssignIndex = 4;
        private const int ArchiveIndex = 5;

        private string _settingString = "";

        /// <summary>
        /// The string is stored as given, including null. Reads treat null as all false, and the
        /// first write replaces it.
        /// </summary>
        public CommonAccessSetting(string settingString)
        {
            _settingString = settingString;
        }

        [XmlElement("CanUse")]
        public bool CanUse
        {
            get { return GetValueByIndex(UseIndex); }
            set
            {
                // Comparing through the getter means no write and no OnChanged when the bit
                // already matches. Setting false on a string too short to reach the index
                // therefore leaves it unpadded.
                if (CanUse == value) return;

                SetValueByIndex(UseIndex, value);
                OnChanged();
            }
        }

        [XmlElement("CanAdd")]
        public bool CanAdd
        {
            get { return GetValueByIndex(AddIndex); }
            set
            {
                if (CanAdd == value) return;

                SetValueByIndex(AddIndex, value);
                OnChanged();
            }
        }

        [XmlElement("CanModify")]
        public bool CanModify
        {
            get { return GetValueByIndex(ModifyIndex); }
            set
            {
                if (CanModify == value) return;

                SetValueByIndex(ModifyIndex, value);
                OnChanged();
            }
        }

        [XmlElement("CanDelete")]
        public bool CanDelete
        {
            get { return GetValueByIndex(DeleteIndex); }
            set
            {
                if (CanDelete == value) return;

                SetValueByIndex(DeleteIndex, value);
                OnChanged();
            }
        }

        [XmlElement("CanAssign")]
        public bool CanAssign
        {
            get { return GetValueByIndex(AssignIndex); }
            set
            {
                if (CanAssign == value) return;

                SetValueByIndex(AssignIndex, value);
                OnChanged();
            }
        }

        [XmlElement("CanArchive")]
        public bool CanArchive
        {
            get { return GetValueByIndex(ArchiveIndex); }
            set
            {
                if (CanArchive == value) return;

                SetValueByIndex(ArchiveIndex, value);
                OnChanged();
            }
        }

        private bool GetValueByIndex(int index)
        {
            // A null or too-short string, or any character other than '1', reads false. So ""
            // denies everything and "1x" grants only CanUse.
            return (_settingString != null && _settingString.Length > index && _settingString[index] == '1');
        }

        /// <summary>
        /// Rebuilds the whole string: every existing character is copied except the one at the
        /// index, which gets the new value, and missing positions before it are filled with '0'.
        /// </summary>
        private void SetValueByIndex(int index, bool value)
        {
            if (_settingString == null)
                _settingString = "";

            string temp = "";
            // Last position to write is the larger of the existing last index and the target
            // index. Example: "1" with index 3 gives 3, and setting true yields "1001".
            int length = _settingString.Length - 1 > index ? _settingString.Length - 1 : index;

            for (int i = 0; i <= length; i++)
            {
                char newChar = i == index ? (value ? '1' : '0') : '0';
                if (_settingString.Length <= i || i == index)
                {
                    temp += newChar.ToString();
                }
                else
                {
                    temp += _settingString[i].ToString();
                }
            }

            _settingString = temp;
        }
    }
}
