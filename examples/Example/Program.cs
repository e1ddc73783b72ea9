/*
 * Fills an OpportunityLong bundle with an Opportunity, a stage, a type, a currency and one
 * assignee, then writes only its Opportunity to a MemoryStream with the custom binary writer and
 * reads it into a new Opportunity. It then prints what came back. The lookup Ids printed from the
 * read copy are the ones the bundle's Stage, Type and Currency setters put into its Opportunity,
 * which ItemTests expects. The names beside them come from the bundle, not the stream.
 */
using System;
using System.IO;
using PELDEBEX.Library.CommonLibrary;

namespace PELDEBEX.ServerCluster.Opportunity.Example
{
    /// <summary>
    /// Builds an opportunity bundle, writes its opportunity to the custom binary stream and reads
    /// it back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            OpportunityLong bundle = new OpportunityLong();
            bundle.Opportunity = new Opportunity
            {
                Id = Guid.NewGuid(),
                Version = 3,
                Timestamp = DateTime.UtcNow,
                Name = "Fleet renewal",
                ExpiryDate = new DateTime(2027, 3, 31),
                SaleAmount = 12500.5f,
                Probability = 60,
                Comment = "Second round",
                Classification = OpportunityClassification.Lead
            };
            bundle.Stage = new OpportunityProperty { Id = Guid.NewGuid(), Name = "Proposal", PropertyType = OpportunityPropertyType.Stage };
            bundle.Type = new OpportunityProperty { Id = Guid.NewGuid(), Name = "Renewal", PropertyType = OpportunityPropertyType.Type };
            bundle.Currency = new Currency { Id = Guid.NewGuid(), Name = "EUR", IsDefault = true };
            bundle.AssignedToUsers.Add(Guid.NewGuid());

            MemoryStream stream = new MemoryStream();
            // Only the Opportunity is written, so Stage, Type, Currency and AssignedToUsers stay
            // in memory and never reach the stream.
            bundle.Opportunity.WriteDataTo(new CustomBinaryWriter(stream));
            // Rewinds to the start; left at the end, the reader would find no bytes for its first
            // read.
            stream.Position = 0;
            Opportunity read = new Opportunity();
            read.SetDataFrom(new CustomBinaryReader(stream));

            // Length counts only the Opportunity's bytes, and the assignee count is taken from the
            // bundle, not from what was read.
            Console.WriteLine("Wrote and read back {0} bytes; the bundle has {1} assignee(s).", stream.Length, bundle.AssignedToUsers.Count);
            Console.WriteLine("Id:             {0}", read.Id);
            Console.WriteLine("Name:           {0}", read.Name);
            Console.WriteLine("Version:        {0}", read.Version);
            Console.WriteLine("Classification: {0}", read.Classification);
            // The Id is read back from the stream, while the text in parentheses is the bundle's
            // lookup shown through its ToString, which ItemTests expects to be its Name.
            Console.WriteLine("Stage:          {0} ({1})", read.StageId, bundle.Stage);
            Console.WriteLine("Type:           {0} ({1})", read.TypeId, bundle.Type);
            Console.WriteLine("Currency:       {0} ({1})", read.CurrencyId, bundle.Currency);
            Console.WriteLine("Sale amount:    {0}", read.SaleAmount);
            Console.WriteLine("Probability:    {0}%", read.Probability);
            Console.WriteLine("Expiry date:    {0:yyyy-MM-dd}", read.ExpiryDate);
            Console.WriteLine("Comment:        {0}", read.Comment);
        }
    }
}
