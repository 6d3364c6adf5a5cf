using System;
using FlashHand.Data;
using Xunit;

namespace FlashHand.Tests
{
    // The database's connection string is hidden, so its every call fails as its own catch blocks decide.
    public class DatabaseTests
    {
        private const string NotOpen = "MessageBoxForm||The connection is not open.";

        [Fact]
        public void CallsThatFailBeforeAnyReaderShowTheErrorAndGiveTheirEmptyResult()
        {
            OleDbDatabase db = new OleDbDatabase();
            Assert.False(db.Connect());
            string value = null;
            Assert.Equal(new[] { NotOpen }, Forms.Dialogs(() => value = db.GetTrimmedValue("Promise")));
            Assert.Equal("", value);
            string[] fields = null;
            Assert.Equal(new[] { NotOpen }, Forms.Dialogs(() => fields = db.ReadRecordFields("1", "Tools")));
            Assert.Equal(new[] { "", "", "", "", "", "", "" }, fields);
        }
    }
}
