/*
 * Checks the device data layer and helpers directly: DALUtil on a fresh database from
 * TestDB.Create, the counter-based id builder, and the helpers' conversions of nulls, dates and
 * text into strings or MinValue markers.
 */
using System;
using System.Data;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Global.Helper;
using Xunit;

namespace RemoteInspection.Tests.Foundation
{
    [Collection("In process")]
    public class DeviceDBTests
    {
        [Fact]
        public void InitializeDBNeedsTheFileName()
        {
            // An empty name is the precondition InitializeDB checks; the assertion pins the exact
            // exception type and message.
            DALUtil.DeviceDBName = "";
            Assert.Equal("Device DB file name not set", Assert.Throws<Exception>(() => DALUtil.InitializeDB()).Message);
        }

        [Fact]
        public void ARowInsertedThroughDALUtilIsReadBack()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            dal.Execute("CREATE TABLE IF NOT EXISTS Note (NoteID INTEGER, Text VARCHAR(50))");
            DALParamList values = new DALParamList();
            values.Add("NoteID", 5);
            // The apostrophe checks that Insert and GetUniq carry a quoted text value through
            // unchanged.
            values.Add("Text", "O'Brien");
            dal.Insert("Note", values);
            DALWhereList where = new DALWhereList();
            where.Add("NoteID", Operator.EQ, 5);
            // GetUniq returns the single Text column of the row the where list matches.
            Assert.Equal("O'Brien", dal.GetUniq("Note", "Text", where));
            using (IDataReader reader = dal.GetCursor("SELECT NoteID FROM Note"))
            {
                Assert.True(reader.Read());
                // A second Read returning false proves the insert made exactly one row.
                Assert.False(reader.Read());
            }
        }

        [Fact]
        public void CounterIDsJoinJurisdictionAndCounterAndMoveTheCounterOn()
        {
            TestDB.Create();
            DALUtil dal = new DALUtil();
            // Seeds the counter at 41; GetCounterID reads and advances this row through the
            // DALUtil it is handed.
            dal.Execute("CREATE TABLE IF NOT EXISTS BigCounter (CounterID INTEGER); INSERT INTO BigCounter VALUES (41)");
            // The expected id begins with jurisdiction 1001 and ends with counter 41, and the next
            // call ends in 42, so each call moves the stored counter on.
            Assert.Equal(100170000000041L, ZENDATROCounter.GetCounterID(1001, ref dal));
            Assert.Equal(100170000000042L, ZENDATROCounter.GetCounterID(1001, ref dal));
            // Jurisdiction 999 is expected to be refused with an exception.
            Assert.Throws<Exception>(() => ZENDATROCounter.GetCounterID(999, ref dal));
        }
    }

    [Collection("In process")]
    public class HelperTests
    {
        [Fact]
        public void NullFieldsReadAsEmptyAndDatesInUSFormat()
        {
            // A true first argument wins over the value, so "stale" reads as "", and a null value
            // reads as "" too.
            Assert.Equal("", ZENDATROHlp.GVS(true, "stale"));
            Assert.Equal("", ZENDATROHlp.GVS(false, null));
            // 5 March 2019 comes out month first, and the time of day is dropped.
            Assert.Equal("03/05/2019", ZENDATROHlp.GVSDttm(false, new DateTime(2019, 3, 5, 14, 7, 9)));
            // Text that cannot be read yields the MinValue markers instead of an exception.
            Assert.Equal(DateTime.MinValue, ZENDATROHlp.CVDttm(""));
            Assert.Equal(int.MinValue, ZENDATROHlp.CVI32("abc"));
        }

        [Fact]
        public void AnEmptyUnitIsOutsideANumberRange()
        {
            // An empty value falls outside any range; "5" between "1" and "10" falls inside.
            Assert.False(ZENDATRO.Phoenix.Helper.GeoHlp.CheckRange("", "1", "10"));
            Assert.True(ZENDATRO.Phoenix.Helper.GeoHlp.CheckRange("5", "1", "10"));
        }

        [Fact]
        public void ADecimalFieldReadsAsAnIntegerOrTheMarker()
        {
            Assert.Equal(12, ZENDATROHlp.CVI32(false, 12.0m));
            // A decimal with a fraction is not rounded; it reads as the int.MinValue marker.
            Assert.Equal(int.MinValue, ZENDATROHlp.CVI32(false, 12.5m));
        }
    }
}
