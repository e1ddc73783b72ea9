using System;
using System.IO;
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
            Assert.Equal(DateTimeKind.Utc, copy.Timestamp.Kind);
            Assert.True(copy.IsRemoved);
            Assert.Equal(OpportunityClassification.Lead, copy.Classification);
            Assert.Equal(DBIndexUpdateMethod.Update, copy.IndexUpdate);
            Assert.Equal("Fleet renewal", copy.Name);
            Assert.Equal(original.ExpiryDate, copy.ExpiryDate);
            Assert.Equal(DateTimeKind.Local, copy.ExpiryDate.Kind);
            Assert.Equal(original.StageId, copy.StageId);
            Assert.Equal(original.TypeId, copy.TypeId);
            Assert.Equal(original.OwnerId, copy.OwnerId);
            Assert.Equal(12500.25f, copy.SaleAmount);
            Assert.Equal(original.CurrencyId, copy.CurrencyId);
            Assert.Equal(original.CampaignId, copy.CampaignId);
            Assert.Equal("Second round", copy.Comment);
            Assert.Equal(original.ReminderId, copy.ReminderId);
            Assert.Equal("INV-7", copy.Invoice);
            Assert.Equal(60, copy.Probability);
        }

        private static Opportunity RoundTrip(Opportunity original)
        {
            MemoryStream stream = new MemoryStream();
            original.WriteDataTo(new CustomBinaryWriter(stream));
            stream.Position = 0;
            ICustomBinarySerializable copy = new Opportunity();
            copy.SetDataFrom(new CustomBinaryReader(stream));
            Assert.Equal(stream.Length, stream.Position);
            return (Opportunity)copy;
        }
    }
}
