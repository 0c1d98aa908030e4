/*
 * Pins rules of the inspection objects: which entries RemoveZone takes out of a CodedList, when
 * InsViolation reports its fields as null, and the order Sort gives invoice lines.
 */
using System;
using ZENDATRO.Phoenix.Object.Inspection;
using Xunit;

namespace RemoteInspection.Tests.Objects
{
    [Collection("In process")]
    public class ObjectRulesTests
    {
        [Fact]
        public void RemoveZoneDropsTheOthersCodes()
        {
            CodedList zones = new CodedList();
            zones.Add(new Coded { CodeValue = "1", Description = "North" });
            // This second entry is the one RemoveZone is expected to drop, leaving North alone.
            zones.Add(new Coded { CodeValue = "9", Description = "Zone Others" });
            zones.RemoveZone();
            Assert.Equal(1, zones.Count);
            Assert.Equal("North", zones[0].Description);
            // Indexing past the end returns null rather than throwing.
            Assert.Null(zones[1]);
        }

        [Fact]
        public void AViolationWithoutTimeExtensionWritesNulls()
        {
            InsViolation violation = new InsViolation();
            // A freshly made violation reports all three fields as null.
            Assert.True(violation.IsIsTimeExtIsNull && violation.TimeExtDttmIsNull && violation.ViolCodeIsNull);
            // what the WS exchange sets when the server sends no extension
            violation.IsTimeExt = Int16.MinValue;
            violation.TimeExtDttm = DateTime.MinValue;
            violation.ViolCode = "";
            // The MinValue markers and the empty code still count as null.
            Assert.True(violation.IsIsTimeExtIsNull && violation.TimeExtDttmIsNull && violation.ViolCodeIsNull);
            violation.IsTimeExt = 1;
            violation.TimeExtDttm = new DateTime(2026, 1, 5);
            // Real values clear the null flags.
            Assert.False(violation.IsIsTimeExtIsNull || violation.TimeExtDttmIsNull);
        }

        [Fact]
        public void InvoiceLinesSortByTheirDetailId()
        {
            CRInvoiceDtlList lines = new CRInvoiceDtlList();
            lines.Add(new CRInvoiceDtl { InvoiceDtlID = 12, ItemDescr = "Second" });
            lines.Add(new CRInvoiceDtl { InvoiceDtlID = 11, ItemDescr = "First" });
            // Added in reverse, the lines come back ordered by InvoiceDtlID, 11 before 12.
            lines.Sort();
            Assert.Equal("First", lines[0].ItemDescr);
            Assert.Equal("Second", lines[1].ItemDescr);
        }
    }
}
