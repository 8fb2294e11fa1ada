/*
 * Provider list that XmlSerializer writes as each member's number in text, such as "-1" or "12".
 * Values are explicit, so TestProvider, 0, is the default, while None is 7.
 */
using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums.Sms
{
  [Serializable]
  public enum SmsProvider
  {
    [XmlEnum("-1")] Unknown = -1,
    [XmlEnum("0")] TestProvider = 0,
    [XmlEnum("1")] FourProductions = 1,
    [XmlEnum("2")] Icetrak = 2,
    [XmlEnum("3")] Esendex = 3,
    [XmlEnum("4")] FireText = 4,
    [XmlEnum("5")] FastSms = 5,
    [XmlEnum("6")] Dramevio = 6,
    [XmlEnum("7")] None = 7,
    [XmlEnum("8")] TheSMSWorks = 8,
    [XmlEnum("9")] Alfanet = 9,
    [XmlEnum("10")] Planetekk = 10,
    [XmlEnum("11")] Active24 = 11,
    [XmlEnum("12")] SmsGateway = 12
  }
}
