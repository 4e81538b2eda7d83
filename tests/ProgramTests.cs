using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Test
{
    public class ProgramTests
    {
        [Fact]
        public void GeneratePasswordHoldsExactlyTheCountsAsked()
        {
            string generated = Program.GeneratePassword(3, 5, 2);

            // 3 + 5 + 2 = 10, so the length check rules out any extra characters.
            Assert.Equal(10, generated.Length);
            Assert.Equal(3, generated.Count(char.IsAsciiLetterLower));
            Assert.Equal(5, generated.Count(char.IsAsciiLetterUpper));
            Assert.Equal(2, generated.Count(char.IsAsciiDigit));
        }

        [Fact]
        public void MinerLoadsStartsAndPrintsGuesses()
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Program.dll"))
            {
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetTempPath(),
            };
            using var miner = Process.Start(start)!;
            try
            {
                var stages = new[] { "Loading...", "Starting Miner..." };
                int stage = 0, guesses = 0;
                while (guesses < 3)
                {
                    string line = miner.StandardOutput.ReadLine()!;
                    // ReadLine returns null at end of stream, so this fails if the process exits
                    // before three guesses.
                    Assert.NotNull(line);
                    if (Regex.IsMatch(line, "^[a-zA-Z0-9]+$"))
                    {
                        // A guess only counts after both status lines have appeared, in order.
                        Assert.Equal(stages.Length, stage);
                        // Each lookahead demands at least six of one class within exactly 18
                        // characters, so a guess must hold exactly six lowercase letters, six
                        // uppercase letters and six digits.
                        Assert.Matches("^(?=(.*[a-z]){6})(?=(.*[A-Z]){6})(?=(.*[0-9]){6})[a-zA-Z0-9]{18}$", line);
                        guesses++;
                    }
                    else if (stage < stages.Length && line == stages[stage]) stage++;
                }
            }
            finally { miner.Kill(); }
        }
    }
}
