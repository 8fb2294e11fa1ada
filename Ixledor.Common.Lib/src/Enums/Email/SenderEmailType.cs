/*
 * Sender kinds that XmlSerializer writes as "1", "2" or "3". The two alias names are marked
 * XmlIgnore, so they stay out of that mapping.
 */
using System;
using System.Xml.Serialization;

namespace Ixledor.Common.Lib.Enums.Email
{
  [Serializable]
  public enum SenderEmailType
  {
    [XmlEnum("1")] SmtpSenderMail = 1,
    [XmlEnum("2")] OutlookSenderMail = 2,
    [XmlEnum("3")] ExchangeSenderMail = 3,
    [XmlIgnore] ExchangeServer = ExchangeSenderMail,
    [XmlIgnore] Client = SmtpSenderMail
  }
}
