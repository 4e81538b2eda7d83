/*
 * Runs an endless guessing loop: one random 18-character string is made at start-up, then fresh
 * strings are made, printed and compared with it forever. On each match it prints a notice and
 * appends a timestamped line to a file. Both the target and each guess come from GeneratePassword,
 * so they share one character mix and length.
 */
using System;
using System.IO;
using System.Threading;

namespace Test

{
    class Program
    {
        static void Main()
        {
            string version = "BraneZa Offical Miner v1";
            string banner = @"

     __          _          __     ___      _           ___  __  __ _           _          _                 
  /\ \ \___  ___| |_ __ _  /__\   / __\___ (_)_ __     /___\/ _|/ _(_) ___ __ _| |   /\/\ (_)_ __   ___ _ __ 
 /  \/ / _ \/ __| __/ _` |/ \//  / /  / _ \| | '_ \   //  // |_| |_| |/ __/ _` | |  /    \| | '_ \ / _ \ '__|
/ /\  /  __/ (__| || (_| / _  \ / /__| (_) | | | | | / \_//|  _|  _| | (_| (_| | | / /\/\ \ | | | |  __/ |   
\_\ \/ \___|\___|\__\__,_\/ \_/ \____/\___/|_|_| |_| \___/ |_| |_| |_|\___\__,_|_| \/    \/_|_| |_|\___|_|   
                                                                                                             
                                                                                                                 
               
    ";
            Console.Title = version;
            Console.WriteLine(banner);
            Console.WriteLine("-------------------------------------------------------------------------------------------------------------------");
            Console.WriteLine("Loading...");
            // The target is fixed for the whole run; every later guess is compared against this
            // one value.
            string secret = GeneratePassword(6, 6, 6);
            // Pauses six seconds before printing the next status line.
            Thread.Sleep(6000);
            Console.WriteLine("Starting Miner...");
            Thread.Sleep(6000);
            Console.WriteLine("-------------------------------------------------------------------------------------------------------------------");
            Console.Title = version;
            Console.WriteLine(banner);
            // Has no exit condition, so the process runs until it is stopped from outside.
            while (true)
            {
                string guess = GeneratePassword(6, 6, 6);
                Console.WriteLine(guess);
                if (secret == guess) { Console.WriteLine(" - COIN WAS FOUND!"); }
                // The file path is relative, so it resolves against the current working directory,
                // and the timestamp is joined to the message with no separator.
                if (secret == guess) { File.AppendAllLines(@"LocalCoins.MINEDCOIN",
                new string[] { DateTime.Now.ToString() + "Coin Was Found!" }); }
            }

        }
        public static string GeneratePassword(int lowercase, int uppercase, int numerics)
        {
            string lowers = "abcdefghijklmnopqrstuvwxyz";
            string uppers = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string number = "0123456789";

            Random random = new Random();

            // The "!" stays last, because insert positions run only from 0 to Length - 1, and it
            // is removed on return.
            string generated = "!";
            // With (6, 6, 6) this gives six lowercase letters, six uppercase letters and six
            // digits in shuffled order, 18 characters in all.
            for (int i = 1; i <= lowercase; i++)
                generated = generated.Insert(
                    random.Next(generated.Length),
                    lowers[random.Next(lowers.Length)].ToString()
                );

            for (int i = 1; i <= uppercase; i++)
                generated = generated.Insert(
                    random.Next(generated.Length),
                    uppers[random.Next(uppers.Length)].ToString()
                );

            for (int i = 1; i <= numerics; i++)
                generated = generated.Insert(
                    random.Next(generated.Length),
                    number[random.Next(number.Length)].ToString()
                );

            // None of the three alphabets contains "!", so only the marker is removed.
            return generated.Replace("!", string.Empty);
        }
    }
}
