/*
 * Checks how ProgressObject gets its mode, progress and time: from explicit values stamped with
 * the current UTC time, from a ProgressUpdate whose message names the mode, and when AsPartial
 * maps the progress into a sub-range.
 */
using System;
using Velletra.Base.ProcessSys;
using Velletra.Comm.Comm;
using Xunit;

namespace Velletra.Tests
{
    public class ProgressObjectTests
    {
        [Fact]
        public void FromModeAndProgressIsStampedNow()
        {
            // The stamp must fall between the UTC times taken before and after construction.
            DateTime before = DateTime.UtcNow;
            var progress = new ProgressObject(ProgressObject.ProgressMode.Uploading, 0.25f);

            Assert.Equal(ProgressObject.ProgressMode.Uploading, progress.Mode);
            Assert.Equal(0.25f, progress.Progress);
            Assert.InRange(progress.Time, before, DateTime.UtcNow);
        }

        [Theory]
        [InlineData("Decrypting", ProgressObject.ProgressMode.Decrypting)]
        [InlineData("fetching", ProgressObject.ProgressMode.Fetching)]
        [InlineData("5", ProgressObject.ProgressMode.Finished)]
        [InlineData("99", ProgressObject.ProgressMode.Loading)]
        [InlineData("Resting", ProgressObject.ProgressMode.Loading)]
        [InlineData(null, ProgressObject.ProgressMode.Loading)]
        public void FromProgressUpdateParsesTheModeFromTheMessage(string message, ProgressObject.ProgressMode mode)
        {
            var progress = new ProgressObject(new ProgressUpdate { message = message, progress = 0.5f });

            Assert.Equal(mode, progress.Mode);
            Assert.Equal(0.5f, progress.Progress);
        }

        [Fact]
        public void AsPartialScalesIntoTheSubRange()
        {
            var time = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            // AsPartial(0.2, 0.6) maps 0.5 to 0.2 + 0.5 × (0.6 − 0.2) = 0.4 and keeps the mode and
            // time.
            var partial = new ProgressObject(ProgressObject.ProgressMode.Converting, 0.5f, time).AsPartial(0.2f, 0.6f);

            Assert.Equal(0.4f, partial.Progress, 5);
            Assert.Equal(ProgressObject.ProgressMode.Converting, partial.Mode);
            Assert.Equal(time, partial.Time);
        }
    }
}
