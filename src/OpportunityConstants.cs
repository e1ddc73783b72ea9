/*
 * Keeps the table names and field-name strings for the opportunity records as constants, one
 * nested class per record type. Each string equals the name in the matching ItemAttribute or Field
 * attribute on the record classes, so code using these constants refers to the same names those
 * attributes declare.
 */
namespace PELDEBEX.ServerCluster.Opportunity
{
    public class Constants
    {
        /// <summary>
        /// These match the ItemAttribute names on Currency, Opportunity, OpportunityAssignee, Quote
        /// and OpportunityProperty.
        /// </summary>
        public const string CurrencyTable = "Currency";
        public const string OpportunityTable = "Opportunity";
        public const string OpportunityAssigneeTable = "OpportunityAssignee";
        public const string QuoteTable = "Quote";
        public const string OpportunityPropertyTable = "OpportunityProperty";

        public class CurrencyConstants
        {
            public const string Name = "CVName";
            public const string IsDefault = "CVIsDefault";
        }

        /// <summary>
        /// Casing differs between groups, for example CVname here and CVName in CurrencyConstants.
        /// Each value must be spelled exactly as its Field attribute spells it.
        /// </summary>
        public class OpportunityConstants
        {
            /// <summary>
            /// Stage, Type and Currency name the fields holding the StageId, TypeId and CurrencyId
            /// Guids, not the related records themselves.
            /// </summary>
            public const string Stage = "CVstage";
            public const string Type = "CVtype";
            public const string Name = "CVname";
            public const string ExpiryDate = "CVexpiryDate";
            public const string SaleAmount = "CVsaleAmount";
            public const string OwnerId = "CVownerId";
            public const string Currency = "CVcurrency";
            public const string CampaignId = "CVcampaignId";
            public const string Comment = "CVcomment";
            public const string Probability = "CVprobability";
            /// <summary>
            /// These two name fields that Opportunity tags on private strings rather than on
            /// properties.
            /// </summary>
            public const string IndexUpdate = "CVindexUpdate";
            public const string Classification = "CVclassification";
            public const string Invoice = "CVinvoice";
            public const string ReminderId = "CVreminderId";
        }

        public class OpportunityAssigneeConstants
        {
            public const string OpportunityId = "CVOpportunityId";
            public const string UserId = "CVuserId";
        }

        public class QuoteConstants
        {
            /// <summary>
            /// OpportunityId and UserId repeat the strings used in OpportunityAssigneeConstants,
            /// and FileId names the field behind Quote.BinaryFileId.
            /// </summary>
            public const string OpportunityId = "CVOpportunityId";
            public const string Name = "CVName";
            public const string ExpiryDate = "CVExpiryDate";
            public const string DocumentName = "CVdocumentName";
            public const string FileId = "CVbinaryFileId";
            public const string Comment = "CVcomment";
            public const string UserId = "CVuserId";
        }

        public class OpportunityPropertyConstants
        {
            /// <summary>
            /// Type names the field holding the OpportunityPropertyType text that separates stages
            /// from types within the one OpportunityProperty table.
            /// </summary>
            public const string Type = "CVType";
            public const string Name = "CVName";
            public const string IsDefault = "CVIsDefault";
            public const string IsCompletedWon = "CVIsCompletedWon";
            public const string IsCompletedLost = "CVIsCompletedLost";
            public const string Order = "CVorder";
        }
    }
}
