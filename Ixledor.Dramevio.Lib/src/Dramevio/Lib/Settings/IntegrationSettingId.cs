/*
 * Numbers each third-party integration whose settings are stored, with a Description label per
 * integration and a short alias for each. None is 0, and the integrations take 10 to 25 in
 * declaration order, so the aliases add names but no new values.
 */
using System.ComponentModel;

namespace Ixledor.Dramevio.Lib.Settings {
   

    /// <summary>
    /// Identifies the intgreation that applies to a integration setting value in the database.
    /// </summary>
    public enum IntegrationSettingId {
        [Description("None")]
        None = 0,

        /// <summary>
        /// Integrations start at 10. No member has 1 to 9, so casting one of those numbers gives a
        /// value with no name.
        /// </summary>
        [Description("4 Productions")]
        FourProductionsIntegration = 10,

        [Description("Adobe Sign")]
        AdobeSignIntegration = 11,

        [Description("Broad Bean")]
        BroadBeanIntegration = 12,

        [Description("Cube19")]
        Cube19Integration = 13,

        [Description("Daxtra")]
        DaxtraIntegration = 14,

        [Description("Esendex")]
        EsendexIntegration = 15,
        
        [Description("FastSMS")]
        FastSmsIntegration = 16,
        
        [Description("Firetext")]
        FireTextIntegration = 17,
        
        [Description("Icetrak")]
        IcetrakIntegration = 18,
        
        [Description("Idibu")]
        IdibuIntegration = 19,
        
        [Description("Logic Melon")]
        LogicMelonIntegration = 20,
        
        [Description("MailChimp")]
        MailChimpIntegration = 21,
        
        [Description("Merit")]
        MeritIntegration = 22,
        
        [Description("Sage 50 Accounts")]
        Sage50AccountsIntegration = 23,
        
        [Description("Sage 50 Payroll")]
        Sage50PayrollIntegration = 24,
        
        [Description("Tempaid")]
        TempaidIntegration = 25,
        /// <summary>
        /// Each alias is defined by its Integration member and carries no Description, so
        /// FourProductions equals FourProductionsIntegration (10), and ToString on 10 may give
        /// either name.
        /// </summary>
        FourProductions = FourProductionsIntegration,
        AdobeSign = AdobeSignIntegration,
        BroadBean = BroadBeanIntegration,
        Cube19 = Cube19Integration,
        Daxtra = DaxtraIntegration,
        Esendex = EsendexIntegration,
        FastSms = FastSmsIntegration,
        FireText = FireTextIntegration,
        Icetrak = IcetrakIntegration,
        Idibu = IdibuIntegration,
        LogicMelon = LogicMelonIntegration,
        MailChimp = MailChimpIntegration,
        Merit = MeritIntegration,
        Sage50Accounts = Sage50AccountsIntegration,
        Sage50Payroll = Sage50PayrollIntegration,
        Tempaid = TempaidIntegration
    }
}
