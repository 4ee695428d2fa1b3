// Stand-in for MediaPortal TV Server's SetupTv, TvLibrary and TvDatabase assemblies, in memory.
using System;
using System.Collections.Generic;

namespace SetupTv
{
}

namespace TvLibrary.Channels
{
}

namespace TvLibrary.Log
{
    public static class Log
    {
        /// <summary>
        /// Prints the line to the console, unlike the TV Server log, which writes it to a file.
        /// </summary>
        public static void WriteFile(string line)
        {
            Console.WriteLine(line);
        }
    }
}

namespace TvDatabase
{
    public class Card
    {
        public int IdCard;
        public string Name;
    }

    public class Setting
    {
        internal static Dictionary<string, string> Stored = new Dictionary<string, string>();
        public string Tag;
        public string Value;

        public void Persist()
        {
            Stored[Tag] = Value;
        }
    }

    public class TvBusinessLayer
    {
        public static List<Card> AllCards = new List<Card>();

        public IList<Card> Cards
        {
            get { return AllCards; }
        }

        public Setting GetSetting(string tag, string defaultValue)
        {
            string value;
            return new Setting { Tag = tag, Value = Setting.Stored.TryGetValue(tag, out value) ? value : defaultValue };
        }
    }
}
