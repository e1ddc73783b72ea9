/*
 * Checks the behaviour of the opportunity items apart from their binary stream. It covers how the
 * bundle's lookup setters fill its Opportunity, how Clone copies a bundle and an index row, and
 * how equality and ToString work for stages, types and currencies. It also checks Quote's defaults
 * and DateRange's label. Further checks match the column and table names in Constants against the
 * Field and Item attributes read by reflection. The helpers below share the name and equality
 * rules and the column listing between these tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Common;
using Xunit;

namespace PELDEBEX.ServerCluster.Opportunity.Tests
{
    public class ItemTests
    {
        [Fact]
        public void BundleWritesLookupIdsIntoItsOpportunityAndNullClearsThem()
        {
            // The Opportunity exists before the lookup setters run, and the assertions read the
            // Ids back from it rather than from the bundle's lookups.
            OpportunityLong bundle = new OpportunityLong { Opportunity = new Opportunity() };
            bundle.Stage = new OpportunityProperty { Id = Guid.NewGuid() };
            bundle.Type = new OpportunityProperty { Id = Guid.NewGuid() };
            bundle.Currency = new Currency { Id = Guid.NewGuid() };

            Assert.Equal(bundle.Stage.Id, bundle.Opportunity.StageId);
            Assert.Equal(bundle.Type.Id, bundle.Opportunity.TypeId);
            Assert.Equal(bundle.Currency.Id, bundle.Opportunity.CurrencyId);

            // Clearing a lookup must reset the stored Id to Guid.Empty, not leave the old Id
            // behind.
            bundle.Stage = null;
            bundle.Type = null;
            bundle.Currency = null;

            Assert.Equal(Guid.Empty, bundle.Opportunity.StageId);
            Assert.Equal(Guid.Empty, bundle.Opportunity.TypeId);
            Assert.Equal(Guid.Empty, bundle.Opportunity.CurrencyId);
        }

        [Fact]
        public void BundleCloneSharesNothingWithTheOriginal()
        {
            Guid user = Guid.NewGuid();
            OpportunityLong original = new OpportunityLong
            {
                Opportunity = new Opportunity { Id = Guid.NewGuid(), Name = "Fleet renewal" },
                Reminder = new Reminder { Id = Guid.NewGuid() }
            };
            original.AssignedToUsers.Add(user);

            // The edits to the copy below must leave the original's Name and assignee list alone,
            // which holds only if Clone builds new objects rather than copying references.
            OpportunityLong copy = original.Clone();
            copy.Opportunity.Name = "Changed";
            copy.AssignedToUsers.Add(Guid.NewGuid());

            Assert.Equal("Fleet renewal", original.Opportunity.Name);
            Assert.Equal(new[] { user }, original.AssignedToUsers);
            Assert.Equal(original.Opportunity.Id, copy.Opportunity.Id);
            Assert.Equal(user, copy.AssignedToUsers[0]);
            Assert.Equal(original.Reminder.Id, copy.Reminder.Id);
            // ReminderToDelete was never set on the original, so the copy must carry null for it
            // as well.
            Assert.Null(copy.ReminderToDelete);
        }

        [Fact]
        public void IndexRowCloneCopiesItsFields()
        {
            OpportunityIndex original = new OpportunityIndex
            {
                Id = Guid.NewGuid(),
                Name = "Fleet renewal",
                ExpiryDate = new DateTime(2027, 3, 31),
                Classification = OpportunityClassification.Lead
            };

            // Only Name is changed on the copy; the other fields are compared to show they were
            // carried across.
            OpportunityIndex copy = original.Clone();
            copy.Name = "Changed";

            Assert.Equal("Fleet renewal", original.Name);
            Assert.Equal(original.Id, copy.Id);
            Assert.Equal(original.ExpiryDate, copy.ExpiryDate);
            Assert.Equal(OpportunityClassification.Lead, copy.Classification);
        }

        [Fact]
        public void StagesTypesAndCurrenciesEqualOnNameAndIdAndShowTheirName()
        {
            AssertNameAndIdRule((id, name) => new Currency { Id = id, Name = name });
            AssertNameAndIdRule((id, name) => new OpportunityProperty { Id = id, Name = name });
        }

        [Fact]
        public void QuoteStartsWithoutDocumentAndShowsItsName()
        {
            Quote quote = new Quote { Name = "Q-17" };

            Assert.Equal(Guid.Empty, quote.BinaryFileId);
            Assert.Equal("Q-17", quote.ToString());
            // TempLoc has no Field attribute, so it is not one of Quote's columns and AssertNames
            // does not expect a constant for it.
            Assert.Null(typeof(Quote).GetProperty("TempLoc").GetCustomAttribute<FieldAttribute>());
        }

        [Fact]
        public void ConstantsMatchTheItemAndFieldAttributes()
        {
            AssertNames(typeof(Currency), Constants.CurrencyTable, typeof(Constants.CurrencyConstants));
            AssertNames(typeof(Opportunity), Constants.OpportunityTable, typeof(Constants.OpportunityConstants));
            AssertNames(typeof(OpportunityAssignee), Constants.OpportunityAssigneeTable, typeof(Constants.OpportunityAssigneeConstants));
            AssertNames(typeof(Quote), Constants.QuoteTable, typeof(Constants.QuoteConstants));
            AssertNames(typeof(OpportunityProperty), Constants.OpportunityPropertyTable, typeof(Constants.OpportunityPropertyConstants));

            // The index row has its own key column; every other column is one of Opportunity's.
            Assert.Subset(Columns(typeof(Opportunity)).ToHashSet(), Columns(typeof(OpportunityIndex)).Where(name => name != "CVid").ToHashSet());
        }

        [Fact]
        public void DateRangeIsShownByItsLabel()
        {
            DateRange range = new DateRange(new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), "December");

            Assert.Equal("December", range.ToString());
        }

        /// <summary>
        /// One rule serves Currency and OpportunityProperty through the factory: equality needs the
        /// same Id and the same Name. For example (id, "Proposal") equals a second (id, "Proposal")
        /// but not (id, "Closing") nor (new Guid, "Proposal").
        /// </summary>
        private static void AssertNameAndIdRule<T>(Func<Guid, string, T> create) where T : IEquatable<T>
        {
            Guid id = Guid.NewGuid();
            T item = create(id, "Proposal");

            Assert.True(item.Equals(create(id, "Proposal")));
            Assert.False(item.Equals(create(id, "Closing")));
            Assert.False(item.Equals(create(Guid.NewGuid(), "Proposal")));
            Assert.Equal("Proposal", item.ToString());
            // A null Name must print as the empty string, not throw or print null.
            Assert.Equal("", create(id, null).ToString());
        }

        private static void AssertNames(Type item, string table, Type constants)
        {
            // GetRawConstantValue reads each field's literal, so every public field of the
            // constants class must be a string const; any other field makes this call or the cast
            // fail.
            IEnumerable<string> names = constants.GetFields().Select(field => (string)field.GetRawConstantValue());

            // A class without an Item attribute makes GetCustomAttribute return null, and the Name
            // access then throws.
            Assert.Equal(table, item.GetCustomAttribute<ItemAttribute>().Name);
            // Both sides are sorted ordinally, so declaration order does not matter but case does;
            // a name listed twice on one side only fails the comparison.
            Assert.Equal(names.OrderBy(name => name, StringComparer.Ordinal), Columns(item));
        }

        /// <summary>
        /// The Field attribute names on an item's fields and properties, in ordinal order.
        /// </summary>
        private static IEnumerable<string> Columns(Type item)
        {
            // NonPublic lets Field attributes on private backing fields count, as with the enum
            // columns. Private members of base classes are not returned by GetMembers, so such
            // columns would be missed.
            return item.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Select(member => member.GetCustomAttribute<FieldAttribute>())
                .Where(attribute => attribute != null)
                .Select(attribute => attribute.Name)
                .OrderBy(name => name, StringComparer.Ordinal);
        }
    }
}
