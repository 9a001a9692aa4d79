/*
 * Shows that the logger's level mask decides which lines reach the hour file: under the default
 * only Warn and Error pass, and after SetLogLevel(DEBUG | INFO) only Debug and Info do.
 */
using System;
using System.IO;
using TorvoRix;
using Xunit;

namespace UWBTestSolution.Tests
{
    public class LogTests : InTempFolder
    {
        [Fact]
        public void Level_bitmask_decides_which_lines_reach_the_hour_file()
        {
            new LogManager();
            ILog log = Logger.Instance;

            // The default, 0xC, passes warnings and errors.
            log.Debug("one");
            log.Info("two");
            log.Warn("three");
            log.Error("four");

            // The new mask replaces the old one instead of adding to it, which is why "seven" and
            // "eight" must not appear.
            log.SetLogLevel((int)(LOG_LEVEL.DEBUG | LOG_LEVEL.INFO));
            log.Debug("five");
            log.Info("six");
            log.Warn("seven");
            log.Error("eight");

            // Four lines are expected in write order: two from before the switch and two from
            // after it.
            string[] lines = File.ReadAllLines(HourFile());
            Assert.Equal(4, lines.Length);
            Assert.EndsWith("[Warn] three", lines[0]);
            Assert.EndsWith("[Error] four", lines[1]);
            Assert.EndsWith("[Debug] five", lines[2]);
            Assert.EndsWith("[Info] six", lines[3]);
        }
    }
}
