/*
 * Checks Opportunity on its own. It covers a full write and read through the custom binary stream,
 * the enum values kept as names in private string fields, and the defaults and exception on unset
 * or unknown names. It also covers its IIndexItem members and its equality on Id and Name.
 * RoundTrip drives the writer and reader and asserts that the stream is used up exactly. Column
 * finds a private field by the name in its Field attribute, so the tests can read and write stored
 * values without the properties.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using PELDEBEX.Library.CommonLibrary;
using PELDEBEX.ServerCluster.Common;
using Xunit;

namespace PELDEBEX.ServerCluster.Opportunity.Tests
{
    public class OpportunityTests
    {
        [Fact]
        public void BinaryStreamGivesBackEveryField()
        {
            // Every field gets a value other than its default, so a field dropped or read in the
            // wrong order shows up as a failed assertion. The two DateTimes use different Kinds.
            Opportunity original = new Opportunity
            {
                Id = Guid.NewGuid(),
                Version = 7,
                Timestamp = new DateTime(2026, 12, 1, 9, 30, 0, DateTimeKind.Utc),
                IsRemoved = true,
                Classification = OpportunityClassification.Lead,
                IndexUpdate = DBIndexUpdateMethod.Update,
                Name = "Fleet renewal",
                ExpiryDate = new DateTime(2027, 3, 31, 17, 0, 0, DateTimeKind.Local),
                StageId = Guid.NewGuid(),
                TypeId = Guid.NewGuid(),
                OwnerId = Guid.NewGuid(),
                SaleAmount = 12500.25f,
                CurrencyId = Guid.NewGuid(),
                CampaignId = Guid.NewGuid(),
                Comment = "Second round",
                ReminderId = Guid.NewGuid(),
                Invoice = "INV-7",
                Probability = 60
            };

            Opportunity copy = RoundTrip(original);

            Assert.Equal(original.Id, copy.Id);
            Assert.Equal(7, copy.Version);
            Assert.Equal(original.Timestamp, copy.Timestamp);
            // DateTime equality compares ticks only and ignores Kind, so Kind is checked on its
            // own.
            Assert.Equal(DateTimeKind.Utc, copy.Timestamp.Kind);
            Assert.True(copy.IsRemoved);
            Assert.Equal(OpportunityClassification.Lead, copy.Classification);
            Assert.Equal(DBIndexUpdateMethod.Update, copy.IndexUpdate);
            Assert.Equal("Fleet renewal", copy.Name);
            Assert.Equal(original.ExpiryDate, copy.ExpiryDate);
            // For a Local value ToBinary and FromBinary both convert by the machine's time zone,
            // so this holds when the same machine writes and reads.
            Assert.Equal(DateTimeKind.Local, copy.ExpiryDate.Kind);
            Assert.Equal(original.StageId, copy.StageId);
            Assert.Equal(original.TypeId, copy.TypeId);
            Assert.Equal(original.OwnerId, copy.OwnerId);
            // 12500.25 needs only 16 significant bits, so a float holds it exactly and exact
            // equality is fair here.
            Assert.Equal(12500.25f, copy.SaleAmount);
            Assert.Equal(original.CurrencyId, copy.CurrencyId);
            Assert.Equal(original.CampaignId, copy.CampaignId);
            Assert.Equal("Second round", copy.Comment);
            Assert.Equal(original.ReminderId, copy.ReminderId);
            Assert.Equal("INV-7", copy.Invoice);
            Assert.Equal(60, copy.Probability);
        }

        [Fact]
        public void BinaryStreamGivesBackUnsetStringsAsNull()
        {
            // A new Opportunity leaves its strings null, and the flag written ahead of each string
            // must bring them back as null rather than empty.
            Opportunity copy = RoundTrip(new Opportunity());

            Assert.Null(copy.Name);
            Assert.Null(copy.Comment);
            Assert.Null(copy.Invoice);
        }

        [Fact]
        public void EnumsAreKeptByName()
        {
            Opportunity opportunity = new Opportunity { Classification = OpportunityClassification.Lead, IndexUpdate = DBIndexUpdateMethod.Delete };
            OpportunityIndex index = new OpportunityIndex { Classification = OpportunityClassification.Lead };
            OpportunityProperty property = new OpportunityProperty { PropertyType = OpportunityPropertyType.Type };

            // The private field keeps the member's name, so Lead is stored as "Lead", not as its
            // number.
            Assert.Equal("Lead", Column(typeof(Opportunity), Constants.OpportunityConstants.Classification).GetValue(opportunity));
            Assert.Equal("Delete", Column(typeof(Opportunity), Constants.OpportunityConstants.IndexUpdate).GetValue(opportunity));
            Assert.Equal("Lead", Column(typeof(OpportunityIndex), Constants.OpportunityConstants.Classification).GetValue(index));
            // The column is looked up by OpportunityPropertyConstants.Type, not by the property's
            // name, PropertyType.
            Assert.Equal("Type", Column(typeof(OpportunityProperty), Constants.OpportunityPropertyConstants.Type).GetValue(property));
            Assert.Equal(OpportunityClassification.Lead, opportunity.Classification);
            Assert.Equal(DBIndexUpdateMethod.Delete, opportunity.IndexUpdate);
            Assert.Equal(OpportunityClassification.Lead, index.Classification);
            Assert.Equal(OpportunityPropertyType.Type, property.PropertyType);
        }

        [Fact]
        public void UnsetOrUnknownEnumNamesReadAsDefaultWhileUnsetIndexUpdateThrows()
        {
            OpportunityIndex index = new OpportunityIndex();
            // Writes the string straight into the backing field, bypassing the property setter, so
            // the next read has to parse it.
            Column(typeof(OpportunityIndex), Constants.OpportunityConstants.Classification).SetValue(index, "Prospect");

            Assert.Equal(default(OpportunityClassification), new Opportunity().Classification);
            Assert.Equal(default(OpportunityPropertyType), new OpportunityProperty().PropertyType);
            Assert.Equal(default(OpportunityClassification), index.Classification);
            // An unset IndexUpdate field holds null. Unlike Classification, the property is
            // expected to throw ArgumentNullException rather than give the default.
            Assert.Throws<ArgumentNullException>(() => new Opportunity().IndexUpdate);
        }

        [Fact]
        public void OpportunityServesAsIndexItemAndEqualsOnNameAndId()
        {
            Opportunity opportunity = new Opportunity { Id = Guid.NewGuid(), Timestamp = new DateTime(2026, 12, 1), Name = "Fleet renewal" };
            IIndexItem item = opportunity;
            // The value set through the interface is expected to be dropped, since CommentId still
            // reads Guid.Empty below.
            item.CommentId = Guid.NewGuid();

            // UID is expected to be the Id's default string form.
            Assert.Equal(opportunity.Id.ToString(), item.UID);
            Assert.Equal(opportunity.Id, item.ItemId);
            Assert.Equal(opportunity.Timestamp, item.ItemTimestamp);
            Assert.Equal("Fleet renewal", item.BinaryFileFriendlyName);
            Assert.True(item.IsKnown);
            Assert.Equal(Guid.Empty, item.CommentId);
            // The compared object has no Timestamp while the first has one set, so equality
            // ignores Timestamp and needs only the same Id and Name.
            Assert.True(opportunity.Equals(new Opportunity { Id = opportunity.Id, Name = "Fleet renewal" }));
            Assert.False(opportunity.Equals(new Opportunity { Id = opportunity.Id, Name = "Fleet" }));
            Assert.False(opportunity.Equals(new Opportunity { Name = "Fleet renewal" }));
        }

        /// <summary>
        /// Reads through an ICustomBinarySerializable reference, so the call compiles even if
        /// Opportunity implements SetDataFrom explicitly.
        /// </summary>
        private static Opportunity RoundTrip(Opportunity original)
        {
            MemoryStream stream = new MemoryStream();
            original.WriteDataTo(new CustomBinaryWriter(stream));
            stream.Position = 0;
            ICustomBinarySerializable copy = new Opportunity();
            copy.SetDataFrom(new CustomBinaryReader(stream));
            // Position equal to Length means the reader took exactly the bytes the writer put out.
            // A field written but never read would leave bytes behind and fail here.
            Assert.Equal(stream.Length, stream.Position);
            return (Opportunity)copy;
        }

        /// <summary>
        /// The private field that stores the given column.
        /// </summary>
        private static FieldInfo Column(Type item, string name)
        {
            // Single throws unless exactly one private instance field carries that column name, so
            // a missing or duplicated column fails the calling test. The ?. skips fields without a
            // Field attribute.
            return item.GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(field => field.GetCustomAttribute<FieldAttribute>()?.Name == name);
        }
    }
}
